using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Editor of a conversion tracked by the AFS data source: its monitor type and its cookie
    /// validity, chosen from the descriptions in Utils.
    /// </summary>
    public class AFSConversionEditor : DataSourceTypeEditor
    {
        private readonly ComboBox cboMonitorType = new ComboBox();
        private readonly ComboBox cboCookieValidity = new ComboBox();

        public AFSConversionEditor()
        {
            var lblMonitorType = new Label { Text = SR.GetString(SR.ToolTips.MonitorType), Left = 15, Top = 13, Width = 120 };
            cboMonitorType.SetBounds(140, 10, 200, 21);
            cboMonitorType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMonitorType.DisplayMember = "Value";
            cboMonitorType.ValueMember = "Key";
            cboMonitorType.DataSource = Utils.MonitorTypeDescription.ToList();
            cboMonitorType.SelectedIndexChanged += (sender, e) => OnEditValueChanged(EventArgs.Empty);

            cboCookieValidity.SetBounds(140, 40, 200, 21);
            cboCookieValidity.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCookieValidity.DisplayMember = "Value";
            cboCookieValidity.ValueMember = "Key";
            cboCookieValidity.DataSource = Utils.CookieValidityDescription.ToList();
            cboCookieValidity.SelectedIndexChanged += (sender, e) => OnEditValueChanged(EventArgs.Empty);

            Controls.Add(lblMonitorType);
            Controls.Add(cboMonitorType);
            Controls.Add(cboCookieValidity);
            Height = 70;
        }

        public override int FixedHeight
        {
            get { return 70; }
        }

        public override void DownloadData()
        {
            base.DownloadData();
            var conversion = EditingConversion;
            if (conversion == null)
            {
                return;
            }

            if (conversion.MonitorType.HasValue)
            {
                cboMonitorType.SelectedValue = conversion.MonitorType.Value;
            }
            if (conversion.CookieValidDays.HasValue)
            {
                cboCookieValidity.SelectedValue = (int)conversion.CookieValidDays.Value;
            }
        }

        public override void UploadData()
        {
            base.UploadData();
            var conversion = EditingConversion;
            if (conversion == null)
            {
                return;
            }

            conversion.MonitorType = cboMonitorType.SelectedValue as MonitorType?;
            conversion.CookieValidDays = cboCookieValidity.SelectedValue == null ? (long?)null : Convert.ToInt64(cboCookieValidity.SelectedValue);
        }

        public override string GetErrorMessage()
        {
            if (cboMonitorType.SelectedValue == null)
            {
                return SR.GetString(SR.EditConversionForm.MonitorTypeRequired);
            }
            if (cboCookieValidity.SelectedValue == null)
            {
                return SR.GetString(SR.EditConversionForm.CookieValidityRequired);
            }
            return base.GetErrorMessage();
        }
    }
}
