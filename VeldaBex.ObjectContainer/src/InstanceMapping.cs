/*
 * Mapping that hands back one object supplied at registration.
 */
using System;
using System.Globalization;

namespace VeldaBex.ObjectContainer
{
    public class InstanceMapping : Mapping
    {
        private readonly object instance;

        public InstanceMapping(Type from, object instance)
            : this(from, instance, null)
        { }

        public InstanceMapping(Type from, object instance, string name) :
            base(from, name)
        {
            if (instance == null)
                throw new ArgumentNullException("instance");

            // The check uses the object's runtime type, so an instance held in an object variable
            // but actually implementing From is accepted.
            Type instanceType = instance.GetType();
            if (!From.IsAssignableFrom(instanceType))
                throw new IncompatibleTypesException(
                        String.Format(CultureInfo.CurrentCulture, Resources.TypeNotCompatible, instanceType, From));

            this.instance = instance;
        }

        /// <summary>
        /// createNew is ignored, so every call returns the same stored object.
        /// </summary>
        public override object Get(bool createNew)
        {
            return instance;
        }
    }
}
