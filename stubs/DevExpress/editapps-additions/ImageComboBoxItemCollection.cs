// Stand-in for DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection.AddRange(ICollection) (commercial, not available): adds the elements of any collection, each non-item element as an item holding it as its value.
namespace DevExpress.XtraEditors.Controls
{
    public partial class ImageComboBoxItemCollection
    {
        public void AddRange(System.Collections.ICollection items)
        {
            foreach (object item in items)
            {
                Add(item as ImageComboBoxItem ?? new ImageComboBoxItem(item));
            }
        }
    }
}
