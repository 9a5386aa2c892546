namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// The base of navigator hosts, built like CustomContentHost: activating a navigator
    /// inactivates the current one first.
    /// </summary>
    public abstract class NavigatorHost : INavigatorHost
    {
        private INavigator currentNavigator;

        public abstract void InitializeGroup(string group);

        public virtual void ActivateNavigator(INavigator navigator)
        {
            if (navigator != this.currentNavigator)
            {
                if (this.currentNavigator != null)
                    this.InactivateNavigator(this.currentNavigator);
                navigator.Activate();
                this.OnActivateNavigator(navigator);
                this.currentNavigator = navigator;
            }
        }

        public virtual void InactivateNavigator(INavigator navigator)
        {
            navigator.Inactivate();
            this.OnInactivateNavigator(navigator);
            if (this.currentNavigator == navigator)
                this.currentNavigator = null;
        }

        public INavigator CurrentNavigator
        {
            get { return this.currentNavigator; }
            set { this.currentNavigator = value; }
        }

        protected abstract void OnActivateNavigator(INavigator navigator);
        protected abstract void OnInactivateNavigator(INavigator navigator);
    }
}
