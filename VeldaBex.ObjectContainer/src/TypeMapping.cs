/*
 * Mapping that builds objects of a concrete type with Activator.CreateInstance and caches the last
 * one built.
 */
using System;
using System.Globalization;

namespace VeldaBex.ObjectContainer
{
    public class TypeMapping : Mapping
    {
        public Type To { get; private set; }

        public TypeMapping(Type from, Type to)
            : this(from, to, null)
        { }

        public TypeMapping(Type from, Type to, string name) :
            base(from, name)
        {
            if (to == null)
                throw new ArgumentNullException("to");
            // The target must be assignable to the requested type, for example a class
            // implementing the requested interface.
            if (!from.IsAssignableFrom(to))
                throw new IncompatibleTypesException(
                        String.Format(CultureInfo.CurrentCulture, Resources.TypeNotCompatible, to, from));

            To = to;
        }

        public override object Get(bool createNew)
        {
            // Without createNew the cached object is reused; with it a new object replaces the
            // cache, so later plain calls return the newest one. To needs a public parameterless
            // constructor.
            if (!createNew && InstanceCache != null)
                return InstanceCache;

            InstanceCache = Activator.CreateInstance(To);
            return InstanceCache;
        }

        protected object InstanceCache;
    }
}
