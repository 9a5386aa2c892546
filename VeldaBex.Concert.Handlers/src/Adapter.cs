/*
 * Base for adapters that wrap one source object and expose it read-only through AdaptSource. Both
 * constructors reject a null argument. The second takes the source from an existing adapter, so
 * both adapters then refer to the same source object.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public abstract class Adapter<TAdaptSource> : IAdapter<TAdaptSource>
        where TAdaptSource : class
    {
        private TAdaptSource adaptSource;

        public Adapter(TAdaptSource adaptSource)
        {
            if (adaptSource == null)
            {
                throw new ArgumentNullException("adaptSource");
            }
            this.adaptSource=adaptSource;
        }

        public Adapter(IAdapter<TAdaptSource> adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }
            this.adaptSource=adapter.AdaptSource;
        }

        public TAdaptSource AdaptSource
        {
            get { return adaptSource; }
        }
    }
}
