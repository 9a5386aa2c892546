/*
 * Serves as a base for data-reader formatters: BandingSerivceProvider gives an object that
 * implements IComponent a new SEMObjectSite over the static PhoenixServiceProvider, and does
 * nothing when either is missing.
 */
using System;
using System.ComponentModel;

using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public abstract class PhoenixDataReaderFormatter : SEMObjectDataReaderFormatter
    {
        public static IServiceProvider PhoenixServiceProvider;

        protected void BandingSerivceProvider(SEMObjectBase obj)
        {
            IComponent component = obj as IComponent;

            if (component != null && PhoenixServiceProvider != null)
            {
                component.Site = new SEMObjectSite(component, PhoenixServiceProvider);
            }
        }
    }
}
