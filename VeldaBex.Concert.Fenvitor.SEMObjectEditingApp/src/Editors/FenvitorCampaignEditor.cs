/*
 * Edits one or more FenvitorCampaign objects in a WinForms control and writes each control change
 * back to the selection through SetObjectProperty, keyed by the FenvitorCampaignProperty name. The
 * constructor builds the controls, binds the enable/pause options and applies localized label
 * text. OnLoad then hooks the change handlers, so values set before load never reach the objects.
 * The Set…ModelValue overrides load the controls from the selection: single mode reads the active
 * campaign, while multiple and all modes ask FenvitorObjectEditingUtils.GetPropertyValue for a
 * shared value and a "differs" flag and show the various-values text when campaigns disagree. The
 * isDifferentvalue field carries that flag for the end date from loading into the end-date
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    public partial class FenvitorCampaignEditor : ObjectEditorBase
    {
        public FenvitorCampaignEditor()
        {
            // Must come first, because every later step dereferences the controls this call
            // creates.
            InitializeComponent();
            // Runs before RegisteEvents (called from OnLoad), so binding cboPause's DataSource
            // here cannot fire cboPause_SelectedIndexChanged and write a status to any object.
            InitializeControlDefaultValue();
            // Forces the status label to lay out again whenever its text changes, because the text
            // is replaced on every selection change.
            lblStatusText.TextChanged += (object sender, EventArgs e) =>
            {
                lblStatusText.PerformLayout();
            };
            ApplyStringResource();
        }

        /// <summary>
        /// 当前编辑的计划
        /// </summary>
        private FenvitorCampaign SelectedCampaign
        {
            // Null when there is no active object or it is not a FenvitorCampaign.
            get { return this.SelectedObject.ActiveObject as FenvitorCampaign; }
        }

        #region 资源字符串绑定

        /// <summary>
        /// Overwrites the placeholder label text from InitializeComponent with localized strings.
        /// Labels not listed keep their designer text.
        /// </summary>
        private void ApplyStringResource()
        {
            this.lblCampaignName.Text = SR.GetString("CampaignEditor_NameLabel");
            this.lblDailyBudget.Text = SR.GetString("CampaignEditor_DailyBudgetLabel");
            this.lblPublishPeriod.Text = SR.GetString("CampaignEditor_PublishPeriodLabel");
            this.lblPublishArea.Text = SR.GetString("CampaignEditor_PublishRegion");
            this.lblNagativeKeyword.Text = SR.GetString("CampaignEditor_NagativeKeywordLabel");
            this.lblExcludedIP.Text = SR.GetString("CampaignEditor_ExludeIP");
            this.lblCreativeDisplayStyle.Text = SR.GetString("CampaignEditor_CreativeDisplayStyleLabel");
            this.regionTargetEditor.InheritedValueDisplayText = SR.GetString("CampaignEditor_UseAccountRegion");
        }
        #endregion
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached only here, once the control loads.
            this.RegisteEvents();
        }

        /// <summary>
        /// 初始化控件的默认文本
        /// </summary>
        private void InitializeControlDefaultValue()
        {
            // The name editor is given its empty-input text, the text it shows when values differ,
            // the property it edits and the value 100.
            this.genericInputCampaignName.SetControlBaseValue(SR.GetString("CampaignEditor_DefaultNameInput"),
                                    SR.GetString("Editor_Various"), FenvitorCampaignProperty.Name.ToString(), 100);
            // The budget editor is set to NumberOnly, with the "Unlimited" string passed alongside
            // and the value 8.
            this.numBudget.SetControlBaseValue(EditorMode.NumberOnly, SR.GetString("Unlimited"), SR.GetString("Editor_Various"),
                                    FenvitorCampaignProperty.Budget.ToString(), 8);
            // Items come from StatusOptions: the Value member is displayed and the Key member is
            // returned by SelectedValue and written to Pause.
            this.cboPause.DataSource = new BindingSource { DataSource = FenvitorObjectEditingUtils.StatusOptions };
            this.cboPause.DisplayMember = "Value";
            this.cboPause.ValueMember = "Key";
            // The start date cannot be cleared. The end date shows the no-end-date text when its
            // value is null.
            this.dtpStartDate.Properties.ShowClear = false;
            this.dtpEndDate.Text = "无结束时间";
            this.dtpEndDate.Properties.NullText = "无结束时间";
        }

        private void RegisteEvents()
        {
            this.genericInputCampaignName.ValueChanged += genericInputCampaignName_ValueChanged;
            this.numBudget.ValueChanged += numBudget_ValueChanged;

            this.cboPause.DrawItem += this.cmbEnableDisable_DrawItem;
            this.cboShowProb.SelectedIndexChanged += cmbCreativeDisplayStyle_SelectedIndexChanged;
            this.cboPause.SelectedIndexChanged += cboPause_SelectedIndexChanged;
            this.excludeIpEditor.ValueChanged += excludeIpEditor_ValueChanged;
            this.nagativeKeywordEditor.NagativeKeywordsValueChanged += nagativeKeywordEditor_NagativeKeywordsValueChanged;
            this.nagativeKeywordEditor.ExactNagativeKeywordsValueChanged += nagativeKeywordEditor_ExactNagativeKeywordsValueChanged;
            this.regionTargetEditor.ValueChanged += regionTargetEditor_ValueChanged;
            this.regionTargetEditor.InheritedValueReqiured += regionTargetEditor_InheritedValueReqiured;
            this.scheduleEditor.ValueChanged += scheduleEditor_ValueChanged;
            this.dtpStartDate.EditValueChanged += dtpStartDate_EditValueChanged;
            this.dtpEndDate.EditValueChanged += dtpEndDate_EditValueChanged;
        }

        /// <summary>
        /// Supplies the region editor's inherited value. It starts from the active campaign's
        /// regions, or null when there are none or no campaign is active. If CompareArray returns
        /// true for any selected campaign's regions against that value, the value becomes null. The
        /// foreach casts every selected object to FenvitorCampaign.
        /// </summary>
        void regionTargetEditor_InheritedValueReqiured(object sender, RegionTargetEditInheritedValueRequiredEventArgs e)
        {
            int[] inheritedValue = null;
            var campaign = this.SelectedCampaign;
            if (campaign != null)
            {
                inheritedValue = campaign.Regions != null ? campaign.Regions.ToArray() : null;
            }

            foreach (FenvitorCampaign item in this.SelectedObject.SelectedObjects)
            {
                if (FenvitorObjectEditingUtils.CompareArray(inheritedValue, item.Regions != null ? item.Regions.ToArray() : null, false))
                {
                    inheritedValue = null;
                    break;
                }
            }

            e.InheritedValue = inheritedValue;
        }

        /// <summary>
        /// Custom drawing of the enable/pause list is delegated to the shared helper, which
        /// receives the current selection.
        /// </summary>
        private void cmbEnableDisable_DrawItem(object sender, DrawItemEventArgs e)
        {
            FenvitorObjectEditingUtils.ComBoBox_DrawItem(this, e, this.SelectedObject);
        }

        #region 对象属性设置事件

        private void numBudget_ValueChanged(object arg1, string arg2, object arg3)
        {
            // An empty box writes null to Budget. Otherwise the text is parsed as a double, so
            // "150" is written as 150.0.
            this.SetObjectProperty(FenvitorCampaignProperty.Budget.ToString(), string.IsNullOrEmpty(this.numBudget.Text) ? (double?)null : double.Parse(numBudget.Text));
        }

        private void scheduleEditor_ValueChanged(object sender, EventArgs e)
        {
            this.SetObjectProperty(FenvitorCampaignProperty.Schedules.ToString(), this.scheduleEditor.Value);
        }

        private void regionTargetEditor_ValueChanged(object sender, EventArgs e)
        {
            this.SetObjectProperty(FenvitorCampaignProperty.Regions.ToString(), this.regionTargetEditor.Value);
        }

        private void nagativeKeywordEditor_ExactNagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            this.SetObjectProperty(FenvitorCampaignProperty.ExactNagativeKeywords.ToString(), this.nagativeKeywordEditor.ExactNagativeKeywords);
        }

        private void nagativeKeywordEditor_NagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            this.SetObjectProperty(FenvitorCampaignProperty.NagativeKeywords.ToString(), this.nagativeKeywordEditor.NagativeKeywords);
        }

        private void excludeIpEditor_ValueChanged(object sender, EventArgs e)
        {
            this.SetObjectProperty(FenvitorCampaignProperty.ExcludeIps.ToString(), this.excludeIpEditor.Value);
        }

        private void cboPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and in that case nothing is written.
            if (this.cboPause.SelectedIndex != -1)
            {
                this.SetObjectProperty(FenvitorCampaignProperty.Pause.ToString(), this.cboPause.SelectedValue);
            }
        }

        private void cmbCreativeDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboShowProb.SelectedIndex != -1)
            {
                // SelectedValue is unboxed to int before being written to ShowProb.
                this.SetObjectProperty(FenvitorCampaignProperty.ShowProb.ToString(), (int)this.cboShowProb.SelectedValue);
            }
        }


        private void genericInputCampaignName_ValueChanged(object arg1, string arg2, object arg3)
        {
            // The third handler argument carries the new name value and is written as it is.
            this.SetObjectProperty(FenvitorCampaignProperty.Name.ToString(), arg3);
        }

        /// <summary>
        /// In Single mode the start date is written only when it differs from the active campaign's
        /// StartDate. Loading a campaign's own date into the picker therefore writes nothing back.
        /// Multiple mode writes unconditionally, and any other mode writes nothing.
        /// </summary>
        private void dtpStartDate_EditValueChanged(object sender, EventArgs e)
        {
            DateTime startTime = this.dtpStartDate.DateTime;
            if (this.SelectedObject.SelectMode == SourceMode.Single)
            {
                if (this.SelectedCampaign.StartDate != startTime)
                {
                    this.SetObjectProperty(FenvitorCampaignProperty.StartDate.ToString(), startTime);
                }
            }
            else if (this.SelectedObject.SelectMode == SourceMode.Multiple)
            {
                this.SetObjectProperty(FenvitorCampaignProperty.StartDate.ToString(), startTime);
            }
        }

        /// <summary>
        /// Set by the load methods: true when the selected campaigns have differing end dates. The
        /// end-date handler reads it to choose between the no-end-date text and the various-values
        /// text.
        /// </summary>
        private bool isDifferentvalue;

        private void dtpEndDate_EditValueChanged(object sender, EventArgs e)
        {
            // DateTime.MinValue is how this editor represents "no end date". The visible text is
            // then replaced by a placeholder that depends on whether the loaded campaigns
            // disagreed.
            if (dtpEndDate.DateTime == DateTime.MinValue)
            {
                if (!isDifferentvalue)
                {
                    this.dtpEndDate.Text = "无结束时间";
                }
                else
                {
                    this.dtpEndDate.Text = "<各异>";
                }
            }
            DateTime endTime = this.dtpEndDate.DateTime;
            // Applies the same single/multiple write rule as the start date.
            if (this.SelectedObject.SelectMode == SourceMode.Single)
            {
                if (this.SelectedCampaign.EndDate != endTime)
                {
                    this.SetObjectProperty(FenvitorCampaignProperty.EndDate.ToString(), (endTime));
                }
            }
            else if (this.SelectedObject.SelectMode == SourceMode.Multiple)
            {
                this.SetObjectProperty(FenvitorCampaignProperty.EndDate.ToString(), endTime);
            }
        }
        #endregion
        /// <summary>
        /// 设置属性为批处理模式
        /// </summary>
        protected override void SetMutiModelValue()
        {
            // Every selected object is cast to FenvitorCampaign. Each GetPropertyValue call below
            // returns the shared value and sets invalidValue when campaigns disagree.
            var campaigns = this.SelectedObject.SelectedObjects.Cast<FenvitorCampaign>().ToArray();
            bool invalidValue;

            #region 设置计划排期

            this.scheduleEditor.Value = (List<Schedule>)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.Schedules.ToString(), campaigns, out invalidValue);
            if (invalidValue)
            {
                this.scheduleEditor.Text = SR.GetString("Editor_Various");
            }
            #endregion

            #region 排除IP
            this.excludeIpEditor.Value = (string[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.ExcludeIps.ToString(), campaigns, out invalidValue);
            if (invalidValue)
            {
                excludeIpEditor.Text = SR.GetString("Editor_Various");
            }
            #endregion

            #region 推广地域
            // The first call's result is cast to List<int>. When that result is null, a second
            // call's result is cast to int[], and the invalidValue from that second call is the
            // one checked below.
            List<int> regionTarget = (List<int>)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.Regions.ToString(), campaigns, out invalidValue);
            if (regionTarget == null)
            {
                this.regionTargetEditor.Value = (int[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.Regions.ToString(), campaigns, out invalidValue);
            }
            else
            {
                this.regionTargetEditor.Value = regionTarget.ToArray();
            }
            if (invalidValue)
            {
                regionTargetEditor.Text = SR.GetString("Editor_Various");
            }

            #endregion

            #region 否定关键词

            bool exactValue = false;
            bool scopeValue = false;
            // The exact and the broad negative-keyword lists each report their own flag. If either
            // list differs, the whole editor shows the various-values text.
            this.nagativeKeywordEditor.ExactNagativeKeywords = (String[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.ExactNagativeKeywords.ToString(), campaigns, out exactValue);
            this.nagativeKeywordEditor.NagativeKeywords = (String[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.NagativeKeywords.ToString(), campaigns, out scopeValue);
            if (exactValue || scopeValue)
            {
                this.nagativeKeywordEditor.Text = SR.GetString("Editor_Various");
            }

            #endregion

            #region 计划状态

            // Collects the distinct statuses. For example, statuses {A, A, B} give two entries, so
            // the label shows the various-values text; {A, A} gives one entry, so its text is
            // shown.
            FenvitorCampaignStatus?[] campaignStatus = campaigns.Select(c => c.Status).Distinct().ToArray();
            this.lblStatusText.Text = campaignStatus.Length == 1 ? campaignStatus[0].GetCampaignStatus() : SR.GetString("Editor_Various");
            #endregion

            #region 启用/暂停
            this.cboPause.SetEditingObjects(campaigns.Cast<FenvitorCampaign>(), FenvitorCampaignProperty.Pause.ToString());
            // If any selected object is frozen, enable/pause is locked for the whole selection.
            if (SelectedObject.SelectedObjects.Any(obj => obj.LocalStatus == SEMObjectStatus.Freezed))
            {
                cboPause.Enabled = false;
            }
            else
            {
                cboPause.Enabled = true;
            }
            #endregion

            #region 每日预算
            this.genericInputCampaignName.SetSource(this.SelectedObject);
            this.numBudget.SetSource(this.SelectedObject);

            // Renaming is disabled when several campaigns are loaded. SetSingleModelValue enables
            // it again.
            genericInputCampaignName.Enabled = false;
            #endregion

            #region 开始日期
            DateTime? startDate = (DateTime?)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.StartDate.ToString(), campaigns, out invalidValue);
            // A missing common start date becomes today. Otherwise the value is read a second time
            // and unboxed.
            DateTime compareStartDate = startDate == null ? DateTime.Today : (DateTime)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.StartDate.ToString(), campaigns, out invalidValue);
            if (invalidValue)
            {
                this.dtpStartDate.Text = "<各异>";
            }
            else
            {
                this.dtpStartDate.DateTime = compareStartDate;
            }
            #endregion

            #region 结束日期
            DateTime? endDate = (DateTime?)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.EndDate.ToString(), campaigns, out invalidValue);
            // A missing common end date becomes DateTime.MinValue, which the end-date handler
            // shows as the no-end-date text.
            DateTime compareEndDate = endDate == null ? DateTime.MinValue : (DateTime)FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.EndDate.ToString(), campaigns, out invalidValue);
            if (invalidValue)
            {
                // Must be set before the picker changes, because the end-date handler reads it
                // while choosing its placeholder.
                isDifferentvalue = true;
                this.dtpEndDate.Text = "<各异>";
            }
            else
            {
                isDifferentvalue = false;
                this.dtpEndDate.DateTime = compareEndDate;
            }
            #endregion
        }

        protected override void SetAllModeValue()
        {
            // The all-objects mode loads controls exactly like the multiple-selection mode.
            SetMutiModelValue();
        }

        protected override void SetNoneModelValue()
        {
            base.SetNoneModelValue();
            // Clears the status text so no earlier selection's status stays visible.
            this.lblStatusText.Text = string.Empty;
        }

        /// <summary>
        /// 设置属性为单选模式
        /// </summary>
        protected override void SetSingleModelValue()
        {
            // Reset first, so that a missing end date set below shows the no-end-date text rather
            // than the various-values text.
            this.isDifferentvalue = false;
            var campaign = this.SelectedCampaign;
            if (campaign == null)
            {
                // Returns without touching the controls when the active object is not a
                // FenvitorCampaign.
                return;
            }

            #region 名称
            this.genericInputCampaignName.SetSource(this.SelectedObject);
            this.genericInputCampaignName.Enabled = true;
            #endregion

            #region 每日预算
            this.numBudget.SetSource(this.SelectedObject);
            #endregion

            #region 启用/暂停
            this.cboPause.SetEditingObjects(this.SelectedObject.SelectedObjects.Cast<FenvitorCampaign>(), FenvitorCampaignProperty.Pause.ToString());
            // Only the active object's frozen state decides whether enable/pause is available.
            if (this.SelectedObject.ActiveObject.LocalStatus == SEMObjectStatus.Freezed)
            {
                this.cboPause.Enabled = false;
            }
            else
            {
                this.cboPause.Enabled = true;
            }
            #endregion

            #region 投放地域

            this.regionTargetEditor.Value = campaign.Regions != null ? campaign.Regions.ToArray() : null;
            // Repaints the region editor after the new region array is assigned.
            this.regionTargetEditor.Refresh();

            #endregion

            #region 计划排期
            this.scheduleEditor.Value = campaign.Schedules;

            #endregion

            #region 排除IP / 否定关键词
            bool unusedValue;
            var singleCampaign = new[] { campaign };
            // The single campaign goes through the same GetPropertyValue helper as a one-element
            // array, and its "differs" flag is ignored.
            this.excludeIpEditor.Value = (string[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.ExcludeIps.ToString(), singleCampaign, out unusedValue);
            this.nagativeKeywordEditor.ExactNagativeKeywords = (String[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.ExactNagativeKeywords.ToString(), singleCampaign, out unusedValue);
            this.nagativeKeywordEditor.NagativeKeywords = (String[])FenvitorObjectEditingUtils.GetPropertyValue<FenvitorCampaign>(FenvitorCampaignProperty.NagativeKeywords.ToString(), singleCampaign, out unusedValue);
            #endregion

            #region 开始日期

            // A campaign without a start date shows today, and one without an end date shows
            // MinValue, which means no end date. Either assignment can raise the date handlers,
            // whose Single-mode check writes only when the value differs from the campaign's
            // stored date.
            this.dtpStartDate.DateTime = campaign.StartDate.HasValue ? campaign.StartDate.Value : DateTime.Today;

            #endregion

            #region 结束日期

            this.dtpEndDate.DateTime = campaign.EndDate.HasValue ? campaign.EndDate.Value : DateTime.MinValue;

            #endregion

            #region 计划状态
            // The status text comes from StatusExtension here, while multiple mode uses Status.
            this.lblStatusText.Text = campaign.StatusExtension.GetCampaignStatus();
            #endregion

        }
    }
}
