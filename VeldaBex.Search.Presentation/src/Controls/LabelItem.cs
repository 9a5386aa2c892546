using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// One entry of a LabelItemListBox: its text and a close mark. Clicking the mark raises
    /// ItemClose with the text and removes the entry.
    /// </summary>
    public class LabelItem : FlowLayoutPanel
    {
        public event Action<String> ItemClose;

        public LabelItem(string text)
        {
            AutoSize = true;
            WrapContents = false;
            Margin = new Padding(2);
            Text = text;

            var label = new Label { AutoSize = true, Text = text, Margin = new Padding(0, 3, 0, 0) };
            var close = new LinkLabel { AutoSize = true, Text = "×", Margin = new Padding(2, 3, 0, 0) };
            close.LinkClicked += (s, e) =>
            {
                if (ItemClose != null)
                {
                    ItemClose(text);
                }
                Dispose();
            };
            Controls.Add(label);
            Controls.Add(close);
        }
    }
}
