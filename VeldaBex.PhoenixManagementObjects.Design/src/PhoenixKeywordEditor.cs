/*
 * Provides a WinForms editor panel for keyword objects of type PhoenixOrderItem inside the
 * quick-editor framework of SEMObjectGenericEditorBase. There is one Set...ModeControlValue
 * override per selection mode. Each one fills the controls while ignoreEvent is raised, enables or
 * disables the editors and link labels according to lock state, and calls ResizePanelSize to show
 * or hide the old-URL row. The two combo-box handlers convert the displayed text back to a value
 * with PhoenixObjectUtils and push it through the inherited SetProperty. The link labels and the
 * public Show... overrides open modal advanced dialogs and then repopulate the panel through the
 * inherited SetControlValue.
 */
using System;
using System.Windows.Forms;
using VeldaBex.SEMObjects.Design;
using VeldaBex.PhoenixManagementObjects.Design.EditTool;
using VeldaBex.SEMObjects;
using VeldaBex.Search.Presentation.Controls;
namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixKeywordEditor : SEMObjectGenericEditorBase
    {
        #region Constructor

        /// <summary>
        /// These are the two panel heights that ResizePanelSize switches between. MaxHeight is used
        /// when the old-URL label and box are visible, and MinHeight when they are hidden.
        /// </summary>
        const int MaxHeight = 204; const int MinHeight = 156;

        public PhoenixKeywordEditor(SelectedObject sourceSEMObjs, QuickEditorSourceObject parentSource)
            : base(sourceSEMObjs, parentSource)
        {
            // InitializeComponent creates the child controls and wires their event handlers, so it
            // has to run first; until it does, every control field is still null.
            InitializeComponent();
            BindControlData();
        }

        #endregion

        #region Event

        private void cbMatchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The populate methods set ignoreEvent while they write cbMatchType.Text, so that a
            // programmatic text change is not turned into a property write.
            if (ignoreEvent) return;
            SelectedObject source = selectObject as SelectedObject;
            PhoenixOrderItem pkeyword = source.ActiveObject as PhoenixOrderItem;
            // With a single selection, nothing is written when the active keyword already has this
            // match type. In MultiSameType or Mix mode the comparison with ActiveObject is skipped
            // and SetProperty is always called.
            if ((source.SelectMode != SourceMode.MultiSameType) && (source.SelectMode != SourceMode.Mix)) {
                if (pkeyword.MatchType == PhoenixObjectUtils.GetKeywordType(cbMatchType.Text)) return;
            }
            SetProperty(PhoenixKeywordProperty.MatchType, PhoenixObjectUtils.GetKeywordType(cbMatchType.Text));
        }

        private void cbPaused_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreEvent) return;
            SelectedObject source = selectObject as SelectedObject;
            PhoenixOrderItem pkeyword = source.ActiveObject as PhoenixOrderItem;
            if ((source.SelectMode != SourceMode.MultiSameType) && (source.SelectMode != SourceMode.Mix))
            {
                // This mirrors the match-type handler: with a single selection, it returns early
                // when the keyword's Pause already equals the value converted from cbPaused.Text.
                if (pkeyword.Pause == PhoenixObjectUtils.GetPaused(cbPaused.Text)) return;
            }
            SetProperty(PhoenixKeywordProperty.Paused, PhoenixObjectUtils.GetPaused(cbPaused.Text));
        }

        #endregion

        #region Next Solution Design Interface Implements

        /// <summary>
        /// when the selection is single popuplate control values
        /// </summary>
        protected override void SetSingleModeControlValue()
        {
            // ignoreEvent stays true until the last line, so assigning cbPaused.Text and
            // cbMatchType.Text below does not reach SetProperty through the SelectedIndexChanged
            // handlers.
            ignoreEvent = true;
            SelectedObject source = selectObject as SelectedObject;
            PhoenixOrderItem sourcePKeyword = source.ActiveObject as PhoenixOrderItem;
            this.txtKeywordName.SetSource(source);
            this.txtPrice.SetSource(source);
            this.txtUrl.SetSource(source);
            // The PhoenixObjectUtils overloads turn the stored values into display text. The combo
            // handlers use the opposite overloads to turn the text back into values.
            cbPaused.Text = PhoenixObjectUtils.GetPaused(sourcePKeyword.Pause);
            cbMatchType.Text = PhoenixObjectUtils.GetKeywordType(sourcePKeyword.MatchType);
            this.txtStatus.Text = sourcePKeyword.Status;
            this.txbUrlOld.Text = sourcePKeyword.OldLinkUrl;
            // A locked keyword disables all five editors and all four advanced links. Otherwise
            // the name can be edited only while LocalStatus is New. For example, an existing
            // keyword gets a disabled name field but enabled price, URL, paused and match-type
            // editors.
            if (SEMObjectDesignUtils.IsLocked(sourcePKeyword))
            {
                SetControlStatus(false, false, false, false, false);
                SetLinkButtonStatus(false);
            }
            else
            {
                SetControlStatus(sourcePKeyword.LocalStatus == SEMObjectStatus.New, true, true, true, true);
                SetLinkButtonStatus(true);
            }
            // This has to follow the write to txbUrlOld, because ResizePanelSize decides the panel
            // height from that box's text.
            ResizePanelSize();
            ignoreEvent = false;
        }

        /// <summary>
        /// when the selection is multiple popuplate control values
        /// </summary>
        protected override void SetMultipleModeControlValue()
        {
            ignoreEvent = true;
            SelectedObject source = selectObject as SelectedObject;
            SEMObjectBase sourceKeyword = source.ActiveObject;
            this.txtKeywordName.SetSource(source);
            this.txtPrice.SetSource(source);
            this.txtUrl.SetSource(source);
            // The combos are blanked with null text rather than set to one item, because a single
            // value cannot stand for the whole selection.
            cbPaused.Text = null;
            cbMatchType.Text = null;
            // The status box shows the shared multi-selection text. The old URL is cleared, so
            // ResizePanelSize always collapses this mode to MinHeight.
            this.txtStatus.Text = SR.Editor_MultiSelected_Value;
            this.txbUrlOld.Text = string.Empty;
            // List.Find with the IsLocked predicate returns the first locked object or null, so a
            // single locked member disables the whole editor. The name field is never enabled in
            // this mode.
            if (source.SEMObjects.Find(SEMObjectDesignUtils.IsLocked) != null)
            {
                SetControlStatus(false, false, false, false, false);
                SetLinkButtonStatus(false);
            }
            else
            {
                SetControlStatus(false, true, true, true, true);
                SetLinkButtonStatus(true);
            }
            ResizePanelSize();
            ignoreEvent = false;
        }

        /// <summary>
        /// there is no selection , but it can add new
        /// </summary>
        protected override void SetNoneModeControlValue()
        {
            // With no selection everything is cleared and disabled, and because txbUrlOld is empty
            // the panel shrinks to MinHeight.
            ignoreEvent = true;
            SelectedObject source = selectObject as SelectedObject;
            SEMObjectBase sourceKeyword = source.ActiveObject;
            this.txtKeywordName.SetSource(source);
            this.txtPrice.SetSource(source);
            this.txtUrl.SetSource(source);
            cbPaused.Text = null;
            cbMatchType.Text = null;
            this.txtStatus.Text = string.Empty;
            this.txbUrlOld.Text = string.Empty;

            SetControlStatus(false, false, false, false, false);
            SetLinkButtonStatus(false);
            ResizePanelSize();
            ignoreEvent = false;
        }

        /// <summary>
        /// all , and it can add new
        /// </summary>
        protected override void SetAllModeControlValue()
        {
            // The body is the same as in multiple mode: blank combos, the multi-selection status
            // text, and a lock check across every selected object.
            ignoreEvent = true;
            SelectedObject source = selectObject as SelectedObject;
            SEMObjectBase singleSEMObject = source.ActiveObject;
            this.txtKeywordName.SetSource(source);
            this.txtPrice.SetSource(source);
            this.txtUrl.SetSource(source);
            cbPaused.Text = null;
            cbMatchType.Text = null;
            this.txtStatus.Text = SR.Editor_MultiSelected_Value;
            this.txbUrlOld.Text = string.Empty;
            if (source.SEMObjects.Find(SEMObjectDesignUtils.IsLocked) != null)
            {
                SetControlStatus(false, false, false, false, false);
                SetLinkButtonStatus(false);
            }
            else
            {
                SetControlStatus(false, true, true, true, true);
                SetLinkButtonStatus(true);
            }
            ResizePanelSize();
            ignoreEvent = false;
        }

        /// <summary>
        /// Set the controls to enabled/disabled
        /// </summary>
        private void SetControlStatus(bool name, bool price, bool url, bool paused, bool matchType)
        {
            SelectedObject s = selectObject as SelectedObject;
            this.txtKeywordName.Enabled = name;
            this.txtPrice.Enabled = price;
            this.txtUrl.Enabled = price;
            this.cbPaused.Enabled = paused;
            this.cbMatchType.Enabled = matchType;
        }

        /// <summary>
        /// Set the linkbuttons to enabled/disabled
        /// </summary>
        /// <param name="status">The enable/disable flag</param>
        private void SetLinkButtonStatus(bool status)
        {
            // All four advanced links share one flag. They are disabled whenever the editors are
            // locked or there is no selection.
            this.lblReplaceText.Enabled = status;
            this.lblAppendText.Enabled = status;
            this.lblAdvancedBid.Enabled = status;
            this.lblAdvancedUrl.Enabled = status;
        }

        /// <summary>
        /// Selected editor control
        /// </summary>
        public override void SelectedEditorControl(string propertyName)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // PhoenixKeywordProperty member. A member missing from the switch leaves control null,
            // and that null is still passed to the base method. For example, "LinkUrl" selects
            // txtUrl.
            PhoenixKeywordProperty property = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), propertyName);
            Control control = null;
            switch (property)
            {
                case PhoenixKeywordProperty.Name: control = this.txtKeywordName; break;
                case PhoenixKeywordProperty.Price: control = this.txtPrice; break;
                case PhoenixKeywordProperty.Paused: control = this.cbPaused; break;
                case PhoenixKeywordProperty.MatchType: control = this.cbMatchType; break;
                case PhoenixKeywordProperty.LinkUrl: control = this.txtUrl; break;
            }
            base.SelectedEditorControl(control);
        }

        /// <summary>
        /// Advanced Operate :AdvancedReplaceText From Current EditorForm
        /// </summary>
        private void lblReplaceText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is shown modally and disposed by the using block. OnSEMObjectAdded is
            // raised only when the dialog reports that it added an object. SetControlValue runs
            // afterwards in every case, so the panel reflects whatever the dialog changed.
            using (AdvancedReplaceTextDialog advanced = new AdvancedReplaceTextDialog(selectObject as SelectedObject))
            {
                advanced.ShowDialog();
                if (advanced.IsAddSEMObject)
                {
                    OnSEMObjectAdded();
                }
            }
            SetControlValue();
        }

        /// <summary>
        /// Advanced Operate :Append text
        /// </summary>
        private void lblAppendText_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedAppendTextDialog advanced = new AdvancedAppendTextDialog(selectObject as SelectedObject))
            {
                advanced.ShowDialog();
                if (advanced.IsAddSEMObject)
                {
                    OnSEMObjectAdded();
                }
            }
            SetControlValue();
        }

        /// <summary>
        /// Unlike the text dialogs, the bid and URL dialogs have no added-object check; afterwards
        /// the panel is only repopulated.
        /// </summary>
        private void lblAdvancedBid_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedBidChangedDialog advanced = new AdvancedBidChangedDialog(selectObject as SelectedObject))
            {
                advanced.ShowDialog();
            }
            SetControlValue();
        }

        private void lblAdvancedUrl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            using (AdvancedReplaceUrlDialog advanced = new AdvancedReplaceUrlDialog(selectObject as SelectedObject))
            {
                advanced.ShowDialog();
            }
            SetControlValue();
        }

        /// <summary>
        /// These call the click handlers directly with null arguments, which the handlers never
        /// read. This path does not look at the links' Enabled state.
        /// </summary>
        public override void ShowAdvancedReplaceText()
        {
            lblReplaceText_LinkClicked(null, null);
        }

        public override void ShowAdvancedAppendText()
        {
            this.lblAppendText_LinkClicked(null, null);
        }

        public override void ShowAdvancedBid()
        {
            this.lblAdvancedBid_LinkClicked(null, null);
        }

        public override void ShowAdvancedUrl()
        {
            this.lblAdvancedUrl_LinkClicked(null, null);
        }

        private void ResizePanelSize()
        {
            // The old-URL row is visible only when txbUrlOld has text. For example, a single
            // keyword with a non-empty OldLinkUrl gives Height 204, and every other case gives
            // 156.
            if (string.IsNullOrEmpty(this.txbUrlOld.Text))
            {
                this.labOldUrl.Visible = false;
                this.txbUrlOld.Visible = false;
                Height = MinHeight;
            }
            else
            {
                this.labOldUrl.Visible = true;
                this.txbUrlOld.Visible = true;
                Height = MaxHeight;
            }
        }

        /// <summary>
        /// A null keyword, or one whose Parent is not a PhoenixAdGroup, gets the default text
        /// formatted with "0.00". Otherwise the ad group's nullable MaxPrice is formatted by
        /// GetAdGroupPrice.
        /// </summary>
        private static string GetKeywordDefaultPrice(SEMObjectBase keyword)
        {
            if (keyword == null)
            {
                return SR.Keyword_Editor_MaxPrice_Default("0.00");
            }
            PhoenixAdGroup adGroup = keyword.Parent as PhoenixAdGroup;
            if (adGroup != null)
            {
                float? adGroupPrice = adGroup.MaxPrice;
                return SR.Keyword_Editor_MaxPrice_Default(PhoenixObjectUtils.GetAdGroupPrice(adGroupPrice));
            }
            return SR.Keyword_Editor_MaxPrice_Default("0.00");
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// This container is disposed in Dispose only when disposing is true, before the base
        /// disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and captions come from the resource file through ApplyResources. The
        /// only handlers wired here are the two combo-box index changes and the four link clicks.
        /// Each SetChildIndex call with 0 moves its control to the front, so the last one called
        /// ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixKeywordEditor));
            this.LBCaption = new System.Windows.Forms.Label();
            this.campaignNameLabel = new System.Windows.Forms.Label();
            this.txtKeywordName = new PhoenixTextInputEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrice = new SEMObjectInputTypePropertyEditor();
            this.cbPaused = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMatchType = new System.Windows.Forms.ComboBox();
            this.LBMatchType = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUrl = new PhoenixTextInputEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStatus = new CustomTextBox();
            this.lblReplaceText = new System.Windows.Forms.LinkLabel();
            this.lblAppendText = new System.Windows.Forms.LinkLabel();
            this.lblAdvancedBid = new System.Windows.Forms.LinkLabel();
            this.lblAdvancedUrl = new System.Windows.Forms.LinkLabel();
            this.labOldUrl = new System.Windows.Forms.Label();
            this.txbUrlOld = new CustomTextBox();
            this.SuspendLayout();
            // 
            // LBCaption
            // 
            resources.ApplyResources(this.LBCaption, "LBCaption");
            this.LBCaption.AutoEllipsis = true;
            this.LBCaption.Name = "LBCaption";
            // 
            // campaignNameLabel
            // 
            resources.ApplyResources(this.campaignNameLabel, "campaignNameLabel");
            this.campaignNameLabel.Name = "campaignNameLabel";
            // 
            // txtKeywordName
            // 
            resources.ApplyResources(this.txtKeywordName, "txtKeywordName");
            this.txtKeywordName.AllowNullValue = false;
            this.txtKeywordName.GetSignDefaultValueFunc = null;
            this.txtKeywordName.MaxByteLength = 0;
            this.txtKeywordName.MaxFloat = null;
            this.txtKeywordName.Name = "txtKeywordName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.AllowNullValue = false;
            this.txtPrice.GetSignDefaultValueFunc = null;
            this.txtPrice.MaxByteLength = 0;
            this.txtPrice.MaxFloat = null;
            this.txtPrice.Name = "txtPrice";
            // 
            // cbPaused
            // 
            resources.ApplyResources(this.cbPaused, "cbPaused");
            this.cbPaused.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaused.FormattingEnabled = true;
            this.cbPaused.Name = "cbPaused";
            this.cbPaused.SelectedIndexChanged += new System.EventHandler(this.cbPaused_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbMatchType
            // 
            resources.ApplyResources(this.cbMatchType, "cbMatchType");
            this.cbMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMatchType.FormattingEnabled = true;
            this.cbMatchType.Name = "cbMatchType";
            this.cbMatchType.SelectedIndexChanged += new System.EventHandler(this.cbMatchType_SelectedIndexChanged);
            // 
            // LBMatchType
            // 
            resources.ApplyResources(this.LBMatchType, "LBMatchType");
            this.LBMatchType.AutoEllipsis = true;
            this.LBMatchType.Name = "LBMatchType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtUrl
            // 
            resources.ApplyResources(this.txtUrl, "txtUrl");
            this.txtUrl.AllowNullValue = false;
            this.txtUrl.GetSignDefaultValueFunc = null;
            this.txtUrl.MaxByteLength = 0;
            this.txtUrl.MaxFloat = null;
            this.txtUrl.Name = "txtUrl";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            // 
            // lblReplaceText
            // 
            resources.ApplyResources(this.lblReplaceText, "lblReplaceText");
            this.lblReplaceText.Name = "lblReplaceText";
            this.lblReplaceText.TabStop = true;
            this.lblReplaceText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReplaceText_LinkClicked);
            // 
            // lblAppendText
            // 
            resources.ApplyResources(this.lblAppendText, "lblAppendText");
            this.lblAppendText.Name = "lblAppendText";
            this.lblAppendText.TabStop = true;
            this.lblAppendText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAppendText_LinkClicked);
            // 
            // lblAdvancedBid
            // 
            resources.ApplyResources(this.lblAdvancedBid, "lblAdvancedBid");
            this.lblAdvancedBid.Name = "lblAdvancedBid";
            this.lblAdvancedBid.TabStop = true;
            this.lblAdvancedBid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAdvancedBid_LinkClicked);
            // 
            // lblAdvancedUrl
            // 
            resources.ApplyResources(this.lblAdvancedUrl, "lblAdvancedUrl");
            this.lblAdvancedUrl.Name = "lblAdvancedUrl";
            this.lblAdvancedUrl.TabStop = true;
            this.lblAdvancedUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAdvancedUrl_LinkClicked);
            // 
            // labOldUrl
            // 
            resources.ApplyResources(this.labOldUrl, "labOldUrl");
            this.labOldUrl.Name = "labOldUrl";
            // 
            // txbUrlOld
            // 
            resources.ApplyResources(this.txbUrlOld, "txbUrlOld");
            this.txbUrlOld.Name = "txbUrlOld";
            this.txbUrlOld.ReadOnly = true;
            // 
            // PhoenixKeywordEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAdvancedUrl);
            this.Controls.Add(this.lblAdvancedBid);
            this.Controls.Add(this.lblAppendText);
            this.Controls.Add(this.lblReplaceText);
            this.Controls.Add(this.txbUrlOld);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.labOldUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbMatchType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LBMatchType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPaused);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKeywordName);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.campaignNameLabel);
            this.Controls.Add(this.LBCaption);
            this.Name = "PhoenixKeywordEditor";
            this.Controls.SetChildIndex(this.LBCaption, 0);
            this.Controls.SetChildIndex(this.campaignNameLabel, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.txtKeywordName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbPaused, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.LBMatchType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cbMatchType, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtUrl, 0);
            this.Controls.SetChildIndex(this.labOldUrl, 0);
            this.Controls.SetChildIndex(this.txtStatus, 0);
            this.Controls.SetChildIndex(this.txbUrlOld, 0);
            this.Controls.SetChildIndex(this.lblReplaceText, 0);
            this.Controls.SetChildIndex(this.lblAppendText, 0);
            this.Controls.SetChildIndex(this.lblAdvancedBid, 0);
            this.Controls.SetChildIndex(this.lblAdvancedUrl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// txbUrlOld is read-only and shows OldLinkUrl, with labOldUrl as its caption;
        /// ResizePanelSize toggles the visibility of both together.
        /// </summary>
        private System.Windows.Forms.Label LBCaption;
        private System.Windows.Forms.Label campaignNameLabel;
        private PhoenixTextInputEditor txtKeywordName;
        private System.Windows.Forms.Label label1;
        private SEMObjectInputTypePropertyEditor txtPrice;
        private System.Windows.Forms.ComboBox cbPaused;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMatchType;
        private System.Windows.Forms.Label LBMatchType;
        private System.Windows.Forms.Label label3;
        private PhoenixTextInputEditor txtUrl;
        private System.Windows.Forms.Label label4;
        private CustomTextBox txtStatus;
        private System.Windows.Forms.LinkLabel lblReplaceText;
        private System.Windows.Forms.LinkLabel lblAppendText;
        private System.Windows.Forms.LinkLabel lblAdvancedBid;
        private System.Windows.Forms.LinkLabel lblAdvancedUrl;
        private System.Windows.Forms.Label labOldUrl;
        private CustomTextBox txbUrlOld;

        #endregion
    }
}
