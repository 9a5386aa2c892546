// Stand-in for DevExpress.XtraEditors CheckEdit, PictureEdit and HyperLinkEdit (commercial, not available): WinForms CheckBox/RadioButton, PictureBox and link text.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox { AutoCheck = false };

        public CheckEdit()
        {
            box.Click += (s, e) => { if (!Properties.ReadOnly && Enabled) Toggle(); };
            HostInner(box);
            Size = new Size(75, 19);
            EditValue = false;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        private void Toggle()
        {
            if (Properties.RadioGroupIndex >= 0) { if (!Checked) Checked = true; return; }
            Checked = !Checked;
        }

        public bool Checked { get { return CheckState == CheckState.Checked; } set { EditValue = value; } }

        public CheckState CheckState
        {
            get { return EditValue is bool ? ((bool)EditValue ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate; }
            set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected override void OnPropertiesApplied()
        {
            if (box == null) return;
            box.Text = Properties.Caption;
            box.Appearance = Appearance.Normal;
        }

        protected override void UpdateInnerCore()
        {
            if (box == null) return;
            box.CheckState = CheckState;
        }

        protected override void OnEditValueChanged()
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckEdit>().Where(c => c != this && c.Properties.RadioGroupIndex == Properties.RadioGroupIndex))
                    other.Checked = false;
            base.OnEditValueChanged();
            var h = CheckedChanged;
            if (h != null) h(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            var s = CheckStateChanged;
            if (s != null) s(this, EventArgs.Empty);
            Properties.RaiseCheckStateChanged(this, EventArgs.Empty);
        }

        public override string Text { get { return Properties == null ? base.Text : Properties.Caption ?? string.Empty; } set { if (Properties != null) Properties.Caption = value; } }
    }

    public partial class PictureEdit : BaseEdit
    {
        private readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };

        public PictureEdit() { HostInner(picture); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image { get { return EditValue as Image; } set { EditValue = value; } }

        public event EventHandler ImageChanged;

        protected override void UpdateInnerCore()
        {
            if (picture == null) return;
            object value = EditValue;
            var bytes = value as byte[];
            if (bytes != null)
                using (var stream = new System.IO.MemoryStream(bytes)) picture.Image = Image.FromStream(stream);
            else
                picture.Image = value as Image;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var h = ImageChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public partial class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { MaskBox.Cursor = Cursors.Hand; MaskBox.ReadOnly = true; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            if (MaskBox == null) return;
            MaskBox.ForeColor = Properties.LinkColor;
            MaskBox.Font = new Font(MaskBox.Font, FontStyle.Underline);
        }
    }
}
