/*
 * Edits one ad group or a group of them. The constructor sets localized text, configures the name
 * and bid inputs and the status combo, then wires control events. The Set...Value overrides bind
 * those controls to SelectedObject, and user edits flow back through SetObjectProperty or
 * OnObjectPropertyChanged. The advanced bid link opens a dialog and passes its result on through
 * the BidChanged event, whose handlers are stored in the component's Events list.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors {
	public partial class PhoenixAdGroupEditor: ObjectEditorBase, IBidChangeable {
		/// <summary>
		/// InitializeComponent must run first because every later step uses the controls it
		/// creates. Events are registered last, so any SelectedValueChanged raised while the
		/// combo's DataSource is assigned reaches no handler yet.
		/// </summary>
		public PhoenixAdGroupEditor() {
			InitializeComponent();
			ApplyStringResource();
			InitializeControlDefaultValue();
			RegisteEvents();
		}

		#region property
		private PhoenixAdGroup SelectedAdGroup {
			get { return SelectedObject.ActiveObject as PhoenixAdGroup; }
		}
		private string AdGroupName {
			get {
				// Leading and trailing spaces are dropped, so "  Shoes " is stored as "Shoes".
				return adgroupNameTextBox.Text.Trim();
			}
			set {
				PhoenixObjectEditingUtils.SetTextBoxValue(adgroupNameTextBox, value);
			}
		}
		private bool AdGroupEnabled {
			get {
				// Unboxes the combo's Key value; a null SelectedValue would throw, which is why
				// the change handler first checks SelectedIndex.
				return (bool)cboPause.SelectedValue;
			}
			set {
				cboPause.SelectedValue = value;
			}
		}
		private float? AdGroupPrice {
			get {
				// Empty text becomes null. Any other text goes through float.Parse with the
				// current culture, so "1.50" gives 1.5f and non-numeric text throws.
				if (!String.IsNullOrEmpty(adgroupBidPriceNumericUpDown.Text))
					return float.Parse(adgroupBidPriceNumericUpDown.Text);
				else
					return null;
			}
		}
		#endregion

		#region private method
		private void ApplyStringResource() {
			advancedAdGroupBidChangeLinkLabel.Text = SR.GetString(SR.Keys.AdvanceEditing_ChangeBid);
		}
		private void InitializeControlDefaultValue() {
			adgroupNameTextBox.SetControlBaseValue(
				defaultSingleDisplayText: SR.GetString(SR.Keys.AdGroupEditor_DefaultInputName),
				defaultMultiDisplayText: SR.GetString(SR.Keys.Editor_Various),
				propertyName: PhoenixAdGroupProperty.Name.ToString(),
				maxLength: 100);
			adgroupBidPriceNumericUpDown.SetControlBaseValue(
				editorMode: EditorMode.Single,
				defaultSingleDisplayText: "0.00",
				defaultMultiDisplayText: SR.GetString(SR.Keys.Editor_Various),
				propertyName: PhoenixAdGroupProperty.BidPrice.ToString(),
				maxLength: 10);
			cboPause.DrawItem += adgroupStatusChoiceComboBox_DrawItem;
			// The BindingSource wraps StatusOptions, showing each Value and using each Key as
			// SelectedValue, which AdGroupEnabled reads as a bool.
			cboPause.DataSource = new BindingSource { DataSource = PhoenixObjectEditingUtils.StatusOptions };
			cboPause.DisplayMember = "Value";
			cboPause.ValueMember = "Key";
		}
		private void adgroupStatusChoiceComboBox_DrawItem(object sender, DrawItemEventArgs e) {
			PhoenixObjectEditingUtils.ComBoBox_DrawItem(this, e, SelectedObject);
		}
		private void RegisteEvents() {
			adgroupNameTextBox.ValueChanged += adgroupNameTextBox_ValueChanged;
			cboPause.SelectedValueChanged += cboPause_SelectedValueChanged;
			adgroupBidPriceNumericUpDown.ValueChanged += adgroupBidPriceNumericUpDown_ValueChanged;
			advancedAdGroupBidChangeLinkLabel.Click += advancedAdGroupBidChangeLinkLabel_Click;
			nagativeKeywordEditor.NagativeKeywordsValueChanged += nagativeKeywordEditor_NagativeKeywordsValueChanged;
		}

		/// <summary>
		/// Writes null to BidPrice when the box is empty, because AdGroupPrice returns null for
		/// empty text.
		/// </summary>
		private void adgroupBidPriceNumericUpDown_ValueChanged(object arg1, string arg2, object arg3) {
			SetObjectProperty(PhoenixAdGroupProperty.BidPrice.ToString(), AdGroupPrice);
		}
		private void adgroupNameTextBox_ValueChanged(object arg1, string arg2, object arg3) {
			SetObjectProperty(PhoenixAdGroupProperty.Name.ToString(), AdGroupName);
		}
		private void nagativeKeywordEditor_NagativeKeywordsValueChanged(object sender, EventArgs e) {
			// Raises the property change directly with the editor's current NagativeKeywords
			// rather than going through SetObjectProperty.
			OnObjectPropertyChanged(new ObjectPropertyChangedEventArgs(PhoenixAdGroupProperty.NagativeKeyword.ToString(), nagativeKeywordEditor.NagativeKeywords));
		}
		private void advancedAdGroupBidChangeLinkLabel_Click(object sender, EventArgs e) {
			ChangeBid();
		}

		private void changeNegativeKeywordLinkLabel_Click(object sender, EventArgs e) {
			var adGroup = SelectedAdGroup;
			// With no active ad group the dialog opens empty; otherwise it starts from the group's
			// ExcludeWord and ExactNegativeWord lists.
			using (var nagativeKeyWordDialog = adGroup == null ? new NagativeKeywordSettingDialog() : new NagativeKeywordSettingDialog(adGroup.ExcludeWord, adGroup.ExactNegativeWord)) {
				if (nagativeKeyWordDialog.ShowDialog() == DialogResult.OK) {
					SetObjectProperty(PhoenixAdGroupProperty.NagativeKeyword.ToString(), nagativeKeyWordDialog.NagativeKeywords);
				}
			}
		}
		private void cboPause_SelectedValueChanged(object sender, EventArgs e) {
			// An index of -1 means nothing is selected, which would make the bool cast in
			// AdGroupEnabled fail.
			if (cboPause.SelectedIndex != -1) {
				SetObjectProperty(PhoenixAdGroupProperty.Status.ToString(), AdGroupEnabled);
			}
		}
		#endregion

		protected override void SetSingleModelValue() {
			// Returns early when the active object is not a PhoenixAdGroup, leaving the controls
			// unchanged.
			var selectedAdGroup = SelectedObject.ActiveObject as PhoenixAdGroup;
			if (selectedAdGroup == null)
				return;

			this.adgroupNameTextBox.SetSource(this.SelectedObject);
			this.adgroupBidPriceNumericUpDown.SetSource(this.SelectedObject);
			this.cboPause.SetEditingObjects<PhoenixAdGroup>(
				this.SelectedObject.SelectedObjects.Cast<PhoenixAdGroup>(), PhoenixAdGroupProperty.Status.ToString());
			this.adgroupStatusTextLabel.Text = selectedAdGroup.Status.GetAdGroupStatus();
			nagativeKeywordEditor.SetValue(selectedAdGroup.ExcludeWord, selectedAdGroup.ExactNegativeWord);
		}
		protected override void SetMutiModelValue() {
			this.adgroupNameTextBox.SetSource(this.SelectedObject);
			// The name box is disabled for multiple selections, so one name cannot be typed across
			// them all.
			this.adgroupNameTextBox.Enabled = false;
			this.adgroupBidPriceNumericUpDown.SetSource(this.SelectedObject);

			bool exceptionOccured;
			bool valueLossPrecision;
			var editingObjects = this.SelectedObject.SelectedObjects.Cast<PhoenixAdGroup>().ToArray();
			// If either lookup sets its out flag to true, the keyword editor shows the "various"
			// text instead of a single list.
			this.nagativeKeywordEditor.NagativeKeywords = (String[])PhoenixObjectEditingUtils.GetPropertyValue<PhoenixAdGroup>(PhoenixAdGroupProperty.NagativeKeyword.ToString(), editingObjects, out exceptionOccured);
			this.nagativeKeywordEditor.ExactNagativeKeywords = (String[])PhoenixObjectEditingUtils.GetPropertyValue<PhoenixAdGroup>(PhoenixAdGroupProperty.ExactNagativeKeyword.ToString(), editingObjects, out valueLossPrecision);
			if (exceptionOccured || valueLossPrecision)
				this.nagativeKeywordEditor.Text = SR.GetString(SR.Keys.Editor_Various);
			this.cboPause.SetEditingObjects<PhoenixAdGroup>(
				this.SelectedObject.SelectedObjects.Cast<PhoenixAdGroup>(), PhoenixAdGroupProperty.Status.ToString());
		}
		/// <summary>
		/// All mode reuses the multi-selection binding unchanged.
		/// </summary>
		protected override void SetAllModeValue() {
			SetMutiModelValue();
		}

		public void ChangeBid() {
			// The dialog receives every selected object, the BidPrice property name, a currency
			// symbol and false. Nothing is raised unless the user confirms with OK.
			using (var dialog = new AdvancedPhoenixBidChangeDialog(SelectedObject.SelectedObjects, PhoenixAdGroupProperty.BidPrice.ToString(), "￥", false)) {
				if (dialog.ShowDialog() == DialogResult.OK) {
					var matchedObjects = dialog.MatchedObjects.ToList();
					var newBidValues = dialog.NewBidValues;
					OnBidChanged(new AdvancedEditEventArgs(matchedObjects, PhoenixAdGroupProperty.BidPrice.ToString(), newBidValues, false));
				}
			}
		}

		/// <summary>
		/// A static key into the per-instance EventHandlerList, so each editor keeps its own
		/// BidChanged subscribers.
		/// </summary>
		static readonly object EventBidChanged = new object();
		[Category("Action"), Description("Event raised when the change bid action is done.")]
		public event AdvancedEditEventHandler BidChanged {
			add { this.Events.AddHandler(EventBidChanged, value); }
			remove { this.Events.RemoveHandler(EventBidChanged, value); }
		}
		protected virtual void OnBidChanged(AdvancedEditEventArgs e) {
			// The lookup gives null when no handler is attached, so the call is skipped.
			AdvancedEditEventHandler handler = this.Events[EventBidChanged] as AdvancedEditEventHandler;
			if (handler != null) handler(this, e);
		}
	}
}
