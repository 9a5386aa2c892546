/*
 * Switches a host between custom contents, one current at a time. Activating a content first
 * inactivates the current one, then activates the new one with the derived class's
 * OnActivateContent as its callback, then publishes it as CurrentContent. Inactivation calls the
 * content's Inactivate, then OnInactivateContent, and clears CurrentContent when that content was
 * current. Each actual change of CurrentContent raises CurrentContentChanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace VeldaBex.Concert.Core
{
    public abstract class CustomContentHost : ICustomContentHost
    {
        public abstract Control HostControl { get; }
        public event EventHandler CurrentContentChanged;
        private ICustomContent activatingContent;
        public ICustomContent ActivatingContent { get { return this.activatingContent; } }
        private ICustomContent currentContent;
        public abstract void Clear();
        public virtual void InitializeGroups(AppGroupSetting[] groups) { }
        /// <summary>
        /// Switching from A to B inactivates A and sets CurrentContent to null (one event),
        /// activates B, then sets CurrentContent to B (a second event). A null content only clears
        /// CurrentContent and does not inactivate the previous one.
        /// </summary>
        public virtual void ActivateContent(ICustomContent content)
        {
            this.activatingContent = content;
            if (content != null)
                this.ActivateContentInternal(content);
            this.CurrentContent = content;
        }
        public virtual void InactivateContent(ICustomContent content)
        {
            if (content != null)
                this.InactivateContentInternal(content);
            if (this.currentContent == content)
                this.CurrentContent = null;
        }
        public ICustomContent CurrentContent
        {
            get { return this.currentContent; }
            set
            {
                if (this.currentContent != value)
                {
                    this.currentContent = value;
                    this.OnCurrentContentChanged(EventArgs.Empty);
                }
            }
        }
        protected abstract void OnActivateContent(ICustomContent content);
        protected abstract void OnInactivateContent(ICustomContent content);
        private void ActivateContentInternal(ICustomContent content)
        {
            if (content != this.currentContent)
            {
                if (this.currentContent != null)
                    this.InactivateContent(this.currentContent);
                // The derived hook runs only for a content that is not already active, and
                // activatingContent is cleared only on this path.
                if (!content.IsActivated)
                {
                    content.Activate(this.OnActivateContent);
                    this.activatingContent = null;
                }
            }
        }

        private void InactivateContentInternal(ICustomContent content)
        {
            if (content.IsActivated)
            {
                content.Inactivate();
                this.OnInactivateContent(content);
            }
        }
        protected virtual void OnCurrentContentChanged(EventArgs e)
        {
            if (this.CurrentContentChanged != null)
                this.CurrentContentChanged(this, e);
        }
        public abstract void BeginUpdate();
        public abstract void EndUpdate();
    }
}
