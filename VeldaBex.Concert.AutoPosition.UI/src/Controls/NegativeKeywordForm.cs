/*
 * Dialog for editing a task's negative keyword list, one keyword per line, together with enable,
 * show-keyword and show-rank switches. OnLoad runs InitControls and then InitValues to fill the
 * editor and checkboxes from the task; with no task the editor starts empty and every switch is
 * unchecked. Submit validates the lines. With no task it returns DialogResult.No without saving
 * anything. Otherwise it writes the settings through AutoPositionBusiness to the task, or to every
 * task of the same account, skipping tasks that are running or starting and listing their names
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.Business;
using System.Collections;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 禁止关键词设置窗口
    /// </summary>
    public partial class NegativeKeywordForm : Form
    {
        /// <summary>
        /// 任务
        /// </summary>
        private AutoPositionTask _task;
        /// <summary>
        /// 所有任务
        /// </summary>
        private IEnumerable<AutoPositionTask> _allTasks;

        /// <summary>
        /// task may be null, which stands for the global settings. allTasks is read only when a
        /// task is present and the apply-to-all box is checked.
        /// </summary>
        public NegativeKeywordForm(AutoPositionTask task, IEnumerable<AutoPositionTask> allTasks)
        {
            this._task = task;
            this._allTasks = allTasks;

            InitializeComponent();
            this.Icon = new Icon(typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico"));
        }

        protected override void OnLoad(EventArgs e)
        {
            // InitControls must run before InitValues, because the checkbox changes made in
            // InitValues can fire CheckedChanged handlers that overwrite the read-only state
            // InitControls chose.
            this.InitControls();
            this.InitValues();
            base.OnLoad(e);
        }

        /// <summary>
        /// 刷新已设置数量
        /// </summary>
        private void RefreshCount()
        {
            string[] lines = this.txtNagativeKeywords.Lines;
            if (lines == null || !lines.Any())
            {
                this.lblNagetiveKeywordsCount.Text = string.Empty;
                return;
            }
            // Exact duplicates are removed with StringIgnoreCaseCamparer before any trimming, then
            // blank lines are dropped; the lines 'ab', 'ab' and '' count as 1.
            int count = lines.Distinct(StringIgnoreCaseCamparer.Instance).Count(item => !string.IsNullOrEmpty(item.Trim()));
            this.lblNagetiveKeywordsCount.Text = string.Format("已设置{0}个", count);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            if (this._task == null)
            {
                //全局
                this.txtNagativeKeywords.Properties.ReadOnly = false;
            }
            else
            {
                //任务
                this.txtNagativeKeywords.Properties.ReadOnly = !this._task.IsNegativeKeywordFilterEnabled;
            }
        }

        /// <summary>
        /// 初始化已有数值
        /// </summary>
        private void InitValues()
        {
            if (this._task != null)
            {
                //文本框
                this.txtNagativeKeywords.Text = string.Empty;
                // Each stored keyword becomes its own line followed by a newline; a null list
                // leaves the box empty.
                var sb = new StringBuilder();
                if (this._task.NegativeKeywords != null)
                {
                    foreach (var item in this._task.NegativeKeywords)
                    {
                        sb.Append(item + Environment.NewLine);
                    }
                    this.txtNagativeKeywords.Text = sb.ToString();
                }
                this.RefreshCount();
            }

            // The designer starts all three boxes checked, so setting them false fires their
            // handlers. A change to checkBoxEnable resets the editor's ReadOnly from its new
            // value. Because the show box is set after the rank box, a false show value then
            // clears and disables the rank box.
            this.checkBoxEnable.Checked = this._task == null ? false : this._task.IsNegativeKeywordFilterEnabled;

            this.ckbShowNegativeKeywordsRank.Checked = this._task == null ? false : this._task.IsNegativeKeywordRankShowed;

            this.ckbShowNegativeKeywords.Checked = this._task == null ? false : this._task.IsNegativeKeywordShowed;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // 20 is the limit in Chinese characters; ValidateData turns it into 40 bytes.
            if (this.ValidateData(20))
            {
                // Confirmation is asked only when applying to all tasks. Cancelling leaves the
                // dialog open with nothing saved.
                if (this.checkBoxApplyAll.Checked)
                {
                    var result = SimpleMessageBox.Show(this, "当前设置会覆盖其他任务的禁止词设置，确定吗？", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                }

                //参数
                var lines = this.GetKeywords();
                var bll = new AutoPositionBusiness();

                //反馈值
                if (this._task == null)
                {
                    //没有任务对象，说明是全局设置的，交由调用方处理
                    this.DialogResult = DialogResult.No;
                    this.Close();
                    return;
                }
                //保存任务设置
                List<AutoPositionTask> t = new List<AutoPositionTask>();
                // Only tasks with the same AccountId as this task are touched. Tasks that are
                // Running or Starting are left unchanged and are instead collected in t, once
                // each.
                if (this.checkBoxApplyAll.Checked)
                {
                    foreach (var item in this._allTasks)
                    {
                        if (item.AccountId == this._task.AccountId)
                        {
                            if (item.RunStatus != TaskRunStatus.Running && item.RunStatus != TaskRunStatus.Starting)
                            {
                                // The in-memory task is updated first and then persisted with the
                                // same values.
                                item.NegativeKeywords = lines;
                                item.IsNegativeKeywordFilterEnabled = this.checkBoxEnable.Checked;
                                item.IsNegativeKeywordShowed = this.ckbShowNegativeKeywords.Checked;
                                item.IsNegativeKeywordRankShowed = this.ckbShowNegativeKeywordsRank.Checked;
                                bll.UpdateTaskNegativeKeywords(item.ID, lines, item.IsNegativeKeywordFilterEnabled, item.IsNegativeKeywordShowed, item.IsNegativeKeywordRankShowed);
                            }
                            else if (!t.Contains(item))
                            {
                                t.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    if (this._task.RunStatus != TaskRunStatus.Running && this._task.RunStatus != TaskRunStatus.Starting)
                    {
                        this._task.NegativeKeywords = lines;
                        this._task.IsNegativeKeywordFilterEnabled = this.checkBoxEnable.Checked;
                        this._task.IsNegativeKeywordShowed = this.ckbShowNegativeKeywords.Checked;
                        this._task.IsNegativeKeywordRankShowed = this.ckbShowNegativeKeywordsRank.Checked;
                        bll.UpdateTaskNegativeKeywords(this._task.ID, lines, this._task.IsNegativeKeywordFilterEnabled, this._task.IsNegativeKeywordShowed, this._task.IsNegativeKeywordRankShowed);
                    }
                    else if (!t.Contains(this._task))
                    {
                        t.Add(this._task);
                    }
                }
                // OK is returned even when some tasks were skipped.
                this.DialogResult = DialogResult.OK;
                if (t.Count() != 0)
                {
                    var mes = "";
                    // Names are joined with commas and the trailing comma is trimmed; tasks A and
                    // B give 'A,B'.
                    t.ForEach(s => mes = mes + s.Name + ",");
                    SimpleMessageBox.Show(this, "此次设置对于当前正在运行的任务[" + mes.TrimEnd(new char[] { ',' }) + "]无效，请稍后再设置!", SR.MessageBox_Question_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    t.Clear();
                }
                this.Close();
            }
        }

        /// <summary>
        /// 得到关键词
        /// </summary>
        /// <returns></returns>
        public string[] GetKeywords()
        {
            //参数
            string[] lines = this.txtNagativeKeywords.Lines;
            // Lines are trimmed, blank ones are dropped and exact duplicates are removed with the
            // default case-sensitive comparison; ' a ', 'a' and '' give ['a'].
            if (lines == null || !lines.Any())
            {
                return new string[0];
            }
            return lines.Select(item => item.Trim()).Where(item => !string.IsNullOrEmpty(item)).Distinct().ToArray();
        }

        /// <summary>
        /// 禁止关键词文本框变化事件
        /// </summary>
        private void txtNagativeKeywords_TextChanged(object sender, EventArgs e)
        {
            this.RefreshCount();
        }


        /// <summary>
        /// 验证 否定关键词
        /// </summary>
        /// <param name="length_CN"></param> 
        /// <returns></returns>
        public bool ValidateData(int length_CN)
        {
            // The limit is counted in Encoding.Default bytes, taking two per Chinese character as
            // in double-byte code pages. With length_CN 20 a keyword may be 40 bytes, or 42 when
            // it is wrapped in square brackets, each of which takes one byte.
            int length = length_CN * 2;
            var Keywords = from item in this.txtNagativeKeywords.Lines.Select(item => item.Trim()) where !string.IsNullOrEmpty(item) select item;

            // An empty list is rejected only while filtering is enabled; with filtering off,
            // having no lines passes.
            if (this.checkBoxEnable.Checked && Keywords.Count() == 0)
            {
                SimpleMessageBox.Show("禁止关键词设置不能为空!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (string s in Keywords)
            {
                string item = s.Trim();
                byte[] countItemValue = Encoding.Default.GetBytes(item);
                // A keyword wrapped in square brackets is an exact match. The checks use s, which
                // the query has already trimmed.
                bool isBracketed = s.StartsWith("[") && s.EndsWith("]");

                //精确匹配时允许多出两个括号
                int maxLength = isBracketed ? length + 2 : length;
                if (countItemValue.Length > maxLength)
                {
                    SimpleMessageBox.Show(string.Format("{0} 关键词长度不能大于{1}个汉字或{2}个英文！", item, length_CN, length), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //精确匹配[123]
                if (isBracketed && string.IsNullOrEmpty(s.Substring(1, s.Length - 2).Trim()))
                {
                    // '[]' or '[  ]' leaves nothing inside the brackets and is rejected.
                    SimpleMessageBox.Show(string.Format("{0} 格式不正确！", item), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Showing the rank depends on showing the keywords: unchecking the show box also unchecks
        /// and disables the rank box.
        /// </summary>
        private void ckbShowNegativeKeywords_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.ckbShowNegativeKeywords.Checked)
            {
                this.ckbShowNegativeKeywordsRank.Checked = false;
            }
            this.ckbShowNegativeKeywordsRank.Enabled = this.ckbShowNegativeKeywords.Checked;
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // ReadOnly follows the enable box, so the keyword list cannot be edited while the
            // filter is disabled.
            this.txtNagativeKeywords.Properties.ReadOnly = !checkBoxEnable.Checked;

        }
    }
}
