using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VeldaBex.Concert
{
    /// <summary>
    /// The program's own application paths and closing event. Code in the VeldaBex.Concert
    /// namespaces finds this class before System.Windows.Forms.Application, so the WinForms
    /// members that code calls are passed on unchanged.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// The base folder of the program: the launcher's folder, which holds the *.apps manifests
        /// and the package folders.
        /// </summary>
        public static string ApplicationBase
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Raised when the program exits.
        /// </summary>
        public static event EventHandler Closing
        {
            add { System.Windows.Forms.Application.ApplicationExit += value; }
            remove { System.Windows.Forms.Application.ApplicationExit -= value; }
        }

        /// <summary>
        /// A sub folder of the per-user data folder; it is created when missing.
        /// </summary>
        public static string GetGenericPath(string folder)
        {
            string path = Path.Combine(GetGenericPath(), folder);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The path of a file in the per-user data folder.
        /// </summary>
        public static string GetGenericFile(string fileName)
        {
            return Path.Combine(GetGenericPath(), fileName);
        }

        private static string GetGenericPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VeldaBex");
            Directory.CreateDirectory(path);
            return path;
        }

        public static string StartupPath
        {
            get { return System.Windows.Forms.Application.StartupPath; }
        }

        public static string ExecutablePath
        {
            get { return System.Windows.Forms.Application.ExecutablePath; }
        }

        public static bool MessageLoop
        {
            get { return System.Windows.Forms.Application.MessageLoop; }
        }

        public static event ThreadExceptionEventHandler ThreadException
        {
            add { System.Windows.Forms.Application.ThreadException += value; }
            remove { System.Windows.Forms.Application.ThreadException -= value; }
        }

        public static void EnableVisualStyles()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
        }

        public static void SetCompatibleTextRenderingDefault(bool defaultValue)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(defaultValue);
        }

        public static void Run(Form mainForm)
        {
            System.Windows.Forms.Application.Run(mainForm);
        }

        public static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }

        public static void Exit()
        {
            System.Windows.Forms.Application.Exit();
        }

        public static void Restart()
        {
            System.Windows.Forms.Application.Restart();
        }
    }
}
