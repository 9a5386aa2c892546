/*
 * An editing panel for one or more ad group objects. It ties the name, bid, status and negative
 * keyword controls to SelectedObject and sends each user edit back as a property change by name,
 * through SetObjectProperty or OnObjectPropertyChanged. The constructor builds the controls,
 * applies localized text, sets defaults and the status data source, and only then attaches change
 * handlers. SetSingleModelValue loads values from the active ad group, SetMutiModelValue from all
 * selected objects, and SetAllModeValue reuses the multi path. ChangeBid opens an advanced bid
 * dialog and raises BidChanged with its results, which are stored in the component's Events list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    public partial class FenvitorAdGroupEditor : ObjectEditorBase,  IBidChangeable
    {
        public FenvitorAdGroupEditor()
        {
            // Handlers are attached last, so setting the combo's data source during default setup
            // does not reach cboPause_SelectedValueChanged and write a status.
            InitializeComponent();
            ApplyStringResource();
            InitializeControlDefaultValue();
            RegisteEvents();
        }

        #region prop
        /// <summary>
        /// This is null when the active object is not a FenvitorAdGroup.
        /// </summary>
        private FenvitorAdGroup SelectedAdGroup
        {
            get
            {
                // The as cast yields null instead of throwing when the active object is some other
                // type.
                return SelectedObject.ActiveObject as FenvitorAdGroup;
            }
        }

        private String AdGroupName
        {
            get
            {
                // Leading and trailing spaces never reach the Name property: "  Spring sale " is
                // written as "Spring sale".
                return adgroupNameTextBox.Text.Trim();
            }
            set
            {
                FenvitorObjectEditingUtils.SetTextBoxValue(adgroupNameTextBox, value);
            }
        }

        private Double? AdGroupPrice
        {
            get
            {
                // Empty text maps to null so the price can be cleared; otherwise the text is
                // parsed with Double.Parse under the current culture, so "12.50" gives 12.5.
                if (!String.IsNullOrEmpty(adgroupBidPriceNumericUpDown.Text))
                {
                    return Double.Parse(adgroupBidPriceNumericUpDown.Text);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        private void ApplyStringResource()
        {
            // Replaces the designer's fixed link text with the localized string.
            advancedAdGroupBidChangeLinkLabel.Text = SR.GetString(SRName.AdvanceEditing_ChangeBid);
        }

        private void InitializeControlDefaultValue()
        {
            // The property name passed here is the one SetSource later reads from SelectedObject,
            // so it must match the Name property.
            this.adgroupNameTextBox.SetControlBaseValue(SR.GetString(SRName.AdGroupEditor_DefaultInputName), SR.GetString(SRName.Editor_Various), FenvitorAdGroupProperty.Name.ToString(), 100);
            // The bid editor works in Decimal mode with "0.00" as its default text and is tied to
            // the Price property the same way.
            this.adgroupBidPriceNumericUpDown.SetControlBaseValue(EditorMode.Decimal, "0.00", SR.GetString(SRName.Editor_Various), FenvitorAdGroupProperty.Price.ToString(), 10);

            // Drawing of each status item is handed to a shared helper that also receives
            // SelectedObject.
            this.cboPause.DrawItem += this.adgroupStatusChoiceComboBox_DrawItem;

            // The options are wrapped in a BindingSource; with DisplayMember "Value" and
            // ValueMember "Key", the combo shows each option's Value while SelectedValue, later
            // written to Status, is its Key.
            this.cboPause.DataSource = new BindingSource { DataSource = FenvitorObjectEditingUtils.StatusOptions };
            this.cboPause.DisplayMember = "Value";
            this.cboPause.ValueMember = "Key";
        }

        private void adgroupStatusChoiceComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            FenvitorObjectEditingUtils.ComBoBox_DrawItem(this, e, this.SelectedObject);
        }

        private void RegisteEvents()
        {
            this.adgroupNameTextBox.ValueChanged += this.adgroupNameTextBox_ValueChanged;
            this.cboPause.SelectedValueChanged += cboPause_SelectedValueChanged;
            this.adgroupBidPriceNumericUpDown.ValueChanged += this.adgroupBidPriceNumericUpDown_ValueChanged;
            this.advancedAdGroupBidChangeLinkLabel.Click += this.advancedAdGroupBidChangeLinkLabel_Click;

            // Broad and exact negative keywords raise separate events and are forwarded as two
            // separate properties.
            this.nagativeKeywordEditor.NagativeKeywordsValueChanged += this.nagativeKeywordEditor_NagativeKeywordsValueChanged;
            this.nagativeKeywordEditor.ExactNagativeKeywordsValueChanged += this.nagativeKeywordEditor_ExactNagativeKeywordsValueChanged;
        }

        #region event

        private void adgroupBidPriceNumericUpDown_ValueChanged(Object arg1, String arg2, Object arg3)
        {
            // A cleared bid box sends null as the new Price.
            SetObjectProperty(FenvitorAdGroupProperty.Price.ToString(), AdGroupPrice);
        }

        private void adgroupNameTextBox_ValueChanged(object arg1, string arg2, object arg3)
        {
            SetObjectProperty(FenvitorAdGroupProperty.Name.ToString(), AdGroupName);
        }


        private void nagativeKeywordEditor_NagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            // Unlike name and price, keyword changes go straight to OnObjectPropertyChanged with
            // the editor's current array.
            this.OnObjectPropertyChanged(new ObjectPropertyChangedEventArgs(FenvitorAdGroupProperty.NegativeWords.ToString(), this.nagativeKeywordEditor.NagativeKeywords));
        }

        private void nagativeKeywordEditor_ExactNagativeKeywordsValueChanged(object sender, EventArgs e)
        {
            this.OnObjectPropertyChanged(new ObjectPropertyChangedEventArgs(FenvitorAdGroupProperty.ExactNegativeWords.ToString(), this.nagativeKeywordEditor.ExactNagativeKeywords));
        }

        private void advancedAdGroupBidChangeLinkLabel_Click(object sender, EventArgs e)
        {
            // The link click and the IBidChangeable contract share the same ChangeBid path.
            this.ChangeBid();
        }

        private void changeNegativeKeywordLinkLabel_Click(object sender, EventArgs e)
        {
            var group = this.SelectedAdGroup;

            using (var dlg = group == null ?
                  new NegativeKeywordSettingDialog()
                : new NegativeKeywordSettingDialog(group.NegativeWords == null ? new string[0] : group.NegativeWords.ToArray(),
                                                   group.ExactNegativeWords == null ? new string[0] : group.ExactNegativeWords.ToArray()))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SetObjectProperty(FenvitorAdGroupProperty.NegativeWords.ToString(), dlg.NagativeKeywords);
                    SetObjectProperty(FenvitorAdGroupProperty.ExactNegativeWords.ToString(), dlg.ExactNagativeKeywords);
                }
            }
        }

        private void cboPause_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no option is selected; returning here keeps an unselected
            // combo from writing a Status.
            if (cboPause.SelectedIndex == -1)
                return;
            SetObjectProperty(FenvitorAdGroupProperty.Status.ToString(), cboPause.SelectedValue);
        }

        #endregion

        protected override void SetSingleModelValue()
        {
            var group = SelectedObject.ActiveObject as FenvitorAdGroup;
            // For a non ad group the controls keep their previous contents.
            if (group == null)
                return;
            adgroupNameTextBox.SetSource(SelectedObject);
            adgroupNameTextBox.Enabled = true;
            // A missing price is set to 0 on the model object itself before SetSource, so the bid
            // box loads 0 rather than an empty value.
            if (!SelectedAdGroup.Price.HasValue)
            {
                SelectedAdGroup.Price = 0;
            }
            adgroupBidPriceNumericUpDown.SetSource(SelectedObject);
            this.cboPause.SetEditingObjects<FenvitorAdGroup>(SelectedObject.SelectedObjects.Cast<FenvitorAdGroup>(), FenvitorAdGroupProperty.Status.ToString());

            // Status changes are blocked for an object whose local status is VirtualParent.
            if (SelectedObject.ActiveObject.LocalStatus == SEMObjectStatus.VirtualParent)
            {
                cboPause.Enabled = false;
            }
            else
            {
                cboPause.Enabled = true;
            }

            this.adgroupStatusTextLabel.Text = ObjectExtensionUtils.GetAdGroupStatus(group.Status);

            // Missing keyword collections are passed as null here.
            this.nagativeKeywordEditor.SetValue(group.NegativeWords == null ? null : group.NegativeWords.ToArray(),
                                                group.ExactNegativeWords == null ? null : group.ExactNegativeWords.ToArray());

            // Single mode sets AcceptDuplicate to false; multi mode sets it to true.
            this.nagativeKeywordEditor.AcceptDuplicate = false;
        }

        protected override void SetMutiModelValue()
        {
            adgroupNameTextBox.SetSource(SelectedObject);
            // Name editing is off when several objects are loaded; single mode turns it back on.
            adgroupNameTextBox.Enabled = false;
            adgroupBidPriceNumericUpDown.SetSource(SelectedObject);

            var fenvitorAdGroups = SelectedObject.SelectedObjects.Cast<FenvitorAdGroup>().ToArray();


            Boolean isNagativeKeywordDifferent;
            // GetPropertyValue returns a value and reports through the out flag whether the groups
            // differ; the as cast gives null when the value is not a string collection.
            var nagativeKeywords = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAdGroup>(FenvitorAdGroupProperty.NegativeWords.ToString(), fenvitorAdGroups, out isNagativeKeywordDifferent) as ICollection<string>;
            this.nagativeKeywordEditor.NagativeKeywords = nagativeKeywords == null ? null : nagativeKeywords.ToArray();
                                                              

            Boolean isExactNagativeKeywordDifferent;
            var exactNagativeKeywords = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAdGroup>(FenvitorAdGroupProperty.ExactNegativeWords.ToString(), fenvitorAdGroups, out isExactNagativeKeywordDifferent) as ICollection<string>;
            this.nagativeKeywordEditor.ExactNagativeKeywords = exactNagativeKeywords == null ? null : exactNagativeKeywords.ToArray();

            // Re-applies both lists just assigned to the properties in one SetValue call.
            this.nagativeKeywordEditor.SetValue(this.nagativeKeywordEditor.NagativeKeywords, this.nagativeKeywordEditor.ExactNagativeKeywords);

            this.nagativeKeywordEditor.AcceptDuplicate = true;

            // If either list differs anywhere in the selection, the editor shows the
            // Editor_Various text instead.
            if (isNagativeKeywordDifferent || isExactNagativeKeywordDifferent)
            {
                this.nagativeKeywordEditor.Text = SR.GetString(SRName.Editor_Various);
            }

            this.cboPause.SetEditingObjects<FenvitorAdGroup>(SelectedObject.SelectedObjects.Cast<FenvitorAdGroup>(), FenvitorAdGroupProperty.Status.ToString());

            // One VirtualParent object disables status editing for the whole selection: with three
            // groups where one is VirtualParent, the combo is disabled.
            var isVirtualParentLocalStatus = SelectedObject.SelectedObjects.Any(obj => obj.LocalStatus == SEMObjectStatus.VirtualParent);
            if (isVirtualParentLocalStatus)
            {
                cboPause.Enabled = false;
            }
            else
            {
                cboPause.Enabled = true;
            }
        }

        protected override void SetAllModeValue()
        {
            // All mode loads exactly as multi mode does.
            SetMutiModelValue();
        }

        public void ChangeBid()
        {
            // The dialog works on every selected object's Price property and is given the "￥"
            // symbol to show.
            using (var dlg = new AdvancedFenvitorBidChangeDialog(this.SelectedObject.SelectedObjects,
                                                          FenvitorAdGroupProperty.Price.ToString(),
                                                          "￥",
                                                          false))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The matched objects are copied into a list before the event is raised.
                    var matchedObjects = dlg.MatchedObjects.ToList();
                    var newBidValues = dlg.NewBidValues;

                    // This editor does not write Price itself; it passes the matched objects and
                    // new bid values to BidChanged subscribers.
                    this.OnBidChanged(new AdvancedEditEventArgs(matchedObjects,
                                                                FenvitorAdGroupProperty.Price.ToString(),
                                                                newBidValues,
                                                                false));
                }
            }
        }

        #region IBidChangeable 成员

        [Category("Action")]
        [Description("Event raised when the change bid action is done.")]
        public event AdvancedEditEventHandler BidChanged
        {
            // Handlers live in the component's Events list under the EventBidChanged key rather
            // than in a delegate field.
            add { this.Events.AddHandler(EventBidChanged, value); }
            remove { this.Events.RemoveHandler(EventBidChanged, value); }
        }

        protected virtual void OnBidChanged(AdvancedEditEventArgs e)
        {
            // With no subscribers the lookup yields null and nothing is raised.
            var handler = this.Events[EventBidChanged] as AdvancedEditEventHandler;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// One static object serves every instance as the lookup key for BidChanged handlers.
        /// </summary>
        private static readonly object EventBidChanged = new object();

        #endregion
    }
}
