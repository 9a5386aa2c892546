using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Shared.WizardFramework
{
    /// <summary>
    /// The frame of a wizard: a browser pane showing the step's page, the inputs the pages share,
    /// its title, and whether the pages allow Next and Finish.
    /// </summary>
    public class WizardFrameForm : SageForm
    {
        private readonly WizardInputs inputs = new WizardInputs();
        private readonly WebBrowser browser;

        public WizardFrameForm()
        {
            browser = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);
        }

        public WizardInputs Inputs
        {
            get { return inputs; }
        }

        public WebBrowser Browser
        {
            get { return browser; }
        }

        public string TitleText { get; set; }

        public Image TitleImage { get; set; }

        public bool NextEnabled { get; set; }

        public bool FinishEnabled { get; set; }
    }
}
