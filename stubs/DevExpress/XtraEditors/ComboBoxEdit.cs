// Stand-in for DevExpress.XtraEditors popup editors (commercial, not available): ComboBoxEdit and ImageComboBoxEdit over a WinForms ComboBox.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public event CloseUpEventHandler CloseUp;
        protected virtual void OnCloseUp(CloseUpEventArgs e)
        {
            var h = CloseUp;
            if (h != null) h(this, e);
            Properties.RaiseCloseUp(this, e);
        }
    }

    public partial class ComboBoxEdit : PopupBaseEdit
    {
        protected readonly ComboBox Combo = new ComboBox { IntegralHeight = false };

        public ComboBoxEdit()
        {
            MaskBox.Visible = false;
            foreach (Control c in Controls) if (c != MaskBox) c.Visible = false;
            Combo.SelectedIndexChanged += (s, e) => OnComboSelectedIndexChanged();
            Combo.TextUpdate += (s, e) => { if (Combo.DropDownStyle == ComboBoxStyle.DropDown) SetEditValueFromInner(Combo.Text); };
            Combo.DropDownClosed += (s, e) => OnCloseUp(new CloseUpEventArgs(EditValue, true, PopupCloseMode.Normal));
            Combo.DrawItem += OnComboDrawItem;
            HostInner(Combo);
            Combo.BringToFront();
            FillItems();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected virtual object[] ItemsForList() { return Properties.Items.ToArray(); }
        protected virtual object ValueOfItem(object item) { return item; }

        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            if (Combo == null) return;
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !Properties.ReadOnly;
            Combo.Sorted = Properties.Sorted;
            FillItems();
        }

        private void FillItems()
        {
            if (Combo == null) return;
            object[] items = ItemsForList();
            if (Combo.Items.Cast<object>().SequenceEqual(items)) return;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            Combo.Items.AddRange(items);
            Combo.EndUpdate();
            UpdateInner();
        }

        protected override void UpdateInnerCore()
        {
            if (Combo == null) return;
            object value = EditValue;
            int index = -1;
            for (int i = 0; i < Combo.Items.Count; i++)
                if (Equals(ValueOfItem(Combo.Items[i]), value)) { index = i; break; }
            if (Combo.SelectedIndex != index) Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Properties.GetDisplayText(value);
        }

        private void OnComboSelectedIndexChanged()
        {
            if (Combo.SelectedIndex >= 0) SetEditValueFromInner(ValueOfItem(Combo.SelectedItem));
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            var h = SelectedIndexChanged;
            if (h != null) h(this, e);
            Properties.RaiseSelectedIndexChanged(this, e);
            var v = SelectedValueChanged;
            if (v != null) v(this, e);
            Properties.RaiseSelectedValueChanged(this, e);
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { EditValue = value >= 0 && value < Combo.Items.Count ? ValueOfItem(Combo.Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set { EditValue = value == null ? null : ValueOfItem(value); }
        }

        public override string Text { get { return Combo == null ? base.Text : Combo.Text; } set { EditValue = value; } }

        protected virtual void OnComboDrawItem(object sender, DrawItemEventArgs e) { }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit()
        {
            Combo.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override object[] ItemsForList() { return Properties.Items.ToArray<object>(); }
        protected override object ValueOfItem(object item) { var i = item as ImageComboBoxItem; return i == null ? item : i.Value; }

        public new ImageComboBoxItem SelectedItem
        {
            get { return Combo.SelectedItem as ImageComboBoxItem; }
            set { EditValue = value == null ? null : value.Value; }
        }

        protected override void OnComboDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            var item = Combo.Items[e.Index] as ImageComboBoxItem;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var handler = Properties.DrawItemHandler;
                if (handler != null)
                {
                    var appearance = new AppearanceObject { BackColor = e.BackColor, ForeColor = e.ForeColor, Font = e.Font };
                    var args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, item, e.Index, e.State);
                    handler(this, args);
                    if (args.Handled) return;
                }
                int x = e.Bounds.X + 2;
                Image image = item == null ? null : ImageFor(Properties.SmallImages, item.ImageIndex);
                if (image != null) { e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height); x += image.Width + 2; }
                TextRenderer.DrawText(e.Graphics, Convert.ToString(Combo.Items[e.Index]), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        internal static Image ImageFor(object images, int index)
        {
            if (index < 0) return null;
            var list = images as ImageList;
            if (list != null) return index < list.Images.Count ? list.Images[index] : null;
            var collection = images as ImageCollection;
            if (collection != null) return index < collection.Images.Count ? collection.Images[index] : null;
            return null;
        }
    }

    public partial class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state;
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
