using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaBex.Shared.WizardFramework
{
    /// <summary>
    /// One page of a wizard shown in a WizardFrameForm: told when it is entered and left, and asked
    /// whether Next may be pressed.
    /// </summary>
    public class WizardPage : UserControl
    {
        public WizardPage()
        {
        }

        public WizardPage(WizardFrameForm wizard)
        {
            this.Wizard = wizard;
        }

        public WizardFrameForm Wizard { get; set; }

        /// <summary>
        /// The title the wizard shows above this page.
        /// </summary>
        public string PageTitle { get; set; }

        public virtual void OnEnterWizardPage()
        {
        }

        public virtual void OnLeaveWizardPage(CancelEventArgs e, bool isForward)
        {
        }

        public virtual bool NextCanBeEnabled()
        {
            return true;
        }
    }
}

namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    /// <summary>
    /// An import page that holds work to set up, tell about and let go of.
    /// </summary>
    public interface IImportDisposableDelegate
    {
        bool IsBusy();

        void Initialized();

        void Release();
    }

    /// <summary>
    /// An import page that may refuse the wizard's cancel.
    /// </summary>
    public interface IImportWizardPageCancel
    {
        void OnCancel(CancelEventArgs e);
    }
}
