/*
 * Starts the launcher. A splash screen is shown on the UI thread, and an update pass runs on a
 * thread-pool thread. The updater's progress, message and prompt callbacks are forwarded to the
 * splash screen. When updating finishes, work is posted back to the UI thread through the
 * SynchronizationContext captured when the splash was shown. That work loads the main shell form
 * from a library by reflection and makes it the application's main form. Just before that, an
 * AssemblyResolve handler is installed that looks for missing libraries in the application's
 * subdirectories and caches each one it finds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using VeldaBex.Concert.Updating;
using VeldaBex.Concert.StringProxy;
using VeldaBex.Concert.Properties;

namespace VeldaBex.Concert
{
    public class ConcertApplicationContext : ApplicationContext
    {
        /// <summary>
        /// Created and shown by the constructor, then set to null once the shell form has been
        /// shown and the splash killed.
        /// </summary>
        private SplashScreenForm splashScreen = null;
        public static readonly string ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The path is fixed once, at type initialization, to a file in the log folder named with
        /// the year and month of that moment, and WriteLog appends to it.
        /// </summary>
        private static string LogName = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log\\360AutobidUpdater" + DateTime.Now.ToString("yyyyMM") + ".log");
       
        /// <summary>
        /// Holds the UI-thread context captured in ShowSplashScreen. updater_UpdatingFinished posts
        /// through it from the worker thread, so ShowSplashScreen has to run before the updater is
        /// queued.
        /// </summary>
        private SynchronizationContext context;
        public ConcertApplicationContext()
        {
            // Runs first, on the constructing UI thread, so the form exists and the context is
            // captured before the worker can raise any updater event.
            this.ShowSplashScreen();
            // The update pass blocks for its whole run, so it is kept off the UI thread and the
            // splash keeps painting while it works.
            ThreadPool.QueueUserWorkItem((obj) => { this.RunUpader(); });
        }
        private void updater_UpdatingFinished()
        {
            // Raised on the worker thread, so the splash changes and the shell load are marshalled
            // to the UI thread instead of being done here.
            context.Post(new SendOrPostCallback((object obj) =>
            {
                // Mono drops exceptions thrown in posted callbacks; this hands them to the
                // handler .NET would use (a dialog there, the console under Mono).
                try
                {
                splashScreen.TopMost = true;
                splashScreen.ShowInTaskbar = false;
                splashScreen.ShowLoadingApps();
                this.LoadConcert();
                }
                catch (Exception ex)
                {
                    Application.OnThreadException(ex);
                }
            }), null);
        }

        /// <summary>
        /// These relays run on the worker thread. The splash methods they call either only store
        /// values that its timer paints later, or marshal their own dialogs with Invoke.
        /// </summary>
        private void updater_DownloadCountProgressChanged(int current, int total)
        {
            this.splashScreen.ShowUpdatingProgress(current, total);
        }

        private void updater_DownloadProgressChanged(string name
                , long size, long totalSize, int percentage)
        {
            this.splashScreen.ShowDownloadingProgress(name, size, totalSize, percentage);
        }

        private void updater_DownloadMessageChanged(string message)
        {
            this.splashScreen.ShowMessage(message);
        }

        void updater_OnShowNotifier(string path)
        {
            this.splashScreen.ShowNotifier(path);
        }

        /// <summary>
        /// The updater's worker waits for this answer while the splash shows the dialog on the UI
        /// thread and returns whether the user accepted.
        /// </summary>
        private bool updater_OnShowAgreement(string path)
        {
            return this.splashScreen.ShowAgreement(path);
        }

        private bool updater_OnShowNewVersionDetail(string oldVersion, string newVersion, string detail)
        {
            return this.splashScreen.ShowNewVersionDetail(oldVersion, newVersion, detail);
        }

        private void ShowSplashScreen()
        {
            Image img = Resources.SplashScreen;
            this.splashScreen = new SplashScreenForm();
            this.splashScreen.Width = img.Width;
            this.splashScreen.Height = img.Height;
            this.splashScreen.Show();
            this.splashScreen.SetBitmap(img as Bitmap);
            // Captured after Show, on the thread that built the form, so that later Post calls run
            // on this UI thread.
            context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Subscribes every handler, runs the update synchronously on this worker thread, then
        /// detaches the same handlers. Removing them with newly built delegates works because
        /// delegates to the same method and target compare equal.
        /// </summary>
        private void RunUpader()
        {
            Updater updater = new Updater();
            updater.UpdatingFinished += new Action(updater_UpdatingFinished);
            updater.DownloadProgressChanged += new Action<string, long, long, int>(updater_DownloadProgressChanged);
            updater.DownloadCountProgressChanged += new Action<int, int>(updater_DownloadCountProgressChanged);
            updater.DownloadMessageChanged += new Action<string>(updater_DownloadMessageChanged);
            updater.OnShowAgreement += new Func<string, bool>(updater_OnShowAgreement);
            updater.OnShowNewVersionDetail += new Func<string, string, string, bool>(updater_OnShowNewVersionDetail);
            updater.OnShowNotifier += new Action<string>(updater_OnShowNotifier);
            updater.Execute();
            updater.UpdatingFinished -= new Action(updater_UpdatingFinished);
            updater.DownloadProgressChanged -= new Action<string, long, long, int>(updater_DownloadProgressChanged);
            updater.DownloadCountProgressChanged -= new Action<int, int>(updater_DownloadCountProgressChanged);
            updater.DownloadMessageChanged -= new Action<string>(updater_DownloadMessageChanged);
            updater.OnShowAgreement -= new Func<string, bool>(updater_OnShowAgreement);
            updater.OnShowNewVersionDetail -= new Func<string, string, string, bool>(updater_OnShowNewVersionDetail);
            updater.OnShowNotifier -= new Action<string>(updater_OnShowNotifier);


        }
        /// <summary>
        /// Full paths of the application base's immediate subdirectories, read once by LoadConcert
        /// and searched in order by the resolver.
        /// </summary>
        string[] packages;
        private void LoadConcert()
        {
            WriteLog("LoadConcert() start ...");
            packages = Directory.GetDirectories(ApplicationBase);
            assembliesCache = new Dictionary<string, Assembly>(StringComparer.InvariantCultureIgnoreCase);
            // packages and the cache are filled before the handler is attached, because the
            // handler reads both and can fire as soon as the shell library needs a dependency.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            this.ShowConcertShell();
            WriteLog("ShowConcertShell() end ...");
        }
        private void ShowConcertShell()
        {
            WriteLog("ShowConcertShell() start ...");

            // Loads the shell library from a fixed subfolder path. Dependencies the runtime cannot
            // find on its own raise AssemblyResolve, which is handled below.
            string concertShellFile = Path.Combine(ApplicationBase, "Fenvitor\\VeldaBex.Concert.AutoPosition.UI.dll");
            Assembly assemblie = Assembly.LoadFile(concertShellFile);
            WriteLog(ApplicationBase + " assembly");
            // Created through its parameterless constructor by full type name. The as cast yields
            // null if the type is missing or is not a Form.
            Form concertShell = assemblie.CreateInstance("VeldaBex.Concert.AutoPosition.UI.AutoPositionMainForm") as Form;
            WriteLog("CreateInstance");

            // An icon from this launcher's embedded resources is used only when the shell sets
            // none. If that resource is missing, the shell keeps no icon.
            if(concertShell.Icon == null)
            {
                Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("VeldaBex.Concert.AFP.ico");
                if (iconStream != null)
                {
                    concertShell.Icon = new Icon(iconStream);
                }
            }

            // On the shell's first display the splash is closed through Kill, which keeps that
            // close from ending the process. Then the shell's public CheckUpdate method is called
            // by reflection with no arguments.
            concertShell.Shown += (object sender, EventArgs e) =>
        {
            if (concertShell.Visible)
            {
                if (this.splashScreen != null)
                {
                    splashScreen.Kill();//释放启动画面
                    this.splashScreen = null;
                }
            }

            //检查并开始更新
            assemblie.GetType("VeldaBex.Concert.AutoPosition.UI.AutoPositionMainForm").GetMethod("CheckUpdate").Invoke(concertShell, null);
        };

            concertShell.FormClosing += (object sender, FormClosingEventArgs e) =>
        {
            WriteLog("form.FormClosing ApplicationMutex.RemoveMutex()");
            ApplicationMutex.RemoveMutex();
        };

            // A shell that disposed itself during construction is not shown and does not become
            // MainForm.
            if (concertShell.IsDisposed)
                return;
            WriteLog("form.Show()");
            concertShell.Show();
            WriteLog("after form.Show()");
            // Because the shell is MainForm, closing it ends this context's message loop.
            this.MainForm = concertShell;

        }

        Dictionary<string, Assembly> assembliesCache;

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = args.Name;
            int index = name.IndexOf(',');
            if (index != -1)
            {
                name = name.Substring(0, index);
            }
            name = name + ".dll";

            Assembly assembly = null;
            // The lock makes the check and the later add one step, so the Add inside
            // ResolveAssembly never meets a duplicate key.
            lock (assembliesCache)
            {
                if (!assembliesCache.TryGetValue(name, out assembly))
                {
                    if (!this.ResolveAssembly(name, "common", out assembly))
                    {
                        foreach (string packageName in packages)
                        {
                            if (this.ResolveAssembly(name, packageName, out assembly))
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return assembly;
        }

        /// <summary>
        /// Returns true and caches the assembly only when ResolveAssemblyPath accepts the folder
        /// and the file exists. Load failures are rethrown with the path in the message, and a bad
        /// image becomes a FileLoadException.
        /// </summary>
        private bool ResolveAssembly(string fileName, string packageName, out Assembly assembly)
        {
            string assemblyPath;
            if (this.ResolveAssemblyPath(fileName, packageName, out assemblyPath) && File.Exists(assemblyPath))
            {
                try
                {
                    assembly = Assembly.LoadFile(assemblyPath);
                }
                catch (ArgumentNullException ex)
                {
                    throw new FileNotFoundException(string.Format("Resolve assembly failed. The file '{0}' not found in packages.", fileName), fileName, ex);
                }
                catch (FileNotFoundException ex)
                {
                    string message = "File not found.{1}{0}";
                    message = string.Format(message, assemblyPath, Environment.NewLine);
                    throw new FileNotFoundException(message, assemblyPath, ex);
                }
                catch (FileLoadException ex)
                {
                    string message = "Load assembly failed.{1}{0}";
                    message = string.Format(message, assemblyPath, Environment.NewLine);
                    throw new FileLoadException(message, assemblyPath, ex);
                }
                catch (BadImageFormatException ex)
                {
                    string message = "Load assembly failed.{1}{0}";
                    message = string.Format(message, assemblyPath, Environment.NewLine);
                    throw new FileLoadException(message, assemblyPath, ex);
                }

                this.assembliesCache.Add(fileName, assembly);
                return true;
            }

            assembly = null;
            return false;
        }

        private bool ResolveAssemblyPath(string fileName, string packageName, out string path)
        {
            // Folders whose last path segment matches one of these names, in any letter case, are
            // never searched. For every other folder, Combine with the already rooted package path
            // gives that path itself plus the file name, so "C:\App\Plugins" and "Foo.dll" give
            // "C:\App\Plugins\Foo.dll".
            switch (Path.GetFileName(packageName).ToLowerInvariant())
            {
                case "common":
                case "layout":
                case "error":
                case "trace":
                case "zh-chs":
                case "en-us":
                case "bak":
                case "licensefile.dat":
                    path = "";
                    return false;
                default:
                    path = Path.Combine(Path.Combine(ApplicationBase, packageName), fileName);
                    return true;
            }
        }
        /// <summary>
        /// Before each write it makes sure the log folder exists and deletes the previous month's
        /// file. It then creates the current file if needed and appends "[timestamp]message" in
        /// GB2312. Every exception is swallowed, so logging never interrupts startup.
        /// </summary>
        private static void WriteLog(string message)
        {
            try
            {
                string lastMonthLogName = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log\\360AutobidUpdater" + DateTime.Now.AddMonths(-1).ToString("yyyyMM") + ".log");
                string dir = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(lastMonthLogName))
                {
                    File.Delete(lastMonthLogName);
                }

                if (!File.Exists(LogName))
                {
                    FileStream stream = File.Create(LogName);
                    stream.Close();
                    stream.Dispose();
                }

                using (StreamWriter writer = new StreamWriter(LogName, true, Encoding.GetEncoding("GB2312")))
                {
                    writer.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                }
            }
            catch
            {

            }
        }
    }
}
