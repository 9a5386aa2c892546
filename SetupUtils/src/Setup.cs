/*
 * Helper methods for a Windows setup program that installs and removes a per-user ClickOnce
 * application. They read and edit the current user's Uninstall registry entries and poll running
 * processes, asking the user to close the application before going on. They also copy an uninstall
 * folder into a per-user data folder and place a Start-menu shortcut to it, and add a certificate
 * to the current user's trusted publisher store. Other methods launch rundll32 with dfshim.dll
 * commands to clear the online application cache or start ClickOnce maintenance. Dialogs are
 * parented to the setup window found by its title, through WindowWrapper, which wraps a raw handle
 * as an IWin32Window.
 */
using System;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using IWshRuntimeLibrary;


namespace SetupUtils
{
    /// <summary>
    /// Fixed names shared by the helper methods, so that the install and uninstall steps agree on
    /// file, folder and display names.
    /// </summary>
    public static class SetupConstants
    {
        /// <summary>
        /// Used as the application identity inside UnistallString, so changing it changes what the
        /// maintenance command targets.
        /// </summary>
        public static readonly string _ADDINFILENAME = "VeldaBex.BaiduEditor.application";
        public static readonly string _PUBLISHERNAME = "百度推广助手";
        public static readonly string _PRODUCTNAME = "百度推广助手";
        public static readonly string _CERTNAME = "BaiduEditorCert.cer";
        public static readonly string _SUFFIX = ".appref-ms";
        public static readonly string _STATE = "state";
        public static readonly string _ICONNAME = "baidu.ico";
        public static readonly string _PRODUCTCODE = "{FD5928D4-8DAB-452B-8B62-B4F5A427BBD8}";
        public static readonly string _UNINSTALLEXE = "UnistallSolution.exe";
        /// <summary>
        /// Combined with both the installation directory and the general folder in
        /// CreateUnstallShortCut; CleanTempFiles spares a folder of the same name through its own
        /// literal, so the two names must stay equal.
        /// </summary>
        public static readonly string _UNINSTALLFOLDER = "Uninstall";

    }
    /// <summary>
    /// Stateless apart from the two static strings below, which are shared between methods.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Arguments for rundll32 that call the dfshim.dll ShArpMaintain entry with the application
        /// identity; both RunUnistaller overloads pass this string unchanged.
        /// </summary>
        static readonly string UnistallString = String.Format(" dfshim.dll,ShArpMaintain {0}, Culture=zh-CHS, PublicKeyToken=936e7ed137bc368e, processorArchitecture=msil", SetupConstants._ADDINFILENAME);
        /// <summary>
        /// Version of this setup; CheckOldVersion refuses to go on when the registered version is
        /// higher than this one.
        /// </summary>
        static readonly string currentVersionString = "1.0.2.11";
        /// <summary>
        /// Checks the old version.
        /// </summary>
        public static void CheckOldVersion()
        {
            RegistryKey key = null;
            try
            {
                // Opened read-only; a missing key yields null, meaning nothing is registered, and
                // the check passes.
                key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\68ae8036965bc523");
                if (key != null)
                {
                    object value = key.GetValue("DisplayVersion");
                    if (value != null)
                    {
                        Version thisVersion = new Version(currentVersionString);
                        Version installedVersion = new Version(value.ToString());
                        if (installedVersion > thisVersion)
                        {
                            // The exception is the only signal to the caller that setup should
                            // stop.
                            throw new ApplicationException(SR.Old_Version_Warning_Message);
                        }
                    }
                }
            }
            finally
            {
                // Runs on both the normal and the throwing path, so the registry handle is
                // released either way.
                if (key != null)
                {
                    key.Close();
                }
            }
        }
        /// <summary>
		/// Waits until the application is no longer running, or throws when the user cancels.
        /// mainWindowTitle the WindowTitle of the current setup.exe,user may have more than 1 setup.exe running.
		/// </summary>
        public static void CheckApplicationRunning(string mainWindowTitle)
        {
            // Prompt text built around the localized Retry and Cancel button labels; the second
            // string becomes the exception message when the user cancels.
            string titleMessage = "应用程序正在运行. 请关闭应用程序点击 <" + SR.Button_Text_Retry + "> 继续安装或者点击<" + SR.Button_Text_Cancel + ">退出。";
            string message = "你选择了<" + SR.Button_Text_Cancel + ">,安装程序会清理已经安装的文件!";

            // The check runs again on every pass, so the dialog repeats until no matching process
            // remains or the user cancels. When no setup window matched, the wrapped handle is
            // zero.
            while (IsApplicationRunning(mainWindowTitle, out IntPtr setupIntPtr))
            {
                DialogResult result = MessageBox.Show(new WindowWrapper(setupIntPtr), titleMessage, SR.Title_Warning_Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Retry)
                {
                    continue;
                }

                // Cancel ends the wait by throwing rather than returning, unlike
                // CheckApplicationRunningForUninstall.
                throw new Exception(message);

            }
        }
        /// <summary>
        /// Determines whether the application is running and finds the window handle of the setup process.
        /// </summary>
        private static bool IsApplicationRunning(string mainWindowTitle, out IntPtr setupIntPtr)
        {          
            // Whether the application is running depends only on processes with this exact name;
            // the window search below only picks the owner for the dialogs.
            Process[] tongxueLuProcesses = Process.GetProcessesByName("veldaBex.BaiduEditor");
            // Starts as IntPtr.Zero, so the out parameter is set even when no window title
            // matches.
            setupIntPtr = new IntPtr();
            // Processes named setup are searched first. msiexec is searched only when no setup
            // process exists at all, even if none of the setup processes had the given title.
            Process[] setupProcesses = Process.GetProcessesByName("setup");
            if (setupProcesses.Length > 0)
            {
                foreach (var process in setupProcesses)
                {
                    // Several setup instances may run at once, so the exact window title picks the
                    // current one; the first match wins.
                    if (process.MainWindowTitle == mainWindowTitle)
                    {
                        setupIntPtr = process.MainWindowHandle;
                        break;
                    }
                }
            }
            else
            {
                Process[] msiexecProcesses = Process.GetProcessesByName("msiexec");
                if (msiexecProcesses.Length > 0)
                {
                    foreach (var process in msiexecProcesses)
                    {
                        if (process.MainWindowTitle == mainWindowTitle)
                        {
                            setupIntPtr = process.MainWindowHandle;
                            break;
                        }
                    }
                }
            }
            // Any count above zero counts as running.
            return tongxueLuProcesses.Length > 0;
        }
        /// <summary>
        /// Gets the folder of the executing assembly.
        /// </summary>
        /// <returns>Activation folder location.</returns>
        public static string GetInstallationDirectory()
        {
            // Uses the location of the executing assembly, so the result is the folder this helper
            // DLL was loaded from.
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            FileInfo currentFileInfo = new FileInfo(currentAssembly.Location);
            return currentFileInfo.DirectoryName;
        }

