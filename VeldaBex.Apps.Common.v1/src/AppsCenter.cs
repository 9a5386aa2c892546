using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using VeldaBex.Concert;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.License;
using VeldaBex.Threading;

namespace VeldaBex.Apps.Common.v1
{
    /// <summary>
    /// Represents application's manifest
    /// </summary>
    public class AppManifest
    {
        private string path;
        private Dictionary<string, List<string>> packages;


        /// <summary>
        /// Creates new instance of <c>AppManifest</c> and read files in current folder
        /// </summary>
        public AppManifest()
        {
            // Keys are case-insensitive, so package paths that differ only in case count as one.
            // Only the first such file is read.
            packages = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);

            var files = Directory.GetFiles(Application.ApplicationBase, "*.apps");

            foreach (var filePath in files)
            {
                // The name is the full path minus the five-character ".apps" extension, so
                // "C:\App\tools.apps" becomes "C:\App\tools". Because this path is rooted,
                // Path.Combine in GetAssembly returns it unchanged instead of prefixing
                // ApplicationBase.
                var name = filePath.Substring(0, filePath.Length - 5);
                if (!packages.ContainsKey(name))
                {
                    var lines = File.ReadAllLines(filePath, Encoding.UTF8);
                    packages.Add(name, new List<string>(lines));
                }
            }
        }

        /// <summary>
        /// Gets apps for package specified by <c>name</c> from embeded dictionary
        /// </summary>
        /// <param name="name">
        /// Name of package (manifest file)
        /// </param>
        /// <returns>
        /// Apps of the specified manifest file
        /// </returns>
        private List<string> GetPackageApps(string name)
        {
            List<string> apps;

            // An unknown name gets an empty list, which is also stored, so later calls return the
            // same list.
            if (!packages.TryGetValue(name, out apps))
            {
                apps = new List<string>();
                packages.Add(name, apps);
            }
            return apps;
        }

        /// <summary>
        /// Gets packages for current manifest
        /// </summary>
        public Dictionary<string, List<string>> Packages
        {
            get { return packages; }
        }

        /// <summary>
        /// Gets default manifest
        /// </summary>
        public static AppManifest Default
        {
            get { return NestedSingleton.instance; }
        }

