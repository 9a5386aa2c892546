/*
 * Minimal ISite that ties a component to a service provider outside any container. It reports a
 * null container and design mode off, takes its name from the component's ToString, and forwards
 * every service request to the provider given at construction.
 */
using System;
using System.ComponentModel;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMObjectSite : ISite
    {
        private readonly IServiceProvider serviceProvider;

        private readonly IComponent component;

        public SEMObjectSite(IComponent component, IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.component = component;
        }

        IComponent ISite.Component
        {
            get { return component; }
        }

        IContainer ISite.Container
        {
            get { return null; }
        }

        bool ISite.DesignMode
        {
            get { return false; }
        }

        string ISite.Name
        {
            get { return component.ToString(); }
            // Assignments are ignored, so the name stays whatever the component's ToString
            // returns.
            set { }
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceProvider.GetService(serviceType);
        }
    }

}
