// Stand-in for DevExpress.XtraEditors.Controls combo items (commercial, not available): items of combo, image-combo and checked list editors.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public partial class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public partial class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { ImageIndex = -1; }
        public ImageComboBoxItem(object value) : this() { Value = value; }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; }
        internal RepositoryItemImageComboBox Owner { get; set; }
        public object Images { get { return Owner == null ? null : Owner.SmallImages; } }
        public override string ToString() { return Description ?? base.ToString(); }
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
    }

    public partial class ComboBoxItemCollection : List<object>
    {
        internal event System.EventHandler Changed;
        internal void OnChanged() { var h = Changed; if (h != null) h(this, System.EventArgs.Empty); }
        public new void Add(object item) { base.Add(item); OnChanged(); }
        public void AddRange(object[] items) { base.AddRange(items); OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
        public new void Remove(object item) { base.Remove(item); OnChanged(); }
        public new void RemoveAt(int index) { base.RemoveAt(index); OnChanged(); }
        public new void Insert(int index, object item) { base.Insert(index, item); OnChanged(); }
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        private readonly RepositoryItemImageComboBox owner;
        public ImageComboBoxItemCollection(RepositoryItemImageComboBox owner) { this.owner = owner; }
        internal event System.EventHandler Changed;
        private void OnChanged() { var h = Changed; if (h != null) h(this, System.EventArgs.Empty); }
        public new void Add(ImageComboBoxItem item) { item.Owner = owner; base.Add(item); OnChanged(); }
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) i.Owner = owner; base.AddRange(items); OnChanged(); }
        public void AddRange(System.Collections.ICollection items)
        {
            foreach (object item in items)
            {
                Add(item as ImageComboBoxItem ?? new ImageComboBoxItem(item));
            }
        }
        public new void Clear() { base.Clear(); OnChanged(); }
        public new void Remove(ImageComboBoxItem item) { base.Remove(item); OnChanged(); }
        public new void RemoveAt(int index) { base.RemoveAt(index); OnChanged(); }
        internal ImageComboBoxItem GetItem(object value) { return this.FirstOrDefault(i => Equals(i.Value, value)); }
    }
}