        /// <summary>
        /// The nested class defers the manifest scan until Default is first read.
        /// </summary>
        static class NestedSingleton
        {
            internal static readonly AppManifest instance = new AppManifest();
        }
    }
    
    /// <summary>
    /// Loads and manages applications
    /// </summary>
    public static class AppsCenter
    {
        private static Dictionary<string, Assembly> assembliesCache = new Dictionary<string, Assembly>(StringComparer.InvariantCultureIgnoreCase);
        private static Dictionary<Guid, string> badApps = new Dictionary<Guid, string>();

        /// <summary>
        /// Loads apps from manifest files
        /// </summary>
        public static void LoadApps()
        {
            foreach (var packages in AppManifest.Default.Packages)
            {
                Action<string> a = null;

                var packageName = packages.Key;
                // The counter starts at the number of manifest lines, and each worker decrements
                // it once. The worker that brings it to zero releases the wait below.
                var lockCounter = packages.Value.Count;

                var resetEvent = new ManualResetEvent(false);
                
                foreach (var appLine in packages.Value)
                {
                    if (a == null)
                    {
                        // The delegate is built once per package. It captures this iteration's
                        // packageName, lockCounter and resetEvent, which are declared inside the
                        // loop, so packages do not share them.
                        a = appDefinition =>
                        {
                            try
                            {
                                var tokens = appDefinition.Split(',');
                                var id = new Guid(tokens[0].Trim());

                                // Guid.ToString gives lowercase text, so both sides are lowercased
                                // before comparing. The module with this id loads only under the
                                // Ultimate licence, and every other id loads regardless of
                                // licence.
                                if (id.ToString().ToLowerInvariant() != "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE8".ToLowerInvariant() ||
                                    LicenseService.Default.LicenseType == LicenseType.Ultimate)
                                {
                                    // Field 4 is the type name and field 5 the assembly file name.
                                    // Fields 2 and 3 are not read here.
                                    var app = GetApp(packageName, id, tokens[4].Trim(), tokens[5].Trim());

                                    if (app == null)
                                    {
                                        // The second field is stored untrimmed against the id when
                                        // no instance could be obtained.
                                        lock (badApps)
                                        {
                                            badApps[id] = tokens[1];
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // This runs in finally so that a line which throws, such as a bad
                                // GUID or fewer than six comma fields, still counts down. Without
                                // it the package wait would never end.
                                if (Interlocked.Decrement(ref lockCounter) == 0)
                                    resetEvent.Set();
                            }
                        };
                    }

                    ThreadWorker<string>.Start(a, appLine);
                }

                // A manifest with no lines starts no workers, so nothing would ever set the event.
                // The wait is skipped in that case.
                if (packages.Value.Count > 0)
                    resetEvent.WaitOne();
                resetEvent.Close();
            }

            // The handler is attached before any app starts, so every started app is stopped on
            // close.
            Application.Closing += (sender, e) =>
            {
                foreach (var o in AppsCache.Apps)
                {
                    o.Stop();
                }
            };

            // This is reached only after every package's wait has returned, so all modules start
            // together once loading is done.
            foreach (var app in AppsCache.Apps)
            {
                app.Start();
            }
        }

        /// <summary>
        /// Gets app from packages
        /// </summary>
        /// <param name="packageName">
        /// Package name from which our app is compiled
        /// </param>
        /// <param name="id">
        /// Id of app to get
        /// </param>
        /// <param name="typeName">
        /// Name of app type
        /// </param>
        /// <param name="assemblyName">
        /// Name of assembly that contains app type specified by <c>typeName</c>
        /// </param>
        /// <returns>
        /// Instance of app matched by the provided parameters
        /// </returns>
        /// <remarks>
        /// Apps Center always create one instance of requested app, so repeated calls with the same parameters is ignored
        /// </remarks>
        private static IApp GetApp(string packageName, Guid id, string typeName, string assemblyName)
        {
            var app = AppsCache.Get(id);

            if (app == null)
            {
                var type = GetAppType(packageName, id, typeName, assemblyName);
                
                if (type != null)
                {
                    app = CreateAppInstance(id, type);
                }
            }

            return app;
        }

        /// <summary>
        /// Gets app type from packages
        /// </summary>
        /// <param name="packageName">
        /// Package name from which our app is compiled
        /// </param>
        /// <param name="id">
        /// Id of app to get
        /// </param>
        /// <param name="typeName">
        /// Name of app type
        /// </param>
        /// <param name="assemblyName">
        /// Name of assembly that contains app type specified by <c>typeName</c>
        /// </param>
        /// <returns>
        /// Instance of app matched by the provided parameters
        /// </returns>
        private static Type GetAppType(string packageName, Guid id, string typeName, string assemblyName)
        {
            var assembly = GetAssembly(packageName, assemblyName);

            var type = assembly.GetType(typeName, false);

            if (!AppHelper.IsAppType(type))
                return null;

            var info = AppHelper.GetAppInfo(type);

            // The id declared on the type must equal the manifest id, otherwise the type is
            // rejected.
            if (info == null || new Guid(info.Id) != id)
                return null;

            return type;
        }

        /// <summary>
        /// Creates instance of requested app.
        /// </summary>
        /// <param name="id">
        /// Application ID
        /// </param>
        /// <param name="type">
        /// Type that implements application contract
        /// </param>
        /// <returns>
        /// Returns instance of the specified type if created succefully, otherwise returns null
        /// </returns>
        private static IApp CreateAppInstance(Guid id, Type type)
        {
            var app = Activator.CreateInstance(type) as IApp;

            AppsCache.Add(id, app);

            return app;
        }

        
        /// <summary>
        /// Gets assembly (or dll library) from manifest file passed in
        /// </summary>
        /// <param name="packageName">
        /// Package name (Manifest file without ".apps" extenstion)
        /// </param>
        /// <param name="assemblyName">
        /// Assembly name to locate at the same location of manifest file
        /// </param>
        /// <returns>
        /// Returns an assembly which provided applications
        /// </returns>
        private static Assembly GetAssembly(string packageName, string assemblyName)
        {
            Assembly assembly;

            // The lookup runs under the lock, since another worker may be adding to the cache;
            // this also stops two workers from both loading the file, since Add throws on a
            // duplicate key.
            lock (assembliesCache)
            {
                if (!assembliesCache.TryGetValue(assemblyName, out assembly))
                {
                    assembly = Assembly.LoadFile(Path.Combine(Path.Combine(Application.ApplicationBase, packageName), assemblyName));
                    assembliesCache.Add(assemblyName, assembly);
                }
            }

            return assembly;
        }
    }
}
