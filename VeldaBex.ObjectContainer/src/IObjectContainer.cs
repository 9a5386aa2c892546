/*
 * Contract for a container that maps a requested type, optionally under a name, to an object.
 * Registrations take a concrete type, a fixed instance or a ready Mapping, and each returns a
 * container so calls can be chained. Lookups return one match, while GetRegistrationObjects
 * returns every object registered for a type.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.ObjectContainer
{
    public interface IObjectContainer : IDisposable
    {
        IObjectContainer RegisterType(Type from, Type to);
        IObjectContainer RegisterType(Type from, Type to, string name);

        IObjectContainer RegisterInstance(Type from, object instance);
        IObjectContainer RegisterInstance(Type from, object instance, string name);

        IObjectContainer RegisterMapping(Mapping mapping);

        object Get(Type type);
        object Get(Type type, bool createNew);
        object Get(Type type, string name);
        object Get(Type type, string name, bool createNew);

        T Get<T>() where T : class;
        T Get<T>(bool createNew) where T : class;
        T Get<T>(string name) where T : class;
        T Get<T>(string name, bool createNew) where T : class;

        IEnumerable<object> GetRegistrationObjects(Type from);
        IEnumerable<T> GetRegistrationObjects<T>() where T : class;
    }
}
