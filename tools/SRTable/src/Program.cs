using System;
using System.IO;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.StringManager;

namespace VeldaBex.Tools.SRTable
{
    /// <summary>
    /// Writes the string table DefaultSR.dat (the path given as the only argument) from VeldaBex.Concert.StringManagement's SR
    /// classes: each class's keys go into the section its GetPath names, each key's text being the
    /// key itself.
    /// </summary>
    internal static class Program
    {
        private const BindingFlags Declared = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;

        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: SRTable <DefaultSR.dat>");
                return 1;
            }

            var manager = StringManager.Current;
            foreach (Type type in typeof(BaseSR).Assembly.GetTypes().Where(t => typeof(BaseSR).IsAssignableFrom(t) && !t.IsAbstract))
            {
                var sr = (BaseSR)Activator.CreateInstance(type, true);
                ISectionOwner owner = manager;
                foreach (string name in sr.GetPath().Split(Path.DirectorySeparatorChar))
                {
                    owner = owner.Sections[name] ?? Add(owner, new StringSection(name));
                }
                AddKeys(((StringSection)owner).Items, type);
            }

            manager.Save(args[0]);
            return 0;
        }

        private static StringSection Add(ISectionOwner owner, StringSection section)
        {
            owner.Sections.Add(section);
            return section;
        }

        /// <summary>
        /// The public string constants declared on the class and on its nested classes; inherited
        /// ones are found through the parent section.
        /// </summary>
        private static void AddKeys(StringItemCollection items, Type type)
        {
            foreach (FieldInfo field in type.GetFields(Declared).Where(f => f.IsLiteral && f.FieldType == typeof(string)))
            {
                string key = (string)field.GetRawConstantValue();
                if (!items.ContainsKey(key))
                {
                    items.Add(new StringItem(key, key));
                }
            }

            foreach (Type nested in type.GetNestedTypes(BindingFlags.Public))
            {
                AddKeys(items, nested);
            }
        }
    }
}
