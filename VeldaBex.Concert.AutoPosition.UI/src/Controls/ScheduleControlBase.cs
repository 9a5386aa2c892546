using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// schedule control,which may be put into task wizard
    /// </summary>
    public partial class ScheduleControlBase : UserControl
    {
        #region Controller
        public ScheduleControlBase()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// get schedule for a task
        /// </summary>
        virtual public VeldaBex.Concert.AutoPosition.Model.AutoPositionSchedule GetSchedule()
        {
            // Null by default. Wizard pages with a schedule override this.
            return null;
        }
        /// <summary>
        /// should put times to run for a schedule
        /// </summary>
        virtual public int GetTimesToRun()
        {
            // Zero runs by default.
            return 0;
        }
        /// <summary>
        /// Set value for an existed task
        /// </summary>
        virtual public void SetValue(AutoPositionTask task)
        {
        }

        /// <summary>
        /// verify the legality in the pointed out control
        /// </summary>
        virtual public bool ValidateInput(out string  ErrorMsg)
        {
            // The base check always passes with an empty message, so a page without an override
            // never blocks the wizard.
            ErrorMsg = string.Empty;
            return true;
        }
        #endregion
    }
}
