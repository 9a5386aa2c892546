/*
 * Hooks AssemblyResolve in the application domain where it is constructed and answers each request
 * by loading "<simple name>.dll" from the folder that holds this assembly. CreateResolver builds
 * it inside another domain and returns a cross-domain proxy, so the handler serves that other
 * domain. Dispose, called through the proxy, detaches the handler there.
 */
using System;
using System.IO;
using System.Reflection;

namespace VeldaBex.Concert.StringProxy
{
    public class AssemblyResolver : MarshalByRefObject, IDisposable
    {
        public AssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = args.Name;
            int index = name.IndexOf(',');
            if (index != -1)
            {
                name = name.Substring(0, index);
            }
            name = name + ".dll";
            FileInfo file = new FileInfo(Assembly.GetExecutingAssembly().Location);
            name = Path.Combine(file.Directory.FullName, name);
            return Assembly.LoadFile(name);
        }

        #region IDisposable 成员

        public void Dispose()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        #endregion

        public static AssemblyResolver CreateResolver(AppDomain domain)
        {
            Type type = typeof(AssemblyResolver);
            return domain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName) as AssemblyResolver;
        }
    }
}
