/*
 * A modal dialog lets the user raise, lower or set the bid of the selected keywords, then turns
 * the choice into an IPriceAdjust object that the caller reads from AdjustStrategy after a
 * DialogResult.OK result. The three radio buttons decide which group of editors is enabled, and
 * the %/元 combos decide between a percentage strategy and a fixed-amount strategy. On submit,
 * CheckInputs validates only the active group, and GetPriceAdjustStrategy then parses those same
 * editors, so the validation must run first. The strategy classes at the end compute the new bid
 * and clamp it to the configured cap or floor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace VeldaBex.Concert.AutoPosition.UI.Controls {
    public class KeywordCurrentBidSettingForm : Form {
        private readonly IEnumerable<AutoPositionKeyword> _keywords;
        /// <summary>
        /// Starts true and is changed only by the two combo SelectedIndexChanged handlers.
        /// </summary>
        private bool _isOneBid = true;

        private IContainer components;
        private Panel panelEditKeywords;
        private TextEdit txtBid;
        private SimpleButton btnSubmit;
        private SimpleButton btnCancel;
        private ErrorProvider errorProvider;
        private Label label1;
        private RadioButton rdbFixedAmount;
        private RadioButton rdbDecrease;
        private RadioButton rdbIncrease;
        private CheckBox ckbDecreaseMinBid;
        private CheckBox ckbIncreaseMaxBid;
        private ImageComboBoxEdit cmbIncreaseType;
        private ImageComboBoxEdit cmbDecreaseType;
        private Label label2;
        private Label label3;
        private TextEdit spinIncreaseEdit;
        private TextEdit spinIncreaseMaxBid;
        private TextEdit txtDecrease;
        private TextEdit txtDecreaseMinBid;
        private Label label4;

        public KeywordCurrentBidSettingForm( IEnumerable<AutoPositionKeyword> keywords ) {
            InitializeComponent();

            this._keywords = keywords;
        }

        public bool IsOneBid {
            get { return this._isOneBid; }
            private set { this._isOneBid = value; }
        }

        protected override void OnLoad(EventArgs e) {
            // The icon is read from a resource embedded in the assembly that holds
            // AutoPositionMainForm, so the name must match the embedded path exactly, or
            // GetManifestResourceStream returns null.
            this.Icon = new Icon( typeof (AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico") );

            base.OnLoad(e);

            // No radio is checked in the designer, so this raises rdbFixedAmount_CheckedChanged,
            // which leaves only txtBid enabled as the starting state.
            this.rdbFixedAmount.Checked = true;
            // Index 0 is the "%" item with value true, so both groups default to percentage.
            // Neither the increase nor the decrease radio is checked yet, so the handlers leave
            // IsOneBid true.
            this.cmbIncreaseType.SelectedIndex = 0;
            this.cmbDecreaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on a click or on Enter, because this button is the AcceptButton. If validation
        /// fails, the errorProvider marks the bad field and the dialog stays open with
        /// AdjustStrategy unchanged.
        /// </summary>
        private void btnSubmit_Click( object sender, EventArgs e ) {
            if ( this.CheckInputs() ) {
                this.AdjustStrategy = this.GetPriceAdjustStrategy();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool CheckInputs() {
            // Clears the marks from an earlier attempt, so only the field that fails now shows an
            // error. Each checker stops at its first failing field.
            this.errorProvider.Clear();

            if ( this.rdbIncrease.Checked ) {
                return this.CheckIncreaseInput();
            }
            if ( this.rdbDecrease.Checked ) {
                return this.CheckDecreaseInput();
            }

            // If no radio is checked, this returns false without setting any error.
            return this.rdbFixedAmount.Checked && this.CheckFixedAmountInput();
        }

        private bool CheckIncreaseInput() {
            var ckb = this.ckbIncreaseMaxBid.Checked;
            // The combo's EditValue is the selected item's value (true for "%", false for "元").
            // This depends on OnLoad having selected an item, since EditValue is dereferenced
            // directly.
            var useProrate = this.cmbIncreaseType.EditValue.Equals(true);

            float tmp = 0f;
            // A percentage only has to be positive, so 150 (meaning +150%) passes. An amount must
            // lie strictly between 0 and 1000, so 999.99 passes and 1000 fails.
            if ( this.spinIncreaseEdit.EditValue!=null
                && float.TryParse( this.spinIncreaseEdit.EditValue.ToString(), out tmp) ) {
                if ( !useProrate ) {
                    if ( tmp <= 0 || tmp >= 1000 ) {
                        this.errorProvider.SetError( this.spinIncreaseEdit, "升价价格应大于0且小于1000" );
                        return false;
                    }
                }
                else {
                    if ( tmp <= 0 ) {
                        this.errorProvider.SetError( this.spinIncreaseEdit, "数值应大于0" );
                        return false;
                    }
                }

            }
            else {
                this.errorProvider.SetError(this.spinIncreaseEdit, "请输入正确的升价价格");
                return false;
            }

            // The cap is checked only while its box is ticked. Any text left in a disabled cap
            // field is ignored.
            if ( ckb ) {
                tmp = 0f;
                if ( this.spinIncreaseMaxBid.EditValue!= null
                    && float.TryParse( this.spinIncreaseMaxBid.EditValue.ToString(), out tmp) ) {
                    if ( tmp <= 0 || tmp >= 1000 ) {
                        this.errorProvider.SetError(this.spinIncreaseMaxBid, "最高价格应大于0且小于1000");
                        return false;
                    }
                }
                else {
                    this.errorProvider.SetError(this.spinIncreaseMaxBid, "请输入正确的最高价格");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirrors CheckIncreaseInput for the decrease group, where the optional field is a floor
        /// instead of a cap.
        /// </summary>
        private bool CheckDecreaseInput() {
            var ckb = this.ckbDecreaseMinBid.Checked;
            var useProrate = this.cmbDecreaseType.EditValue.Equals(true);

            float tmp = 0f;
            if ( this.txtDecrease.EditValue != null
                && float.TryParse(this.txtDecrease.EditValue.ToString(), out tmp) ) {
                if ( !useProrate ) {
                    if ( tmp <= 0 || tmp >= 1000 ) {
                        this.errorProvider.SetError(this.txtDecrease, "降价价格应大于0且小于1000");
                        return false;
                    }
                }
                else {
                    if ( tmp <= 0 ) {
                        this.errorProvider.SetError(this.txtDecrease, "数值应大于0");
                        return false;
                    }
                }

            }
            else {
                this.errorProvider.SetError(this.txtDecrease, "请输入正确的降价价格");
                return false;
            }

            if ( ckb ) {
                tmp = 0f;
                if ( this.txtDecreaseMinBid.EditValue!= null
                    && float.TryParse(this.txtDecreaseMinBid.EditValue.ToString(), out tmp) ) {
                    if ( tmp <= 0 || tmp >= 1000 ) {
                        this.errorProvider.SetError(this.txtDecreaseMinBid, "最低价格应大于0且小于1000");
                        return false;
                    }
                }
                else {
                    this.errorProvider.SetError(this.txtDecreaseMinBid, "请输入正确的最低价格");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The fixed bid must lie strictly inside (0, 1000), so 0 and 1000 are both rejected with
        /// the range message.
        /// </summary>
        private bool CheckFixedAmountInput() {
            float bid = 0f;
            if ( this.txtBid.EditValue!=null
                && float.TryParse( this.txtBid.EditValue.ToString(), out bid ) ) {
                if ( bid > 0f && bid < 1000f ) {
                    return true;
                }
                this.errorProvider.SetError( this.txtBid, "当前价格应大于0且小于1000" );
                return false;
            }
            this.errorProvider.SetError( this.txtBid, "请输入正确的价格" );
            return false;
        }

        public float NewBid { get; private set; }
        /// <summary>
        /// Assigned only in btnSubmit_Click after validation succeeds, so it stays null when the
        /// dialog is cancelled.
        /// </summary>
        public IPriceAdjust AdjustStrategy { get; private set; }

        /// <summary>
        /// Each radio handler enables its own group and disables the other two, so only one group
        /// of editors can be edited.
        /// </summary>
        private void rdbIncrease_CheckedChanged( object sender, EventArgs e ) {
            this.SetFixedAmountAdjustEnabled( false );
            this.SetIncreaseAdjustEnabled( true );
            this.SetReduceAdjustEnabled( false );
        }

        private void rdbReduce_CheckedChanged( object sender, EventArgs e ) {
            this.SetFixedAmountAdjustEnabled( false );
            this.SetIncreaseAdjustEnabled( false );
            this.SetReduceAdjustEnabled( true );
        }

        private void rdbFixedAmount_CheckedChanged( object sender, EventArgs e ) {
            this.SetFixedAmountAdjustEnabled( true );
            this.SetIncreaseAdjustEnabled( false );
            this.SetReduceAdjustEnabled( false );
        }

        private void ckbReduceMinBid_CheckedChanged( object sender, EventArgs e ) {
            this.txtDecreaseMinBid.Enabled = this.ckbDecreaseMinBid.Checked;
        }

        private void ckbIncreaseMaxBid_CheckedChanged(object sender, EventArgs e)
        {
            this.spinIncreaseMaxBid.Enabled = this.ckbIncreaseMaxBid.Checked;
        }

        /// <summary>
        /// The cap editor is enabled only when the group is enabled and its box is ticked.
        /// Re-enabling the group therefore brings back whatever state the checkbox had.
        /// </summary>
        private void SetIncreaseAdjustEnabled( bool enable ) {
            this.cmbIncreaseType.Enabled = enable;
            this.spinIncreaseEdit.Enabled = enable;
            this.ckbIncreaseMaxBid.Enabled = enable;
            this.spinIncreaseMaxBid.Enabled = enable && this.ckbIncreaseMaxBid.Checked;
        }

        private void SetReduceAdjustEnabled( bool enable ) {
            this.cmbDecreaseType.Enabled = enable;
            this.txtDecrease.Enabled = enable;
            this.ckbDecreaseMinBid.Enabled = enable;
            this.txtDecreaseMinBid.Enabled = enable && this.ckbDecreaseMinBid.Checked;
        }

        private void SetFixedAmountAdjustEnabled( bool enable ) {
            this.txtBid.Enabled = enable;
        }

        /// <summary>
        /// Precondition: CheckInputs has succeeded for the checked radio. decimal.Parse here has no
        /// guard and would throw on text that failed validation.
        /// </summary>
        private IPriceAdjust GetPriceAdjustStrategy() {
            if ( this.rdbFixedAmount.Checked ) {
                return new PriceAdjustFixedAmount(decimal.Parse(this.txtBid.EditValue.ToString()));
            }

            IPriceAdjust strategy;
            decimal ratio;
            decimal maxMinBid;

            if ( this.rdbIncrease.Checked ) {
                // 增加出价
                ratio = decimal.Parse(this.spinIncreaseEdit.EditValue.ToString());
                var ckb = this.ckbIncreaseMaxBid.Checked;
                // With no cap ticked, 999.99 is used, which is the same ceiling the increase
                // strategies apply anyway.
                maxMinBid = ckb ? decimal.Parse(this.spinIncreaseMaxBid.EditValue.ToString()) : 999.99m;
                var useProrate = this.cmbIncreaseType.EditValue .Equals(true);
                if ( useProrate ) {
                    // The same number from spinIncreaseEdit is read as a percentage here and as an
                    // absolute amount in the else branch.
                    strategy = new PriceAdjustIncreaseProrate{AdjustRatio = ratio, MaxBid = maxMinBid};
                } else {
                    strategy = new PriceAdjustIncreaseAmount { AdjustAmount = ratio, MaxBid = maxMinBid };
                }
            }
            else {
                // 降低出价
                ratio = decimal.Parse(this.txtDecrease.EditValue.ToString());
                var ckb = this.ckbDecreaseMinBid.Checked;
                // With no floor ticked, 0 is used. PriceAdjustDecreaseProrate still never goes
                // below 0.01.
                maxMinBid = ckb ? decimal.Parse(this.txtDecreaseMinBid.EditValue.ToString()) : 0m;
                var useProrate = this.cmbDecreaseType.EditValue.Equals( true );
                if (useProrate)
                {
                    strategy = new PriceAdjustDecreaseProrate { AdjustRatio = ratio, MinBid = maxMinBid };
                }
                else
                {
                    strategy = new PriceAdjustDecreaseAmount { AdjustAmount = ratio, MinBid = maxMinBid };
                }
            }

            return strategy;
        }

        /// <summary>
        /// Sets IsOneBid to false only when the increase radio is checked and index 0 ("%") is
        /// selected. Any other combination sets it to true.
        /// </summary>
        private void cmbIncreaseType_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( this.rdbIncrease.Checked && this.cmbIncreaseType.SelectedIndex == 0 ) {
                this.IsOneBid = false;
            } else {
                this.IsOneBid = true;
            }
        }

        private void cmbDecreaseType_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( this.rdbDecrease.Checked && this.cmbDecreaseType.SelectedIndex == 0 ) {
                this.IsOneBid = false;
            }
            else {
                this.IsOneBid = true;
            }
        }

        /// <summary>
        /// The designer container owns the errorProvider, so disposing it releases that component
        /// too.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && this.components != null ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. Each combo item carries the value true for "%" and false for "元", which
        /// is what the Equals(true) tests in this form compare against. Every amount editor uses a
        /// numeric mask with two decimal places.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.panelEditKeywords = new Panel();
            this.cmbDecreaseType = new ImageComboBoxEdit();
            this.cmbIncreaseType = new ImageComboBoxEdit();
            this.ckbDecreaseMinBid = new CheckBox();
            this.ckbIncreaseMaxBid = new CheckBox();
            this.rdbFixedAmount = new RadioButton();
            this.rdbDecrease = new RadioButton();
            this.rdbIncrease = new RadioButton();
            this.spinIncreaseEdit = new TextEdit();
            this.txtDecrease = new TextEdit();
            this.txtDecreaseMinBid = new TextEdit();
            this.spinIncreaseMaxBid = new TextEdit();
            this.txtBid = new TextEdit();
            this.btnSubmit = new SimpleButton();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnCancel = new SimpleButton();
            this.errorProvider = new ErrorProvider( this.components );
            this.panelEditKeywords.SuspendLayout();
            ((ISupportInitialize) this.cmbDecreaseType.Properties).BeginInit();
            ((ISupportInitialize) this.cmbIncreaseType.Properties).BeginInit();
            ((ISupportInitialize) this.spinIncreaseEdit.Properties).BeginInit();
            ((ISupportInitialize) this.txtDecrease.Properties).BeginInit();
            ((ISupportInitialize) this.txtDecreaseMinBid.Properties).BeginInit();
            ((ISupportInitialize) this.spinIncreaseMaxBid.Properties).BeginInit();
            ((ISupportInitialize) this.txtBid.Properties).BeginInit();
            ((ISupportInitialize) this.errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // panelEditKeywords
            // 
            this.panelEditKeywords.Controls.Add( this.cmbDecreaseType );
            this.panelEditKeywords.Controls.Add( this.cmbIncreaseType );
            this.panelEditKeywords.Controls.Add( this.ckbDecreaseMinBid );
            this.panelEditKeywords.Controls.Add( this.ckbIncreaseMaxBid );
            this.panelEditKeywords.Controls.Add( this.rdbFixedAmount );
            this.panelEditKeywords.Controls.Add( this.rdbDecrease );
            this.panelEditKeywords.Controls.Add( this.rdbIncrease );
            this.panelEditKeywords.Controls.Add( this.spinIncreaseEdit );
            this.panelEditKeywords.Controls.Add( this.txtDecrease );
            this.panelEditKeywords.Controls.Add( this.txtDecreaseMinBid );
            this.panelEditKeywords.Controls.Add( this.spinIncreaseMaxBid );
            this.panelEditKeywords.Controls.Add( this.txtBid );
            this.panelEditKeywords.Controls.Add( this.btnSubmit );
            this.panelEditKeywords.Controls.Add( this.label4 );
            this.panelEditKeywords.Controls.Add( this.label3 );
            this.panelEditKeywords.Controls.Add( this.label2 );
            this.panelEditKeywords.Controls.Add( this.label1 );
            this.panelEditKeywords.Controls.Add( this.btnCancel );
            this.panelEditKeywords.Dock = DockStyle.Fill;
            this.panelEditKeywords.Location = new Point( 0, 0 );
            this.panelEditKeywords.Name = "panelEditKeywords";
            this.panelEditKeywords.Size = new Size( 343, 219 );
            this.panelEditKeywords.TabIndex = 23;
            // 
            // cmbDecreaseType
            // 
            this.cmbDecreaseType.Location = new Point( 286, 89 );
            this.cmbDecreaseType.Name = "cmbDecreaseType";
            this.cmbDecreaseType.Properties.AllowNullInput = DefaultBoolean.False;
            this.cmbDecreaseType.Properties.Buttons.AddRange( new EditorButton[] {
                new EditorButton( ButtonPredefines.Combo )} );
            this.cmbDecreaseType.Properties.Items.AddRange( new ImageComboBoxItem[] {
                new ImageComboBoxItem( "%", true, -1 ),
                new ImageComboBoxItem( "元", false, -1 )} );
            this.cmbDecreaseType.Size = new Size( 36, 20 );
            this.cmbDecreaseType.TabIndex = 6;
            this.cmbDecreaseType.SelectedIndexChanged += new EventHandler( this.cmbDecreaseType_SelectedIndexChanged );
            // 
            // cmbIncreaseType
            // 
            this.cmbIncreaseType.Location = new Point( 286, 34 );
            this.cmbIncreaseType.Name = "cmbIncreaseType";
            this.cmbIncreaseType.Properties.AllowNullInput = DefaultBoolean.False;
            this.cmbIncreaseType.Properties.Buttons.AddRange( new EditorButton[] {
                new EditorButton( ButtonPredefines.Combo )} );
            this.cmbIncreaseType.Properties.Items.AddRange( new ImageComboBoxItem[] {
                new ImageComboBoxItem( "%", true, -1 ),
                new ImageComboBoxItem( "元", false, -1 )} );
            this.cmbIncreaseType.Size = new Size( 37, 20 );
            this.cmbIncreaseType.TabIndex = 2;
            this.cmbIncreaseType.SelectedIndexChanged += new EventHandler( this.cmbIncreaseType_SelectedIndexChanged );
            // 
            // ckbDecreaseMinBid
            // 
            this.ckbDecreaseMinBid.AutoSize = true;
            this.ckbDecreaseMinBid.Location = new Point( 53, 116 );
            this.ckbDecreaseMinBid.Name = "ckbDecreaseMinBid";
            this.ckbDecreaseMinBid.Size = new Size( 137, 17 );
            this.ckbDecreaseMinBid.TabIndex = 24;
            this.ckbDecreaseMinBid.Text = "将出价设置为不低于:";
            this.ckbDecreaseMinBid.UseVisualStyleBackColor = true;
            this.ckbDecreaseMinBid.CheckedChanged += new EventHandler( this.ckbReduceMinBid_CheckedChanged );
            // 
            // ckbIncreaseMaxBid
            // 
            this.ckbIncreaseMaxBid.AutoSize = true;
            this.ckbIncreaseMaxBid.Location = new Point( 53, 61 );
            this.ckbIncreaseMaxBid.Name = "ckbIncreaseMaxBid";
            this.ckbIncreaseMaxBid.Size = new Size( 137, 17 );
            this.ckbIncreaseMaxBid.TabIndex = 24;
            this.ckbIncreaseMaxBid.Text = "将出价设置为不高于:";
            this.ckbIncreaseMaxBid.UseVisualStyleBackColor = true;
            this.ckbIncreaseMaxBid.CheckedChanged += new EventHandler( this.ckbIncreaseMaxBid_CheckedChanged );
            // 
            // rdbFixedAmount
            // 
            this.rdbFixedAmount.AutoSize = true;
            this.rdbFixedAmount.Location = new Point( 26, 151 );
            this.rdbFixedAmount.Name = "rdbFixedAmount";
            this.rdbFixedAmount.Size = new Size( 145, 17 );
            this.rdbFixedAmount.TabIndex = 8;
            this.rdbFixedAmount.TabStop = true;
            this.rdbFixedAmount.Text = "将出价修改为以下数额";
            this.rdbFixedAmount.UseVisualStyleBackColor = true;
            this.rdbFixedAmount.CheckedChanged += new EventHandler( this.rdbFixedAmount_CheckedChanged );
            // 
            // rdbDecrease
            // 
            this.rdbDecrease.AutoSize = true;
            this.rdbDecrease.Location = new Point( 26, 92 );
            this.rdbDecrease.Name = "rdbDecrease";
            this.rdbDecrease.Size = new Size( 133, 17 );
            this.rdbDecrease.TabIndex = 4;
            this.rdbDecrease.TabStop = true;
            this.rdbDecrease.Text = "将出价降低以下数额";
            this.rdbDecrease.UseVisualStyleBackColor = true;
            this.rdbDecrease.CheckedChanged += new EventHandler( this.rdbReduce_CheckedChanged );
            // 
            // rdbIncrease
            // 
            this.rdbIncrease.AutoSize = true;
            this.rdbIncrease.Location = new Point( 26, 37 );
            this.rdbIncrease.Name = "rdbIncrease";
            this.rdbIncrease.Size = new Size( 133, 17 );
            this.rdbIncrease.TabIndex = 0;
            this.rdbIncrease.TabStop = true;
            this.rdbIncrease.Text = "将出价提高以下数额";
            this.rdbIncrease.UseVisualStyleBackColor = true;
            this.rdbIncrease.CheckedChanged += new EventHandler( this.rdbIncrease_CheckedChanged );
            // 
            // spinIncreaseEdit
            // 
            this.spinIncreaseEdit.ImeMode = ImeMode.Off;
            this.spinIncreaseEdit.Location = new Point( 199, 34 );
            this.spinIncreaseEdit.Name = "spinIncreaseEdit";
            this.spinIncreaseEdit.Properties.Mask.BeepOnError = true;
            this.spinIncreaseEdit.Properties.Mask.EditMask = "##0.00;";
            this.spinIncreaseEdit.Properties.Mask.MaskType = MaskType.Numeric;
            this.spinIncreaseEdit.Size = new Size( 70, 20 );
            this.spinIncreaseEdit.TabIndex = 1;
            // 
            // txtDecrease
            // 
            this.txtDecrease.ImeMode = ImeMode.Off;
            this.txtDecrease.Location = new Point( 199, 87 );
            this.txtDecrease.Name = "txtDecrease";
            this.txtDecrease.Properties.Mask.BeepOnError = true;
            this.txtDecrease.Properties.Mask.EditMask = "##0.00;";
            this.txtDecrease.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtDecrease.Size = new Size( 70, 20 );
            this.txtDecrease.TabIndex = 5;
            // 
            // txtDecreaseMinBid
            // 
            this.txtDecreaseMinBid.ImeMode = ImeMode.Off;
            this.txtDecreaseMinBid.Location = new Point( 199, 114 );
            this.txtDecreaseMinBid.Name = "txtDecreaseMinBid";
            this.txtDecreaseMinBid.Properties.Mask.BeepOnError = true;
            this.txtDecreaseMinBid.Properties.Mask.EditMask = "##0.00;";
            this.txtDecreaseMinBid.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtDecreaseMinBid.Size = new Size( 70, 20 );
            this.txtDecreaseMinBid.TabIndex = 7;
            // 
            // spinIncreaseMaxBid
            // 
            this.spinIncreaseMaxBid.ImeMode = ImeMode.Off;
            this.spinIncreaseMaxBid.Location = new Point( 199, 59 );
            this.spinIncreaseMaxBid.Name = "spinIncreaseMaxBid";
            this.spinIncreaseMaxBid.Properties.Mask.BeepOnError = true;
            this.spinIncreaseMaxBid.Properties.Mask.EditMask = "##0.00;";
            this.spinIncreaseMaxBid.Properties.Mask.MaskType = MaskType.Numeric;
            this.spinIncreaseMaxBid.Size = new Size( 70, 20 );
            this.spinIncreaseMaxBid.TabIndex = 3;
            // 
            // txtBid
            // 
            this.txtBid.ImeMode = ImeMode.Off;
            this.txtBid.Location = new Point( 199, 147 );
            this.txtBid.Name = "txtBid";
            this.txtBid.Properties.Mask.BeepOnError = true;
            this.txtBid.Properties.Mask.EditMask = "##0.00;";
            this.txtBid.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtBid.Size = new Size( 70, 20 );
            this.txtBid.TabIndex = 9;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point( 163, 181 );
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size( 75, 25 );
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "更改出价";
            this.btnSubmit.Click += new EventHandler( this.btnSubmit_Click );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 284, 153 );
            this.label4.Name = "label4";
            this.label4.Size = new Size( 19, 13 );
            this.label4.TabIndex = 21;
            this.label4.Text = "元";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 284, 117 );
            this.label3.Name = "label3";
            this.label3.Size = new Size( 19, 13 );
            this.label3.TabIndex = 21;
            this.label3.Text = "元";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 284, 64 );
            this.label2.Name = "label2";
            this.label2.Size = new Size( 19, 13 );
            this.label2.TabIndex = 21;
            this.label2.Text = "元";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 10 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 115, 13 );
            this.label1.TabIndex = 21;
            this.label1.Text = "更改所选项目出价：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point( 246, 181 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size( 75, 25 );
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // KeywordCurrentBidSettingForm
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size( 343, 219 );
            this.Controls.Add( this.panelEditKeywords );
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeywordCurrentBidSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改关键词出价";
            this.panelEditKeywords.ResumeLayout( false );
            this.panelEditKeywords.PerformLayout();
            ((ISupportInitialize) this.cmbDecreaseType.Properties).EndInit();
            ((ISupportInitialize) this.cmbIncreaseType.Properties).EndInit();
            ((ISupportInitialize) this.spinIncreaseEdit.Properties).EndInit();
            ((ISupportInitialize) this.txtDecrease.Properties).EndInit();
            ((ISupportInitialize) this.txtDecreaseMinBid.Properties).EndInit();
            ((ISupportInitialize) this.spinIncreaseMaxBid.Properties).EndInit();
            ((ISupportInitialize) this.txtBid.Properties).EndInit();
            ((ISupportInitialize) this.errorProvider).EndInit();
            this.ResumeLayout( false );
        }
    }

    /// <summary>
    /// 按比例加价
    /// </summary>
    public sealed class PriceAdjustIncreaseProrate : IPriceAdjust {

        /// <summary>
        /// Upper limit applied after the percentage increase. The form passes either the user's cap
        /// or 999.99.
        /// </summary>
        public decimal MaxBid { get; set; }

        /// <summary>
        /// Percentage points: 10 means +10%.
        /// </summary>
        public decimal AdjustRatio { get; set; }

        /// <summary>
        ///  计算调整后的出价
        /// </summary>
        /// <param name="oldBid">调整前的出价</param>
        /// <returns>调整后的出价</returns>
        public decimal GetNewBid( decimal oldBid ) {
            // For example, oldBid 2.00 with AdjustRatio 10 gives 2.00 × 1.10 = 2.20.
            var newBid = oldBid*(1 + this.AdjustRatio/100);
            // Takes the lowest of the raw result, 999.99 and MaxBid. With MaxBid 2.10, the 2.20
            // above becomes 2.10.
            return Math.Min( Math.Min( newBid, 999.99m ), this.MaxBid );
        }
    }

    /// <summary>
    /// 按比例降价
    /// </summary>
    public sealed class PriceAdjustDecreaseProrate : IPriceAdjust {

        /// <summary>
        /// Lower limit applied after the percentage decrease. The form passes either the user's
        /// floor or 0.
        /// </summary>
        public decimal MinBid { get; set; }

        public decimal AdjustRatio { get; set; }

        /// <summary>
        ///  计算调整后的出价
        /// </summary>
        /// <param name="oldBid">调整前的出价</param>
        /// <returns>调整后的出价</returns>
        public decimal GetNewBid( decimal oldBid ) {
            // For example, oldBid 1.00 with AdjustRatio 30 gives 0.70. A ratio of 100 gives 0.
            var newBid = oldBid*(1 - this.AdjustRatio/100);
            // Takes the highest of the raw result, 0.01 and MinBid. The 0 from a 100% cut becomes
            // 0.01, and a MinBid of 0.80 turns 0.70 into 0.80. A MinBid above oldBid therefore
            // raises the bid.
            return Math.Max( Math.Max( newBid, 0.01m ), this.MinBid );
        }
    }

    /// <summary>
    /// 按价格加价
    /// </summary>
    public sealed class PriceAdjustIncreaseAmount : IPriceAdjust {

        /// <summary>
        /// Upper limit applied after adding AdjustAmount. The form passes either the user's cap or
        /// 999.99.
        /// </summary>
        public decimal MaxBid { get; set; }

        public decimal AdjustAmount { get; set; }

        /// <summary>
        ///  计算调整后的出价
        /// </summary>
        /// <param name="oldBid">调整前的出价</param>
        /// <returns>调整后的出价</returns>
        public decimal GetNewBid( decimal oldBid ) {
            // Adds a flat amount in 元: oldBid 998 with AdjustAmount 5 gives 1003.
            var newBid = oldBid + this.AdjustAmount;
            // Clamps to 999.99 and to MaxBid, so the 1003 above becomes 999.99.
            return Math.Min( Math.Min( newBid, 999.99m ), this.MaxBid );
        }
    }
}
