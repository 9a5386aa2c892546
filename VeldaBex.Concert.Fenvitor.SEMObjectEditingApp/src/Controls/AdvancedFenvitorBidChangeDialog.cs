/*
 * A dialog that raises, lowers or clears one numeric bid property across a set of SEM objects. The
 * user picks a mode with the radio buttons, an amount in currency or percent, and an optional cap
 * or floor. Every input change re-evaluates the Accept button through GetSubmitButtonEnable. When
 * the dialog closes with OK, OnFormClosing parses the inputs into changeValue and limitedValue,
 * keeps only objects with a positive bid, asks for confirmation, then fills MatchedObjects and
 * NewBidValues so callers can pair each object with its new bid by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public partial class AdvancedFenvitorBidChangeDialog : Form
    {
        /// <summary>
        /// Amount parsed from the up or down text box in OnFormClosing; GetNewValues reads it only
        /// after that validation has passed.
        /// </summary>
        private float changeValue;
        /// <summary>
        /// Cap (increase) or floor (decrease) parsed in OnFormClosing, used only when the matching
        /// checkbox is ticked.
        /// </summary>
        private float limitedValue;
        /// <summary>
        /// Name passed to GetPropertyValue; the value found there is cast to double? both when
        /// matching and when computing new bids.
        /// </summary>
        private string propertyName;
        /// <summary>
        /// Shows the third radio button and lets GetNewValues emit null entries in that mode.
        /// </summary>
        private bool allowDefault;
        private const float MIN_BID_LIMIT = 0.00f;
        private const float MAX_BID_LIMIT = 999.99f;

        /// <summary>
        /// Number adds or subtracts an absolute amount; Percent scales the bid by that percentage.
        /// </summary>
        public enum ChangeBidType
        {
            Percent,
            Number
        }
        /// <summary>
        /// Used by OnLoad to build the "(unit)" label for the Number choice in both combo boxes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Currency { get; set; }

        [System.ComponentModel.Browsable(false)]
        public IEnumerable<SEMObjectBase> DataSource { get; private set; }

        [System.ComponentModel.Browsable(false)]
        public bool IsDecrease
        {
            get { return radioButtonDown.Checked; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsIncrease
        {
            get { return radioButtonUp.Checked; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsInheritParent
        {
            get { return radioButtonDefault.Checked; }
        }

        /// <summary>
        /// Reads the selected Key from the up combo when increasing and from the down combo
        /// otherwise; the cast works because OnLoad binds ValueMember to the Key of each
        /// KeyValuePair.
        /// </summary>
        private ChangeBidType changeType
        {
            get
            {
                if (IsIncrease)
                    return (ChangeBidType)cboUpType.SelectedValue;
                else
                    return (ChangeBidType)cboDownType.SelectedValue;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsSetMaxBid
        {
            get { return chkSetMaxBid.Checked; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsSetMinBid
        {
            get { return chkSetMinBid.Checked; }
        }

        /// <summary>
        /// Trimmed text, so whitespace-only input becomes empty and fails parsing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string IncreaseValue
        {
            get { return txtUpValue.Text.Trim(); }
        }

        [System.ComponentModel.Browsable(false)]
        public string DecreaseValue
        {
            get { return txtDownValue.Text.Trim(); }
        }
        [System.ComponentModel.Browsable(false)]
        public string MaxBid
        {
            get { return txtMaxBid.Text.Trim(); }
        }
        [System.ComponentModel.Browsable(false)]
        public string MinBid
        {
            get { return txtMinBid.Text.Trim(); }
        }

        /// <summary>
        /// Holds the deferred Where query from OnFormClosing, so each enumeration re-runs
        /// IsObjectMatched against DataSource.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IEnumerable<SEMObjectBase> MatchedObjects { get; private set; }

        /// <summary>
        /// One entry per matched object, in the same order as MatchedObjects.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IEnumerable<double?> NewBidValues { get; private set; }

        /// <summary>
        /// A null dataSource becomes an empty array, so the Where and Any calls in OnFormClosing
        /// need no null check. Of the two Currency assignments, the later fixed unit is the one
        /// that stays.
        /// </summary>
        public AdvancedFenvitorBidChangeDialog(IEnumerable<SEMObjectBase> dataSource, string propertyName, string currency, bool allowDefault)
        {
            InitializeComponent();
            ApplyStringResource();

            this.DataSource = dataSource == null
                ? new SEMObjectBase[] { }
                : dataSource;
            this.propertyName = propertyName;
            this.Currency = currency;
            this.Currency = "元";
            this.allowDefault = allowDefault;
        }

        private void ApplyStringResource()
        {
        }

        /// <summary>
        /// Each combo gets its own ToList copy, so the two are bound to different lists and keep
        /// separate selections. Index 1 is the second pair; with Number added before Percent and
        /// nothing removed, that is Percent.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Dictionary<ChangeBidType, string> changeTypeDisplayMap = new Dictionary<ChangeBidType, string>();
            changeTypeDisplayMap.Add(ChangeBidType.Number, "(" + this.Currency + ")");
            changeTypeDisplayMap.Add(ChangeBidType.Percent, SR.GetString("AdvancedBidSetting_Percent"));
            this.cboUpType.DataSource = changeTypeDisplayMap.ToList();
            this.cboUpType.DisplayMember = "Value";
            this.cboUpType.ValueMember = "Key";
            this.cboUpType.SelectedIndex = 1;
            this.cboDownType.DataSource = changeTypeDisplayMap.ToList();
            this.cboDownType.DisplayMember = "Value";
            this.cboDownType.ValueMember = "Key";
            this.cboDownType.SelectedIndex = 1;

            // Checking a radio here fires its CheckedChanged handler, which sets the enabled state
            // of the inputs and the Accept button.
            LoadUserSettings();
            radioButtonDefault.Visible = allowDefault;

            base.OnLoad(e);
        }

        private void LoadUserSettings()
        {
            // Stored code 2 selects decrease. Code 3 selects the default option only when
            // allowDefault is true. Any other value, including the fallback 1, selects increase.
            int up = UserSettings.Instance.Get<int>("Phoenix_AdvancedEdit_BidChange", 1);
            if (up == 2)
                radioButtonDown.Checked = true;
            else if (up == 3 && allowDefault)
                radioButtonDefault.Checked = true;
            else
                radioButtonUp.Checked = true;
        }

        private void SaveUserSettings()
        {
            // Maps the current mode to the same codes LoadUserSettings reads: 1 increase, 2
            // decrease, 3 default.
            int up = 1;
            if (IsDecrease)
                up = 2;
            else if (IsInheritParent)
                up = 3;
            UserSettings.Instance.Get<int>("Phoenix_AdvancedEdit_BidChange", up);
            UserSettings.Instance.Save();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only an OK close is validated; setting e.Cancel keeps the dialog open so the user
            // can correct the input.
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                StringBuilder errSb = new StringBuilder();
                if (this.IsIncrease)
                {
                    if (!Single.TryParse(this.IncreaseValue, out changeValue))
                    {
                        errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                    }
                    else if (this.IsSetMaxBid)
                    {
                        if (string.IsNullOrEmpty(MaxBid))
                        {
                            errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                        }
                        else if (!float.TryParse(MaxBid, out limitedValue))
                        {
                            errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                        }
                    }

                    if (errSb.Length > 0)
                    {
                        SimpleMessageBox.Show(errSb.ToString(), SR.GetString("Warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                    // Parseable but out-of-range values are rejected here. For example "0" or "-5"
                    // enabled Accept, but changeValue <= 0 stops the close. A limit of 0 is still
                    // accepted.
                    if (changeValue <= 0|| (this.IsSetMaxBid && limitedValue < 0))
                    {
                        SimpleMessageBox.Show(SR.GetString("AdvancedBidSetting_InvalidNumberField"), SR.GetString("Warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (this.IsDecrease)
                {
                    if (!Single.TryParse(this.DecreaseValue, out changeValue))
                    {
                        errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                    }
                    else if (this.IsSetMinBid)
                    {
                        if (string.IsNullOrEmpty(MinBid))
                        {
                            errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                        }
                        else if (!float.TryParse(MinBid, out limitedValue))
                        {
                            errSb.Append(SR.GetString("AdvancedBidSetting_InvalidNumberField")).AppendLine();
                        }
                    }

                    if (errSb.Length > 0)
                    {
                        SimpleMessageBox.Show(errSb.ToString(), SR.GetString("Warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }

                    if (changeValue <= 0 || (this.IsSetMinBid && limitedValue < 0))
                    {
                        SimpleMessageBox.Show(SR.GetString("AdvancedBidSetting_InvalidNumberField"), SR.GetString("Warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }

                // Default mode skips the checks above and goes straight to matching. Any and Count
                // each enumerate the query, so each runs IsObjectMatched over DataSource.
                var matchedObjects = this.DataSource.Where(p => this.IsObjectMatched(p));
                if (matchedObjects.Any())
                {
                    string message = string.Format("共找到 {0} 个项，确定要对这些项进行修改么？", matchedObjects.Count());
                    if (System.Windows.Forms.DialogResult.Yes != SimpleMessageBox.Show(message, SR.GetString("Question"),
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1))
                    {
                        e.Cancel = true;
                        return;
                    }

                    // MatchedObjects must be assigned before GetNewValues runs, because that
                    // method iterates it.
                    this.MatchedObjects = matchedObjects;
                    this.NewBidValues = GetNewValues();
                    SaveUserSettings();
                }
                else
                {
                    // With no object carrying a positive bid, the dialog shows an information
                    // message and stays open.
                    SimpleMessageBox.Show(VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("AdvancedReplaceText_ItemNotFound"), SR.GetString("Information")
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Matches only objects whose bid is non-null and greater than zero. The unboxing cast
        /// requires the stored value to be a boxed double or null; any other type throws.
        /// </summary>
        private bool IsObjectMatched(SEMObjectBase obj)
        {
            var bid = (double?)obj.GetPropertyValue(propertyName);

            if (bid!=null&&bid > 0 && bid!=null)
                return true;

            return false;
        }

        /// <summary>
        /// Each new bid is derived from the old one. Example: an increase of 10 percent on 2.00
        /// gives 2.00*(1+10f/100)=2.2, and a cap of 2.1 lowers it to 2.1. The float amount is
        /// widened to double, so it carries float rounding, for example 0.1f becomes 0.10000000149.
        /// </summary>
        public IEnumerable<double?> GetNewValues()
        {
            List<double?> result = new List<double?>();
            foreach (var obj in this.MatchedObjects)
            {
                if (this.IsIncrease)
                {
                    double? oldBid = (double?)obj.GetPropertyValue(propertyName);
                    // oldBid.Value does not throw here, because only objects with a non-null bid
                    // reach MatchedObjects.
                    if (changeType == ChangeBidType.Number)
                        oldBid = oldBid.Value + changeValue;
                    else
                        oldBid = oldBid.Value * (1 + changeValue / 100);

                    if (this.IsSetMaxBid && (oldBid> limitedValue && oldBid != null))
                    {
                        oldBid = limitedValue;
                    }
                    // A result at or below zero becomes null rather than a non-positive bid.
                    if (oldBid <= 0 && oldBid != null)
                    {
                        oldBid = null;
                    }

                    result.Add(oldBid);
                }
                else if (this.IsDecrease)
                {
                    double? oldBid = (double?)obj.GetPropertyValue(propertyName);
                    if (changeType == ChangeBidType.Number)
                        oldBid = oldBid.Value - changeValue;
                    else
                        oldBid = oldBid.Value * (1 - changeValue / 100);
                    // Example: with a floor of 0.3, decreasing 1.2 by the Number amount 1 gives
                    // about 0.2, which is raised to 0.3. With a floor of 0, a result of -0.3 is
                    // raised to 0 and then nulled by the next check.
                    if (this.IsSetMinBid && (oldBid < limitedValue && oldBid != null))
                    {
                        oldBid = limitedValue;
                    }
                    if (oldBid <= 0 && oldBid != null)
                    {
                        oldBid = null;
                    }

                    result.Add(oldBid);
                }
                else if (this.allowDefault)
                {
                    result.Add(null);
                }
            }
            return result;
        }

        /// <summary>
        /// The radios sit in different containers (two group boxes and the form), so WinForms does
        /// not uncheck them for each other; each handler clears the other two by hand. The handler
        /// also fires on uncheck, so it acts only for the button that became checked.
        /// </summary>
        private void radioButtonUp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsIncrease)
            {
                radioButtonDown.Checked = false;
                radioButtonDefault.Checked = false;
                RefreshInputEnable();
                RefreshSubmitButtonEnable();
            }
        }

        private void radioButtonDown_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsDecrease)
            {
                radioButtonUp.Checked = false;
                radioButtonDefault.Checked = false;
                RefreshInputEnable();
                RefreshSubmitButtonEnable();
            }
        }

        private void radioButtonDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsInheritParent)
            {
                radioButtonDown.Checked = false;
                radioButtonUp.Checked = false;
                RefreshInputEnable();
                RefreshSubmitButtonEnable();
            }
        }

        /// <summary>
        /// A limit box is enabled only when its mode is active and its checkbox is ticked.
        /// </summary>
        private void RefreshInputEnable()
        {
            txtUpValue.Enabled = this.IsIncrease;
            cboUpType.Enabled = this.IsIncrease;
            chkSetMaxBid.Enabled = this.IsIncrease;
            txtMaxBid.Enabled = this.IsIncrease && chkSetMaxBid.Checked;

            txtDownValue.Enabled = this.IsDecrease;
            cboDownType.Enabled = this.IsDecrease;
            chkSetMinBid.Enabled = this.IsDecrease;
            txtMinBid.Enabled = this.IsDecrease && chkSetMinBid.Checked;
        }

        private void RefreshSubmitButtonEnable()
        {
            btnAccept.Enabled = GetSubmitButtonEnable();
        }

        /// <summary>
        /// Checks only that the active fields parse; the sign and range checks happen in
        /// OnFormClosing. The parsed value is discarded. Default mode needs no input, so it is
        /// always submittable.
        /// </summary>
        private bool GetSubmitButtonEnable()
        {
            float value = 0;
            if (this.IsIncrease)
            {
                if (!String.IsNullOrEmpty(this.IncreaseValue) && Single.TryParse(this.IncreaseValue, out value))
                {
                    if (this.IsSetMaxBid)
                    {
                        if (!String.IsNullOrEmpty(this.MaxBid) && Single.TryParse(this.MaxBid, out value))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else if (this.IsDecrease)
            {
                if (!String.IsNullOrEmpty(this.DecreaseValue) && Single.TryParse(this.DecreaseValue, out value))
                {
                    if (this.IsSetMinBid)
                    {
                        if (!String.IsNullOrEmpty(this.MinBid) && Single.TryParse(this.MinBid, out value))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else if (this.IsInheritParent)
            {
                return true;
            }
            return false;
        }

        private void txtUpValue_TextChanged(object sender, EventArgs e)
        {
            RefreshSubmitButtonEnable();
        }

        private void txtDownValue_TextChanged(object sender, EventArgs e)
        {
            RefreshSubmitButtonEnable();
        }

        /// <summary>
        /// RefreshInputEnable is not called here, so the limit box's enabled state is set directly
        /// before Accept is re-evaluated.
        /// </summary>
        private void chkSetMaxBid_CheckedChanged(object sender, EventArgs e)
        {
            txtMaxBid.Enabled = this.IsIncrease && chkSetMaxBid.Checked;
            RefreshSubmitButtonEnable();
        }

        private void txtMaxBid_TextChanged(object sender, EventArgs e)
        {
            RefreshSubmitButtonEnable();
        }

        private void txtMinBid_TextChanged(object sender, EventArgs e)
        {
            RefreshSubmitButtonEnable();
        }

        /// <summary>
        /// Mirrors the max-bid handler for the decrease group's floor box.
        /// </summary>
        private void chkSetMinBid_CheckedChanged(object sender, EventArgs e)
        {
            txtMinBid.Enabled = this.IsDecrease && chkSetMinBid.Checked;
            RefreshSubmitButtonEnable();
        }


    }
}
