using System;
using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design.Performance
{
    /// <summary>
    /// Picks a custom date range for the statistics; on OK its Tag holds the start date, the end
    /// date and whether to download the figures again.
    /// </summary>
    public class SelectDateRange2 : Form
    {
        private readonly DateTimePicker startDate = new DateTimePicker();
        private readonly DateTimePicker endDate = new DateTimePicker();
        private readonly CheckBox forceDownload = new CheckBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public SelectDateRange2()
        {
            this.Text = SR.DateRange_Custom;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 140);

            startDate.SetBounds(10, 10, 280, 24);
            endDate.SetBounds(10, 40, 280, 24);
            startDate.Format = endDate.Format = DateTimePickerFormat.Short;
            startDate.Value = DateTime.Today.AddDays(-7);
            endDate.Value = DateTime.Today.AddDays(-1);
            forceDownload.SetBounds(10, 70, 280, 24);
            okButton.SetBounds(120, 100, 80, 28);
            okButton.Text = "OK";
            okButton.Click += OkButton_Click;
            cancelButton.SetBounds(210, 100, 80, 28);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] { startDate, endDate, forceDownload, okButton, cancelButton });
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Tag = new object[] { startDate.Value.Date, endDate.Value.Date, forceDownload.Checked };
            this.DialogResult = DialogResult.OK;
        }
    }
}
