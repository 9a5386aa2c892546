/*
 * The repository-item form of the capped date editor, for use inside DevExpress grids and
 * container editors. It has the same null text, hidden text box and clear button, and clamps dates
 * above MaxDateTime, which also serves as NullDate.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design.Date
{
    public class DevMaxValueRepositoryItemDateEdit : DevExpress.XtraEditors.Repository.RepositoryItemDateEdit
    {
        private DateTime maxTime;

        private void InitializeComponent()
        {
            this.NullText = "None";
            this.NullValuePrompt = "None";
            this.ShowClear = true;
            this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(DevMaxValueDateEdit_EditValueChanging); 
        }

        private void InitializeData()
        {
            this.MaxDateTime = DateTime.MaxValue;
        }

        void DevMaxValueDateEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A new value later than MaxDateTime is replaced by MaxDateTime, but only while
            // ShowClear is on.
            if (this.ShowClear && e.NewValue != null && (DateTime)e.NewValue > MaxDateTime)
                e.NewValue = MaxDateTime;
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
                this.NullDate = maxTime;
            }
        }

        public DevMaxValueRepositoryItemDateEdit() : base()
        {
            InitializeComponent();
            InitializeData();
        }
    }
}
