using System;
using System.ComponentModel.Design;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Services that sited Phoenix objects ask for: the syntax validation of property values.
    /// </summary>
    internal static class PhoenixServiceContainer
    {
        private static readonly ServiceContainer container = CreateContainer();

        public static IServiceProvider Default
        {
            get { return container; }
        }

        private static ServiceContainer CreateContainer()
        {
            var services = new ServiceContainer();
            services.AddService(typeof(ISEMObjectSyntaxValidation), SEMObjectValidationEngine.ValidationEngine);
            return services;
        }
    }
}
