/*
 * Switches which content host is shown inside one container control, keeping the last activated
 * host visible and telling each host's current content when it gains or loses activation.
 */
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// The service that UI component (its type is not <see cref="ICustomContent"/>) uses to holds the hosts.
    /// </summary>
    public class CustomContentHostContainer : ICustomContentHostContainer
    {
        private Control containerControl;
        private ICustomContentHost currentHost;

        public CustomContentHostContainer(Control control)
        {
            this.containerControl = control;
        }

        public void ActivateContentHost(ICustomContentHost host)
        {
            // Activating the current host again does nothing, and a host's control is added to the
            // container only once.
            if (this.currentHost != host)
            {
                if (!this.containerControl.Controls.Contains(host.HostControl))
                {
                    this.containerControl.Controls.Add(host.HostControl);
                }
                if (host.CurrentContent != null)
                {
                    host.CurrentContent.Activate();
                }
                host.HostControl.Visible = true;

                // The previous host is hidden only after the new one is shown; on the first call
                // currentHost is null and this step is skipped.
                this.InactivateContentHost(this.currentHost);

                this.currentHost = host;
            }
        }

        /// <summary>
        /// This does not reset currentHost, so after hiding the current host this way, a later
        /// ActivateContentHost with that same host is skipped.
        /// </summary>
        public void InactivateContentHost(ICustomContentHost host)
        {
            if (host != null)
            {
                if (host.CurrentContent != null)
                {
                    host.CurrentContent.Inactivate();
                }
                host.HostControl.Visible = false;
            }
        }
    }
}
