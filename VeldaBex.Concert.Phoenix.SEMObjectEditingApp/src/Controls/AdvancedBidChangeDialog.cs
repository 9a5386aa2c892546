/*
 * A modal dialog where the user chooses to raise or lower bids, by a percentage or a currency
 * amount, with an optional upper or lower limit. The caller reads the choices through the
 * read-only properties after the dialog closes, and the OK and Cancel buttons supply its
 * DialogResult. The constructor builds the controls first, then fills the unit combo boxes, then
 * attaches the handlers. UpdateControlState is not called at startup, so the initial enabled
 * states come from the designer settings, which match the default choice of the increase option.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation.Controls;
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public class AdvancedBidChangeDialog : SageForm
    {
        private IContainer components;
        protected System.Windows.Forms.GroupBox increaseBidGroupBox;
        protected System.Windows.Forms.NumericUpDown upperLimitBidNumericUpDown;
        protected System.Windows.Forms.CheckBox upperLimitCheckBox;
        protected System.Windows.Forms.ComboBox increaseBidTypeComboBox;
        protected System.Windows.Forms.NumericUpDown increaseBidNumericUpDown;
        protected System.Windows.Forms.RadioButton increaseBidRadioButton;
        protected System.Windows.Forms.GroupBox decreraseBidGroupBox;
        protected System.Windows.Forms.NumericUpDown lowerLimitBidNumericUpDown;
        protected System.Windows.Forms.CheckBox lowerLimitCheckBox;
        protected System.Windows.Forms.ComboBox decreaseBidTypeComboBox;
        protected System.Windows.Forms.NumericUpDown decreaseBidNumericUpDown;
        protected System.Windows.Forms.RadioButton decreaseBidRadioButton;
        protected System.Windows.Forms.Button okButton;
        protected System.Windows.Forms.Button cancelButton;

        public AdvancedBidChangeDialog()
        {
            // Init control
            this.InitializeComponent();
            this.ApplyStringResource();
            this.InitializeControlDefaultValue();
            this.RegisterEvents();
        }

        /// <summary>
        /// The two radio buttons sit in different group boxes, so WinForms does not make them
        /// exclusive; the CheckedChanged handlers keep exactly one of them checked.
        /// </summary>
        public bool IncreaseBid { get { return this.increaseBidRadioButton.Checked; } }

        public bool DecreaseBid { get { return this.decreaseBidRadioButton.Checked; } }

        public bool HasUpperLimitBid { get { return this.upperLimitCheckBox.Checked; } }

        public bool HasLowerLimitBid { get { return this.lowerLimitCheckBox.Checked; } }

        /// <summary>
        /// The unit of this value depends on the matching combo box, either a percentage or a
        /// currency amount.
        /// </summary>
        public decimal IncreaseBidBy { get { return this.increaseBidNumericUpDown.Value; } }

        public decimal UpperBidLimit{ get { return this.upperLimitBidNumericUpDown.Value; } }

        public decimal DecreaseBidBy { get { return this.decreaseBidNumericUpDown.Value; } }

        public decimal LowerBidLimit { get { return this.lowerLimitBidNumericUpDown.Value; } }

        /// <summary>
        /// Index 0 is "%" and index 1 is the currency name, in the order
        /// InitializeControlDefaultValue adds them; any other index makes both properties false.
        /// </summary>
        public bool IncreaseBidByPercentage { get { return this.increaseBidTypeComboBox.SelectedIndex == 0; } }

        public bool IncreaseBidByAbsoluteAmount { get { return this.increaseBidTypeComboBox.SelectedIndex == 1; } }

        public bool DecreaseBidByPercentage { get { return this.decreaseBidTypeComboBox.SelectedIndex == 0; } }

        public bool DecreaseBidByAbsoluteAmount { get { return this.decreaseBidTypeComboBox.SelectedIndex == 1; } }

        /// <summary>
        /// Enables only the controls of the chosen direction.
        /// </summary>
        protected virtual void UpdateControlState()
        {
            this.increaseBidNumericUpDown.Enabled = this.increaseBidTypeComboBox.Enabled = this.upperLimitCheckBox.Enabled = this.IncreaseBid;
            // A limit box needs both its checkbox ticked and its direction chosen. Switching to
            // decrease disables the checkbox but leaves it checked, so HasUpperLimitBid can still
            // be true; check IncreaseBid as well.
            this.upperLimitBidNumericUpDown.Enabled = this.HasUpperLimitBid && this.IncreaseBid;
            this.decreaseBidNumericUpDown.Enabled = this.decreaseBidTypeComboBox.Enabled = this.lowerLimitCheckBox.Enabled = this.DecreaseBid;
            this.lowerLimitBidNumericUpDown.Enabled = this.HasLowerLimitBid && this.DecreaseBid;
        }

        private void ApplyStringResource()
        {
        }


        /// <summary>
        /// Initialize controls.
        /// </summary>
        private void InitializeControlDefaultValue()
        {
            this.increaseBidTypeComboBox.Items.Add("%");
            // A null resource lookup is replaced with an empty string, because ComboBox.Items.Add
            // rejects null.
            this.increaseBidTypeComboBox.Items.Add(SR.GetString("ChineseCurrencyName") ?? string.Empty);
            this.decreaseBidTypeComboBox.Items.Add("%");
            this.decreaseBidTypeComboBox.Items.Add(SR.GetString("ChineseCurrencyName") ?? string.Empty);
            // Both directions start as a percentage.
            this.increaseBidTypeComboBox.SelectedIndex = this.decreaseBidTypeComboBox.SelectedIndex = 0;
        }

        private void RegisterEvents()
        {
            increaseBidRadioButton.CheckedChanged += new EventHandler(increaseBidRadioButton_CheckedChanged);
            decreaseBidRadioButton.CheckedChanged += new EventHandler(decreaseBidRadioButton_CheckedChanged);
            // Both limit checkboxes share one handler, because either one only needs the enabled
            // states recomputed.
            upperLimitCheckBox.CheckedChanged += new EventHandler(checkButton_CheckedChanged);
            lowerLimitCheckBox.CheckedChanged += new EventHandler(checkButton_CheckedChanged);
        }

        private void increaseBidRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on unchecking, so acting only on the checked side avoids
            // recursion when this handler unchecks the other button.
            if (this.increaseBidRadioButton.Checked)
            {
                this.decreaseBidRadioButton.Checked = false;
                this.UpdateControlState();
            }
        }

        private void decreaseBidRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.decreaseBidRadioButton.Checked)
            {
                this.increaseBidRadioButton.Checked = false;
                this.UpdateControlState();
            }
        }
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControlState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Enabled flags set here disable the decrease group and the upper-limit box to match
        /// the increase option being checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.increaseBidGroupBox = new System.Windows.Forms.GroupBox();
            this.upperLimitBidNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.upperLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.increaseBidTypeComboBox = new System.Windows.Forms.ComboBox();
            this.increaseBidNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.increaseBidRadioButton = new System.Windows.Forms.RadioButton();
            this.decreraseBidGroupBox = new System.Windows.Forms.GroupBox();
            this.lowerLimitBidNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lowerLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.decreaseBidTypeComboBox = new System.Windows.Forms.ComboBox();
            this.decreaseBidNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.decreaseBidRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.increaseBidGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperLimitBidNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.increaseBidNumericUpDown)).BeginInit();
            this.decreraseBidGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerLimitBidNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decreaseBidNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // increaseBidGroupBox
            // 
            this.increaseBidGroupBox.AccessibleName = "increaseBidGroupBox";
            this.increaseBidGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.increaseBidGroupBox.Controls.Add(this.upperLimitBidNumericUpDown);
            this.increaseBidGroupBox.Controls.Add(this.upperLimitCheckBox);
            this.increaseBidGroupBox.Controls.Add(this.increaseBidTypeComboBox);
            this.increaseBidGroupBox.Controls.Add(this.increaseBidNumericUpDown);
            this.increaseBidGroupBox.Controls.Add(this.increaseBidRadioButton);
            this.increaseBidGroupBox.Location = new System.Drawing.Point(9, 12);
            this.increaseBidGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.increaseBidGroupBox.Name = "increaseBidGroupBox";
            this.increaseBidGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.increaseBidGroupBox.Size = new System.Drawing.Size(252, 75);
            this.increaseBidGroupBox.TabIndex = 0;
            this.increaseBidGroupBox.TabStop = false;
            this.increaseBidGroupBox.Text = "增加出价";
            // 
            // upperLimitBidNumericUpDown
            // 
            this.upperLimitBidNumericUpDown.AccessibleName = "upperLimitBidNumericUpDown";
            this.upperLimitBidNumericUpDown.DecimalPlaces = 2;
            this.upperLimitBidNumericUpDown.Enabled = false;
            this.upperLimitBidNumericUpDown.Location = new System.Drawing.Point(120, 48);
            this.upperLimitBidNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.upperLimitBidNumericUpDown.Name = "upperLimitBidNumericUpDown";
            this.upperLimitBidNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.upperLimitBidNumericUpDown.TabIndex = 4;
            this.upperLimitBidNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            // 
            // upperLimitCheckBox
            // 
            this.upperLimitCheckBox.AccessibleName = "upperLimitCheckBox";
            this.upperLimitCheckBox.Location = new System.Drawing.Point(24, 48);
            this.upperLimitCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.upperLimitCheckBox.Name = "upperLimitCheckBox";
            this.upperLimitCheckBox.Size = new System.Drawing.Size(96, 18);
            this.upperLimitCheckBox.TabIndex = 3;
            this.upperLimitCheckBox.Text = "设定出价上限";
            this.upperLimitCheckBox.UseVisualStyleBackColor = true;
            // 
            // increaseBidTypeComboBox
            // 
            this.increaseBidTypeComboBox.AccessibleName = "increaseBidTypeComboBox";
            this.increaseBidTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.increaseBidTypeComboBox.DropDownWidth = 30;
            this.increaseBidTypeComboBox.FormattingEnabled = true;
            this.increaseBidTypeComboBox.Location = new System.Drawing.Point(186, 21);
            this.increaseBidTypeComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.increaseBidTypeComboBox.Name = "increaseBidTypeComboBox";
            this.increaseBidTypeComboBox.Size = new System.Drawing.Size(60, 20);
            this.increaseBidTypeComboBox.TabIndex = 2;
            // 
            // increaseBidNumericUpDown
            // 
            this.increaseBidNumericUpDown.AccessibleName = "increaseBidNumericUpDown";
            this.increaseBidNumericUpDown.DecimalPlaces = 2;
            this.increaseBidNumericUpDown.Location = new System.Drawing.Point(120, 21);
            this.increaseBidNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.increaseBidNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.increaseBidNumericUpDown.Name = "increaseBidNumericUpDown";
            this.increaseBidNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.increaseBidNumericUpDown.TabIndex = 1;
            this.increaseBidNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // increaseBidRadioButton
            // 
            this.increaseBidRadioButton.AccessibleName = "increaseBidRadioButton";
            this.increaseBidRadioButton.Checked = true;
            this.increaseBidRadioButton.Location = new System.Drawing.Point(9, 21);
            this.increaseBidRadioButton.Margin = new System.Windows.Forms.Padding(2);
            this.increaseBidRadioButton.Name = "increaseBidRadioButton";
            this.increaseBidRadioButton.Size = new System.Drawing.Size(96, 18);
            this.increaseBidRadioButton.TabIndex = 0;
            this.increaseBidRadioButton.TabStop = true;
            this.increaseBidRadioButton.Text = "增加出价";
            this.increaseBidRadioButton.UseVisualStyleBackColor = true;
            // 
            // decreraseBidGroupBox
            // 
            this.decreraseBidGroupBox.AccessibleName = "decreraseBidGroupBox";
            this.decreraseBidGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decreraseBidGroupBox.Controls.Add(this.lowerLimitBidNumericUpDown);
            this.decreraseBidGroupBox.Controls.Add(this.lowerLimitCheckBox);
            this.decreraseBidGroupBox.Controls.Add(this.decreaseBidTypeComboBox);
            this.decreraseBidGroupBox.Controls.Add(this.decreaseBidNumericUpDown);
            this.decreraseBidGroupBox.Controls.Add(this.decreaseBidRadioButton);
            this.decreraseBidGroupBox.Location = new System.Drawing.Point(9, 96);
            this.decreraseBidGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.decreraseBidGroupBox.Name = "decreraseBidGroupBox";
            this.decreraseBidGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decreraseBidGroupBox.Size = new System.Drawing.Size(252, 75);
            this.decreraseBidGroupBox.TabIndex = 1;
            this.decreraseBidGroupBox.TabStop = false;
            this.decreraseBidGroupBox.Text = "减少出价";
            // 
            // lowerLimitBidNumericUpDown
            // 
            this.lowerLimitBidNumericUpDown.AccessibleName = "lowerLimitBidNumericUpDown";
            this.lowerLimitBidNumericUpDown.DecimalPlaces = 2;
            this.lowerLimitBidNumericUpDown.Enabled = false;
            this.lowerLimitBidNumericUpDown.Location = new System.Drawing.Point(120, 48);
            this.lowerLimitBidNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.lowerLimitBidNumericUpDown.Name = "lowerLimitBidNumericUpDown";
            this.lowerLimitBidNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.lowerLimitBidNumericUpDown.TabIndex = 4;
            this.lowerLimitBidNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            // 
            // lowerLimitCheckBox
            // 
            this.lowerLimitCheckBox.AccessibleName = "lowerLimitCheckBox";
            this.lowerLimitCheckBox.Enabled = false;
            this.lowerLimitCheckBox.Location = new System.Drawing.Point(24, 48);
            this.lowerLimitCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.lowerLimitCheckBox.Name = "lowerLimitCheckBox";
            this.lowerLimitCheckBox.Size = new System.Drawing.Size(96, 18);
            this.lowerLimitCheckBox.TabIndex = 3;
            this.lowerLimitCheckBox.Text = "设定出价下限";
            this.lowerLimitCheckBox.UseVisualStyleBackColor = true;
            // 
            // decreaseBidTypeComboBox
            // 
            this.decreaseBidTypeComboBox.AccessibleName = "decreaseBidTypeComboBox";
            this.decreaseBidTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decreaseBidTypeComboBox.DropDownWidth = 30;
            this.decreaseBidTypeComboBox.Enabled = false;
            this.decreaseBidTypeComboBox.FormattingEnabled = true;
            this.decreaseBidTypeComboBox.Location = new System.Drawing.Point(186, 21);
            this.decreaseBidTypeComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.decreaseBidTypeComboBox.Name = "decreaseBidTypeComboBox";
            this.decreaseBidTypeComboBox.Size = new System.Drawing.Size(60, 20);
            this.decreaseBidTypeComboBox.TabIndex = 2;
            // 
            // decreaseBidNumericUpDown
            // 
            this.decreaseBidNumericUpDown.AccessibleName = "decreaseBidNumericUpDown";
            this.decreaseBidNumericUpDown.DecimalPlaces = 2;
            this.decreaseBidNumericUpDown.Enabled = false;
            this.decreaseBidNumericUpDown.Location = new System.Drawing.Point(120, 21);
            this.decreaseBidNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.decreaseBidNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.decreaseBidNumericUpDown.Name = "decreaseBidNumericUpDown";
            this.decreaseBidNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.decreaseBidNumericUpDown.TabIndex = 1;
            this.decreaseBidNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // decreaseBidRadioButton
            // 
            this.decreaseBidRadioButton.AccessibleName = "decreaseBidRadioButton";
            this.decreaseBidRadioButton.Location = new System.Drawing.Point(9, 21);
            this.decreaseBidRadioButton.Margin = new System.Windows.Forms.Padding(2);
            this.decreaseBidRadioButton.Name = "decreaseBidRadioButton";
            this.decreaseBidRadioButton.Size = new System.Drawing.Size(96, 18);
            this.decreaseBidRadioButton.TabIndex = 0;
            this.decreaseBidRadioButton.Text = "减少出价";
            this.decreaseBidRadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.AccessibleName = "okButton";
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(135, 177);
            this.okButton.Margin = new System.Windows.Forms.Padding(2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(66, 19);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "更改出价";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleName = "cancelButton";
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(207, 177);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(54, 19);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AdvancedBidChangeDialog
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleName = "AdvancedBidChangeDialog";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(268, 206);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.decreraseBidGroupBox);
            this.Controls.Add(this.increaseBidGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedBidChangeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级出价修改";
            this.increaseBidGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperLimitBidNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.increaseBidNumericUpDown)).EndInit();
            this.decreraseBidGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerLimitBidNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decreaseBidNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
