/*
 * Lets the user set bid limits and target ranks for a batch of keywords and writes them onto those
 * keyword objects. On load, InitializeControlValues binds each rank combo to a list of int keys.
 * On submit, ValidateBids and then ValidateTargetRanks run, and UpdateAutoBidParas applies the
 * values only when both pass. An empty or zero bid box, or a rank of -1, leaves a keyword's value
 * as it is. When the change flag is set, each keyword's SettingIsChanged is recomputed against the
 * task's BaseEntity and the whole batch is saved through AutoPositionBusiness; otherwise nothing
 * is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// Dialog that writes bid limits and target ranks onto the given keywords and flags each
    /// keyword whose settings differ from its task's defaults. DialogResult is OK only after the
    /// values pass validation and have been applied.
    /// </summary>
    public class AutoBidKeywordSettingForm : Form
    {
        /// <summary>
        /// These items are changed in place on submit. No copy is taken, so the caller sees the new
        /// values.
        /// </summary>
        IEnumerable<AutoPositionKeyword> _keywords;
        /// <summary>
        /// Supplies BaseEntity, the task defaults that UpdateAutoBidParas compares each keyword
        /// against when it sets SettingIsChanged.
        /// </summary>
        AutoPositionTask _task;

        /// <summary>
        /// 自动竞价参数设置窗体
        /// </summary>
        /// <param name="keywords">自动推广位关键词实例列表</param>
        public AutoBidKeywordSettingForm(IEnumerable<AutoPositionKeyword> keywords, AutoPositionTask task)
        {
            // Nothing is checked or copied here. task.BaseEntity is read on submit, so task must
            // be usable by then.
            InitializeComponent();
            _task = task;
            this._keywords = keywords;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The icon is read from a resource embedded in the assembly that holds
            // AutoPositionMainForm, not from designer settings.
            this.Icon = new Icon((typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico")));
            // This fills the rank lists. It must run before submit, because UpdateAutoBidParas
            // casts each SelectedValue to int.
            InitializeControlValues();
            // base.OnLoad raises the Load event after the lists are filled, so any Load handler
            // sees bound combos.
            base.OnLoad(e);
        }

        private void InitializeControlValues()
        {
            bool taskIsRunning = false;
            //初始化排名
            Dictionary<int, string> ranksPromotion = new Dictionary<int, string>();
            // Key -1 ("do not change") is at index 0 and key 0 ("not set") at index 1.
            // ValidateTargetRanks tests SelectedIndex 1, so keep this order in all three lists.
            ranksPromotion.Add(-1, SR.KeywordsEdit_DonnotChange);
            ranksPromotion.Add(0, SR.TargetPosition_NotSet);//新增了“不设置”选项
            // Ranks 1 to 8 follow, each labelled by formatting SR.TargetPosition with its number;
            // i = 3 gives key 3 with that label.
            for (int i = 1; i <= 8; i++)
            {
                ranksPromotion.Add(i, string.Format(SR.TargetPosition, i.ToString()));
            }
            // ToList turns the dictionary into a list of key/value pairs, a form DataSource
            // accepts. ValueMember and DisplayMember then pick each pair's Key and Value
            // properties.
            cmbPromotionTargetRank.DataSource = ranksPromotion.ToList<KeyValuePair<int, string>>();
            cmbPromotionTargetRank.ValueMember = "Key";
            cmbPromotionTargetRank.DisplayMember = "Value";
            // Index 0 is key -1, so by default a submit leaves every keyword's promotion rank
            // untouched.
            cmbPromotionTargetRank.SelectedIndex = 0;//预设第一项


            Dictionary<int, string> ranksTop = new Dictionary<int, string>();
            ranksTop.Add(-1, SR.KeywordsEdit_DonnotChange);
            ranksTop.Add(0, SR.TargetPosition_NotSet);//新增了“不设置”选项
            // With taskIsRunning false, this list offers ranks 1-4 and the right-side list ranks
            // 1-8.
            for (int i = 1; i <= (taskIsRunning ? 2 : 4); i++)
            {
                ranksTop.Add(i, string.Format(SR.TargetPosition, i.ToString()));
            }
            cmbTopTargetRank.DataSource = ranksTop.ToList<KeyValuePair<int, string>>();
            cmbTopTargetRank.ValueMember = "Key";
            cmbTopTargetRank.DisplayMember = "Value";
            cmbTopTargetRank.SelectedIndex = 0;//预设第一项

            Dictionary<int, string> ranksRight = new Dictionary<int, string>();
            ranksRight.Add(-1, SR.KeywordsEdit_DonnotChange);
            ranksRight.Add(0, SR.TargetPosition_NotSet);//新增了“不设置”选项
            for (int i = 1; i <= (taskIsRunning ? 3 : 8); i++)
            {
                ranksRight.Add(i, string.Format(SR.TargetPosition, i.ToString()));
            }
            cmbRightTargetRank.DataSource = ranksRight.ToList<KeyValuePair<int, string>>();
            cmbRightTargetRank.ValueMember = "Key";
            cmbRightTargetRank.DisplayMember = "Value";
            cmbRightTargetRank.SelectedIndex = 0;//预设第一项

            if (taskIsRunning)
            {
                cmbPromotionTargetRank.Enabled = false;
                txtPromotionMaxBid.Enabled = false;
                this.label8.Text = this.label8.Text.Replace("右侧", "底部");
                this.label7.Text = this.label7.Text.Replace("右侧", "底部");
            }
        }

        /// <summary>
        /// The submit button is also the AcceptButton, so Enter runs this too. If a validator
        /// fails, the form stays open with its error icon, and DialogResult is left unset.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Bids are validated before ranks. Each validator clears errorProvider first, so only
            // one error shows at a time.
            if (ValidateBids())
            {
                if (ValidateTargetRanks())
                {
                    UpdateAutoBidParas();
                    // Close also shuts the form when it was shown without ShowDialog, where
                    // setting DialogResult alone does not close it.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Applies the entered bids and chosen ranks to every keyword, then recomputes
        /// SettingIsChanged against the task's base settings.
        /// </summary>
        private void UpdateAutoBidParas()
        {
            // 0 stands for "leave as is", because the loop below writes only bids above 0.
            decimal promotionMaxBid = 0M;
            decimal topMaxBid = 0M;
            decimal rightMaxBid = 0M;
            decimal minBid = 0M;

            bool change = false;

            // Any non-null EditValue sets change, even when the parse fails and the bid stays 0.
            if (txtPromotionMaxBid.EditValue != null)
            {
                // A box that fails to parse leaves its value at 0. Only values above 0 are written
                // below, so an empty or zero box keeps each keyword's current value.
                decimal.TryParse(txtPromotionMaxBid.EditValue.ToString().Trim(), out promotionMaxBid);
                change = true;
            }

            if (txtTopMaxBid.EditValue != null)
            {
                decimal.TryParse(txtTopMaxBid.EditValue.ToString().Trim(), out topMaxBid);
                change = true;
            }

            if (txtRightMaxBid.EditValue != null)
            {
                decimal.TryParse(txtRightMaxBid.EditValue.ToString().Trim(), out rightMaxBid);
                change = true;
            }

            if (txtMinBid.EditValue != null)
            {
                decimal.TryParse(txtMinBid.EditValue.ToString().Trim(), out minBid);
                change = true;
            }

            // The cast holds because ValueMember "Key" yields the int keys set in
            // InitializeControlValues.
            int promotionTargetRank = (int)cmbPromotionTargetRank.SelectedValue;
            int topTargetRank = (int)cmbTopTargetRank.SelectedValue;
            int rightTargetRank = (int)cmbRightTargetRank.SelectedValue;

            if (promotionTargetRank >= 0)
            {
                change = true;
            }


            // change ends up true only when the promotion rank is not -1 ("do not change").
            change = change && !(promotionTargetRank < 0);


            // Rank key 0 ("not set") passes the >= 0 tests and is written, which clears that
            // target; only -1 is skipped. For example, with promotion 0 and top -1,
            // PromotionDesiredPosition becomes 0 and TopDesiredPosition is kept.
            foreach (var kw in _keywords)
            {
                if (minBid > 0)
                {
                    kw.MinBid = minBid;
                }
                if (promotionMaxBid > 0)
                {
                    kw.PromotionMaxBid = promotionMaxBid;
                }
                if (topMaxBid > 0)
                {
                    kw.TopMaxBid = topMaxBid;
                }
                if (rightMaxBid > 0)
                {
                    kw.RightMaxBid = rightMaxBid;
                }
                if (promotionTargetRank >= 0)
                {
                    kw.PromotionDesiredPosition = promotionTargetRank;
                }
                if (topTargetRank >= 0)
                {
                    kw.TopDesiredPosition = topTargetRank;
                }
                if (rightTargetRank >= 0)
                {
                    kw.RightDesiredPosition = rightTargetRank;
                }
            }

            //修改关键词信息
            if (change)
            {
                // For example, if a keyword matches the base rank and MinBid but has
                // PromotionMaxBid 2.5 against a base of 2.0, its flag becomes true.
                foreach (var item in _keywords)
                {
                    // Only the promotion rank, PromotionMaxBid and MinBid are compared; top and
                    // right settings do not affect the flag.
                    if (item.PromotionDesiredPosition == _task.BaseEntity.PromotionDesiredPosition
                        && item.PromotionMaxBid == _task.BaseEntity.PromotionMaxBid
                        && item.MinBid == _task.BaseEntity.MinBid)
                    {
                        item.SettingIsChanged = false;
                    }
                    else
                    {
                        item.SettingIsChanged = true;
                    }
                }

                // Saving happens only in this branch. The else branch changes the keywords in
                // memory alone.
                AutoPositionBusiness biz = new AutoPositionBusiness();
                // Every keyword is saved under the first keyword's TaskId, narrowed from long to
                // int.
                long taskId = _keywords.FirstOrDefault().TaskId;
                biz.UpdateKeywordsAutoBidSetting((int)taskId, _keywords);
            }
            else
            {
                // This branch only clears flags, never sets them. With the promotion rank at -1,
                // every keyword is marked unchanged.
                foreach (var item in _keywords)
                {
                    if (promotionTargetRank < 0
                        || (item.PromotionMaxBid == _task.BaseEntity.PromotionMaxBid
                        && item.MinBid == _task.BaseEntity.MinBid))
                    {
                        item.SettingIsChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only the combination of all three on key 0 fails. A -1 ("do not change") in any list
        /// lets the check pass, so promotion "not set", top "do not change" and right "not set" is
        /// accepted.
        /// </summary>
        private bool ValidateTargetRanks()
        {
            // Index 1 is "not set" in each list, so this rejects the case where no position is
            // targeted at all.
            if (cmbPromotionTargetRank.SelectedIndex == 1 &&
                cmbTopTargetRank.SelectedIndex == 1 &&
                cmbRightTargetRank.SelectedIndex == 1)
            {
                errorProvider.Clear();
                errorProvider.SetError(cmbPromotionTargetRank, "至少设置一个目标位置");
                return false;

            }
            return true;
        }

        /// <summary>
        /// Returns true when the min bid box is empty, unparsable or in range, and each max-bid box
        /// passes ValidateMaxBid against the resulting minBid.
        /// </summary>
        private bool ValidateBids()
        {
            errorProvider.Clear();

            // _keywords must hold at least one item, because Max throws on an empty sequence. If
            // the MinBid box is empty, the highest existing MinBid is used. For example, keywords
            // at 0.5 and 0.8 give 0.8, so a max bid must exceed 0.8.
            decimal minBid = _keywords.Max(item => item.MinBid);
            // A failed parse sets minBid to 0, so the max bids are then compared against 0.
            if (txtMinBid.EditValue != null
                && decimal.TryParse(txtMinBid.EditValue.ToString().Trim(), out minBid))
            {
                // The valid range is 0.3 inclusive to 1000 exclusive: 0.3 passes and 1000 fails.
                if (minBid < 0.3M || minBid >= 1000M)
                {
                    // The icon sits to the right of the box. Returning here skips all max-bid
                    // checks.
                    errorProvider.SetError(txtMinBid, SR.KeywordGrid_Validate_MinBidNotValid);
                    errorProvider.SetIconAlignment(txtMinBid, ErrorIconAlignment.MiddleRight);
                    return false;
                }
            }
            // && stops at the first failing box, so only one max-bid error is shown.
            return this.ValidateMaxBid(txtPromotionMaxBid, minBid) &&
                this.ValidateMaxBid(txtTopMaxBid, minBid) &&
                this.ValidateMaxBid(txtRightMaxBid, minBid);
        }

        /// <summary>
        /// A parsed value must lie in the same 0.3 to 1000 range as the min bid and exceed minBid.
        /// For example, 1.5 against 0.8 passes, while 0.2 fails the range check before any
        /// comparison.
        /// </summary>
        private bool ValidateMaxBid(DevExpress.XtraEditors.TextEdit maxBidEdit, decimal minBid)
        {
            decimal maxBid = 0M;
            if (maxBidEdit.EditValue != null
                && decimal.TryParse(maxBidEdit.EditValue.ToString().Trim(), out maxBid))
            {
                if (maxBid < 0.3M || maxBid >= 1000M)
                {
                    errorProvider.SetError(maxBidEdit, SR.Wizard_Validate_MaxBidNotValid);
                    errorProvider.SetIconAlignment(maxBidEdit, ErrorIconAlignment.MiddleRight);
                    return false;
                }
            }
            else
            {
                // An empty or unparsable box is not checked at all.
                return true;
            }

            // Equal values fail: a max of 0.8 against a min of 0.8 is rejected.
            if (maxBid <= minBid)
            {
                errorProvider.SetError(maxBidEdit, SR.KeywordGrid_Validate_HasInvalidMaxBid);
                errorProvider.SetIconAlignment(txtMinBid, ErrorIconAlignment.MiddleRight);
                return false;
            }
            return true;
        }

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider was created with this.components, so disposing the container
            // releases it as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEditKeywords = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPromotionMaxBid = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRightMaxBid = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbRightTargetRank = new System.Windows.Forms.ComboBox();
            this.txtTopMaxBid = new DevExpress.XtraEditors.TextEdit();
            this.txtMinBid = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTopTargetRank = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPromotionTargetRank = new System.Windows.Forms.ComboBox();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelEditKeywords.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromotionMaxBid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMaxBid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMaxBid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinBid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEditKeywords
            // 
            this.panelEditKeywords.Controls.Add(this.groupBox2);
            this.panelEditKeywords.Controls.Add(this.btnSubmit);
            this.panelEditKeywords.Controls.Add(this.btnCancel);
            this.panelEditKeywords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditKeywords.Location = new System.Drawing.Point(0, 0);
            this.panelEditKeywords.Name = "panelEditKeywords";
            this.panelEditKeywords.Size = new System.Drawing.Size(490, 233);
            this.panelEditKeywords.TabIndex = 23;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtPromotionMaxBid);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtRightMaxBid);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbRightTargetRank);
            this.groupBox2.Controls.Add(this.txtTopMaxBid);
            this.groupBox2.Controls.Add(this.txtMinBid);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbTopTargetRank);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbPromotionTargetRank);
            this.groupBox2.Location = new System.Drawing.Point(12, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(466, 180);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "竞价设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(86, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "健康预期排名：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPromotionMaxBid
            // 
            this.txtPromotionMaxBid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPromotionMaxBid.Location = new System.Drawing.Point(181, 79);
            this.txtPromotionMaxBid.Name = "txtPromotionMaxBid";
            this.txtPromotionMaxBid.Properties.Mask.BeepOnError = true;
            this.txtPromotionMaxBid.Properties.Mask.EditMask = "f";
            this.txtPromotionMaxBid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPromotionMaxBid.Size = new System.Drawing.Size(94, 20);
            this.txtPromotionMaxBid.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(288, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "右侧预期排名：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(288, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "顶部预期排名：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // txtRightMaxBid
            // 
            this.txtRightMaxBid.Enabled = false;
            this.txtRightMaxBid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRightMaxBid.Location = new System.Drawing.Point(377, 115);
            this.txtRightMaxBid.Name = "txtRightMaxBid";
            this.txtRightMaxBid.Properties.Mask.BeepOnError = true;
            this.txtRightMaxBid.Properties.Mask.EditMask = "f";
            this.txtRightMaxBid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRightMaxBid.Size = new System.Drawing.Size(94, 20);
            this.txtRightMaxBid.TabIndex = 19;
            this.txtRightMaxBid.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(86, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "健康最高限价：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRightTargetRank
            // 
            this.cmbRightTargetRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRightTargetRank.Enabled = false;
            this.cmbRightTargetRank.FormattingEnabled = true;
            this.cmbRightTargetRank.Location = new System.Drawing.Point(383, 57);
            this.cmbRightTargetRank.Name = "cmbRightTargetRank";
            this.cmbRightTargetRank.Size = new System.Drawing.Size(94, 21);
            this.cmbRightTargetRank.TabIndex = 18;
            this.cmbRightTargetRank.Visible = false;
            // 
            // txtTopMaxBid
            // 
            this.txtTopMaxBid.Enabled = false;
            this.txtTopMaxBid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTopMaxBid.Location = new System.Drawing.Point(377, 89);
            this.txtTopMaxBid.Name = "txtTopMaxBid";
            this.txtTopMaxBid.Properties.Mask.BeepOnError = true;
            this.txtTopMaxBid.Properties.Mask.EditMask = "f";
            this.txtTopMaxBid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTopMaxBid.Size = new System.Drawing.Size(94, 20);
            this.txtTopMaxBid.TabIndex = 19;
            this.txtTopMaxBid.Visible = false;
            // 
            // txtMinBid
            // 
            this.txtMinBid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtMinBid.Location = new System.Drawing.Point(181, 130);
            this.txtMinBid.Name = "txtMinBid";
            this.txtMinBid.Properties.Mask.BeepOnError = true;
            this.txtMinBid.Properties.Mask.EditMask = "f";
            this.txtMinBid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMinBid.Size = new System.Drawing.Size(94, 20);
            this.txtMinBid.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(290, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "右侧最高限价：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // cmbTopTargetRank
            // 
            this.cmbTopTargetRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopTargetRank.Enabled = false;
            this.cmbTopTargetRank.FormattingEnabled = true;
            this.cmbTopTargetRank.Location = new System.Drawing.Point(383, 31);
            this.cmbTopTargetRank.Name = "cmbTopTargetRank";
            this.cmbTopTargetRank.Size = new System.Drawing.Size(94, 21);
            this.cmbTopTargetRank.TabIndex = 18;
            this.cmbTopTargetRank.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Enabled = false;
            this.label11.Location = new System.Drawing.Point(290, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "顶部最高限价：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "健康最低限价：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPromotionTargetRank
            // 
            this.cmbPromotionTargetRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPromotionTargetRank.FormattingEnabled = true;
            this.cmbPromotionTargetRank.Location = new System.Drawing.Point(181, 31);
            this.cmbPromotionTargetRank.Name = "cmbPromotionTargetRank";
            this.cmbPromotionTargetRank.Size = new System.Drawing.Size(94, 21);
            this.cmbPromotionTargetRank.TabIndex = 18;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(305, 199);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.TabIndex = 22;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(403, 199);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // AutoBidKeywordSettingForm
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(490, 233);
            this.Controls.Add(this.panelEditKeywords);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoBidKeywordSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑竞价设置";
            this.panelEditKeywords.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromotionMaxBid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRightMaxBid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTopMaxBid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinBid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelEditKeywords;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Like the right-side combo and both side max-bid boxes, this is created disabled and
        /// hidden. It therefore stays at index 0 ("do not change") as set in
        /// InitializeControlValues.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTopTargetRank;
        private System.Windows.Forms.ComboBox cmbPromotionTargetRank;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The numeric mask with edit mask "f" restricts typing to numbers. The text still reaches
        /// the code through EditValue and decimal.TryParse.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMinBid;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit txtPromotionMaxBid;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.TextEdit txtRightMaxBid;
        private System.Windows.Forms.ComboBox cmbRightTargetRank;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit txtTopMaxBid;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ErrorProvider errorProvider;

        #endregion
    }
}