		/// <summary>
		/// Clears the online application cache.
		/// </summary>
		public static void ClearAppCatch()
		{
            // Blocks until rundll32 exits; the exit code is discarded.
            RunWaitProcess("rundll32.exe", " dfshim.dll,CleanOnlineAppCache");
        }
        /// <summary>
        /// Deletes the files and folders under the general folder, except the uninstall folder.
        /// </summary>
        public static void CleanTempFiles()
        {
            // GetGenaralFolder creates the folder if it is missing, so the enumeration below does
            // not fail on a first run.
            string generalFolder = GetGenaralFolder();
            string uninstallFolder = Path.Combine(generalFolder, "Uninstall");
            foreach (string dir in Directory.GetDirectories(generalFolder, "*.*", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    // Case-insensitive comparison of full paths; both paths come from the same
                    // combined root, so the Uninstall folder is matched and skipped.
                    if (string.Compare(dir, uninstallFolder, true) != 0)
                    {
                        // Recursive delete; an IOException, such as a file in use, skips only that
                        // folder and the loop continues.
                        Directory.Delete(dir, true);
                    }
                }
                catch (IOException)
                {

                }
            }
            // Unlike the folder loop, a single IOException here stops all remaining file
            // deletions.
            try
            {
                foreach (string file in Directory.GetFiles(generalFolder, "*.*", SearchOption.TopDirectoryOnly))
                {
                    File.Delete(file);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Per-user local application data folder, used as the working area for cleanup and for the
        /// copied uninstaller. It is created on demand, so callers can rely on it existing.
        /// </summary>
        public static string GetGenaralFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BaiduEditor");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }
        /// <summary>
		/// Creates a shortcut on the desktop for launching application.
		/// </summary>
        public static void CreateShortCutOnDeskTop(string folderName, string appName)
        {
            // Copies the Start-menu entry named appName from the folderName subfolder of Programs
            // to the desktop. The source must already exist or File.Copy throws.
            string destPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), appName);
            string sourcePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), Path.Combine(folderName, appName));
            CopyFile(sourcePath, destPath);
        }

		/// <summary>
		/// Copy files from the source to destination folder.Overwrites file ifFileExists.
		/// </summary>
		/// <param name="sourcePath">sourcePath</param>
		/// <param name="destPath">destPath</param>
		public static void CopyFile( string sourcePath, string destPath)
		{           
            // Overwrite is true, so an existing destination file is replaced instead of causing an
            // exception.
            File.Copy(sourcePath, destPath, true);    
        }
        /// <summary>
        /// Installs the cert.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void InstallCert(string path)
        {
            X509Certificate2 cert = new X509Certificate2(path);
             // The current user's TrustedPublisher store, opened for writing so the certificate
             // can be added.
             X509Store store = new X509Store(StoreName.TrustedPublisher, StoreLocation.CurrentUser);
             store.Open(OpenFlags.ReadWrite);
             try
             {
                 // The lookup is by thumbprint with validOnly false, so an already present
                 // certificate is found even if its chain does not validate, and running setup
                 // again adds no duplicate.
                 X509Certificate2Collection certs = store.Certificates.Find(
                     X509FindType.FindByThumbprint, cert.Thumbprint, false);
                 if (certs.Count < 1)
                 {
                     store.Add(cert);
                 }
             }
             finally
             {
                 // Closed in finally so the store is released even if the search or the add
                 // throws.
                 store.Close();
             }
         }
        /// <summary>
        /// Changes the name of the click once icon.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="iconPath">The icon path.</param>
        public static void ChangeClickOnceIcon(string name, string iconPath)
        {
            // Lists the per-user Uninstall entries and sets DisplayIcon on the first one whose
            // DisplayName equals name exactly. Nothing changes when no entry matches or the parent
            // key is missing.
            RegistryKey controlPanelProgramsKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
            if (controlPanelProgramsKey != null)
            {
                RegistryKey applicationKey = null;
                try
                {
                    string[] keyNames = controlPanelProgramsKey.GetSubKeyNames();
                    foreach (string keyName in keyNames)
                    {
                        // Opened writable because DisplayIcon is written to this key.
                        applicationKey = controlPanelProgramsKey.OpenSubKey(keyName, true);
                        if (applicationKey != null)
                        {
                            object displayName = applicationKey.GetValue("DisplayName");
                            if (displayName != null)
                            {
                                // The cast assumes a string value; a DisplayName stored as another
                                // registry type throws InvalidCastException.
                                if ((string)displayName == name)
                                {
                                    applicationKey.SetValue("DisplayIcon", iconPath);
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (applicationKey != null)
                    {
                        applicationKey.Close();
                    }
                    controlPanelProgramsKey.Close();
                }
            }
        }

        /// <summary>
        /// Creates the publisher folder under the Start menu's Programs if needed and saves a .lnk
        /// there whose target is the uninstaller executable. The shortcut's file name and
        /// description are the product name prefixed with a fixed localized word.
        /// </summary>
        public static void CreateUnistallClickOnceShortCut(string publisherName, string productName, string unistallexePath)
        {

            string sourcePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), publisherName);
            if (!Directory.Exists(sourcePath))
            {
                Directory.CreateDirectory(sourcePath);
            }

            // Builds the shortcut through the Windows Script Host COM object from the
            // IWshRuntimeLibrary interop.
            WshShell shell = new WshShellClass();
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(Path.Combine(sourcePath, "卸载" + productName + ".lnk"));
            shortcut.TargetPath = unistallexePath;
            shortcut.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // WindowStyle 1 opens the target in a normal window.
            shortcut.WindowStyle = 1;
            shortcut.Description = "卸载" + productName;
            // The icon is taken from msiexec.exe in the system folder, which is also the working
            // directory.
            shortcut.IconLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "msiexec.exe");
            shortcut.Save();
        }

        /// <summary>
        /// Deletes the whole publisher folder under Programs recursively, so anything else in that
        /// folder is removed along with the shortcut; an IOException is ignored.
        /// </summary>
        public static void RemoveUnistallShortCut(string publisherName, string productName)
        {
            string sourcePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), publisherName);
            try
            {
                if (Directory.Exists(sourcePath))
                {
                    Directory.Delete(sourcePath, true);
                }
            }
            catch (IOException)
            {
            }
        }
        /// <summary>
        /// Creates the unstall short cut.
        /// </summary>
        public static void CreateUnstallShortCut()
        {
            // Copies the Uninstall folder shipped beside this assembly into the general folder,
            // then points the shortcut at that per-user copy; CleanTempFiles spares this copy.
            string orginalPath = System.IO.Path.Combine(GetInstallationDirectory(), SetupConstants._UNINSTALLFOLDER);
            string newPath = System.IO.Path.Combine(GetGenaralFolder(), SetupConstants._UNINSTALLFOLDER);
            CopyAllInDirectory(orginalPath, newPath);
            CreateUnistallClickOnceShortCut(SetupConstants._PUBLISHERNAME, SetupConstants._PRODUCTNAME, System.IO.Path.Combine(newPath, SetupConstants._UNINSTALLEXE));
        }
        /// <summary>
        /// Copies all in directory.
        /// </summary>
        /// <param name="sPath">The S path.</param>
        /// <param name="dPath">The D path.</param>
        public static void CopyAllInDirectory(string sPath, string dPath)
        {

            // Recursive copy: the files at this level are overwritten in the destination, then
            // each subfolder is copied by the same method into a subfolder of the same name. A
            // missing source throws from GetFiles after the destination has already been created.
            if (!Directory.Exists(dPath))
            {
                Directory.CreateDirectory(dPath);
            }
            string[] files = Directory.GetFiles(sPath);
            foreach (string file in files)
            {
                File.Copy(file, System.IO.Path.Combine(dPath, Path.GetFileName(file)), true);
            }
            string[] dirs = Directory.GetDirectories(sPath);
            foreach (string dir in dirs)
            {
                CopyAllInDirectory(dir, System.IO.Path.Combine(dPath, Path.GetFileName(dir)));
            }
        }
        /// <summary>
        /// Runs the process.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="args">The args.</param>
        public static void RunProcess(string path, string args)
        {
            // Starts the process without waiting and without keeping the Process object.
            Process.Start(path, args);

        }
        /// <summary>
        /// Runs the wait process.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="args">The args.</param>
        ///<returns>the exit code of process.</returns>
        public static int RunWaitProcess(string path, string args)
        {
            Process p = new Process();
            try
            {
                p.StartInfo.FileName = path;
                // Arguments are set only when non-empty; otherwise the default is left in place.
                if (!string.IsNullOrEmpty(args))
                { 
                    p.StartInfo.Arguments = args;               
                }
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                // Waits with no timeout, so the caller blocks until the child exits.
                p.WaitForExit();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Start failures, such as a missing executable, are rethrown with the native error
                // code in the message and the original exception as the inner one.
                throw new Exception("WIN32Exception error code was " + ex.NativeErrorCode, ex);
            }
            // Read after WaitForExit, so the process has already ended when ExitCode is queried.
            return p.ExitCode;
        }

        /// <summary>
        /// Runs the unistaller.
        /// </summary>
        /// <param name="windowName">Name of the window.</param>
        public static void RunUnistaller(string windowName)
        {
            // Fires the ClickOnce maintenance command and returns at once; the parameterless
            // overload waits for it instead.
            RunProcess("rundll32.exe", UnistallString);
        } 
        /// <summary>
        /// Checks the application running for uninstall.
        /// </summary>
        /// <param name="mainWindowTitle">The main window title.</param>
        /// <returns>true if application closed. false if cancled</returns>
        public static bool CheckApplicationRunningForUninstall(string mainWindowTitle)
        {
            // Same retry loop as CheckApplicationRunning, but Cancel is reported as false instead
            // of throwing; true means no matching process remains.
            string titleMessage = "应用程序正在运行. 请关闭应用程序点击 <" + SR.Button_Text_Retry + "> 继续安装或者点击<" + SR.Button_Text_Cancel + ">退出。";
            while (IsApplicationRunning(mainWindowTitle, out IntPtr setupIntPtr))
            {
                DialogResult result = MessageBox.Show(new WindowWrapper(setupIntPtr), titleMessage, SR.Title_Warning_Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Retry)
                {
                    continue;
                }
                return false;
            }
            return true;

        }
        /// <summary>
        /// Scans the per-user Uninstall entries for one whose DisplayName equals name exactly and
        /// returns true on the first match. A missing Uninstall key or no match gives false.
        /// </summary>
        public static bool CheckClickOnceInstalled(string name)
        {
            bool isInstalled = false;
            RegistryKey controlPanelProgramsKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
            if (controlPanelProgramsKey != null)
            {
                RegistryKey applicationKey = null;
                try
                {
                    string[] keyNames = controlPanelProgramsKey.GetSubKeyNames();
                    for (int i = 0; i < keyNames.Length; i++)
                    {
                        applicationKey = controlPanelProgramsKey.OpenSubKey(keyNames[i], true);
                        if (applicationKey != null)
                        {
                            object displayName = applicationKey.GetValue("DisplayName");
                            if (displayName != null)
                            {
                                if ((string)displayName == name)
                                {
                                    isInstalled = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (applicationKey != null)
                    {
                        applicationKey.Close();
                    }
                    controlPanelProgramsKey.Close();
                }
            }
            return isInstalled;
        }

        /// <summary>
        /// Runs the unistaller.
        /// </summary>
        public static void RunUnistaller()
        {
            // Runs the same command as the overload above, but with a hidden window and waited on,
            // so the caller continues only after rundll32 exits; the exit code is not read.
            Process p = new Process();
            p.StartInfo.FileName = "rundll32.exe";
            p.StartInfo.Arguments = UnistallString;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            p.WaitForExit();
        }
    }   
}
