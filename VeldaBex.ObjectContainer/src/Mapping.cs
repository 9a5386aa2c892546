/*
 * Base for a registration: the requested type, an optional name, and a Get that produces the
 * object, with createNew asking for a fresh one.
 */
using System;

namespace VeldaBex.ObjectContainer
{
    public abstract class Mapping
    {
        public Type From { get; private set; }

        public string Name { get; private set; }

        public Mapping(Type from, string name)
        {
            if (from == null)
                throw new ArgumentNullException("from");

            From = from;
            Name = name;
        }

        public Mapping(Type from)
            : this(from, null)
        { }

        public abstract object Get(bool createNew);
    }
}
