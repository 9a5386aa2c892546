/*
 * Holds registrations keyed by requested type and resolves requests against them. Each type keeps
 * a list of mappings in registration order. Lookups by type and name return the first match, while
 * GetRegistrationObjects walks all of them. Every overload funnels into RegisterMapping or the
 * three-argument Get, and the dictionary is only touched under syncObj.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using VeldaBex.ObjectContainer.Configuration;

namespace VeldaBex.ObjectContainer
{
    public class ObjectContainer : IObjectContainer
    {
        /// <summary>
        /// A list is created on the first registration of its key type and is never removed, so a
        /// present key always has at least one mapping.
        /// </summary>
        private readonly Dictionary<Type, List<Mapping>> maps = new Dictionary<Type, List<Mapping>>();

        /// <summary>
        /// RegisterMapping and the lookups take this lock.
        /// </summary>
        private readonly object syncObj = new object();

        public ObjectContainer()
        {
        }

        /// <summary>
        /// Configuration runs during construction, so its mappings are present before any other
        /// call; a null configurator leaves the container empty.
        /// </summary>
        public ObjectContainer(IConfigurator configurator)
        {
            if (configurator != null)
                configurator.ApplyConfiguration(this);
        }

        protected Mapping GetMapping(Type from, string name)
        {
            if (from == null)
                throw new ArgumentNullException("from");

            List<Mapping> mapList;

            lock (syncObj)
            {
                // A blank name, null or whitespace, on either side matches any blank name on the
                // other; otherwise names compare ignoring case, so a lookup for "main" finds a
                // mapping registered as "Main". When several match, the earliest registration
                // wins.
                if (maps.TryGetValue(from, out mapList))
                    return mapList.FirstOrDefault(p =>
                                                  p.From == from &&
                                                  ((name == null || name.Trim().Length == 0) &&
                                                  (p.Name == null || p.Name.Trim().Length == 0) ||
                                                  String.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)));
            }
            
            return null;
        }

        public IObjectContainer RegisterMapping(Mapping mapping)
        {
            lock (syncObj)
            {
                if (mapping == null)
                    throw new ArgumentNullException("mapping");

                if (mapping.From == null)
                    throw new ArgumentNullException("from");

                List<Mapping> mapList;

                if (!maps.TryGetValue(mapping.From, out mapList))
                {
                    mapList = new List<Mapping>();
                    maps.Add(mapping.From, mapList);
                }
                // Duplicates are kept rather than replaced, so a second mapping with the same type
                // and name is reachable only through GetRegistrationObjects.
                mapList.Add(mapping);
            }
            return this;
        }

        public IObjectContainer RegisterType(Type from, Type to)
        {
            return RegisterType(from, to, null);
        }

        public IObjectContainer RegisterType(Type from, Type to, string name)
        {
            RegisterMapping(new TypeMapping(from, to, name));
            return this;
        }

        public IObjectContainer RegisterInstance(Type from, object instance)
        {
            return RegisterInstance(from, instance, null);
        }

        public IObjectContainer RegisterInstance(Type from, object instance, string name)
        {
            RegisterMapping(new InstanceMapping(from, instance, name));
            return this;
        }

        public object Get(Type type)
        {
            return Get(type, null, false);
        }

        public object Get(Type type, string name)
        {
            return Get(type, name, false);
        }

        public object Get(Type type, bool createNew)
        {
            return Get(type, null, createNew);
        }

        public T Get<T>(bool createNew) where T : class
        {
            return Get<T>(null, createNew);
        }

        public T Get<T>() where T : class
        {
            return Get<T>(null, false);
        }

        public T Get<T>(string name) where T : class
        {
            return Get<T>(name, false);
        }

        public T Get<T>(string name, bool createNew) where T : class
        {
            // For TypeMapping and InstanceMapping the cast holds, since both check assignability
            // when they are built.
            return (T)Get(typeof(T), name, createNew);
        }

        public virtual object Get(Type type, string name, bool createNew)
        {
            // GetMapping throws ArgumentNullException for a null type before the missing-mapping
            // check is reached.
            Mapping map = GetMapping(type, name);

            if (map == null)
                throw new MissingMappingException(
                        String.Format(CultureInfo.CurrentCulture, Resources.MissingMapping, type));

            // createNew is passed on to the mapping, which decides whether it is honoured.
            return map.Get(createNew);
        }

        public void Dispose()
        {
        }

        public IEnumerable<object> GetRegistrationObjects(Type from)
        {
            List<Mapping> list;

            // An unregistered type gives an empty sequence rather than an exception. The mappings
            // are copied under the lock, so a registration made meanwhile does not break the loop.
            lock (syncObj)
                list = maps.TryGetValue(from, out list) ? list.ToList() : new List<Mapping>();
            // Because this is an iterator, the lock and copy happen only when enumeration starts.
            // Each object is fetched with createNew false, so type mappings yield their cached
            // instance and create it on first use.
            foreach (Mapping map in list)
                yield return map.Get(false);
        }

        public IEnumerable<T> GetRegistrationObjects<T>() where T : class
        {
            return GetRegistrationObjects(typeof(T)).Cast<T>();
        }
    }
}
