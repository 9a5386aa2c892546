using System;
using System.Windows.Forms;

namespace VeldaBex.Search.AdManagement.Controls
{
    /// <summary>
    /// A search box: the text typed, a hint shown beside it, and QueryHandler raised when the text
    /// changes.
    /// </summary>
    public class QuickSearchControl : UserControl
    {
        private readonly TextBox txtQuery = new TextBox();
        private readonly ToolTip toolTip = new ToolTip();

        public QuickSearchControl()
        {
            txtQuery.Dock = DockStyle.Fill;
            txtQuery.TextChanged += (sender, e) => OnQuery();
            this.Controls.Add(txtQuery);
            this.Height = txtQuery.Height;
        }

        public event EventHandler QueryHandler;

        public string QueryText
        {
            get { return txtQuery.Text; }
            set { txtQuery.Text = value; }
        }

        public string Comment
        {
            get { return toolTip.GetToolTip(txtQuery); }
            set { toolTip.SetToolTip(txtQuery, value); }
        }

        protected virtual void OnQuery()
        {
            if (this.QueryHandler != null)
            {
                this.QueryHandler(this, EventArgs.Empty);
            }
        }
    }
}
