/*
 * A toggle button that switches between descending and ascending sort on each click and updates
 * its caption and icon to match. Every assignment to SortOrder stores the value first, then raises
 * SortOrderChanging, then refreshes the text and image, so handlers read the new order. A new
 * button starts in descending order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Static.Properties;

namespace VeldaBex.Concert.Fenvitor.Reporting.Controls
{
    class SortSageButton : CustomSageButton
    {
        public event EventHandler SortOrderChanging;

        public SortSageButton()
        {
            // This runs the full setter, so the event fires here before any handler can be
            // attached.
            SortOrder = SortOrders.Descending;
        }

        public SortOrders SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                OnSortOrderChanging(this, EventArgs.Empty);
                ChangeTextAndImage();
            }
        }

        private void ChangeTextAndImage()
        {
            switch (sortOrder)
            {
                case SortOrders.Descending:
                    this.Text = "排序 高到低";
                    this.Image = Resources.SortDesc;
                    break;
                case SortOrders.Ascending:
                    this.Text = "排序 低到高";
                    this.Image = Resources.SortAsc;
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
            // XOR with 3 flips the order: 3^2=1 turns Descending into Ascending, and 3^1=2 turns
            // it back.
            SortOrder = (SortOrders.Ascending | SortOrders.Descending) ^ sortOrder; //Ascending=1; Descending=2
        }

        SortOrders sortOrder;
    }
}
