using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 多设备竞价：设置当前任务的竞价设备
    /// </summary>
    public class AutoBidDeviceSettingForm : Form
    {
        private readonly AutoPositionTask task;
        private readonly ComboBox cmbDevice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public AutoBidDeviceSettingForm(AutoPositionTask task, IEnumerable<AutoPositionTask> allTasks)
        {
            this.task = task;
            Text = "多设备竞价";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 110);
            var label = new Label { Text = "竞价设备：", AutoSize = true, Location = new Point(12, 18) };
            cmbDevice.SetBounds(90, 14, 198, 22);
            foreach (BidDevice device in Enum.GetValues(typeof(BidDevice)))
            {
                cmbDevice.Items.Add(device);
            }
            if (task != null)
            {
                cmbDevice.SelectedItem = task.BidDevice;
            }
            var ok = new Button { Text = "确定" };
            ok.SetBounds(132, 74, 75, 25);
            ok.Click += ok_Click;
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 74, 75, 25);
            Controls.AddRange(new Control[] { label, cmbDevice, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (task != null && cmbDevice.SelectedItem != null)
            {
                task.BidDevice = (BidDevice)cmbDevice.SelectedItem;
                new AutoPositionBusiness().UpdateTaskSingleProperty(task.ID, "DeviceType", (int)task.BidDevice);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
