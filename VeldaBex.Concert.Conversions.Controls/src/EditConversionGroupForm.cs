using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Names a new conversion group, or renames the given one, and saves it through the
    /// conversion manager for the current advertiser.
    /// </summary>
    public class EditConversionGroupForm : Form
    {
        private readonly TrackingConversionObject group;
        private readonly TextBox txtName = new TextBox();

        public EditConversionGroupForm(TrackingConversionObject group)
        {
            this.group = group;
            Text = SR.GetString(group == null ? SR.EditConversionGroupForm.NewGroup : SR.EditConversionGroupForm.EditGroup);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 80);

            txtName.SetBounds(12, 12, 296, 21);
            txtName.Text = group == null ? string.Empty : group.Name;
            var btnOK = new Button { Text = "OK", Left = 152, Top = 45, Width = 75 };
            var btnCancel = new Button { Text = "Cancel", Left = 233, Top = 45, Width = 75, DialogResult = DialogResult.Cancel };
            btnOK.Click += (sender, e) => Save();
            Controls.AddRange(new Control[] { txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public List<TrackingConversionObject> ExistingGroups { get; set; }

        /// <summary>
        /// The saved group; null until OK succeeds for a new group.
        /// </summary>
        public TrackingConversionObject EditingObject { get; private set; }

        private void Save()
        {
            string name = txtName.Text.Trim();
            string error = null;
            if (name.Length > Utils.ConversionGroupNameMaxLength)
            {
                error = SR.GetString(SR.EditConversionGroupForm.NameOverflow);
            }
            else if (name.Length == 0 || (ExistingGroups != null && ExistingGroups.Any(g => g != null && g != group && string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase))))
            {
                error = SR.GetString(SR.EditConversionGroupForm.NameExists, name);
            }
            if (error != null)
            {
                SimpleMessageBox.Show(error);
                return;
            }

            try
            {
                var advertiser = SecurityService.Default.CurrentAdvertiser;
                if (group == null)
                {
                    var created = new TrackingConversionObject(name, advertiser.Id);
                    created.Id = ConversionManageProvider.Instance.CreateConversions(advertiser.Id, new[] { created })[0];
                    EditingObject = created;
                }
                else
                {
                    group.Name = name;
                    ConversionManageProvider.Instance.UpdateConversions(advertiser.Id, new[] { group }, null);
                    EditingObject = group;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                var shown = Utils.HandleException(this, ex);
                if (shown != null)
                {
                    SimpleMessageBox.Show(shown.Message);
                }
            }
        }
    }
}
