using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// The service the editor window looks up to hold its single instances.
    /// </summary>
    public class SingletonService
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        /// <summary>
        /// The one instance of T, made when first asked for or when the last one was disposed.
        /// </summary>
        public T GetSingleton<T>() where T : class, new()
        {
            lock (instances)
            {
                object instance;
                Control control;
                if (!instances.TryGetValue(typeof(T), out instance)
                    || ((control = instance as Control) != null && control.IsDisposed))
                {
                    instance = new T();
                    instances[typeof(T)] = instance;
                }
                return (T)instance;
            }
        }
    }
}
