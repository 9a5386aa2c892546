/*
 * A bordered box that shows removable LabelItem chips in a flow panel and keeps a text-keyed
 * dictionary of their values. When a chip raises ItemClose, its text is removed from the
 * dictionary and ItemClosed is raised with that text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    public partial class LabelItemListBox : SageUserControl
    {
        public event Action<String> ItemClosed;
        void item_ItemClose(String itemText)
        {
            // Chips with the same text share one key, so closing any of them removes the entry for
            // all.
            this.item.Remove(itemText);

            if (ItemClosed != null)
            {
                ItemClosed(itemText);
            }
        }

        private Dictionary<string, object> item;
        public Dictionary<string, object> Item
        {
            get { return item; }
            // Replacing the dictionary does not change the chips already shown.
            set { item = value; }
        }
        public LabelItemListBox()
        {
            InitializeComponent();
            item = new Dictionary<string, object>();
        }

        public void AddItem(String itemText, Object value)
        {        
            LabelItem labelItem = new LabelItem(itemText);
            labelItem.ItemClose += item_ItemClose;
            this.flowLayoutPanel1.Controls.Add(labelItem);
            // A chip is added even for a repeated text, but the dictionary keeps the first value
            // stored for it.
            if (!item.ContainsKey(itemText))
            {
                item.Add(itemText, value);
            }
        }
    }
}
