/*
 * Shows a nullable budget as a label with a link beside it. Clicking the link opens
 * EditBudgetDialog, and its result is committed only on OK. Setting Value rewrites the label text
 * and then raises ValueChanged. Resizes of the label, the link and the control all lead into
 * PerformLayoutEx. That method keeps the link directly right of the label, centers both
 * vertically, and, depending on AutoSize and AutoWidth, sizes the control to fit them, so a new
 * value can change the control's width.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.Design;
using PSR = VeldaBex.Concert.StringManagement.Phoenix.SR;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    [Designer(typeof(BudgetEditDesigner))]
    [DefaultProperty("Value")]
    [DefaultEvent("ValueChanged")]
    public partial class BudgetEdit : UserControl
    {
        /// <summary>
        /// Null means no budget is set, and the label shows the not-set text for it.
        /// </summary>
        private float? value;
        private bool autoWidth;

        public BudgetEdit()
        {
            InitializeComponent();

            // Matches the DefaultValue(true) on AutoWidth, so by default the width follows the
            // label and link.
            this.autoWidth = true;
        }

        public BudgetEdit(float? value)
            : this()
        {
            // Runs after this(), so the child labels already exist. Passing null changes nothing
            // because the field is already null, so no ValueChanged is raised and the label keeps
            // its designer text.
            this.Value = value;
        }

        private void ApplyStringResource()
        {
            lblValue.Text = (PSR.GetString("BudgetEdit_BudgetNotSet"));
            lnkModify.Text = (PSR.GetString("BudgetEdit_ModifyLinkLabel"));
        }

        /// <summary>
        /// The label is AutoSize, so new text resizes it, and this moves the link and refits the
        /// control width.
        /// </summary>
        private void lblValue_Resize(object sender, EventArgs e)
        {
            PerformLayoutEx();
        }

        private void lnkModify_Resize(object sender, EventArgs e)
        {
            PerformLayoutEx();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            PerformLayoutEx();
        }

        /// <summary>
        /// Example: a 65-pixel label and a 29-pixel link give a width of 94; with a control height
        /// of 17 and a 12-pixel label, the label's top is (17 - 12) / 2 = 2 by integer division.
        /// Setting Width raises OnResize, which calls this method again with the same child sizes.
        /// </summary>
        private void PerformLayoutEx()
        {
            if (this.AutoSize || this.AutoWidth)
            {
                this.Width = lblValue.Width + lnkModify.Width;
            }
            if (this.AutoSize)
            {
                this.Height = Math.Max(lblValue.Height, lnkModify.Height);
            }
            lblValue.Location = new System.Drawing.Point(0, ((this.Height - lblValue.Height) / 2));
            lnkModify.Location = new System.Drawing.Point(lblValue.Right, ((this.Height - lnkModify.Height) / 2));
        }

        private void lnkModify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var dialog = new EditBudgetDialog())
            {
                dialog.Budget = this.Value;
                // Only OK writes back; Cancel leaves Value and its event untouched.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.Value = dialog.Budget;
                }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            lblValue.Font = this.Font;
        }

        #region Properties

        [DefaultValue(null)]
        [Category("Data")]
        [Description("指示正在编辑的值。")]
        public float? Value
        {
            get { return this.value; }
            set
            {
                // Comparing first means that assigning the same value, including null to null,
                // raises no event.
                if (this.value != value)
                {
                    this.value = value;
                    this.OnValueChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Events

        [Category("Property Changed")]
        [Description("当控件更改 Value 属性时发生。")]
        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EventValueChanged, value); }
            remove { Events.RemoveHandler(EventValueChanged, value); }
        }

        protected void OnValueChanged(EventArgs e)
        {
            if (this.Value != null)
            {
                // The label text is updated before handlers run, so a ValueChanged handler sees
                // the new text.
                this.lblValue.Text = PSR.GetString("Format_Currency_RMB", this.Value.Value.ToString(PhoenixAccountEditingUtils.BudgetFormat));
            }
            else
            {
                this.lblValue.Text = PSR.GetString("BudgetEdit_BudgetNotSet");
            }

            EventHandler del = Events[EventValueChanged] as EventHandler;
            if (del != null) del(this, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Key for the ValueChanged handlers in the control's Events list.
        /// </summary>
        private static readonly object EventValueChanged = new object();

        [Category("Behavior")]
        [Description("指示是否自动调节宽度。")]
        [DefaultValue(true)]
        public bool AutoWidth
        {
            get { return this.autoWidth; }
            set 
            { 
            	if (this.autoWidth != value)
                {
                    this.autoWidth = value;
                    this.OnAutoWidthChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Events

        [Category("Property Changed")]
        [Description("当控件更改 AutoWidth 属性时发生。")]
        public event EventHandler AutoWidthChanged
        {
            add { Events.AddHandler(EventAutoWidthChanged, value); }
            remove { Events.RemoveHandler(EventAutoWidthChanged, value); }
        }

        protected virtual void OnAutoWidthChanged(EventArgs e)
        {
            // With AutoSize on, the width already follows the children, so only AutoWidth on its
            // own triggers a relayout; turning AutoWidth off leaves the current width as it is.
            if (!this.AutoSize && this.AutoWidth)
            {
                this.PerformLayoutEx();
            }

            EventHandler del = Events[EventAutoWidthChanged] as EventHandler;
            if (del != null) del(this, e);
        }

        #endregion

        private static readonly object EventAutoWidthChanged = new object();

        protected override void OnAutoSizeChanged(EventArgs e)
        {
            // Layout runs before the base call, so AutoSizeChanged handlers see the fitted size.
            if (this.AutoSize)
            {
                this.PerformLayoutEx();
            }

            base.OnAutoSizeChanged(e);
        }
    }
}
