/*
 * A DevExpress date editor that shows "None" for an empty value and caps entered dates at
 * MaxDateTime. MaxDateTime also serves as the editor's NullDate, so a date capped to it is
 * displayed as the null text.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design.Date
{
    public class DevMaxValueDateEdit : DevExpress.XtraEditors.DateEdit
    {
        private DateTime maxTime;

        private void InitializeComponent()
        {
            this.Properties.NullText = "None";
            this.Properties.NullValuePrompt = "None";
            this.Properties.ShowClear = true;
            this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(DevMaxValueDateEdit_EditValueChanging); 
        }

        private void InitializeData()
        {
            this.MaxDateTime = DateTime.MaxValue;
        }

        void DevMaxValueDateEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Clamping applies only while ShowClear is on. With the default cap of
            // DateTime.MaxValue no date can exceed it, so clamping only takes effect after
            // MaxDateTime is lowered.
            if (Properties.ShowClear && e.NewValue != null && (DateTime)e.NewValue > MaxDateTime)
                e.NewValue = MaxDateTime;
        }

        public bool ShowClear
        {
            get { return this.Properties.ShowClear; }
            set { this.Properties.ShowClear = value; }
        }
        public DateTime MaxDateTime
        {
            get
            {
                return maxTime;
            }
            set
            {
                maxTime = value;
                this.Properties.NullDate = maxTime;
            }
        }

        public DevMaxValueDateEdit() : base()
        {
            InitializeComponent();
            // InitializeData runs after InitializeComponent, so the cap and NullDate both start at
            // DateTime.MaxValue.
            InitializeData();          
        }
    }
}
