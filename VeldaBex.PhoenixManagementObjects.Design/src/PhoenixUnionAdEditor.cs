/*
 * Shows and edits the title, two descriptions, display URL, landing URL and paused state of the
 * selected search ads on one panel. The four Set*ModeControlValue overrides handle no, one,
 * several or all selected ads. Each one passes the selection to the five text editors, fills the
 * status box, paused box, preview and old landing URL, resizes the panel and enables the controls
 * unless an ad is locked. Property changes and enable-state changes go through
 * UpdateInputTextCount, which redraws the byte counters and the preview. The three link labels
 * open bulk dialogs and then reload every control through SetControlValue, and ignoreEvent keeps
 * control fills from being written back to the ads.
 */
namespace VeldaBex.PhoenixManagementObjects.Design
{
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.PhoenixManagementObjects;
    using VeldaBex.PhoenixManagementObjects.Design.EditTool;
    using VeldaBex.SEMObjects;
    using VeldaBex.SEMObjects.Design;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Editor panel for one or many search-network text ads: title, two descriptions, display URL,
    /// landing URL and paused state, with byte counters, a live preview and bulk text and URL
    /// tools.
    /// </summary>
    public class PhoenixUnionAdEditor : SEMObjectGenericEditorBase
    {
        /// <summary>
        /// The Key buttons call InputKeywordChar on the title or one of the descriptions, and the
        /// Ent buttons call InputEnterChar on the title or description 1; each button acts only on
        /// its own field's editor.
        /// </summary>
        private VeldaBex.Search.Presentation.Controls.SageButton btInsEntDes1;
        private VeldaBex.Search.Presentation.Controls.SageButton btInsEntTitle;
        private VeldaBex.Search.Presentation.Controls.SageButton btInsKeyDes1;
        private VeldaBex.Search.Presentation.Controls.SageButton btInsKeyDes2;
        private VeldaBex.Search.Presentation.Controls.SageButton btInsKeyTitle;
        private ComboBox cbPaused;
        private IContainer components;
        /// <summary>
        /// These values match the two heights that RefreshControlLayout sets; the 28 pixels between
        /// them hold the old landing URL row, which is visible only at the larger height.
        /// </summary>
        private const int MaxHeight = 320;
        private const int MinHeight = 292;
        /// <summary>
        /// Read-only; it holds the single ad's Status, the multi-select text for several or all
        /// ads, or empty when nothing is selected.
        /// </summary>
        private VeldaBex.Search.Presentation.Controls.CustomTextBox txtStatus;
        /// <summary>
        /// Read-only display of the single ad's OldLinkUrl, filled through SetOldValueControl and
        /// shown only in the taller layout.
        /// </summary>
        private VeldaBex.Search.Presentation.Controls.CustomTextBox txtLinkUrlOld;
        private PhoenixAdPreview phoenixAdPreview;
        private PhoenixTextInputEditor txtLinkUrl;
        private PhoenixTextInputEditor txtShowUrl;
        /// <summary>
        /// Title and both descriptions use a different editor type from the two URL fields; only
        /// these three have keyword or enter insert buttons.
        /// </summary>
        private PhoenixBaiduTextInputEditor txtTitle;
        private PhoenixBaiduTextInputEditor txtDescription1;
        private PhoenixBaiduTextInputEditor txtDescription2;
        private Label LBName;
        private Label LBLinkUrl;
        private Label lblShowUrlCount;
        private Label lblDesc2Count;
        private Label lblDesc1Count;
        private Label lblTitleCount;
        private Label LBStatus;
        private Label LBTitle;
        private Label LBDesc1;
        private Label LBDesc2;
        private Label LBShowUrl;
        private Label lblLinkUrlCount;
        private Label LBAction;
        private Label LBLinkUrlOld;
        private Label lblLinkUrlCountOld;
        private LinkLabel lblReplaceText;
        private LinkLabel lblAdvancedUrl;
        private LinkLabel lblAppendText;

        public PhoenixUnionAdEditor(SelectedObject sourceSEMObjs, QuickEditorSourceObject parentSource) : base(sourceSEMObjs, parentSource)
        {
            // The controls must exist before BindControlData binds data to them.
            this.InitializeComponent();
            base.BindControlData();
        }

