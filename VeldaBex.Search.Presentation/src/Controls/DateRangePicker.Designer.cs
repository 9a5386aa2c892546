namespace VeldaBex.Search.Presentation.Controls
{
    partial class DateRangePicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangePicker));
            this.fmonthcbx = new System.Windows.Forms.ComboBox();
            this.fyearcbx = new System.Windows.Forms.ComboBox();
            this.tmonthcbx = new System.Windows.Forms.ComboBox();
            this.tyearcbx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.dateTimerPickerCbx = new DateTimerPicker();
            this.pnlMonth = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelDateType = new System.Windows.Forms.Panel();
            this.cbxSelectedDates = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDate.SuspendLayout();
            this.pnlMonth.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelDateType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fmonthcbx
            // 
            resources.ApplyResources(this.fmonthcbx, "fmonthcbx");
            this.fmonthcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmonthcbx.FormattingEnabled = true;
            this.fmonthcbx.Name = "fmonthcbx";
            // 
            // fyearcbx
            // 
            resources.ApplyResources(this.fyearcbx, "fyearcbx");
            this.fyearcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fyearcbx.FormattingEnabled = true;
            this.fyearcbx.Name = "fyearcbx";
            // 
            // tmonthcbx
            // 
            resources.ApplyResources(this.tmonthcbx, "tmonthcbx");
            this.tmonthcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tmonthcbx.FormattingEnabled = true;
            this.tmonthcbx.Name = "tmonthcbx";
            // 
            // tyearcbx
            // 
            resources.ApplyResources(this.tyearcbx, "tyearcbx");
            this.tyearcbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tyearcbx.FormattingEnabled = true;
            this.tyearcbx.Name = "tyearcbx";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.dateTimerPickerCbx);
            resources.ApplyResources(this.pnlDate, "pnlDate");
            this.pnlDate.Name = "pnlDate";
            // 
            // dateTimerPickerCbx
            // 
            resources.ApplyResources(this.dateTimerPickerCbx, "dateTimerPickerCbx");
            this.dateTimerPickerCbx.EndDateTime = new System.DateTime(2009, 1, 23, 0, 0, 0, 0);
            this.dateTimerPickerCbx.MinimumSize = new System.Drawing.Size(170, 23);
            this.dateTimerPickerCbx.Name = "dateTimerPickerCbx";
            this.dateTimerPickerCbx.StartDateTime = new System.DateTime(2009, 1, 23, 0, 0, 0, 0);
            // 
            // pnlMonth
            // 
            this.pnlMonth.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlMonth, "pnlMonth");
            this.pnlMonth.Name = "pnlMonth";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tyearcbx, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.tmonthcbx, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.fyearcbx, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fmonthcbx, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelDateType
            // 
            resources.ApplyResources(this.panelDateType, "panelDateType");
            this.panelDateType.Controls.Add(this.cbxSelectedDates);
            this.panelDateType.Name = "panelDateType";
            // 
            // cbxSelectedDates
            // 
            resources.ApplyResources(this.cbxSelectedDates, "cbxSelectedDates");
            this.cbxSelectedDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectedDates.DropDownWidth = 300;
            this.cbxSelectedDates.FormattingEnabled = true;
            this.cbxSelectedDates.Name = "cbxSelectedDates";
            this.cbxSelectedDates.SelectedIndexChanged += new System.EventHandler(this.cbxSelectedDates_SelectionChangeCommitted);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pnlDate);
            this.panel1.Controls.Add(this.pnlMonth);
            this.panel1.Name = "panel1";
            // 
            // DateRangePicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDateType);
            this.Name = "DateRangePicker";
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.pnlMonth.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelDateType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DateTimerPicker dateTimerPickerCbx;
        private System.Windows.Forms.ComboBox fmonthcbx;
        private System.Windows.Forms.ComboBox fyearcbx;
        private System.Windows.Forms.ComboBox tmonthcbx;
        private System.Windows.Forms.ComboBox tyearcbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel pnlMonth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelDateType;
        private System.Windows.Forms.ComboBox cbxSelectedDates;
        private System.Windows.Forms.Panel panel1;
    }
}
