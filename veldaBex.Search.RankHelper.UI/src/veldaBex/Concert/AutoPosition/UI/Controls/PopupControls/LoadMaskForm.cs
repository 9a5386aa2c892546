using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI.Controls.PopupControls
{
    /// <summary>
    /// The modal mask TaskRunnerMask shows over its owner while a background job runs. AutoEvent
    /// is signalled once the mask is on screen.
    /// </summary>
    public class LoadMaskForm : Form
    {
        public LoadMaskForm(string message)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new Size(240, 60);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        public AutoResetEvent AutoEvent { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (AutoEvent != null)
            {
                AutoEvent.Set();
            }
        }
    }
}
