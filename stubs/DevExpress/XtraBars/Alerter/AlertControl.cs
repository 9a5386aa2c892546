// Stand-in for DevExpress XtraBars.Alerter (commercial, not available): a small topmost window at the screen's lower right that closes itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public partial class AlertInfo
    {
        public AlertInfo(string caption, string text, Image image) { Caption = caption; Text = text; Image = image; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public partial class AlertControl : Component
    {
        private readonly List<Form> forms = new List<Form>();
        public AlertControl() { AutoFormDelay = 7000; FormMaxCount = 0; }
        public bool AllowHotTrack { get; set; }
        public int AutoFormDelay { get; set; }
        public bool AutoHeight { get; set; }
        public int FormMaxCount { get; set; }
        public bool ShowPinButton { get; set; }

        public void Show(Form owner, AlertInfo info)
        {
            while (FormMaxCount > 0 && forms.Count >= FormMaxCount) forms[0].Close();
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Text = info.Caption, Size = new Size(280, 110) };
            var label = new Label { Dock = DockStyle.Fill, Text = info.Text, Image = info.Image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(6) };
            form.Controls.Add(label);
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 4, area.Bottom - (form.Height + 4) * (forms.Count + 1));
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => { timer.Dispose(); forms.Remove(form); form.Dispose(); };
            forms.Add(form);
            form.Show();
            timer.Start();
        }
    }
}
