using System;
using System.Collections.Generic;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// The services the editor's windows share, one per type; the theme service is there from the
    /// start.
    /// </summary>
    public static class PresentationServiceContainer
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        static PresentationServiceContainer()
        {
            AddService(ThemeService.Default);
        }

        public static void AddService(object service)
        {
            lock (services)
            {
                services[service.GetType()] = service;
            }
        }

        public static T GetService<T>() where T : class
        {
            lock (services)
            {
                object service;
                return services.TryGetValue(typeof(T), out service) ? (T)service : null;
            }
        }
    }
}
