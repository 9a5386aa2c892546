using System;
using System.Drawing;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// One entry of a navigator, shown by the navigator host; a click on it raises ItemClicked.
    /// </summary>
    public class NavigatorItem
    {
        public string Caption { get; set; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }

        public event EventHandler ItemClicked;

        public void ClickItem()
        {
            if (ItemClicked != null)
            {
                ItemClicked(this, EventArgs.Empty);
            }
        }
    }
}
