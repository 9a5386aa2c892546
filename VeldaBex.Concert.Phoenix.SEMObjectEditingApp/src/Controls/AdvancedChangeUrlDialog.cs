/*
 * Lets the user pick one way to change URLs (replace, append, remove a named parameter or delete)
 * and the property columns it applies to, then finds the affected objects and asks for
 * confirmation. The constructor adds one CheckEdit per property-mapping entry. The CheckedChanged
 * handlers of the check boxes, radio buttons and text boxes keep the enabled state of the radios,
 * text boxes and accept button in step with each other. An optional external controller limits
 * which change types are offered and filters which objects count as matches. On accept,
 * ChangeUrlHost receives DataSource and the dialog itself, and the confirmed MatchedObjects and
 * Regex are stored for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.StringManagement.Phoenix;
using DevExpress.XtraEditors;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 高级网址修改对话框
    /// </summary>
    public partial class AdvancedChangeUrlDialog : SageForm, IUrlChangeConfig
    {
        /// <summary>
        /// Holds the property check boxes that are currently checked, with no duplicates; its count
        /// decides whether any change controls are enabled.
        /// </summary>
        private List<CheckEdit> lstCheckedProperty;//被选中的属性集合
        /// <summary>
        /// Maps each property name (the mapping key) to its check box; Properties reads checked
        /// keys from here.
        /// </summary>
        private Dictionary<string, CheckEdit> dicCheckEdit;
        /// <summary>
        /// 构造新实例
        /// </summary>
        /// <param name="dataSource">数据源</param>
        /// <param name="propertyMapping">属性映射表</param>
        public AdvancedChangeUrlDialog(IEnumerable<SEMObjectBase> dataSource, Dictionary<string, string> propertyMapping)
            : this(dataSource, propertyMapping, null)
        {
        }
        /// <summary>
        /// 构建新实例
        /// </summary>
        /// <param name="dataSource">数据源</param>
        /// <param name="propertyMapping">属性映射表</param>
        /// <param name="controller">特定扩展控制器</param>
        public AdvancedChangeUrlDialog(IEnumerable<SEMObjectBase> dataSource, Dictionary<string, string> propertyMapping,
            IAdvancedChangeUrlExternalController controller)
        {
            InitializeComponent();

            DataSource = dataSource;

            dicCheckEdit = new Dictionary<string, CheckEdit>();
            lstCheckedProperty = new List<CheckEdit>();
            // Boxes are laid out right to left from the top-right corner: with a client width of
            // 439, X starts at 429, and an 80-wide box ends up at X 339, then a 60-wide one at X
            // 269.
            Point pos = new Point(this.ClientRectangle.Right - 10, 10);
            foreach (KeyValuePair<string, string> pair in propertyMapping.ToList())
            {
                //增加属性集合CheckBox
                var chkOption = CreatePropertyCheckItem(pair.Key, pair.Value);
                pos.X -= chkOption.Width + 10;
                // Y is overwritten, not accumulated, so every box sits at its own height plus 10.
                pos.Y = chkOption.Height + 10;
                chkOption.Location = pos;
                dicCheckEdit.Add(pair.Key, chkOption);
            }
            // The controller is assigned after the check boxes exist, and the radio mask is
            // applied last so it overrides the enabled states set while the boxes were checked.
            ExternalController = controller;
            ApplyKeywordAttributesToUI();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadUserSettings();
            // With a single property there is nothing to choose, so it is forced on and hidden.
            if (dicCheckEdit.Count == 1)
            {
                foreach (var chkOption in dicCheckEdit.Values)
                {
                    chkOption.Checked = true;
                    chkOption.Visible = false;
                }
            }
        }
        /// <summary>
        /// 获取特定扩展控制器
        /// </summary>
        public IAdvancedChangeUrlExternalController ExternalController { get; private set; }

        private void ApplyKeywordAttributesToUI()
        {
            if (ExternalController != null)
            {
                //将不可启用的项置灰
                this.rdoAppend.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Append) == UrlChangeType.Append;
                this.rdoReplace.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Replace) == UrlChangeType.Replace;
                this.rdoDeleteParam.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.DeleteParam) == UrlChangeType.DeleteParam;
                this.rdoDelete.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Delete) == UrlChangeType.Delete;
            }
        }

        /// <summary>
        /// Returns the input unchanged when there is no controller or no objects; otherwise Where
        /// is deferred, so IsObjectMatched runs again every time the result is enumerated.
        /// </summary>
        private IEnumerable<SEMObjectBase> ApplyKeywordAttributesToMatchedObjects(IEnumerable<SEMObjectBase> objects)
        {
            //用扩展控制器找出满足条件的项
            if (objects != null && ExternalController != null)
                objects = objects.Where(p => ExternalController.IsObjectMatched(p, this));

            return objects;
        }

        protected System.ComponentModel.IContainer Components
        {
            get
            {
                // Checked twice, outside and inside the lock, so the container is created once
                // even if two threads race here.
                if (this.components == null)
                {
                    lock (this)
                    {
                        if (this.components == null)
                            this.components = new Container();
                    }
                }
                return this.components;
            }
        }
        private CheckEdit CreatePropertyCheckItem(String propertyName, String displayText)
        {
            CheckEdit chkOption = new CheckEdit();
            chkOption.Name = propertyName;
            chkOption.Text = displayText;
            // Sized to its preferred unconstrained size so the layout loop in the constructor can
            // subtract the real width.
            chkOption.Size = chkOption.GetPreferredSize(new Size(int.MaxValue, int.MaxValue));
            // The handler is attached before Checked is set to true, so the initial check is
            // recorded in lstCheckedProperty.
            chkOption.CheckedChanged += new EventHandler(Property_CheckedChanged);
            chkOption.Checked = true;
            chkOption.Properties.AutoWidth = true;
            this.Controls.Add(chkOption);
            // Registering in Components makes Dispose release the dynamically created check boxes.
            Components.Add(chkOption);
            chkOption.BringToFront();
            return chkOption;
        }



        private void Property_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chkEdit = sender as CheckEdit;
            if (chkEdit != null)
            {
                if (chkEdit.Checked)
                {
                    if (!lstCheckedProperty.Contains(chkEdit))
                    {
                        lstCheckedProperty.Add(chkEdit);
                    }
                }
                else
                {
                    int itemIndex = lstCheckedProperty.IndexOf(chkEdit);
                    if (itemIndex >= 0)
                    {
                        lstCheckedProperty.RemoveAt(itemIndex);
                    }
                }
            }
            // With no property selected, every radio and text box is disabled; otherwise the
            // handler of the checked radio is re-run to restore the enabled states.
            if (lstCheckedProperty.Count == 0)
            {
                Controlradio(false);
                Controltxt(false);
            }
            else
            {
                foreach (Control ctr in gboBody.Controls)
                {
                    RadioButton rdoBtn = ctr as RadioButton;
                    if (rdoBtn != null && rdoBtn.Checked)
                    {
                        switch (rdoBtn.Name)
                        {
                            case "rdoReplace"://替换
                                rdoReplace_CheckedChanged(rdoBtn, e);
                                break;
                            case "rdoAppend"://追加
                                rdoAppend_CheckedChanged(rdoBtn, e);
                                break;
                            case "rdoDeleteParam"://删除参数
                                rdoDeleteParam_CheckedChanged(rdoBtn, e);
                                break;
                            case "rdoDelete"://删除
                                rdoDelete_CheckedChanged(rdoBtn, e);
                                break;
                            default:
                                // Only the four radios added to gboBody are expected; any other
                                // checked radio there throws.
                                throw new NotSupportedException(rdoBtn.Name);
                        }
                    }
                }
            }
            // Accept needs at least one property plus non-blank text, except for Delete, where
            // ChangeText is null. For example, Replace with "  " trims to "" and keeps the button
            // disabled.
            btnAccept.Enabled = lstCheckedProperty.Count > 0 && (this.ChangeText == null || this.ChangeText.Length > 0);
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        [Browsable(false)]
        public IEnumerable<SEMObjectBase> DataSource { get; private set; }

        /// <summary>
        /// Settings are saved before the base close logic runs.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveUserSettings();
            base.OnFormClosing(e);
        }

        private void LoadUserSettings()
        {
        }

        private void SaveUserSettings()
        {
        }

        /// <summary>
        /// 获取改变类型
        /// </summary>
        [Browsable(false)]
        public UrlChangeType ChangeType
        {
            get
            {
                // Radios are tested in a fixed order; if none is checked, the getter throws.
                if (this.rdoReplace.Checked) return UrlChangeType.Replace;
                if (this.rdoAppend.Checked) return UrlChangeType.Append;
                if (this.rdoDeleteParam.Checked) return UrlChangeType.DeleteParam;
                if (this.rdoDelete.Checked) return UrlChangeType.Delete;

                throw new InvalidEnumArgumentException("ChangeType", 0, typeof(UrlChangeType));
            }
            private set
            {
                // Undefined enum values are rejected; the current type is compared first so a
                // radio is only checked when the type actually changes.
                if (Enum.IsDefined(typeof(UrlChangeType), value))
                {
                    if (this.ChangeType != value)
                        switch (value)
                        {
                            case UrlChangeType.Replace: this.rdoReplace.Checked = true; break;
                            case UrlChangeType.Append: this.rdoAppend.Checked = true; break;
                            case UrlChangeType.DeleteParam: this.rdoDeleteParam.Checked = true; break;
                            case UrlChangeType.Delete: this.rdoDelete.Checked = true; break;
                        }
                }
                else
                    throw new InvalidEnumArgumentException("ChangeType", (int)value, typeof(UrlChangeType));
            }
        }

        /// <summary>
        /// 获取替换或追加的文本
        /// </summary>
        [Browsable(false)]
        public String ChangeText
        {
            get
            {
                switch (this.ChangeType)
                {
                    // Each mode reads its own text box, trimmed; Delete has no text and returns
                    // null.
                    case UrlChangeType.Replace: return this.txtReplace.Text.Trim();
                    case UrlChangeType.Append: return this.txtAppend.Text.Trim();
                    case UrlChangeType.DeleteParam: return this.txtDelete.Text.Trim();
                    case UrlChangeType.Delete: return null;
                    default: throw new InvalidEnumArgumentException("ChangeType", (int)this.ChangeType, typeof(UrlChangeType));
                }
            }
            private set
            {
                // Null becomes empty, and the value is compared with the trimmed current text
                // before the box for the current mode is written.
                value = value ?? String.Empty;
                if (this.ChangeText != value)
                    switch (this.ChangeType)
                    {
                        case UrlChangeType.Replace: this.txtReplace.Text = value; break;
                        case UrlChangeType.Append: this.txtAppend.Text = value; break;
                        case UrlChangeType.DeleteParam: this.txtDelete.Text = value; break;
                        case UrlChangeType.Delete: break;
                        default: throw new InvalidEnumArgumentException("ChangeType", (int)this.ChangeType, typeof(UrlChangeType));
                    }
            }
        }
        /// <summary>
        /// 获取选中的属性集合列表
        /// </summary>
        public IEnumerable<string> Properties
        {
            get
            {
                // A new list is built on each read, in dictionary key order, from the keys whose
                // boxes are checked.
                IList<string> frameStates = new List<string>();
                foreach (string key in dicCheckEdit.Keys)
                {
                    if (dicCheckEdit[key].Checked)
                        frameStates.Add(key);
                }
                return frameStates;
            }
        }
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // The dialog passes itself as the second argument; matching comes from the host, then
            // the controller filter narrows it.
            var semUrlUtil = new ChangeUrlHost(DataSource, this);
            var matchedObjects = semUrlUtil.GetMatchedObjects();
            matchedObjects = ApplyKeywordAttributesToMatchedObjects(matchedObjects);

            if (matchedObjects.Any())
            {
                // The confirmation text carries the number of matched objects; Count enumerates
                // the deferred filter again.
                string tipText = SR.GetString("AdvancedChangeUrl_ConfirmChangeUrl", matchedObjects.Count());
                if (SimpleMessageBox.Show(tipText, SR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Results are stored only after the user confirms; answering No leaves the
                    // dialog open and these properties unset.
                    this.MatchedObjects = matchedObjects;
                    this.Regex = semUrlUtil.Regex;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
                SimpleMessageBox.Show(SR.GetString("AdvancedChangeUrl_ItemNotFound"), SR.GetString("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 获取匹配关键字的结果
        /// </summary>
        [Browsable(false)]
        public IEnumerable<SEMObjectBase> MatchedObjects { get; private set; }

        /// <summary>
        /// 获取正则表达式对象
        /// </summary>
        [Browsable(false)]
        public Regex Regex { get; private set; }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so the text box follows the radio's
        /// state and is disabled when another mode is chosen.
        /// </summary>
        private void rdoReplace_CheckedChanged(object sender, EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                this.txtReplace.Enabled = rdoReplace.Checked;
                // Re-enables the radios, still limited by the controller mask.
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }
        }

        private void rdoAppend_CheckedChanged(object sender, EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                this.txtAppend.Enabled = rdoAppend.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }
        }

        private void rdoDeleteParam_CheckedChanged(object sender, EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                this.txtDelete.Enabled = rdoDeleteParam.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }
        }

        private void rdoDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                // Delete needs no text, so checking it directly enables accept.
                btnAccept.Enabled = rdoDelete.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }

        }

        /// <summary>
        /// Also wired to EnabledChanged, so whichever box changed enabled state last decides the
        /// button. When no property is selected, the button is left as it is.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                // Only a TextBox sender is handled; any other sender leaves the button unchanged.
                var tb = sender as TextBox;
                if (tb != null)
                    btnAccept.Enabled = tb.Text.Trim().Length > 0;
            }
        }
        private void Controltxt(bool cont)//替换相对应的textbox是否可编辑
        {
            // Passing true does nothing; text boxes are re-enabled only by their own radio's
            // handler.
            if (cont == false)
            {
                txtReplace.Enabled = false;
                txtAppend.Enabled = false;
                txtDelete.Enabled = false;
            }

        }
        private void Controlradio(bool cont)//替换相对应的radiobutton是否可选
        {
            if (cont == false)
            {
                rdoReplace.Enabled = false;
                rdoAppend.Enabled = false;
                rdoDeleteParam.Enabled = false;
                rdoDelete.Enabled = false;
            }
            else
            {
                // With a controller, each radio is enabled only if its flag bit is set; without
                // one, all four are enabled.
                if (ExternalController != null)
                {
                    //将不可启用的项置灰
                    rdoAppend.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Append) == UrlChangeType.Append;
                    rdoReplace.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Replace) ==
                                         UrlChangeType.Replace;
                    rdoDeleteParam.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.DeleteParam) ==
                                             UrlChangeType.DeleteParam;
                    rdoDelete.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Delete) ==
                                        UrlChangeType.Delete;
                }
                else
                {
                    rdoReplace.Enabled = true;
                    rdoAppend.Enabled = true;
                    rdoDeleteParam.Enabled = true;
                    rdoDelete.Enabled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the property check boxes added through Components, so they are
            // disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
