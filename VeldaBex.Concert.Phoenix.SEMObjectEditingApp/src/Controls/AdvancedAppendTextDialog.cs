/*
 * A Windows Forms dialog asks for a piece of text, a target column and whether the text goes
 * before or after the existing value, and then writes that change into property values of
 * `SEMObjectBase` items. The constructor fills the column combo box and takes the operation type
 * from the first item. `OnLoad` restores the last saved choices. Closing with OK filters the items
 * by whether the selected property is editable, asks the user to confirm the count, publishes
 * `MatchedObjects` and saves the choices. The caller then passes each object to
 * `AppendTextOperation`, which reads the live control state through `PropertyNames`, `AppendText`
 * and `IsAppendBefore`.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.Configuration;
    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using PhoenixSR = VeldaBex.Concert.StringManagement.Phoenix.SR;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Search.Presentation.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class AdvancedAppendTextDialog : SageForm
    {
        private IContainer components = null;
        private ComboBox cboProperty;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit chkCreateNew;
        private Label label1;
        private Label lblInfo;
        private Label lblSearchText;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private TextBox txtAppendText;

        public AdvancedAppendTextDialog(IEnumerable<SEMObjectBase> dataSource, IEnumerable<SEMObjectPropertyDescription> properties)
        {
            // A null or empty property list throws before any control is built, so the combo box
            // always has at least one entry. A null `dataSource` is accepted.
            if ((properties == null) || !properties.Any<SEMObjectPropertyDescription>())
            {
                throw new ArgumentNullException("properties can't be empty.");
            }
            this.InitializeComponent();
            this.ApplyStringResource();
            // A null data source becomes an empty array, so the later `Any`, `First` and LINQ
            // filtering calls work on it without a null check.
            this.DataSource = dataSource ?? new SEMObjectBase[0];
            this.cboProperty.DataSource = properties.ToList<SEMObjectPropertyDescription>();
            // With these members the combo box shows `DisplayText`, and `SelectedValue` returns
            // the `PropertyName` string that `PropertyName` and `PropertyNames` compare against
            // the `UrlReplaceOptions` names.
            this.cboProperty.DisplayMember = "DisplayText";
            this.cboProperty.ValueMember = "PropertyName";
            // `OperationType` is read from the first item only. With no items it keeps the enum's
            // default value, and that value decides how `PropertyNames` expands the URL options.
            if (this.DataSource.Any<SEMObjectBase>())
            {
                this.OperationType = this.DataSource.First<SEMObjectBase>().ObjectDetailType;
            }
        }

        private void ApplyStringResource()
        {
        }

        /// <summary>
        /// For each description that `PropertyNames` yields, the current value is read, the new
        /// value is built and written back. Each write is gated on whether the combo's selected
        /// property is editable on `obj`. A null object is ignored.
        /// </summary>
        public void AppendTextOperation(SEMObjectBase obj)
        {
            if (obj != null)
            {
                foreach (SEMObjectPropertyDescription description in this.PropertyNames)
                {
                    // A null property value is treated as an empty string, so appending then
                    // leaves just the append text.
                    string str = (obj.GetPropertyValue(description.PropertyName) ?? string.Empty).ToString();
                    string objValue = string.Empty;
                    if ((str != null) && PhoenixObjectEditingUtils.IsPropertyEditable(obj, this.PropertyName))
                    {
                        // Prepending to a URL property keeps the value's prefix, as
                        // `GetHttpPrefix` finds it, at the front. If the append text itself has
                        // such a prefix, it replaces the value's prefix. Otherwise the text is
                        // inserted right after the prefix, at index `httpPrefix.Length`.
                        if (this.IsAppendBefore && (description.PropertyType == SEMObjectPropertyValueType.URLProperty))
                        {
                            if (this.AppendText.IsHttpPrefix())
                            {
                                string httpPrefix = str.GetHttpPrefix();
                                objValue = this.AppendText + str.Substring(httpPrefix.Length);
                            }
                            else
                            {
                                string httpPrefix = str.GetHttpPrefix();
                                objValue = str.Insert(httpPrefix.Length, this.AppendText);
                            }
                        }
                        else
                        {
                            // Plain concatenation: with a value of "abc" and append text "X",
                            // prepending gives "Xabc" and appending gives "abcX". Appending to URL
                            // properties also takes this path.
                            objValue = this.IsAppendBefore ? (this.AppendText + str) : (str + this.AppendText);
                        }
                        obj.SetPropertyValue(description.PropertyName, objValue);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblSearchText = new Label();
            this.cboProperty = new ComboBox();
            this.label1 = new Label();
            this.txtAppendText = new TextBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.chkCreateNew = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.chkCreateNew.Properties.BeginInit();
            base.SuspendLayout();
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0x15d, 0x22);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "选择一列，输入要添加的文字，并将其添加到选择项中已有文字的前面或后面。";
            this.lblSearchText.AutoSize = true;
            this.lblSearchText.Location = new System.Drawing.Point(12, 0x39);
            this.lblSearchText.Name = "lblSearchText";
            this.lblSearchText.Size = new System.Drawing.Size(0x43, 14);
            this.lblSearchText.TabIndex = 4;
            this.lblSearchText.Text = "在这列中：";
            this.cboProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProperty.FormattingEnabled = true;
            this.cboProperty.Location = new System.Drawing.Point(0x61, 0x36);
            this.cboProperty.Name = "cboProperty";
            this.cboProperty.Size = new System.Drawing.Size(0xde, 22);
            this.cboProperty.TabIndex = 7;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 0x61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x2b, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "添加：";
            this.txtAppendText.Location = new System.Drawing.Point(0x61, 0x61);
            this.txtAppendText.MaxLength = 90;
            this.txtAppendText.Name = "txtAppendText";
            this.txtAppendText.Size = new System.Drawing.Size(0xde, 22);
            this.txtAppendText.TabIndex = 11;
            this.txtAppendText.TextChanged += new EventHandler(this.txtAppendText_TextChanged);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(0x61, 0x8b);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(0x61, 0x12);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "已有文字之前";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(0xd6, 0x8b);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(0x61, 0x12);
            this.radioButton2.TabIndex = 13;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "已有文字之后";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.chkCreateNew.Location = new System.Drawing.Point(13, 0xad);
            this.chkCreateNew.Name = "chkCreateNew";
            this.chkCreateNew.Properties.Caption = "复制选择的行，并添加到副本中";
            this.chkCreateNew.Size = new System.Drawing.Size(0x15f, 0x13);
            this.chkCreateNew.TabIndex = 14;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x121, 0xcc);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x10;
            this.btnCancel.Text = "取消(&C)";
            this.btnAccept.DialogResult = DialogResult.OK;
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(0xb7, 0xcc);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 0x17);
            this.btnAccept.TabIndex = 15;
            this.btnAccept.Text = "添加文字(&A)";
            base.AcceptButton = this.btnAccept;
            base.AutoScaleMode = AutoScaleMode.None;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(0x176, 0xed);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnAccept);
            base.Controls.Add(this.chkCreateNew);
            base.Controls.Add(this.radioButton2);
            base.Controls.Add(this.radioButton1);
            base.Controls.Add(this.txtAppendText);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cboProperty);
            base.Controls.Add(this.lblSearchText);
            base.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AdvancedAppendTextDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "追加文字";
            this.chkCreateNew.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// All checks run only when the dialog result is OK. Setting `e.Cancel` keeps the dialog
        /// open so the user can change their input.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (base.DialogResult == DialogResult.OK)
            {
                string str;
                // This query is deferred. `Any` and `Count` each enumerate it again, and the
                // `MatchedObjects` it is stored in re-runs `IsObjectMatched` against the combo
                // selection current at the time it is enumerated.
                IEnumerable<SEMObjectBase> source = from p in this.DataSource
                    where this.IsObjectMatched(p)
                    select p;
                if (source.Any<SEMObjectBase>())
                {
                    str = PhoenixSR.GetString(this.IsCreateNew ? "AdvancedReplaceText_ConfirmCreateAndReplace" : "AdvancedReplaceText_ConfirmReplace", new object[] { source.Count<SEMObjectBase>() });
                    if (SimpleMessageBox.Show(str, PhoenixSR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.MatchedObjects = source;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    SimpleMessageBox.Show(PhoenixSR.GetString("AdvancedReplaceText_ItemNotFound"), PhoenixSR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
                // Settings are saved on every OK attempt, including ones the user declines or
                // where nothing matched.
                this.SaveUserSettings();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// An item matches when the property selected in the combo box is editable on it.
        /// </summary>
        private bool IsObjectMatched(SEMObjectBase obj)
        {
            return PhoenixObjectEditingUtils.IsPropertyEditable(obj, this.PropertyName);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Settings are applied after the base load, so they override the designer defaults.
            // Assigning the saved text raises `TextChanged`, which updates the enabled state of
            // Accept.
            this.LoadUserSettings();
        }

        private void LoadUserSettings()
        {
            this.txtAppendText.Text = UserSettings.Instance.Get<string>("Phoenix_AdvancedEdit_AppendText", string.Empty);
            // When no value is saved the default is false, which checks `radioButton2`, so text is
            // appended after by default.
            bool isFront = UserSettings.Instance.Get<bool>("Phoenix_AdvancedEdit_AppendText_IsFront", false);
            if (isFront)
            {
                this.radioButton1.Checked = true;
            }
            else
            {
                this.radioButton2.Checked = true;
            }
            this.chkCreateNew.Checked = UserSettings.Instance.Get<bool>("Phoenix_AdvancedEdit_AppendText_CreateNew", false);
            int index = UserSettings.Instance.Get<int>("Phoenix_AdvancedEdit_AppendText_Property", 0);
            // A saved index past the end of the list falls back to the first entry. For example, a
            // saved 5 with 3 entries becomes 0.
            if (index >= this.cboProperty.Items.Count)
            {
                index = 0;
            }
            this.cboProperty.SelectedIndex = index;
            // A saved index of -1 leaves nothing selected, so the first entry is selected here
            // instead.
            if ((this.cboProperty.SelectedIndex < 0) && (this.cboProperty.Items.Count > 0))
            {
                this.cboProperty.SelectedIndex = 0;
            }
        }

        private void SaveUserSettings()
        {
            UserSettings.Instance.Set<string>("Phoenix_AdvancedEdit_AppendText", this.AppendText);
            // Only `radioButton1` is stored. On load, a false value checks `radioButton2`.
            UserSettings.Instance.Set<bool>("Phoenix_AdvancedEdit_AppendText_IsFront", this.radioButton1.Checked);
            UserSettings.Instance.Set<bool>("Phoenix_AdvancedEdit_AppendText_CreateNew", this.chkCreateNew.Checked);
            UserSettings.Instance.Set<int>("Phoenix_AdvancedEdit_AppendText_Property", this.cboProperty.SelectedIndex);
            UserSettings.Instance.Save();
        }

        private void txtAppendText_TextChanged(object sender, EventArgs e)
        {
            // Trimming keeps Accept disabled for text made only of whitespace. Any text that
            // passes that check already has a `TextLength` above 0.
            this.btnAccept.Enabled = !string.IsNullOrEmpty(this.txtAppendText.Text.Trim()) && (this.txtAppendText.TextLength > 0);
        }

        [Browsable(false)]
        public string AppendText
        {
            get
            {
                return this.txtAppendText.Text;
            }
        }

        [Browsable(false)]
        public IEnumerable<SEMObjectBase> DataSource { get; private set; }

        [Browsable(false)]
        public bool IsAppendBefore
        {
            get
            {
                return this.radioButton1.Checked;
            }
        }

        [Browsable(false)]
        public bool IsCreateNew
        {
            get
            {
                return this.chkCreateNew.Checked;
            }
        }

        [Browsable(false)]
        public IEnumerable<SEMObjectBase> MatchedObjects { get; private set; }

        [Browsable(false)]
        public SEMObjectDetailType OperationType { get; private set; }

        [Browsable(false)]
        public string PropertyName
        {
            get
            {
                // This is the `PropertyName` of the selected description, or null when nothing is
                // selected or the value is not a string.
                return (this.cboProperty.SelectedValue as string);
            }
        }

        [Browsable(false)]
        public IEnumerable<SEMObjectPropertyDescription> PropertyNames
        {
            get
            {
                List<SEMObjectPropertyDescription> source = new List<SEMObjectPropertyDescription>();
                string propertyName = this.cboProperty.SelectedValue as string;
                // The combo value is compared case-insensitively with the option names. `AllUrl`
                // expands to four URL properties for creatives and two for relations. For any
                // other operation type it yields an empty list, so `AppendTextOperation` then
                // changes nothing.
                if (string.Compare(propertyName, UrlReplaceOptions.AllUrl.ToString(), true) == 0)
                {
                    if (this.OperationType == SEMObjectDetailType.CreativeDetail)
                    {
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.LinkUrl.ToString(), PhoenixSR.GetString("AdColumn_LinkUrl"), SEMObjectPropertyValueType.URLProperty));
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.ShowUrl.ToString(), PhoenixSR.GetString("AdColumn_ShowUrl"), SEMObjectPropertyValueType.URLProperty));
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MLinkUrl.ToString(), PhoenixSR.GetString("AdColumn_MLinkUrl"), SEMObjectPropertyValueType.URLProperty));
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MShowUrl.ToString(), PhoenixSR.GetString("AdColumn_MShowUrl"), SEMObjectPropertyValueType.URLProperty));
                    }
                    else if (this.OperationType == SEMObjectDetailType.RelationDetail)
                    {
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.LinkUrl.ToString(), PhoenixSR.GetString("AdColumn_LinkUrl"), SEMObjectPropertyValueType.URLProperty));
                        source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MLinkUrl.ToString(), PhoenixSR.GetString("AdColumn_MLinkUrl"), SEMObjectPropertyValueType.URLProperty));
                    }
                }
                else if ((string.Compare(propertyName, UrlReplaceOptions.PCShowAndLinkUrl.ToString(), true) == 0) && (this.OperationType == SEMObjectDetailType.CreativeDetail))
                {
                    source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.LinkUrl.ToString(), PhoenixSR.GetString("AdColumn_LinkUrl"), SEMObjectPropertyValueType.URLProperty));
                    source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.ShowUrl.ToString(), PhoenixSR.GetString("AdColumn_ShowUrl"), SEMObjectPropertyValueType.URLProperty));
                }
                else if ((string.Compare(propertyName, UrlReplaceOptions.MobileShowAndLinkUrl.ToString(), true) == 0) && (this.OperationType == SEMObjectDetailType.CreativeDetail))
                {
                    source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MLinkUrl.ToString(), PhoenixSR.GetString("AdColumn_MLinkUrl"), SEMObjectPropertyValueType.URLProperty));
                    source.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MShowUrl.ToString(), PhoenixSR.GetString("AdColumn_MShowUrl"), SEMObjectPropertyValueType.URLProperty));
                }
                else
                {
                    // For an ordinary column, the single selected description is returned. If the
                    // selected item is not a `SEMObjectPropertyDescription`, the list holds null.
                    source.Add(this.cboProperty.SelectedItem as SEMObjectPropertyDescription);
                }
                return source;
            }
        }

        [Browsable(false)]
        public SEMObjectPropertyDescription SEMProperty
        {
            get
            {
                return (this.cboProperty.SelectedItem as SEMObjectPropertyDescription);
            }
        }

        /// <summary>
        /// Lets the caller replace the instruction text that the designer puts in `lblInfo`.
        /// </summary>
        public string PromptText
        {
            get
            {
                return this.lblInfo.Text;
            }
            set
            {
                this.lblInfo.Text = value;
            }
        }

        /// <summary>
        /// These names are matched as strings against the `PropertyName` values of the combo box
        /// entries, so an entry whose `PropertyName` equals one of them expands to several URL
        /// columns.
        /// </summary>
        public enum UrlReplaceOptions
        {
            PCShowAndLinkUrl,
            MobileShowAndLinkUrl,
            AllUrl
        }
    }
}
