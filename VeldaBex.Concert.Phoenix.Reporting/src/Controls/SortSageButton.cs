/*
 * A button that holds an ascending or descending sort order, switches it on each click, and keeps
 * its caption and icon matching that order. Every assignment to SortOrder, including the one in
 * the constructor, stores the value, raises SortOrderChanging, and then updates the text and
 * image, in that order.
 */
using System;
using System.Windows.Forms;

using DevExpress.Utils;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.Phoenix.Reporting.Controls
{
    internal class SortSageButton : CustomSageButton
    {
        public event EventHandler SortOrderChanging;
        private SortOrders sortOrder;

        public SortSageButton()
        {
            //设置排序默认值 降序 **修改时切忌同时修改 ChangeTextAndImage 并不要轻易修改**
            SortOrder = SortOrders.Desc;
        }

        public SortOrders SortOrder
        {
            get
            {
                return sortOrder;
            }
            set
            {
                sortOrder = value;
                // This is raised after the field is written, so handlers already read the new
                // order, but before the caption and image change.
                OnSortOrderChanging(this, EventArgs.Empty);
                ChangeTextAndImage();
            }
        }

        private void ChangeTextAndImage()
        {
            //当点击后改变文本和图片
            switch (sortOrder)
            {
                case SortOrders.Desc:
                    Text = "排序 高到低";
                    Image = Resources.SortDesc;
                    break;
                case SortOrders.Asc:
                    Text = "排序 低到高";
                    Image = Resources.SortAsc;
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        protected virtual void OnSortOrderChanging(object sender, EventArgs e)
        {
            if (SortOrderChanging != null)
                SortOrderChanging(sender, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The order is switched by XOR against SortOrders.All. The result must be Asc or Desc,
            // otherwise ChangeTextAndImage throws.
            SortOrder = SortOrders.All ^ sortOrder;
        }
    }
}
