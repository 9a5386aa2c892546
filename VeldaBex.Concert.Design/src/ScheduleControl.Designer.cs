namespace VeldaBex.Concert.Design
{
    partial class ScheduleControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sageGridView = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.scheduleDayColumn1 = new ScheduleDayColumn();
            this.scheduleConfigColumn1 = new ScheduleConfigColumn();
            this.scheduleColumn1 = new ScheduleColumn();
            this.scheduleColumn2 = new ScheduleColumn();
            this.scheduleColumn3 = new ScheduleColumn();
            this.scheduleColumn4 = new ScheduleColumn();
            this.scheduleColumn5 = new ScheduleColumn();
            this.scheduleColumn6 = new ScheduleColumn();
            this.Column1 = new ScheduleDayColumn();
            this.Column2 = new ScheduleConfigColumn();
            this.Column3 = new ScheduleColumn();
            this.Column4 = new ScheduleColumn();
            this.Column5 = new ScheduleColumn();
            this.Column6 = new ScheduleColumn();
            this.Column7 = new ScheduleColumn();
            this.Column8 = new ScheduleColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sageGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // sageGridView
            // 
            this.sageGridView.AllowSelect = false;
            this.sageGridView.AllowUserToResizeColumns = false;
            this.sageGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            resources.ApplyResources(this.sageGridView, "sageGridView");
            this.sageGridView.Name = "sageGridView";
            this.sageGridView.ReadOnly = true;
            this.sageGridView.RowHeight = 30;
            this.sageGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sageGridView_CellClick);
            this.sageGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sageGridView_CellMouseEnter);
            // 
            // scheduleDayColumn1
            // 
            this.scheduleDayColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.scheduleDayColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.scheduleDayColumn1, "scheduleDayColumn1");
            this.scheduleDayColumn1.Name = "scheduleDayColumn1";
            this.scheduleDayColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // scheduleConfigColumn1
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scheduleConfigColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.scheduleConfigColumn1, "scheduleConfigColumn1");
            this.scheduleConfigColumn1.Name = "scheduleConfigColumn1";
            // 
            // scheduleColumn1
            // 
            resources.ApplyResources(this.scheduleColumn1, "scheduleColumn1");
            this.scheduleColumn1.Name = "scheduleColumn1";
            // 
            // scheduleColumn2
            // 
            resources.ApplyResources(this.scheduleColumn2, "scheduleColumn2");
            this.scheduleColumn2.Name = "scheduleColumn2";
            // 
            // scheduleColumn3
            // 
            resources.ApplyResources(this.scheduleColumn3, "scheduleColumn3");
            this.scheduleColumn3.Name = "scheduleColumn3";
            // 
            // scheduleColumn4
            // 
            resources.ApplyResources(this.scheduleColumn4, "scheduleColumn4");
            this.scheduleColumn4.Name = "scheduleColumn4";
            // 
            // scheduleColumn5
            // 
            resources.ApplyResources(this.scheduleColumn5, "scheduleColumn5");
            this.scheduleColumn5.Name = "scheduleColumn5";
            // 
            // scheduleColumn6
            // 
            resources.ApplyResources(this.scheduleColumn6, "scheduleColumn6");
            this.scheduleColumn6.Name = "scheduleColumn6";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // ScheduleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sageGridView);
            this.Name = "ScheduleControl";
            ((System.ComponentModel.ISupportInitialize)(this.sageGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private VeldaBex.Search.Presentation.Controls.SageGridView sageGridView;
        private ScheduleDayColumn scheduleDayColumn1;
        private ScheduleConfigColumn scheduleConfigColumn1;
        private ScheduleColumn scheduleColumn1;
        private ScheduleColumn scheduleColumn2;
        private ScheduleColumn scheduleColumn3;
        private ScheduleColumn scheduleColumn4;
        private ScheduleColumn scheduleColumn5;
        private ScheduleColumn scheduleColumn6;
        private ScheduleDayColumn Column1;
        private ScheduleConfigColumn Column2;
        private ScheduleColumn Column3;
        private ScheduleColumn Column4;
        private ScheduleColumn Column5;
        private ScheduleColumn Column6;
        private ScheduleColumn Column7;
        private ScheduleColumn Column8;
    }
}