        private void cbPaused_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ignoreEvent is true while the Set*ModeControlValue methods fill the controls, so
            // assigning cbPaused.Text there does not write a Pause value back to the ads.
            if (!this.ignoreEvent)
            {
                SelectedObject selectObject = base.selectObject as SelectedObject;
                PhoenixAd activeObject = selectObject.ActiveObject as PhoenixAd;
                // With several or all ads selected, the choice is always applied because the ads
                // may hold different values; with one ad, an unchanged value is skipped.
                if ((selectObject.SelectMode != SourceMode.Multiple) && (selectObject.SelectMode != SourceMode.All))
                {
                    // Example: one ad with Pause true, and the user picks the entry that GetPaused
                    // reads as true; the values match, so nothing is written. If Pause has no
                    // value, any choice is written.
                    if (activeObject.Pause.HasValue && (activeObject.Pause.Value == PhoenixObjectUtils.GetPaused(this.cbPaused.Text)))
                    {
                        return;
                    }
                }
                // The reverse GetPaused overload turns the box text into the Pause value that the
                // base editor's SetProperty applies.
                base.SetProperty(PhoenixAdProperty.Pause, PhoenixObjectUtils.GetPaused(this.cbPaused.Text));
            }
        }

        /// <summary>
        /// The name must match a PhoenixAdProperty member exactly, because this Enum.Parse overload
        /// is case-sensitive; the chosen control, or null, is passed to the base overload.
        /// </summary>
        public override void SelectedEditorControl(string propertyName)
        {
            Control ctrl;
            // Enum.Parse throws for a name that is not a PhoenixAdProperty; known names with no
            // matching control map to null.
            switch ((PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), propertyName))
            {
                case PhoenixAdProperty.Pause:
                    ctrl = this.cbPaused;
                    break;

                case PhoenixAdProperty.Title:
                    ctrl = this.txtTitle;
                    break;

                case PhoenixAdProperty.Description1:
                    ctrl = this.txtDescription1;
                    break;

                case PhoenixAdProperty.Description2:
                    ctrl = this.txtDescription2;
                    break;

                case PhoenixAdProperty.ShowUrl:
                    ctrl = this.txtShowUrl;
                    break;

                case PhoenixAdProperty.LinkUrl:
                    ctrl = this.txtLinkUrl;
                    break;

                default:
                    ctrl = null;
                    break;
            }
            base.SelectedEditorControl(ctrl);
        }

        /// <summary>
        /// Editing controls are switched as a group; the bulk link labels are left to
        /// SetLinkButtonStatus, and the read-only status and old URL boxes are not touched.
        /// </summary>
        private void SetControlStatus(bool uniteStatus)
        {
            this.txtTitle.Enabled = uniteStatus;
            this.txtDescription1.Enabled = uniteStatus;
            this.txtDescription2.Enabled = uniteStatus;
            this.txtShowUrl.Enabled = uniteStatus;
            this.txtLinkUrl.Enabled = uniteStatus;
            this.cbPaused.Enabled = uniteStatus;
            this.phoenixAdPreview.Enabled = uniteStatus;
            this.btInsEntDes1.Enabled = uniteStatus;
            this.btInsEntTitle.Enabled = uniteStatus;
            this.btInsKeyDes1.Enabled = uniteStatus;
            this.btInsKeyDes2.Enabled = uniteStatus;
            this.btInsKeyTitle.Enabled = uniteStatus;
            // Counts and preview are refreshed whenever the enabled state changes.
            this.UpdateInputTextCount();
        }

        /// <summary>
        /// The dialog is built on the current selection and disposed by the using block. Its result
        /// is not checked, so the reload below runs whether the user confirms or cancels.
        /// </summary>
        private void lblAdvancedUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedReplaceUrlDialog dialog = new AdvancedReplaceUrlDialog(base.selectObject as SelectedObject))
            {
                dialog.ShowDialog();
            }
            // The dialog can change the selected ads, so the controls are reloaded after it
            // closes.
            base.SetControlValue();
        }

        /// <summary>
        /// The append and replace dialogs can report added objects, which the URL dialog path never
        /// does.
        /// </summary>
        private void lblAppendText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedAppendTextDialog dialog = new AdvancedAppendTextDialog(base.selectObject as SelectedObject))
            {
                dialog.ShowDialog();
                // OnSEMObjectAdded is raised only when the dialog reports that it added objects.
                if (dialog.IsAddSEMObject)
                {
                    base.OnSEMObjectAdded();
                }
            }
            base.SetControlValue();
        }

        private void lblReplaceText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedReplaceTextDialog dialog = new AdvancedReplaceTextDialog(base.selectObject as SelectedObject))
            {
                dialog.ShowDialog();
                if (dialog.IsAddSEMObject)
                {
                    base.OnSEMObjectAdded();
                }
            }
            base.SetControlValue();
        }

        /// <summary>
        /// Each insert handler forwards to the editor of its own field; for example, the
        /// description 1 enter button calls InputEnterChar only on txtDescription1.
        /// </summary>
        private void llbInsEntDes1_Click(object sender, EventArgs e)
        {
            this.txtDescription1.InputEnterChar();
        }

        private void llbInsEntTitle_Click(object sender, EventArgs e)
        {
            this.txtTitle.InputEnterChar();
        }

        private void llbInsKeyDes1_Click(object sender, EventArgs e)
        {
            this.txtDescription1.InputKeywordChar();
        }

        private void llbInsKeyDes2_Click(object sender, EventArgs e)
        {
            this.txtDescription2.InputKeywordChar();
        }

        private void llbInsKeyTitle_Click(object sender, EventArgs e)
        {
            this.txtTitle.InputKeywordChar();
        }

        /// <summary>
        /// Each Set*ModeControlValue calls this last, after the preview and old URL have been set,
        /// so AllOldPropertyIsNullOrEmpty reflects the new selection.
        /// </summary>
        private void RefreshControlLayout()
        {
            if (this.phoenixAdPreview.AllOldPropertyIsNullOrEmpty)
            {
                // 0x124 is 292, equal to MinHeight; the old landing URL row is hidden and the
                // panel is shortened to match.
                base.Height = 0x124;
                this.txtLinkUrlOld.Visible = false;
                this.LBLinkUrlOld.Visible = false;
                this.lblLinkUrlCountOld.Visible = false;
            }
            else
            {
                // 320 equals MaxHeight, which leaves room for the old landing URL row.
                base.Height = 320;
                this.txtLinkUrlOld.Visible = true;
                this.LBLinkUrlOld.Visible = true;
                this.lblLinkUrlCountOld.Visible = true;
            }
        }


        /// <summary>
        /// Enables or disables the replace text, append text and advanced URL links together; every
        /// caller passes the same flag it gives SetControlStatus.
        /// </summary>
        private void SetLinkButtonStatus(bool status)
        {
            this.lblReplaceText.Enabled = status;
            this.lblAppendText.Enabled = status;
            this.lblAdvancedUrl.Enabled = status;
        }

        private void SetOldValueControl(string value)
        {
            this.txtLinkUrlOld.Text = value;
            // This counts characters with Length, while the other counters count bytes.
            this.lblLinkUrlCountOld.Text = string.IsNullOrEmpty(value) ? "0" : value.Length.ToString();
        }

        /// <summary>
        /// All mode and multiple mode fill the controls the same way. The shared editors get the
        /// whole selection, the fields that belong to one ad are blanked, and the preview and old
        /// URL are cleared.
        /// </summary>
        protected override void SetAllModeControlValue()
        {
            this.ignoreEvent = true;
            SelectedObject selectObject = base.selectObject as SelectedObject;
            SEMObjectBase activeObject = selectObject.ActiveObject;
            // Every editor gets the SelectedObject itself, not one ad, so each editor reads the
            // values from the selection it is given.
            this.txtTitle.SetSource(selectObject);
            this.txtDescription1.SetSource(selectObject);
            this.txtDescription2.SetSource(selectObject);
            this.txtShowUrl.SetSource(selectObject);
            this.txtLinkUrl.SetSource(selectObject);
            this.txtStatus.Text = SR.Editor_MultiSelected_Value;
            // A null Text leaves the paused box blank because the selected ads may differ.
            this.cbPaused.Text = null;
            this.phoenixAdPreview.UpdateControl(null);
            this.SetOldValueControl(null);
            this.RefreshControlLayout();
            // A single locked ad in the selection disables editing and the bulk tools for the
            // whole selection.
            if (selectObject.SEMObjects.Find(new Predicate<SEMObjectBase>(SEMObjectDesignUtils.IsLocked)) != null)
            {
                this.SetControlStatus(false);
                this.SetLinkButtonStatus(false);
            }
            else
            {
                this.SetControlStatus(true);
                this.SetLinkButtonStatus(true);
            }
            this.ignoreEvent = false;
        }

        /// <summary>
        /// Same steps as SetAllModeControlValue; cbPaused_SelectedIndexChanged also treats Multiple
        /// and All alike, always writing the chosen value.
        /// </summary>
        protected override void SetMultipleModeControlValue()
        {
            this.ignoreEvent = true;
            SelectedObject selectObject = base.selectObject as SelectedObject;
            PhoenixAd activeObject = selectObject.ActiveObject as PhoenixAd;
            this.txtTitle.SetSource(selectObject);
            this.txtDescription1.SetSource(selectObject);
            this.txtDescription2.SetSource(selectObject);
            this.txtShowUrl.SetSource(selectObject);
            this.txtLinkUrl.SetSource(selectObject);
            this.txtStatus.Text = SR.Editor_MultiSelected_Value;
            this.cbPaused.Text = null;
            this.phoenixAdPreview.UpdateControl(null);
            this.SetOldValueControl(null);
            this.RefreshControlLayout();
            if (selectObject.SEMObjects.Find(new Predicate<SEMObjectBase>(SEMObjectDesignUtils.IsLocked)) != null)
            {
                this.SetControlStatus(false);
                this.SetLinkButtonStatus(false);
            }
            else
            {
                this.SetControlStatus(true);
                this.SetLinkButtonStatus(true);
            }
            this.ignoreEvent = false;
        }

        /// <summary>
        /// With nothing selected, every editing control and bulk link is disabled whatever the lock
        /// state. Here the enabled state is set before the preview is cleared, so the
        /// UpdateInputTextCount call inside SetControlStatus runs before UpdateControl(null).
        /// </summary>
        protected override void SetNoneModeControlValue()
        {
            this.ignoreEvent = true;
            SelectedObject selectObject = base.selectObject as SelectedObject;
            this.txtTitle.SetSource(selectObject);
            this.txtDescription1.SetSource(selectObject);
            this.txtDescription2.SetSource(selectObject);
            this.txtShowUrl.SetSource(selectObject);
            this.txtLinkUrl.SetSource(selectObject);
            this.txtStatus.Text = string.Empty;
            this.cbPaused.Text = null;
            this.SetControlStatus(false);
            this.SetLinkButtonStatus(false);
            this.phoenixAdPreview.UpdateControl(null);
            this.SetOldValueControl(null);
            this.RefreshControlLayout();
            this.ignoreEvent = false;
        }

        /// <summary>
        /// Only here are the fields that belong to one ad filled from the active ad, and the lock
        /// check looks at that ad alone rather than searching the whole selection.
        /// </summary>
        protected override void SetSingleModeControlValue()
        {
            this.ignoreEvent = true;
            SelectedObject selectObject = base.selectObject as SelectedObject;
            PhoenixAd activeObject = selectObject.ActiveObject as PhoenixAd;
            this.txtTitle.SetSource(selectObject);
            this.txtDescription1.SetSource(selectObject);
            this.txtDescription2.SetSource(selectObject);
            this.txtShowUrl.SetSource(selectObject);
            this.txtLinkUrl.SetSource(selectObject);
            // A single ad shows its own status, paused state, preview and old landing URL.
            this.txtStatus.Text = activeObject.Status;
            // GetPaused turns the nullable Pause into the box text, the reverse of the overload
            // used in cbPaused_SelectedIndexChanged.
            this.cbPaused.Text = PhoenixObjectUtils.GetPaused(activeObject.Pause);
            this.phoenixAdPreview.UpdateControl(activeObject);
            this.SetOldValueControl(activeObject.OldLinkUrl);
            this.RefreshControlLayout();
            if (SEMObjectDesignUtils.IsLocked(activeObject))
            {
                this.SetControlStatus(false);
                this.SetLinkButtonStatus(false);
            }
            else
            {
                this.SetControlStatus(true);
                this.SetLinkButtonStatus(true);
            }
            this.ignoreEvent = false;
        }

        private void txtLinkUrl_Leave(object sender, EventArgs e)
        {
            // The text is trimmed and given an http prefix before the domain is taken. The display
            // URL is filled from that domain only for a single ad whose display URL is empty.
            string domain = PhoenixObjectUtils.GetUrlDomain(SEMObjectDesignUtils.AutoHttpPrefix(this.txtLinkUrl.CurrentString.Trim()));
            // When GetUrlDomain yields nothing, the display URL is left as it is.
            if (!string.IsNullOrEmpty(domain))
            {
                SelectedObject selectObject = base.selectObject as SelectedObject;
                if ((selectObject.SelectMode == SourceMode.Single) && string.IsNullOrEmpty((selectObject.ActiveObject as PhoenixAd).ShowUrl))
                {
                    this.txtShowUrl.Text = domain;
                    // ReportCurrentValue is called after assigning Text so the filled-in domain is
                    // reported as the field's current value.
                    this.txtShowUrl.ReportCurrentValue();
                }
            }
        }

        /// <summary>
        /// Routes a text change to the counter and preview refresh.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateInputTextCount();
        }

        private void UpdateInputTextCount()
        {
            // This can be reached from a thread other than the UI thread; BeginInvoke queues the
            // update on the UI thread without waiting for it.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action(this.UpdateInputTextCount));
            }
            else
            {
                // The second argument is the byte limit shown beside each count: 50 for the title,
                // 80 for each description, 36 for the display URL and 1024 for the landing URL.
                // Title and Description1 strip wildcards and enter characters before counting,
                // matching the insert-enter buttons that exist only for those two fields;
                // Description2 strips wildcards only.
                this.lblTitleCount.Text = SR.Ad_Editor_Count_Text(SEMObjectDesignUtils.GetByteCount(PhoenixSyntaxUtility.TrimWildcardAndEnter(this.txtTitle.CurrentString)).ToString(), "50");
                this.lblDesc1Count.Text = SR.Ad_Editor_Count_Text(SEMObjectDesignUtils.GetByteCount(PhoenixSyntaxUtility.TrimWildcardAndEnter(this.txtDescription1.CurrentString)).ToString(), "80");
                this.lblDesc2Count.Text = SR.Ad_Editor_Count_Text(SEMObjectDesignUtils.GetByteCount(PhoenixSyntaxUtility.TrimWildcard(this.txtDescription2.CurrentString)).ToString(), "80");
                this.lblShowUrlCount.Text = SR.Ad_Editor_Count_Text(SEMObjectDesignUtils.GetByteCount(this.txtShowUrl.CurrentString).ToString(), "36");
                // The display and landing URL counts use the raw text, with nothing stripped
                // first.
                this.lblLinkUrlCount.Text = SR.Ad_Editor_Count_Text(SEMObjectDesignUtils.GetByteCount(this.txtLinkUrl.CurrentString).ToString(), "1024");
                // The preview takes the raw strings in this fixed order: title, description 1,
                // description 2, display URL, landing URL.
                this.phoenixAdPreview.UpdateControl2(new string[] { this.txtTitle.CurrentString, this.txtDescription1.CurrentString, this.txtDescription2.CurrentString, this.txtShowUrl.CurrentString, this.txtLinkUrl.CurrentString });
            }
        }

        protected override void OnSEMObjectPropertyChanged()
        {
            // Counts are refreshed before the base class handles the change.
            this.UpdateInputTextCount();
            base.OnSEMObjectPropertyChanged();
        }

        public override void ShowAdvancedAppendText()
        {
            // Null sender and arguments are passed; the handler does not read them.
            this.lblAppendText_LinkClicked(null, null);
        }

        /// <summary>
        /// Takes the same path as clicking the replace link: the dialog, then OnSEMObjectAdded when
        /// it reports added objects, then a reload.
        /// </summary>
        public override void ShowAdvancedReplaceText()
        {
            this.lblReplaceText_LinkClicked(null, null);
        }

        /// <summary>
        /// Opens the URL dialog and reloads the controls; this path never raises OnSEMObjectAdded.
        /// </summary>
        public override void ShowAdvancedUrl()
        {
            this.lblAdvancedUrl_LinkClicked(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added nothing that needs it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and loads their text, positions and sizes from this class's
        /// resources by control name. It wires the paused box, the three link labels and the five
        /// insert buttons to their handlers, then adds and orders the controls with layout
        /// suspended so they are placed once at PerformLayout. Each SetChildIndex call with 0 moves
        /// that control to the front, so the last one called, btInsKeyDes2, ends up on top. Each
        /// text editor is given MaxByteLength 0, and the limits the counters show are fixed strings
        /// in UpdateInputTextCount.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PhoenixUnionAdEditor));
            this.LBName = new Label();
            this.LBLinkUrl = new Label();
            this.lblShowUrlCount = new Label();
            this.lblDesc2Count = new Label();
            this.lblDesc1Count = new Label();
            this.lblTitleCount = new Label();
            this.LBStatus = new Label();
            this.LBTitle = new Label();
            this.LBDesc1 = new Label();
            this.LBDesc2 = new Label();
            this.LBShowUrl = new Label();
            this.lblLinkUrlCount = new Label();
            this.LBAction = new Label();
            this.cbPaused = new ComboBox();
            this.lblReplaceText = new LinkLabel();
            this.txtStatus = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.lblAdvancedUrl = new LinkLabel();
            this.lblAppendText = new LinkLabel();
            this.LBLinkUrlOld = new Label();
            this.txtLinkUrlOld = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.lblLinkUrlCountOld = new Label();
            this.btInsKeyTitle = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btInsKeyDes1 = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btInsKeyDes2 = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btInsEntTitle = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btInsEntDes1 = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.txtLinkUrl = new PhoenixTextInputEditor();
            this.txtShowUrl = new PhoenixTextInputEditor();
            this.txtDescription2 = new PhoenixBaiduTextInputEditor();
            this.txtDescription1 = new PhoenixBaiduTextInputEditor();
            this.txtTitle = new PhoenixBaiduTextInputEditor();
            this.phoenixAdPreview = new PhoenixAdPreview();
            base.SuspendLayout();
            resources.ApplyResources(this.LBName, "LBName");
            this.LBName.AutoEllipsis = true;
            this.LBName.Name = "LBName";
            resources.ApplyResources(this.LBLinkUrl, "LBLinkUrl");
            this.LBLinkUrl.AutoEllipsis = true;
            this.LBLinkUrl.Name = "LBLinkUrl";
            resources.ApplyResources(this.lblShowUrlCount, "lblShowUrlCount");
            this.lblShowUrlCount.Name = "lblShowUrlCount";
            this.lblShowUrlCount.Tag = "";
            resources.ApplyResources(this.lblDesc2Count, "lblDesc2Count");
            this.lblDesc2Count.Name = "lblDesc2Count";
            resources.ApplyResources(this.lblDesc1Count, "lblDesc1Count");
            this.lblDesc1Count.Name = "lblDesc1Count";
            resources.ApplyResources(this.lblTitleCount, "lblTitleCount");
            this.lblTitleCount.Name = "lblTitleCount";
            resources.ApplyResources(this.LBStatus, "LBStatus");
            this.LBStatus.AutoEllipsis = true;
            this.LBStatus.Name = "LBStatus";
            resources.ApplyResources(this.LBTitle, "LBTitle");
            this.LBTitle.Name = "LBTitle";
            resources.ApplyResources(this.LBDesc1, "LBDesc1");
            this.LBDesc1.Name = "LBDesc1";
            resources.ApplyResources(this.LBDesc2, "LBDesc2");
            this.LBDesc2.Name = "LBDesc2";
            resources.ApplyResources(this.LBShowUrl, "LBShowUrl");
            this.LBShowUrl.Name = "LBShowUrl";
            resources.ApplyResources(this.lblLinkUrlCount, "lblLinkUrlCount");
            this.lblLinkUrlCount.Name = "lblLinkUrlCount";
            resources.ApplyResources(this.LBAction, "LBAction");
            this.LBAction.AutoEllipsis = true;
            this.LBAction.Name = "LBAction";
            resources.ApplyResources(this.cbPaused, "cbPaused");
            this.cbPaused.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPaused.FormattingEnabled = true;
            this.cbPaused.Name = "cbPaused";
            this.cbPaused.SelectedIndexChanged += new EventHandler(this.cbPaused_SelectedIndexChanged);
            resources.ApplyResources(this.lblReplaceText, "lblReplaceText");
            this.lblReplaceText.Name = "lblReplaceText";
            this.lblReplaceText.TabStop = true;
            this.lblReplaceText.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblReplaceText_LinkClicked);
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            resources.ApplyResources(this.lblAdvancedUrl, "lblAdvancedUrl");
            this.lblAdvancedUrl.Name = "lblAdvancedUrl";
            this.lblAdvancedUrl.TabStop = true;
            this.lblAdvancedUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblAdvancedUrl_LinkClicked);
            resources.ApplyResources(this.lblAppendText, "lblAppendText");
            this.lblAppendText.Name = "lblAppendText";
            this.lblAppendText.TabStop = true;
            this.lblAppendText.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblAppendText_LinkClicked);
            resources.ApplyResources(this.LBLinkUrlOld, "LBLinkUrlOld");
            this.LBLinkUrlOld.AutoEllipsis = true;
            this.LBLinkUrlOld.Name = "LBLinkUrlOld";
            resources.ApplyResources(this.txtLinkUrlOld, "txtLinkUrlOld");
            this.txtLinkUrlOld.Name = "txtLinkUrlOld";
            this.txtLinkUrlOld.ReadOnly = true;
            resources.ApplyResources(this.lblLinkUrlCountOld, "lblLinkUrlCountOld");
            this.lblLinkUrlCountOld.Name = "lblLinkUrlCountOld";
            resources.ApplyResources(this.btInsKeyTitle, "btInsKeyTitle");
            this.btInsKeyTitle.DescriptionFont = new Font("Tahoma", 9f);
            this.btInsKeyTitle.Name = "btInsKeyTitle";
            this.btInsKeyTitle.TabStop = false;
            this.btInsKeyTitle.TextFont = new Font("Tahoma", 9f);
            this.btInsKeyTitle.UseVisualStyleBackColor = true;
            this.btInsKeyTitle.Click += new EventHandler(this.llbInsKeyTitle_Click);
            resources.ApplyResources(this.btInsKeyDes1, "btInsKeyDes1");
            this.btInsKeyDes1.DescriptionFont = new Font("Tahoma", 9f);
            this.btInsKeyDes1.Name = "btInsKeyDes1";
            this.btInsKeyDes1.TabStop = false;
            this.btInsKeyDes1.TextFont = new Font("Tahoma", 9f);
            this.btInsKeyDes1.UseVisualStyleBackColor = true;
            this.btInsKeyDes1.Click += new EventHandler(this.llbInsKeyDes1_Click);
            resources.ApplyResources(this.btInsKeyDes2, "btInsKeyDes2");
            this.btInsKeyDes2.DescriptionFont = new Font("Tahoma", 9f);
            this.btInsKeyDes2.Name = "btInsKeyDes2";
            this.btInsKeyDes2.TabStop = false;
            this.btInsKeyDes2.TextFont = new Font("Tahoma", 9f);
            this.btInsKeyDes2.UseVisualStyleBackColor = true;
            this.btInsKeyDes2.Click += new EventHandler(this.llbInsKeyDes2_Click);
            resources.ApplyResources(this.btInsEntTitle, "btInsEntTitle");
            this.btInsEntTitle.DescriptionFont = new Font("Tahoma", 9f);
            this.btInsEntTitle.Name = "btInsEntTitle";
            this.btInsEntTitle.TabStop = false;
            this.btInsEntTitle.TextFont = new Font("Tahoma", 9f);
            this.btInsEntTitle.UseVisualStyleBackColor = true;
            this.btInsEntTitle.Click += new EventHandler(this.llbInsEntTitle_Click);
            resources.ApplyResources(this.btInsEntDes1, "btInsEntDes1");
            this.btInsEntDes1.DescriptionFont = new Font("Tahoma", 9f);
            this.btInsEntDes1.Name = "btInsEntDes1";
            this.btInsEntDes1.TabStop = false;
            this.btInsEntDes1.TextFont = new Font("Tahoma", 9f);
            this.btInsEntDes1.UseVisualStyleBackColor = true;
            this.btInsEntDes1.Click += new EventHandler(this.llbInsEntDes1_Click);
            resources.ApplyResources(this.txtLinkUrl, "txtLinkUrl");
            this.txtLinkUrl.AllowNullValue = false;
            this.txtLinkUrl.GetSignDefaultValueFunc = null;
            this.txtLinkUrl.MaxByteLength = 0;
            this.txtLinkUrl.MaxFloat = null;
            this.txtLinkUrl.Name = "txtLinkUrl";
            resources.ApplyResources(this.txtShowUrl, "txtShowUrl");
            this.txtShowUrl.AllowNullValue = false;
            this.txtShowUrl.GetSignDefaultValueFunc = null;
            this.txtShowUrl.MaxByteLength = 0;
            this.txtShowUrl.MaxFloat = null;
            this.txtShowUrl.Name = "txtShowUrl";
            resources.ApplyResources(this.txtDescription2, "txtDescription2");
            this.txtDescription2.AllowNullValue = false;
            this.txtDescription2.GetSignDefaultValueFunc = null;
            this.txtDescription2.MaxByteLength = 0;
            this.txtDescription2.MaxFloat = null;
            this.txtDescription2.Name = "txtDescription2";
            resources.ApplyResources(this.txtDescription1, "txtDescription1");
            this.txtDescription1.AllowNullValue = false;
            this.txtDescription1.GetSignDefaultValueFunc = null;
            this.txtDescription1.MaxByteLength = 0;
            this.txtDescription1.MaxFloat = null;
            this.txtDescription1.Name = "txtDescription1";
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.AllowNullValue = false;
            this.txtTitle.ForeColor = Color.Black;
            this.txtTitle.GetSignDefaultValueFunc = null;
            this.txtTitle.MaxByteLength = 0;
            this.txtTitle.MaxFloat = null;
            this.txtTitle.Name = "txtTitle";
            resources.ApplyResources(this.phoenixAdPreview, "phoenixAdPreview");
            this.phoenixAdPreview.BackColor = Color.White;
            this.phoenixAdPreview.Name = "phoenixAdPreview";
            this.phoenixAdPreview.TabStop = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btInsKeyDes2);
            base.Controls.Add(this.btInsEntDes1);
            base.Controls.Add(this.btInsKeyDes1);
            base.Controls.Add(this.btInsEntTitle);
            base.Controls.Add(this.btInsKeyTitle);
            base.Controls.Add(this.txtLinkUrl);
            base.Controls.Add(this.txtShowUrl);
            base.Controls.Add(this.txtDescription2);
            base.Controls.Add(this.txtDescription1);
            base.Controls.Add(this.txtTitle);
            base.Controls.Add(this.phoenixAdPreview);
            base.Controls.Add(this.lblAppendText);
            base.Controls.Add(this.lblAdvancedUrl);
            base.Controls.Add(this.txtStatus);
            base.Controls.Add(this.lblReplaceText);
            base.Controls.Add(this.lblLinkUrlCountOld);
            base.Controls.Add(this.lblLinkUrlCount);
            base.Controls.Add(this.LBShowUrl);
            base.Controls.Add(this.LBDesc2);
            base.Controls.Add(this.LBDesc1);
            base.Controls.Add(this.LBTitle);
            base.Controls.Add(this.cbPaused);
            base.Controls.Add(this.LBAction);
            base.Controls.Add(this.LBStatus);
            base.Controls.Add(this.lblShowUrlCount);
            base.Controls.Add(this.lblDesc2Count);
            base.Controls.Add(this.lblDesc1Count);
            base.Controls.Add(this.lblTitleCount);
            base.Controls.Add(this.txtLinkUrlOld);
            base.Controls.Add(this.LBLinkUrlOld);
            base.Controls.Add(this.LBLinkUrl);
            base.Controls.Add(this.LBName);
            base.Name = "PhoenixUnionAdEditor";
            base.Controls.SetChildIndex(this.LBName, 0);
            base.Controls.SetChildIndex(this.LBLinkUrl, 0);
            base.Controls.SetChildIndex(this.LBLinkUrlOld, 0);
            base.Controls.SetChildIndex(this.txtLinkUrlOld, 0);
            base.Controls.SetChildIndex(this.lblTitleCount, 0);
            base.Controls.SetChildIndex(this.lblDesc1Count, 0);
            base.Controls.SetChildIndex(this.lblDesc2Count, 0);
            base.Controls.SetChildIndex(this.lblShowUrlCount, 0);
            base.Controls.SetChildIndex(this.LBStatus, 0);
            base.Controls.SetChildIndex(this.LBAction, 0);
            base.Controls.SetChildIndex(this.cbPaused, 0);
            base.Controls.SetChildIndex(this.LBTitle, 0);
            base.Controls.SetChildIndex(this.LBDesc1, 0);
            base.Controls.SetChildIndex(this.LBDesc2, 0);
            base.Controls.SetChildIndex(this.LBShowUrl, 0);
            base.Controls.SetChildIndex(this.lblLinkUrlCount, 0);
            base.Controls.SetChildIndex(this.lblLinkUrlCountOld, 0);
            base.Controls.SetChildIndex(this.lblReplaceText, 0);
            base.Controls.SetChildIndex(this.txtStatus, 0);
            base.Controls.SetChildIndex(this.lblAdvancedUrl, 0);
            base.Controls.SetChildIndex(this.lblAppendText, 0);
            base.Controls.SetChildIndex(this.phoenixAdPreview, 0);
            base.Controls.SetChildIndex(this.txtTitle, 0);
            base.Controls.SetChildIndex(this.txtDescription1, 0);
            base.Controls.SetChildIndex(this.txtDescription2, 0);
            base.Controls.SetChildIndex(this.txtShowUrl, 0);
            base.Controls.SetChildIndex(this.txtLinkUrl, 0);
            base.Controls.SetChildIndex(this.btInsKeyTitle, 0);
            base.Controls.SetChildIndex(this.btInsEntTitle, 0);
            base.Controls.SetChildIndex(this.btInsKeyDes1, 0);
            base.Controls.SetChildIndex(this.btInsEntDes1, 0);
            base.Controls.SetChildIndex(this.btInsKeyDes2, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
