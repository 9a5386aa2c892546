namespace VeldaBex.Search.Presentation.Controls
{
    partial class MultiCalenderPickerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MultiCalendar multiCalendar1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiCalenderPickerForm));
            this.multiCalendar1 = new VeldaBex.Search.Presentation.Controls.MultiCalendar();
            this.SuspendLayout();
            // multiCalendar1
            resources.ApplyResources(this.multiCalendar1, "multiCalendar1");
            this.multiCalendar1.Name = "multiCalendar1";
            this.multiCalendar1.SelectedDateBackColor = System.Drawing.Color.SteelBlue;
            this.multiCalendar1.SelectedDateForeColor = System.Drawing.Color.Red;
            this.multiCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.multiCalendar1_DateSelected);
            this.multiCalendar1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MultiCalenderPickerForm_KeyUp);
            this.multiCalendar1.SizeChanged += new System.EventHandler(this.multiCalendar1_SizeChanged);
            this.multiCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.multiCalendar1_DateChanged);
            // MultiCalenderPickerForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiCalendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MultiCalenderPickerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.MultiCalenderPickerForm_Deactivate);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MultiCalenderPickerForm_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
