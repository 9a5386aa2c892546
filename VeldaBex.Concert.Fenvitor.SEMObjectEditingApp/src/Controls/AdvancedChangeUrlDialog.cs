/*
 * Collects one URL change for a set of SEMObjectBase items as a modal WinForms dialog: which
 * mapped properties to touch, one of four modes (Replace, Append, DeleteParam, Delete) and, except
 * in Delete mode, the text for that mode. The constructor builds one check box per propertyMapping
 * entry along the top. The check box, radio button and text box handlers keep the radio buttons,
 * text boxes and accept button in step with the number of checked properties, the selected mode
 * and its text. An optional IAdvancedChangeUrlExternalController can disable modes and narrow the
 * matches. On a confirmed accept the dialog hands DataSource and itself to a ChangeUrlHost, then
 * exposes MatchedObjects and Regex and closes with OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.XtraEditors;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Acts as its own IUrlChangeConfig: the same instance is passed to ChangeUrlHost and to the
    /// controller's IsObjectMatched, so both read the live dialog state through ChangeType,
    /// ChangeText and Properties.
    /// </summary>
    public class AdvancedChangeUrlDialog : SageForm, IUrlChangeConfig
    {
        #region constructor

        /// <summary>
        /// Builds the dialog without an external controller, so no mode is disabled beyond the
        /// property-count rule and accepted matches are not filtered further.
        /// </summary>
        public AdvancedChangeUrlDialog(IEnumerable<SEMObjectBase> dataSource, Dictionary<string, string> propertyMapping)
            : this(dataSource, propertyMapping, null)
        {
        }

        public AdvancedChangeUrlDialog(IEnumerable<SEMObjectBase> dataSource, Dictionary<string, string> propertyMapping,
                                       IAdvancedChangeUrlExternalController controller)
        {
            // Must run before the property boxes are built, because checking each new box runs
            // Property_CheckedChanged, which reads gboBody, the radio buttons, the text boxes and
            // btnAccept.
            InitializeComponent();

            DataSource = dataSource;
            dicCheckEdit = new Dictionary<string, DevExpress.XtraEditors.CheckEdit>();
            lstCheckedProperty = new List<DevExpress.XtraEditors.CheckEdit>();
            // Boxes are laid out right to left along y=10, starting 10 pixels inside the right
            // edge, each touching the previous one. With the 401-wide client area and widths 60
            // then 50, the first spans X 331–391 and the second X 281–331.
            var location = new Point(ClientRectangle.Right - 10, 10);
            DevExpress.XtraEditors.CheckEdit checkEdit;
            // Boxes are created in the dictionary's enumeration order, so the first entry ends up
            // rightmost. Each key becomes a box's Name and each value its visible text.
            foreach (var item in propertyMapping.ToList())
            {
                checkEdit = CreatePropertyCheckItem(item.Key, item.Value);
                // The width is subtracted before the location is set, so location.X is the new
                // box's left edge and the previous box's left edge becomes this box's right edge.
                location.X -= checkEdit.Width;
                checkEdit.Location = location;
                // Keys are unique in the source dictionary, so Add cannot meet a duplicate here.
                // Properties and OnLoad read the boxes back through this map.
                dicCheckEdit.Add(item.Key, checkEdit);
            }

            ExternalController = controller;
            // Runs last because checking each new box re-enables all four radio buttons through
            // the mode handlers. Applying the controller's accepted change types any earlier would
            // be overwritten.
            ApplyKeywordAttributesToUI();
        }

        /// <summary>
        /// Null when the two-argument constructor was used; every use of it below checks for null
        /// first.
        /// </summary>
        public IAdvancedChangeUrlExternalController ExternalController { get; private set; }

        /// <summary>
        /// Tests each mode's flag in AcceptableChangeType. For example, Append | Delete leaves
        /// rdoAppend and rdoDelete enabled and disables rdoReplace and rdoDeleteParam. Only Enabled
        /// is touched; which button is checked does not change.
        /// </summary>
        private void ApplyKeywordAttributesToUI()
        {
            if (ExternalController != null)
            {
                rdoAppend.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Append) == UrlChangeType.Append;
                rdoReplace.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Replace) == UrlChangeType.Replace;
                rdoDeleteParam.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.DeleteParam) == UrlChangeType.DeleteParam;
                rdoDelete.Enabled = (ExternalController.AcceptableChangeType & UrlChangeType.Delete) == UrlChangeType.Delete;
            }
        }

        /// <summary>
        /// Narrows the host's matches to those the controller accepts for the current
        /// configuration. Without a controller the input comes back unchanged.
        /// </summary>
        private IEnumerable<SEMObjectBase> ApplyKeywordAttributesToMatchedObjects(IEnumerable<SEMObjectBase> objects)
        {
            // Where is deferred, so IsObjectMatched runs again every time the result is
            // enumerated: once for Any, once for Count, and again by whoever reads MatchedObjects.
            // A null input is returned as is.
            if (objects != null && ExternalController != null)
                objects = objects.Where(p => ExternalController.IsObjectMatched(p, this));

            return objects;
        }
        #endregion


        #region controls
        /// <summary>
        /// The double check inside the lock means concurrent first reads still create only one
        /// Container.
        /// </summary>
        protected System.ComponentModel.IContainer Components
        {
            get
            {
                // InitializeComponent never assigns components, so it is created on first use.
                // Dispose frees it, and the check boxes added to it, only if it exists.
                if (components == null)
                {
                    lock (this)
                    {
                        if (components == null)
                        {
                            components = new System.ComponentModel.Container();
                        }
                    }
                }

                return components;
            }

        }

        /// <summary>
        /// Creates, sizes, checks and registers one property box. The constructor sets its location
        /// afterwards.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit CreatePropertyCheckItem(string propertyName, string displayText)
        {
            var checkEdit = new DevExpress.XtraEditors.CheckEdit();
            checkEdit.Name = propertyName;
            checkEdit.Text = displayText;

            // An unbounded constraint gives the single-line width, which the constructor uses to
            // place the next box to the left.
            var size = checkEdit.GetPreferredSize(new Size(int.MaxValue, int.MaxValue));
            checkEdit.Size = size;
            checkEdit.CheckedChanged += Property_CheckedChanged;
            // Checked is set after the handler is attached so that Property_CheckedChanged runs
            // and records the box in lstCheckedProperty. This is why the constructor creates that
            // list before it builds the boxes.
            checkEdit.Checked = true;

            // The box goes on the form itself, not in gboBody, so the radio-button scan in
            // Property_CheckedChanged never sees it.
            this.Controls.Add(checkEdit);
            // Registering it here makes Dispose free it along with the container.
            Components.Add(checkEdit);
            // The boxes sit over the top strip of gboBody, so they must be in front of it to stay
            // visible and clickable.
            checkEdit.BringToFront();
            return checkEdit;
        }

        /// <summary>
        /// Keeps lstCheckedProperty equal to the set of checked property boxes, then sets the
        /// enabled state of the mode controls and the accept button from it.
        /// </summary>
        private void Property_CheckedChanged(object sender, System.EventArgs e)
        {
            var checkEdit = sender as DevExpress.XtraEditors.CheckEdit;
            if (checkEdit != null)
            {
                if (checkEdit.Checked)
                {
                    // The Contains guard keeps a box from being listed twice if Checked is
                    // reported true again.
                    if (!lstCheckedProperty.Contains(checkEdit))
                        lstCheckedProperty.Add(checkEdit);
                }
                else
                {
                    var index = lstCheckedProperty.IndexOf(checkEdit);
                    if (index >= 0)
                        lstCheckedProperty.RemoveAt(index);
                }
            }
            // With no property chosen there is nothing to change, so every mode and text box is
            // disabled, whatever the controller allows.
            if (lstCheckedProperty.Count == 0)
            {
                Controlradio(false);
                Controltxt(false);
            }
            else
            {
                // After the last property had been unchecked, re-running the checked radio
                // button's handler re-enables the radio buttons and only that mode's text box.
                System.Windows.Forms.RadioButton ck;
                // The radio buttons sit in gboBody, so they exclude each other and at most one is
                // checked. The text boxes and the label in the same collection fail the cast and
                // are skipped.
                foreach (var item in this.gboBody.Controls)
                {
                    ck = item as RadioButton;
                    if (ck != null && ck.Checked)
                    {
                        switch (ck.Name)
                        {
                            case "rdoReplace":
                                rdoReplace_CheckedChanged(ck, e);
                                break;
                            case "rdoAppend":
                                rdoAppend_CheckedChanged(ck, e);
                                break;
                            case "rdoDeleteParam":
                                rdoDeleteParam_CheckedChanged(ck, e);
                                break;
                            case "rdoDelete":
                                rdoDelete_CheckedChanged(ck, e);
                                break;
                            default:
                                // Every RadioButton placed in gboBody must have one of these four
                                // names, or checking a property throws.
                                throw new System.NotSupportedException(ck.Name);
                        }
                    }
                }
            }
            // Delete mode yields a null ChangeText, so there one checked property is enough. The
            // other modes also need text that is not blank after trimming.
            btnAccept.Enabled = (lstCheckedProperty.Count > 0 && (ChangeText == null || ChangeText.Length > 0));
        }
        #endregion

        #region R/W properties

        /// <summary>
        /// Set once by the constructor and handed unchanged to ChangeUrlHost on accept.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<SEMObjectBase> DataSource { get; private set; }
        #endregion


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveUserSettings();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// base.OnLoad runs first, so Load handlers have already run before the single-property
        /// rule below is applied.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            LoadUserSettings();
            // With a single property there is nothing to choose, so it is forced on and hidden and
            // cannot be unchecked.
            if (dicCheckEdit.Count == 1)
            {
                foreach (var item in dicCheckEdit.Values)
                {
                    item.Checked = true;
                    item.Visible = false;
                }
            }
        }
        private void LoadUserSettings()
        {

        }

        private void SaveUserSettings()
        {

        }

        /// <summary>
        /// Reads the mode from whichever radio button is checked, testing them in a fixed order.
        /// Because the buttons share gboBody, no more than one test can succeed.
        /// </summary>
        [Browsable(false)]
        public UrlChangeType ChangeType
        {
            get
            {
                if (rdoReplace.Checked)
                    return UrlChangeType.Replace;
                if (rdoAppend.Checked)
                    return UrlChangeType.Append;
                if (rdoDeleteParam.Checked)
                    return UrlChangeType.DeleteParam;
                if (rdoDelete.Checked)
                {
                    return UrlChangeType.Delete;
                }
                // Reached only when no radio button is checked; rdoReplace starts checked. The
                // value 0 is reported because no mode applies.
                throw new InvalidEnumArgumentException("ChangeType", 0, typeof(UrlChangeType));


            }
            // Checking a radio button unchecks the others in gboBody and raises their
            // CheckedChanged handlers, so the enabled state follows. The ChangeType != value guard
            // skips that work when the mode is already selected.
            private set
            {
                // Enum.IsDefined is false for combined values unless the combination is itself a
                // named member, so such values throw rather than select a mode.
                if (System.Enum.IsDefined(typeof(UrlChangeType), value))
                {
                    if (ChangeType != value)
                    {
                        switch (value)
                        {
                            case UrlChangeType.Replace:
                                rdoReplace.Checked = true;
                                break;
                            case UrlChangeType.Append:
                                rdoAppend.Checked = true;
                                break;
                            case UrlChangeType.DeleteParam:
                                rdoDeleteParam.Checked = true;
                                break;
                            case UrlChangeType.Delete:
                                rdoDelete.Checked = true;
                                break;
                            default:
                                // do nothing
                                break;
                        }
                    }
                }
                else
                {
                    throw new InvalidEnumArgumentException("ChangeType", (int)value, typeof(UrlChangeType));
                }
            }
        }

        /// <summary>
        /// Returns the trimmed text of the box that belongs to the current mode. For example,
        /// Append with "  utm=1 " in txtAppend gives "utm=1". Delete returns null, which the
        /// accept-button rule in Property_CheckedChanged treats as needing no text.
        /// </summary>
        [Browsable(false)]
        public string ChangeText
        {
            get
            {
                switch (ChangeType)
                {
                    case UrlChangeType.Replace:
                        return txtReplace.Text.Trim();
                    case UrlChangeType.Append:
                        return txtAppend.Text.Trim();
                    case UrlChangeType.DeleteParam:
                        return txtDelete.Text.Trim();
                    case  UrlChangeType.Delete:
                        return null;
                    default:
                        throw new InvalidEnumArgumentException("ChangeType", (int)ChangeType, typeof(UrlChangeType));
                }
            }
            private set
            {
                // A null value is written as an empty box rather than rejected.
                value = value ?? string.Empty;
                // The comparison is against the trimmed text, so a value that differs from the box
                // only by surrounding spaces is not written. In Delete mode the getter's null
                // differs from the empty string, but the switch writes nothing.
                if (ChangeText != value)
                {
                    switch (ChangeType)
                    {

                        case UrlChangeType.Replace:
                            txtReplace.Text = value;
                            break;
                        case UrlChangeType.Append:
                            txtAppend.Text = value;
                            break;
                        case UrlChangeType.DeleteParam:
                            txtDelete.Text = value;
                            break;
                        case UrlChangeType.Delete:
                            break;
                        default:
                            throw new InvalidEnumArgumentException("ChangeType", (int)ChangeType, typeof(UrlChangeType));
                    }
                }
            }
        }

        /// <summary>
        /// Keys of the checked boxes, in dictionary order, as a new list on each read.
        /// </summary>
        public IEnumerable<string> Properties
        {
            get
            {
                List<string> properties = new List<string>();
                foreach (string keyName in dicCheckEdit.Keys)
                {
                    if (dicCheckEdit[keyName].Checked)
                        properties.Add(keyName); 
                }
                return properties;
            }
        }

        /// <summary>
        /// Runs only while btnAccept is enabled, that is, with at least one property checked and
        /// text present unless the mode is Delete.
        /// </summary>
        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            ChangeUrlHost changeUrlHost = new ChangeUrlHost(DataSource, this);
            // The host is built from DataSource and this dialog's current settings, so the matches
            // reflect the choices on screen at the moment of the click.
            IEnumerable<SEMObjectBase> objects = changeUrlHost.GetMatchedObjects();
            objects = ApplyKeywordAttributesToMatchedObjects(objects);
            // The count is shown in the confirmation. The dialog closes with OK only on Yes, and
            // MatchedObjects and Regex are set only then. On No the dialog stays open.
            if (objects.Any())
            {
                // The match count fills the argument slot of the localized confirmation string.
                string messageBoxMsg = SR.GetString("AdvancedChangeUrl_ConfirmChangeUrl", objects.Count());
                if (SimpleMessageBox.Show(messageBoxMsg, SR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.MatchedObjects = objects;
                    // Read from the same host that produced the matches, so Regex and
                    // MatchedObjects come from one evaluation of the settings.
                    this.Regex = changeUrlHost.Regex;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                SimpleMessageBox.Show(SR.GetString("AdvancedChangeUrl_ItemNotFound"), SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Stays null unless the user confirmed a non-empty match set.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<SEMObjectBase> MatchedObjects { get; private set; }

        /// <summary>
        /// Stays null under the same condition as MatchedObjects.
        /// </summary>
        [Browsable(false)]
        public Regex Regex { get; private set; }

        #region UI
        /// <summary>
        /// Fires for both the radio button being checked and the one being unchecked. Because each
        /// handler enables its own box by Checked, exactly one box ends up enabled.
        /// </summary>
        private void rdoReplace_CheckedChanged(object sender, System.EventArgs e)
        {
           
            if (lstCheckedProperty.Count > 0)
            {
                txtReplace.Enabled = rdoReplace.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }


        }

        /// <summary>
        /// Follows the same pattern as rdoReplace_CheckedChanged, for txtAppend.
        /// </summary>
        private void rdoAppend_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                txtAppend.Enabled = rdoAppend.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }
        }

        /// <summary>
        /// Follows the same pattern, for the DeleteParam mode, whose text lives in txtDelete.
        /// </summary>
        private void rdoDeleteParam_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                txtDelete.Enabled = rdoDeleteParam.Checked;
                Controlradio(true);
            }
            else
            {
                Controlradio(false);
                Controltxt(false);
            }
        }

        /// <summary>
        /// Leaving Delete disables accept. It comes back only through the text box handlers, once
        /// the newly chosen mode has non-blank text.
        /// </summary>
        private void rdoDelete_CheckedChanged(object sender, System.EventArgs e)
        {
            // Delete mode has no text box, so checking it enables accept directly instead of going
            // through TextBox_TextChanged.
            if (lstCheckedProperty.Count > 0)
            {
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
        /// Also wired to each box's EnabledChanged, so enabling a mode's box recomputes the accept
        /// button from that box's text. Does nothing while no property is checked.
        /// </summary>
        private void TextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (lstCheckedProperty.Count > 0)
            {
                // Other senders are ignored and leave the accept button as it was.
                var textBox = sender as System.Windows.Forms.TextBox;
                if (textBox != null)
                {
                    // Trimming keeps whitespace-only input from enabling accept, matching the trim
                    // done by ChangeText. For example, "   " gives length 0, so accept is
                    // disabled.
                    btnAccept.Enabled = (textBox.Text.Trim().Length > 0);
                }
            }
        }


        /// <summary>
        /// Only disables. Passing true leaves the boxes as they are, since each mode handler
        /// enables its own box.
        /// </summary>
        private void Controltxt(bool cont)
        {
            if (!cont)
            {
                txtReplace.Enabled = false;
                txtAppend.Enabled = false;
                txtDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Enabling sets all four buttons on and then re-applies the controller's restrictions.
        /// Without that second step, any property check would re-enable modes the controller had
        /// ruled out.
        /// </summary>
        private void Controlradio(bool cont)
        {
            if (!cont)
            {
                rdoReplace.Enabled = false;
                rdoAppend.Enabled = false;
                rdoDeleteParam.Enabled = false;
                rdoDelete.Enabled = false;
            }
            else
            {
                rdoReplace.Enabled = true;
                rdoAppend.Enabled = true;
                rdoDeleteParam.Enabled = true;
                rdoDelete.Enabled = true;
                ApplyKeywordAttributesToUI();
            }
        }
        #endregion

        #region fields
        /// <summary>
        /// Holds the property boxes that are currently checked. Only its count is used, to decide
        /// whether any mode control may be enabled.
        /// </summary>
        private List<DevExpress.XtraEditors.CheckEdit> lstCheckedProperty;
        /// <summary>
        /// Maps each propertyMapping key to its box, one entry per key.
        /// </summary>
        private Dictionary<string, DevExpress.XtraEditors.CheckEdit> dicCheckEdit;
        /// <summary>
        /// Stays null until the Components getter creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// The container holds the property boxes added by CreatePropertyCheckItem. Controls
        /// created by InitializeComponent are children of the form and are left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// rdoReplace starts checked with only txtReplace enabled. btnAccept starts disabled and is
        /// enabled through the handlers once a property is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoReplace = new System.Windows.Forms.RadioButton();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.txtAppend = new System.Windows.Forms.TextBox();
            this.rdoAppend = new System.Windows.Forms.RadioButton();
            this.txtDelete = new System.Windows.Forms.TextBox();
            this.rdoDeleteParam = new System.Windows.Forms.RadioButton();
            this.lblExample = new System.Windows.Forms.Label();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gboBody = new System.Windows.Forms.GroupBox();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.gboBody.SuspendLayout();
            this.SuspendLayout();
            // rdoReplace
            this.rdoReplace.AutoSize = true;
            this.rdoReplace.Checked = true;
            this.rdoReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoReplace.Location = new System.Drawing.Point(20, 20);
            this.rdoReplace.Margin = new System.Windows.Forms.Padding(0);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.Size = new System.Drawing.Size(130, 18);
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.TabStop = true;
            this.rdoReplace.Tag = "txtReplace";
            this.rdoReplace.Text = "将每个URL设置为：";
            this.rdoReplace.UseVisualStyleBackColor = true;
            this.rdoReplace.CheckedChanged += new System.EventHandler(this.rdoReplace_CheckedChanged);
            // txtReplace
            this.txtReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtReplace.Location = new System.Drawing.Point(41, 38);
            this.txtReplace.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(312, 22);
            this.txtReplace.TabIndex = 2;
            this.txtReplace.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtReplace.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // txtAppend
            this.txtAppend.Enabled = false;
            this.txtAppend.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAppend.Location = new System.Drawing.Point(41, 90);
            this.txtAppend.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtAppend.Name = "txtAppend";
            this.txtAppend.Size = new System.Drawing.Size(312, 22);
            this.txtAppend.TabIndex = 4;
            this.txtAppend.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtAppend.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // rdoAppend
            this.rdoAppend.AutoSize = true;
            this.rdoAppend.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoAppend.Location = new System.Drawing.Point(20, 72);
            this.rdoAppend.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoAppend.Name = "rdoAppend";
            this.rdoAppend.Size = new System.Drawing.Size(190, 18);
            this.rdoAppend.TabIndex = 3;
            this.rdoAppend.Tag = "txtAppend";
            this.rdoAppend.Text = "在每个URL之后加上这些文字：";
            this.rdoAppend.UseVisualStyleBackColor = true;
            this.rdoAppend.CheckedChanged += new System.EventHandler(this.rdoAppend_CheckedChanged);
            // txtDelete
            this.txtDelete.Enabled = false;
            this.txtDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDelete.Location = new System.Drawing.Point(41, 142);
            this.txtDelete.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtDelete.Name = "txtDelete";
            this.txtDelete.Size = new System.Drawing.Size(312, 22);
            this.txtDelete.TabIndex = 6;
            this.txtDelete.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtDelete.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // rdoDeleteParam
            this.rdoDeleteParam.AutoSize = true;
            this.rdoDeleteParam.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoDeleteParam.Location = new System.Drawing.Point(20, 124);
            this.rdoDeleteParam.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoDeleteParam.Name = "rdoDeleteParam";
            this.rdoDeleteParam.Size = new System.Drawing.Size(166, 18);
            this.rdoDeleteParam.TabIndex = 5;
            this.rdoDeleteParam.Tag = "txtDelete";
            this.rdoDeleteParam.Text = "删除以下名字的URL参数：";
            this.rdoDeleteParam.UseVisualStyleBackColor = true;
            this.rdoDeleteParam.CheckedChanged += new System.EventHandler(this.rdoDeleteParam_CheckedChanged);
            // lblExample
            this.lblExample.AutoSize = true;
            this.lblExample.Enabled = false;
            this.lblExample.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblExample.Location = new System.Drawing.Point(20, 176);
            this.lblExample.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(336, 28);
            this.lblExample.TabIndex = 7;
            this.lblExample.Text = "例如：输入“source”就会移除任何名为“source”的URL参数，比\r\n如“source=360”";
            // btnAccept
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(202, 266);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "改变URL(&A)";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(310, 266);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(&C)";
            // gboBody
            this.gboBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboBody.Controls.Add(this.rdoDelete);
            this.gboBody.Controls.Add(this.rdoReplace);
            this.gboBody.Controls.Add(this.txtReplace);
            this.gboBody.Controls.Add(this.lblExample);
            this.gboBody.Controls.Add(this.rdoAppend);
            this.gboBody.Controls.Add(this.txtDelete);
            this.gboBody.Controls.Add(this.txtAppend);
            this.gboBody.Controls.Add(this.rdoDeleteParam);
            this.gboBody.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gboBody.Location = new System.Drawing.Point(16, 12);
            this.gboBody.Margin = new System.Windows.Forms.Padding(7, 3, 7, 4);
            this.gboBody.Name = "gboBody";
            this.gboBody.Padding = new System.Windows.Forms.Padding(20, 5, 16, 12);
            this.gboBody.Size = new System.Drawing.Size(369, 246);
            this.gboBody.TabIndex = 1;
            this.gboBody.TabStop = false;
            this.gboBody.Text = "为所选项更改URL";
            // rdoDelete
            this.rdoDelete.AutoSize = true;
            this.rdoDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoDelete.Location = new System.Drawing.Point(20, 216);
            this.rdoDelete.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.Size = new System.Drawing.Size(121, 18);
            this.rdoDelete.TabIndex = 8;
            this.rdoDelete.Text = "删除所有选定网址";
            this.rdoDelete.UseVisualStyleBackColor = true;
            this.rdoDelete.CheckedChanged += new System.EventHandler(this.rdoDelete_CheckedChanged);
            // AdvancedChangeUrlDialog
            this.AcceptButton = this.btnAccept;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(401, 297);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gboBody);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedChangeUrlDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级网址修改";
            this.gboBody.ResumeLayout(false);
            this.gboBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private RadioButton rdoReplace;
        private TextBox txtReplace;
        private TextBox txtAppend;
        private RadioButton rdoAppend;
        private TextBox txtDelete;
        private RadioButton rdoDeleteParam;
        private Label lblExample;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        /// <summary>
        /// Holds the four radio buttons, making them one exclusive group, along with their text
        /// boxes and the example label.
        /// </summary>
        private System.Windows.Forms.GroupBox gboBody;
        /// <summary>
        /// The only mode without a text box of its own, which is why ChangeText returns null for
        /// it.
        /// </summary>
        private RadioButton rdoDelete;

    }
}
