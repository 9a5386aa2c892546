using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// A search box hosted by QuickSearchStripItem: Enter, or the search button, raises
    /// QueryHandler with the text typed.
    /// </summary>
    public class QuickSearchControl : UserControl
    {
        private readonly TextBox textBox;
        private readonly Button searchButton;

        public event Action<string> QueryHandler;

        public QuickSearchControl()
        {
            textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            searchButton = new Button { Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, Text = "..." };
            searchButton.FlatAppearance.BorderSize = 0;
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    OnQuery();
                }
            };
            searchButton.Click += (s, e) => OnQuery();
            Controls.Add(textBox);
            Controls.Add(searchButton);
            Size = new Size(140, 22);
        }

        public string QueryText
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        private void OnQuery()
        {
            if (QueryHandler != null)
            {
                QueryHandler(QueryText);
            }
        }
    }
}
