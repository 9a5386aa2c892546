/*
 * Hosts the controls for editing one or more PhoenixCampaign objects chosen through the base
 * editor's SelectedObject. The constructor builds the controls, fills their defaults and combo
 * options, and applies resource texts. OnLoad then attaches the change handlers, and each handler
 * writes one value back through SetObjectProperty under the property's PhoenixCampaignProperty
 * name. The SetSingleModelValue, SetMutiModelValue, SetAllModeValue and SetNoneModelValue
 * overrides fill the controls from the current selection. In multi mode, controls whose values
 * differ across campaigns show the shared "Editor_Various" text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// Reads and writes campaign data only through the inherited SelectedObject and
    /// SetObjectProperty, so it keeps no campaign state of its own.
    /// </summary>
    public class PhoenixCampaignEditor : ObjectEditorBase
    {
        public PhoenixCampaignEditor()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the controls it configures are created
            // there.
            InitializeControlDefaultValue();

            // lblStatusText is not AutoSize, so layout is re-run whenever the status text changes.
            lblStatusText.TextChanged += (sender, e) => lblStatusText.PerformLayout(); //label textchanged 
            // Runs after InitializeComponent so the resource strings replace the label texts set
            // by the designer.
            ApplyStringResource();
        }

        #region Property

        /// <summary>
        /// The getter re-reads the base selection on every call, so it follows selection changes
        /// without being refreshed.
        /// </summary>
        private PhoenixCampaign SelectedCampaign
        {
            // Null when the active object is not a PhoenixCampaign.
            get { return SelectedObject.ActiveObject as PhoenixCampaign; }
        }

        #endregion

        #region Method

        #region Initialize

        /// <summary>
        /// Only seven labels and the region editor's inherited text are replaced; lblPriceRatio,
        /// label1 and lblEnableDisable keep their designer text.
        /// </summary>
        private void ApplyStringResource()
        {
            lblCampaignName.Text = SR.GetString("CampaignEditor_NameLabel");
            lblDailyBudget.Text = SR.GetString("CampaignEditor_DailyBudgetLabel");
            lblPublishPeriod.Text = SR.GetString("CampaignEditor_PublishPeriodLabel");
            lblPublishArea.Text = SR.GetString("CampaignEditor_PublishRegion");
            lblNagativeKeyword.Text = SR.GetString("CampaignEditor_NagativeKeywordLabel");
            lblExcludedIP.Text = SR.GetString("CampaignEditor_ExludeIP");
            lblCreativeDisplayStyle.Text = SR.GetString("CampaignEditor_CreativeDisplayStyleLabel");
            regionTargetEditor.InheritedValueDisplayText = SR.GetString("CampaignEditor_UseAccountRegion");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The IP editor is given the operated object type as a plain type-name string.
            excludeIpEditor.OperatedSemobject = "PhoenixCampaign";
            // Handlers are attached only at load, so the default values set in the constructor do
            // not write back to any campaign.
            RegisteEvents();
        }

        /// <summary>
        /// 设置按钮的默认值（为了实现按钮可多次编辑某一个属性）
        /// </summary>
        private void InitializeControlDefaultValue()
        {
            // Each input gets a default text, the shared "Editor_Various" text and the name of the
            // campaign property it edits, so that name matches the one its handler passes to
            // SetObjectProperty.
            genericInputCampaignName.SetControlBaseValue(SR.GetString("CampaignEditor_DefaultNameInput"), SR.GetString("Editor_Various"),
                PhoenixCampaignProperty.Name.ToString(), 100);
            
            numBudget.SetControlBaseValue(EditorMode.NumInput, SR.GetString("Unlimited"), SR.GetString("Editor_Various"), 
                PhoenixCampaignProperty.Budget.ToString(), 10);

            numPriceRatio.SetControlBaseValue(EditorMode.NumInput, SR.GetString("CampaignEditor_PriceRatioDefault"),
                SR.GetString("Editor_Various"), PhoenixCampaignProperty.PCCPriceRatio.ToString(), 5);

            // Items are Key/Value pairs: the combo shows Value and writes Key to the campaign.
            cboPause.DataSource = new BindingSource { DataSource = PhoenixObjectEditingUtils.StatusOptions };
            cboPause.DisplayMember = "Value";
            cboPause.ValueMember = "Key";

            // This combo uses the same Key/Value layout, and its handler unboxes SelectedValue to
            // int, so every option's Key must be a boxed int.
            cboShowProb.DataSource = new BindingSource { DataSource = PhoenixCampaignEditingUtils.CampaignCreativeDisplayStyleOptions };
            cboShowProb.DisplayMember = "Value";
            cboShowProb.ValueMember = "Key";
        }

        /// <summary>
        /// Must run only once per editor: C# events keep every subscription, so a second call would
        /// make each edit write its value twice.
        /// </summary>
        private void RegisteEvents()
        {
            genericInputCampaignName.ValueChanged += genericInputCampaignName_ValueChanged;
            numBudget.ValueChanged += numBudget_ValueChanged;
            numPriceRatio.ValueChanged += numPriceRatio_ValueChanged;
            // The pause combo gets both a custom item painter and a selection handler; the painter
            // is handed the whole selection.
            cboPause.DrawItem += cmbEnableDisable_DrawItem;
            cboShowProb.SelectedIndexChanged += cmbCreativeDisplayStyle_SelectedIndexChanged;
            cboPause.SelectedIndexChanged += cboPause_SelectedIndexChanged;
            excludeIpEditor.ValueChanged += excludeIpEditor_ValueChanged;
            nagativeKeywordEditor.NagativeKeywordsValueChanged += nagativeKeywordEditor_NagativeKeywordsValueChanged;
            nagativeKeywordEditor.ExactNagativeKeywordsValueChanged += nagativeKeywordEditor_ExactNagativeKeywordsValueChanged;
            regionTargetEditor.ValueChanged += regionTargetEditor_ValueChanged;
            // This is a request event rather than a change notification, and the handler answers
            // it by filling e.InheritedValue.
            regionTargetEditor.InheritedValueReqiured += regionTargetEditor_InheritedValueReqiured;
            scheduleEditor.ValueChanged += scheduleEditor_ValueChanged;
        }

        #endregion

        #region Edits

        /// <summary>
        /// Starts from the active campaign's region list and clears it to null as soon as
        /// CompareArray returns true for any selected campaign, including the active one. Null is
        /// also the result when the active object is not a PhoenixCampaign.
        /// </summary>
        private void regionTargetEditor_InheritedValueReqiured(object sender, RegionTargetEditInheritedValueRequiredEventArgs e)
        {
            int[] inheritedValue = null;
            var selectedCampaign = SelectedCampaign;
            if (selectedCampaign != null)
            {
                inheritedValue = selectedCampaign.RegionTarget;
            }

            // The foreach casts each selected object to PhoenixCampaign, so a selected object of
            // another type throws InvalidCastException here.
            foreach (PhoenixCampaign current in SelectedObject.SelectedObjects)
            {
                // The active campaign is in the selection too, so it is compared with its own list
                // as well; the loop stops at the first true result, and later campaigns are not
                // checked.
                if (PhoenixObjectEditingUtils.CompareArray<int>(inheritedValue, current.RegionTarget, false))
                {
                    inheritedValue = null;
                    break;
                }
            }

            e.InheritedValue = inheritedValue;
        }

        private void cmbEnableDisable_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Painting is delegated to the shared helper, which receives this control and the
            // current selection.
            PhoenixObjectEditingUtils.ComBoBox_DrawItem(this, e, SelectedObject);
        }

        /// <summary>
        /// The three event arguments are ignored, and the value is re-read from the control's Text,
        /// so "150.5" writes 150.5 and "" writes null.
        /// </summary>
        private void numBudget_ValueChanged(object arg1, string arg2, object arg3)
        {
            string arg = PhoenixCampaignProperty.Budget.ToString();
            double? budget;
            if (!string.IsNullOrEmpty(this.numBudget.Text))
            {
                // Any non-empty text must parse as a double under the current culture; otherwise
                // double.Parse throws here. Empty text writes null, which the control shows as the
                // "Unlimited" default text.
                budget = new double?(double.Parse(this.numBudget.Text));
            }
            else
            {
                budget = null;
            }
            // The property name is the enum member's name, the same string used when the control
            // was set up.
            base.SetObjectProperty(arg, budget);
        }
        private void numPriceRatio_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Like the budget handler, it ignores its arguments and parses the current text.
            string arg = PhoenixCampaignProperty.PCCPriceRatio.ToString();
            double? priceRatio;
            if (!string.IsNullOrEmpty(this.numPriceRatio.Text))
            {
                // The ratio is stored rounded to two decimals with midpoints away from zero, so
                // 0.125 is written as 0.13 rather than 0.12. Empty text writes null, not zero.
                priceRatio = new double?(Math.Round(double.Parse(this.numPriceRatio.Text), 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                priceRatio = null;
            }
            base.SetObjectProperty(arg, priceRatio);
        }

        private void scheduleEditor_ValueChanged(object sender, EventArgs e)
        {
            // These five handlers pass each editor's current value through unchanged, with no
            // conversion or validation here.
            SetObjectProperty(PhoenixCampaignProperty.Schedule.ToString(), scheduleEditor.Value);
        }

        private void regionTargetEditor_ValueChanged(object sender, EventArgs e)
        {
            SetObjectProperty(PhoenixCampaignProperty.RegionTarget.ToString(), regionTargetEditor.Value);
        }

        private void nagativeKeywordEditor_ExactNagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            // The exact-match list maps to ExactNegativeWords, and the editor's other list maps to
            // ExcludeWord in the next handler; the two must not be swapped.
            SetObjectProperty(PhoenixCampaignProperty.ExactNegativeWords.ToString(), nagativeKeywordEditor.ExactNagativeKeywords);
        }

        private void nagativeKeywordEditor_NagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            SetObjectProperty(PhoenixCampaignProperty.ExcludeWord.ToString(), nagativeKeywordEditor.NagativeKeywords);
        }

        private void excludeIpEditor_ValueChanged(object sender, EventArgs e)
        {
            SetObjectProperty(PhoenixCampaignProperty.ExcludeIp.ToString(), excludeIpEditor.Value);
        }

        private void cboPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no item is selected, for example while the selection is being
            // rebound, and nothing is written then.
            if (cboPause.SelectedIndex != -1)
                SetObjectProperty(PhoenixCampaignProperty.Status.ToString(), cboPause.SelectedValue);
        }

        private void cmbCreativeDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unboxing throws if SelectedValue is null or is not exactly a boxed int.
            if (cboShowProb.SelectedIndex != -1)
                SetObjectProperty(PhoenixCampaignProperty.ShowProb.ToString(), (int)cboShowProb.SelectedValue);
        }

        private void genericInputCampaignName_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Unlike the numeric inputs, the name handler uses the value passed as the third event
            // argument instead of re-reading the control.
            SetObjectProperty(PhoenixCampaignProperty.Name.ToString(), arg3);
        }

        #endregion

        #region Set editor mode's value

        /// <summary>
        /// Fills every control from all selected campaigns; the name input is left filled but
        /// disabled.
        /// </summary>
        protected override void SetMutiModelValue()
        {
            // Several steps below call First(), so at least one campaign must be selected.
            PhoenixCampaign[] selectedCampaigns = this.SelectedObject.SelectedObjects.Cast<PhoenixCampaign>().ToArray<PhoenixCampaign>();
            
            // This one flag is reused by the next three lookups, and each GetPropertyValue call
            // overwrites it before it is read.
            bool hasExceptionalValue;
            // The returned object is cast straight to the editor's array type; when the flag is
            // set, the editor shows "various" instead of the first campaign's formatted text.
            scheduleEditor.Value = (com.phoenix.vLatest.ScheduleType[])PhoenixObjectEditingUtils.GetPropertyValue(PhoenixCampaignProperty.Schedule.ToString(), 
                selectedCampaigns, out hasExceptionalValue);
            if (hasExceptionalValue)
            {
                scheduleEditor.Text = SR.GetString("Editor_Various");
            }
            else
            {
                scheduleEditor.Text = selectedCampaigns.First().ScheduleExtension;
            }

            excludeIpEditor.Value = (string[])PhoenixObjectEditingUtils.GetPropertyValue(PhoenixCampaignProperty.ExcludeIp.ToString(), selectedCampaigns, out hasExceptionalValue);
            if (hasExceptionalValue)
            {
                excludeIpEditor.Text = SR.GetString("Editor_Various");
            } 
            else 
            {
                excludeIpEditor.Text = selectedCampaigns.First().ExcludeIPExtension;
            }

            regionTargetEditor.Value = (int[])PhoenixObjectEditingUtils.GetPropertyValue(PhoenixCampaignProperty.RegionTarget.ToString(), selectedCampaigns, out hasExceptionalValue);
            if(hasExceptionalValue) 
            {
                regionTargetEditor.Text = SR.GetString("Editor_Various");
            }
            else
            {
                regionTargetEditor.Text = selectedCampaigns.First().RegionTargetExtension;
            }

            // The two keyword lists keep separate flags because both are needed together in the
            // check below.
            bool hasExceptionalValueInExactKeywords;
            nagativeKeywordEditor.ExactNagativeKeywords = (string[])PhoenixObjectEditingUtils.GetPropertyValue(PhoenixCampaignProperty.ExactNegativeWords.ToString(), 
                selectedCampaigns, out hasExceptionalValueInExactKeywords);
            bool hasExceptionalValueInNagativeKeyword;
            nagativeKeywordEditor.NagativeKeywords = (string[])PhoenixObjectEditingUtils.GetPropertyValue(PhoenixCampaignProperty.ExcludeWord.ToString(), 
                selectedCampaigns, out hasExceptionalValueInNagativeKeyword);

            // Both keyword lists feed one editor, so it shows "various" when either list differs.
            // When neither differs, its text is not set here.
            if (hasExceptionalValueInExactKeywords || hasExceptionalValueInNagativeKeyword)
            {
                nagativeKeywordEditor.Text = SR.GetString("Editor_Various");
            }

            // One distinct status shows that status's text. Two or more distinct statuses, or
            // none, show "various".
            var statuses = selectedCampaigns.Select(c => c.Status).Distinct().ToArray<int>();
            // Example: statuses 3, 3 and 3 give one distinct value and show the text for 3, while
            // statuses 3 and 5 give two values and show "various".
            lblStatusText.Text = statuses.Length == 1 ? statuses[0].GetCampaignStatus() : SR.GetString("Editor_Various");

            // The combos get the selection and the property name, and the SEMObjectComboBox
            // compares the value across campaigns itself.
            cboPause.SetEditingObjects(SelectedObject.SelectedObjects.Cast<PhoenixCampaign>(), PhoenixCampaignProperty.Status.ToString());
            cboShowProb.SetEditingObjects(SelectedObject.SelectedObjects.Cast<PhoenixCampaign>(), PhoenixCampaignProperty.ShowProb.ToString());

            // The inputs get the whole selection object rather than a single campaign.
            genericInputCampaignName.SetSource(SelectedObject);
            numBudget.SetSource(SelectedObject);
            numPriceRatio.SetSource(SelectedObject);

            // The name can only be edited with a single selection; SetSingleModelValue turns it
            // back on.
            genericInputCampaignName.Enabled = false;
        }

        protected override void SetAllModeValue()
        {
            // Selecting all campaigns is handled exactly like a multi-selection.
            SetMutiModelValue();
        }

        protected override void SetNoneModelValue()
        {
            // Clears the status label as well, since the base reset does not set this label.
            base.SetNoneModelValue();
            // Runs after the base reset, so this empty text is the final value of the label.
            lblStatusText.Text = string.Empty;
        }

        /// <summary>
        /// Fills the controls from the active campaign only; the status combo is the one control
        /// that still gets the whole selection.
        /// </summary>
        protected override void SetSingleModelValue()
        {
            PhoenixCampaign selectedCampaign = SelectedCampaign;
            // If the active object is not a campaign, every control keeps whatever it showed
            // before.
            if (selectedCampaign == null)
                return;

            genericInputCampaignName.SetSource(SelectedObject);
            genericInputCampaignName.Enabled = true;

            numBudget.SetSource(SelectedObject);
            numPriceRatio.SetSource(SelectedObject);
            // The text is produced by the GetCampaignStatus extension on the int status, the same
            // call the multi mode uses.
            lblStatusText.Text = selectedCampaign.Status.GetCampaignStatus();

            // Even in single mode the status combo gets the whole selection, the same as in multi
            // mode.
            cboPause.SetEditingObjects(SelectedObject.SelectedObjects.Cast<PhoenixCampaign>(), PhoenixCampaignProperty.Status.ToString());
            // A campaign without a ShowProb value selects the option whose key is 0.
            cboShowProb.SelectedValue = selectedCampaign.ShowProb.HasValue ? selectedCampaign.ShowProb.Value : 0;

            excludeIpEditor.Value = selectedCampaign.ExcludeIp;
            // The value is assigned first, then the display text is refreshed from it; swapping
            // these two steps would show the previous campaign's IPs.
            excludeIpEditor.RefreshText();

            // Both keyword lists are set in one call, unlike the multi mode, which assigns the two
            // properties separately.
            nagativeKeywordEditor.SetValue(selectedCampaign.ExcludeWord, selectedCampaign.ExactNegativeWords);

            regionTargetEditor.Value = selectedCampaign.RegionTarget;
            // Repaints the region editor so it reflects the new value.
            regionTargetEditor.Refresh();

            // The schedule editor gets only its value here, with no explicit text or refresh,
            // unlike the multi mode.
            scheduleEditor.Value = selectedCampaign.Schedule;
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds two panels: panel2 is docked right with a width of 214, and panel1 fills the
        /// rest. At the minimum width of 620, panel1 gets 620 - 214 = 406, which is above its own
        /// minimum of 350. Layout is suspended while the controls are added and resumed at the end,
        /// so it is computed only once.
        /// </summary>
        private void InitializeComponent()
        {
            this.genericInputCampaignName = new GenericSEMObjectInputTypeEditor();
            this.lblCampaignName = new Label();
            this.panel1 = new Panel();
            this.numPriceRatio = new GenericSEMObjectInputTypeEditor();
            this.lblPriceRatio = new Label();
            this.scheduleEditor = new ScheduleEdit();
            this.nagativeKeywordEditor = new NagativeKeywordEdit();
            this.regionTargetEditor = new RegionTargetEdit();
            this.excludeIpEditor = new ExclusiveIpEdit();
            this.lblPublishArea = new Label();
            this.lblExcludedIP = new Label();
            this.lblNagativeKeyword = new Label();
            this.lblPublishPeriod = new Label();
            this.lblDailyBudget = new Label();
            this.label1 = new Label();
            this.lblStatusText = new Label();
            this.numBudget = new GenericSEMObjectInputTypeEditor();
            this.cboShowProb = new SEMObjectComboBox();
            this.cboPause = new SEMObjectComboBox();
            this.lblCreativeDisplayStyle = new Label();
            this.lblEnableDisable = new Label();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // genericInputCampaignName
            // 
            this.genericInputCampaignName.AllowNullValue = false;
            this.genericInputCampaignName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.genericInputCampaignName.DefaultMultiDisplayText = null;
            this.genericInputCampaignName.DefaultSingleDisplayText = null;
            this.genericInputCampaignName.ForeColor = Color.Black;
            this.genericInputCampaignName.Location = new Point(70, 37);
            this.genericInputCampaignName.MaxByteLength = 0;
            this.genericInputCampaignName.Name = "genericInputCampaignName";
            this.genericInputCampaignName.Size = new Size(272, 22);
            this.genericInputCampaignName.TabIndex = 0;
            // 
            // lblCampaignName
            // 
            this.lblCampaignName.AutoSize = true;
            this.lblCampaignName.Location = new Point(3, 40);
            this.lblCampaignName.Name = "lblCampaignName";
            this.lblCampaignName.Size = new Size(43, 14);
            this.lblCampaignName.TabIndex = 1;
            this.lblCampaignName.Text = "名称：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numPriceRatio);
            this.panel1.Controls.Add(this.lblPriceRatio);
            this.panel1.Controls.Add(this.scheduleEditor);
            this.panel1.Controls.Add(this.nagativeKeywordEditor);
            this.panel1.Controls.Add(this.regionTargetEditor);
            this.panel1.Controls.Add(this.excludeIpEditor);
            this.panel1.Controls.Add(this.lblPublishArea);
            this.panel1.Controls.Add(this.lblExcludedIP);
            this.panel1.Controls.Add(this.lblNagativeKeyword);
            this.panel1.Controls.Add(this.lblPublishPeriod);
            this.panel1.Controls.Add(this.lblDailyBudget);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblStatusText);
            this.panel1.Controls.Add(this.lblCampaignName);
            this.panel1.Controls.Add(this.numBudget);
            this.panel1.Controls.Add(this.genericInputCampaignName);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.MinimumSize = new Size(350, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(406, 160);
            this.panel1.TabIndex = 2;
            // 
            // numPriceRatio
            // 
            this.numPriceRatio.AllowNullValue = false;
            this.numPriceRatio.DefaultMultiDisplayText = null;
            this.numPriceRatio.DefaultSingleDisplayText = null;
            this.numPriceRatio.ForeColor = Color.Black;
            this.numPriceRatio.Location = new Point(258, 70);
            this.numPriceRatio.MaxByteLength = 0;
            this.numPriceRatio.Name = "numPriceRatio";
            this.numPriceRatio.Size = new Size(75, 22);
            this.numPriceRatio.TabIndex = 7;
            // 
            // lblPriceRatio
            // 
            this.lblPriceRatio.AutoSize = true;
            this.lblPriceRatio.Location = new Point(170, 73);
            this.lblPriceRatio.Name = "lblPriceRatio";
            this.lblPriceRatio.Size = new Size(91, 14);
            this.lblPriceRatio.TabIndex = 6;
            this.lblPriceRatio.Text = "移动出价比例：";
            // 
            // scheduleEditor
            // 
            this.scheduleEditor.AutoSize = true;
            this.scheduleEditor.Location = new Point(67, 105);
            this.scheduleEditor.Name = "scheduleEditor";
            this.scheduleEditor.Size = new Size(0, 14);
            this.scheduleEditor.TabIndex = 2;
            this.scheduleEditor.Value = null;
            // 
            // nagativeKeywordEditor
            // 
            this.nagativeKeywordEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nagativeKeywordEditor.Location = new Point(305, 105);
            this.nagativeKeywordEditor.Name = "nagativeKeywordEditor";
            this.nagativeKeywordEditor.Padding = new Padding(0, 0, 3, 0);
            this.nagativeKeywordEditor.Size = new Size(101, 14);
            this.nagativeKeywordEditor.TabIndex = 3;
            this.nagativeKeywordEditor.TabStop = true;
            // 
            // regionTargetEditor
            // 
            this.regionTargetEditor.Location = new Point(67, 135);
            this.regionTargetEditor.Name = "regionTargetEditor";
            this.regionTargetEditor.Size = new Size(137, 14);
            this.regionTargetEditor.TabIndex = 4;
            this.regionTargetEditor.TabStop = true;
            this.regionTargetEditor.ValueInheritable = true;
            // 
            // excludeIpEditor
            // 
            this.excludeIpEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.excludeIpEditor.Location = new Point(305, 135);
            this.excludeIpEditor.MaxIpCount = 20;
            this.excludeIpEditor.Name = "excludeIpEditor";
            this.excludeIpEditor.Size = new Size(200, 14);
            this.excludeIpEditor.TabIndex = 5;
            this.excludeIpEditor.Tag = "";
            this.excludeIpEditor.Value = new string[0];
            // 
            // lblPublishArea
            // 
            this.lblPublishArea.AutoSize = true;
            this.lblPublishArea.Location = new Point(3, 135);
            this.lblPublishArea.Name = "lblPublishArea";
            this.lblPublishArea.Size = new Size(67, 14);
            this.lblPublishArea.TabIndex = 1;
            this.lblPublishArea.Text = "推广地域：";
            // 
            // lblExcludedIP
            // 
            this.lblExcludedIP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblExcludedIP.AutoSize = true;
            this.lblExcludedIP.Location = new Point(210, 135);
            this.lblExcludedIP.Name = "lblExcludedIP";
            this.lblExcludedIP.Size = new Size(54, 14);
            this.lblExcludedIP.TabIndex = 1;
            this.lblExcludedIP.Text = "IP排除：";
            // 
            // lblNagativeKeyword
            // 
            this.lblNagativeKeyword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblNagativeKeyword.AutoSize = true;
            this.lblNagativeKeyword.Location = new Point(210, 105);
            this.lblNagativeKeyword.Name = "lblNagativeKeyword";
            this.lblNagativeKeyword.Size = new Size(79, 14);
            this.lblNagativeKeyword.TabIndex = 1;
            this.lblNagativeKeyword.Text = "否定关键词：";
            // 
            // lblPublishPeriod
            // 
            this.lblPublishPeriod.AutoSize = true;
            this.lblPublishPeriod.Location = new Point(3, 105);
            this.lblPublishPeriod.Name = "lblPublishPeriod";
            this.lblPublishPeriod.Size = new Size(67, 14);
            this.lblPublishPeriod.TabIndex = 1;
            this.lblPublishPeriod.Text = "推广时段：";
            // 
            // lblDailyBudget
            // 
            this.lblDailyBudget.AutoSize = true;
            this.lblDailyBudget.Location = new Point(3, 73);
            this.lblDailyBudget.Name = "lblDailyBudget";
            this.lblDailyBudget.Size = new Size(67, 14);
            this.lblDailyBudget.TabIndex = 1;
            this.lblDailyBudget.Text = "每日预算：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "推广计划状态：";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblStatusText.Location = new Point(91, 13);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new Size(251, 14);
            this.lblStatusText.TabIndex = 1;
            // 
            // numBudget
            // 
            this.numBudget.AllowNullValue = false;
            this.numBudget.DefaultMultiDisplayText = null;
            this.numBudget.DefaultSingleDisplayText = null;
            this.numBudget.ForeColor = Color.Black;
            this.numBudget.Location = new Point(70, 70);
            this.numBudget.MaxByteLength = 0;
            this.numBudget.Name = "numBudget";
            this.numBudget.Size = new Size(75, 22);
            this.numBudget.TabIndex = 1;
            // 
            // cboShowProb
            // 
            this.cboShowProb.DifferentValueDisplayText = "";
            this.cboShowProb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboShowProb.FormattingEnabled = true;
            this.cboShowProb.Location = new Point(93, 42);
            this.cboShowProb.Name = "cboShowProb";
            this.cboShowProb.Size = new Size(109, 22);
            this.cboShowProb.TabIndex = 7;
            // 
            // cboPause
            // 
            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new Point(93, 10);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new Size(109, 22);
            this.cboPause.TabIndex = 6;
            // 
            // lblCreativeDisplayStyle
            // 
            this.lblCreativeDisplayStyle.AutoSize = true;
            this.lblCreativeDisplayStyle.Location = new Point(7, 45);
            this.lblCreativeDisplayStyle.Name = "lblCreativeDisplayStyle";
            this.lblCreativeDisplayStyle.Size = new Size(91, 14);
            this.lblCreativeDisplayStyle.TabIndex = 1;
            this.lblCreativeDisplayStyle.Text = "创意表现方式：";
            // 
            // lblEnableDisable
            // 
            this.lblEnableDisable.AutoSize = true;
            this.lblEnableDisable.Location = new Point(7, 14);
            this.lblEnableDisable.Name = "lblEnableDisable";
            this.lblEnableDisable.Size = new Size(72, 14);
            this.lblEnableDisable.TabIndex = 1;
            this.lblEnableDisable.Text = "启用/暂停：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboShowProb);
            this.panel2.Controls.Add(this.lblCreativeDisplayStyle);
            this.panel2.Controls.Add(this.cboPause);
            this.panel2.Controls.Add(this.lblEnableDisable);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(406, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(214, 160);
            this.panel2.TabIndex = 4;
            // 
            // PhoenixCampaignEditor
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Tahoma", 9F);
            this.MinimumSize = new Size(620, 160);
            this.Name = "PhoenixCampaignEditor";
            this.Size = new Size(620, 160);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stays null unless it is assigned elsewhere, so Dispose then skips it.
        /// </summary>
        private IContainer components = null;
        private GenericSEMObjectInputTypeEditor genericInputCampaignName;
        private Label lblCampaignName;
        private Panel panel1;
        private Label lblPublishArea;
        private Label lblPublishPeriod;
        private Label lblDailyBudget;
        private Label lblExcludedIP;
        private Label lblNagativeKeyword;
        private SEMObjectComboBox cboShowProb;
        private SEMObjectComboBox cboPause;
        private Label lblCreativeDisplayStyle;
        private Label lblEnableDisable;
        private Panel panel2;
        /// <summary>
        /// Both list editors start with an empty value from the designer; the IP editor starts with
        /// an empty string array.
        /// </summary>
        private ExclusiveIpEdit excludeIpEditor;
        private RegionTargetEdit regionTargetEditor;
        private NagativeKeywordEdit nagativeKeywordEditor;
        private ScheduleEdit scheduleEditor;
        /// <summary>
        /// Despite the num prefix, these are generic text inputs, and their text is parsed by the
        /// value-changed handlers.
        /// </summary>
        private GenericSEMObjectInputTypeEditor numBudget;
        /// <summary>
        /// Caption of the status row; its text is not replaced by a resource string.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Read-only status display, filled by the single and multi modes and cleared in the none
        /// mode.
        /// </summary>
        private Label lblStatusText;
        private GenericSEMObjectInputTypeEditor numPriceRatio;
        private Label lblPriceRatio;
    }
}
