using System.Collections.Generic;

namespace VeldaBex
{
    /// <summary>
    /// Defines the supported methods for performing dependency injection.
    /// </summary>
    public interface IDependencyResolver
    {
        /// <summary>
        /// Resolves singly registered services that support arbitrary object creation. 
        /// </summary>
        /// <typeparam name="T">The type of the service </typeparam>
        /// <returns>The requested service. null if the service cannot be resolved. 
        /// </returns>
        T GetService<T>();

        /// <summary>
        /// Resolves multiply registered services.
        /// </summary>
        /// <typeparam name="T">The type of the service</typeparam>
        /// <returns>An enumerable list of service objects of type T, otherwise an empty enumerable 
        /// object if no instances are resolved.</returns>
        IEnumerable<T> GetAllServices<T>();
    }
}
