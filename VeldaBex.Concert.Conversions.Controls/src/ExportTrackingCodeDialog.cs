using System.Windows.Forms;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Shows the tracking code of a conversion for the current advertiser, to copy into the pages.
    /// </summary>
    public class ExportTrackingCodeDialog : Form
    {
        public ExportTrackingCodeDialog(TrackingConversionStepObject conversion)
        {
            Text = conversion == null ? string.Empty : conversion.Name;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(600, 400);

            var advertiser = SecurityService.Default.CurrentAdvertiser;
            var txtCode = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Text = advertiser == null || conversion == null ? string.Empty : Utils.Generate(advertiser.Id, new[] { conversion })
            };
            var pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            var btnCopy = new Button { Text = "Copy", Left = 432, Top = 6, Width = 75 };
            var btnClose = new Button { Text = "Close", Left = 513, Top = 6, Width = 75, DialogResult = DialogResult.Cancel };
            btnCopy.Click += (sender, e) =>
            {
                if (txtCode.Text.Length > 0)
                {
                    Clipboard.SetText(txtCode.Text);
                }
            };
            pnlButtons.Controls.AddRange(new Control[] { btnCopy, btnClose });
            Controls.Add(txtCode);
            Controls.Add(pnlButtons);
            CancelButton = btnClose;
        }
    }
}
