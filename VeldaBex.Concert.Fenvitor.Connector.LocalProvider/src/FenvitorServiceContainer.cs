using System;
using System.ComponentModel.Design;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Services that sited Fenvitor objects ask for: the syntax validation of property values and
    /// the management service that finds their parents and children.
    /// </summary>
    internal static class FenvitorServiceContainer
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
            services.AddService(typeof(ISEMObjectManagement), new FenvitorObjectManagement());
            return services;
        }
    }
}
