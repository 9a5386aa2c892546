// Stand-in for DevExpress.XtraEditors date, time, spin and calc editors (commercial, not available): WinForms DateTimePicker and NumericUpDown inside the editor.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class DateEdit : PopupBaseEdit
    {
        protected readonly DateTimePicker Picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
        private readonly Button clearButton = new Button { Dock = DockStyle.Right, Width = 44, Visible = false };

        public DateEdit()
        {
            foreach (Control c in Controls) c.Visible = false;
            Picker.ValueChanged += (s, e) => SetEditValueFromInner(Picker.Value);
            clearButton.Click += (s, e) => EditValue = null;
            HostInner(Picker);
            Controls.Add(clearButton);
            clearButton.SendToBack();
            OnPropertiesApplied();
            UpdateInner();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : Properties.NullDate; }
            set { EditValue = value; }
        }

        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            if (Picker == null || clearButton == null) return;
            Picker.Enabled = !Properties.ReadOnly;
            clearButton.Visible = Properties.ShowClear;
            clearButton.Text = Localizer.Active.GetLocalizedString(StringId.DateEditClear);
        }

        private bool IsNull(object value) { return value == null || value is DBNull || (value is DateTime && (DateTime)value == Properties.NullDate); }

        protected override void UpdateInnerCore()
        {
            if (Picker == null) return;
            object value = EditValue;
            if (IsNull(value))
            {
                Picker.CustomFormat = "'" + (Properties.NullText ?? string.Empty).Replace("'", "") + "'";
                return;
            }
            string format = string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString;
            Picker.CustomFormat = string.IsNullOrEmpty(format) || format.Length == 1 ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : format;
            DateTime date = Convert.ToDateTime(value);
            if (date < DateTimePicker.MinimumDateTime) date = DateTimePicker.MinimumDateTime;
            if (date > DateTimePicker.MaximumDateTime) date = DateTimePicker.MaximumDateTime;
            Picker.Value = date;
        }

        public override string Text { get { return IsNull(EditValue) ? (Properties.NullText ?? string.Empty) : Properties.GetDisplayText(EditValue); } set { EditValue = value; } }
    }

    public partial class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemBaseSpinEdit(); }
    }

    public partial class TimeEdit : BaseSpinEdit
    {
        protected readonly DateTimePicker Picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };

        public TimeEdit()
        {
            foreach (Control c in Controls) c.Visible = false;
            Picker.ValueChanged += (s, e) => SetEditValueFromInner(Picker.Value);
            HostInner(Picker);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        protected override void UpdateInnerCore()
        {
            if (Picker == null) return;
            string format = Properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format) && format.Length > 1) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = format; }
            if (EditValue is DateTime)
            {
                DateTime value = (DateTime)EditValue;
                Picker.Value = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime.Date + value.TimeOfDay : value;
            }
        }
    }

    public partial class SpinEdit : BaseSpinEdit
    {
        protected readonly NumericUpDown Spin = new NumericUpDown();

        public SpinEdit()
        {
            foreach (Control c in Controls) c.Visible = false;
            Spin.ValueChanged += (s, e) => SetEditValueFromInner(Spin.Value);
            HostInner(Spin);
            OnPropertiesApplied();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value { get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); } set { EditValue = value; } }

        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            if (Spin == null) return;
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Spin.Minimum = limited ? Properties.MinValue : decimal.MinValue;
            Spin.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            Spin.Increment = Properties.Increment;
            Spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            Spin.ReadOnly = Properties.ReadOnly;
        }

        protected override void UpdateInnerCore()
        {
            if (Spin == null || EditValue == null || EditValue is DBNull) return;
            decimal value = Convert.ToDecimal(EditValue);
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
        }
    }

    public partial class CalcEdit : PopupBaseEdit
    {
        protected readonly NumericUpDown Spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

        public CalcEdit()
        {
            foreach (Control c in Controls) c.Visible = false;
            Spin.ValueChanged += (s, e) => SetEditValueFromInner(Spin.Value);
            HostInner(Spin);
            OnPropertiesApplied();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        public decimal Value { get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue); } set { EditValue = value; } }

        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            if (Spin == null) return;
            Spin.DecimalPlaces = Math.Max(0, Math.Min(99, Properties.Precision));
            Spin.ReadOnly = Properties.ReadOnly;
        }

        protected override void UpdateInnerCore()
        {
            if (Spin == null || EditValue == null || EditValue is DBNull) return;
            Spin.Value = Convert.ToDecimal(EditValue);
        }
    }
}
