/*
 * Keeps the chosen language in the appSettings section of the launching executable's configuration
 * file, and turns that choice into a resource file for the string manager to load. A lazily
 * created singleton opens the configuration once. ResourceName and ConfigVersion read entries with
 * fallbacks and save the file on every set. ResourcePath maps the name to a .lgg file in a
 * Language folder beside this assembly, and otherwise falls back to DefaultSR.dat. LoadResource
 * loads that path and relays progress as percentages through the Loading event while IsLoading is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.ComponentModel;

namespace VeldaBex.Concert.StringManagement
{
    public class Config
    {
        public const string CurrentResource = "CurrentSR";
        public const string CurrentConfigVersion = "ConfigVersion";

        public const string DefaultResourceName = "Default";

        public const string FolderName = "Language";
        public const string DefaultResourceFileName = "DefaultSR.dat";

        public const string ResourceFileExtension = ".lgg";

        /// <summary>
        /// Only the file name of the running executable is kept. The constructor joins it to this
        /// assembly's folder: with Foo.exe in C:\App and this assembly in C:\App\lib, the
        /// configuration is opened for C:\App\lib\Foo.exe.
        /// </summary>
        public static readonly String LaunchExeFileName = System.IO.Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);

        private static Config obj;

        #region Property
        public static Config Instance
        {
            get
            {
                //
                // Uses double-checked locking pattern to create a thread-safe singleton with lazy initialization.
                //
                if (obj == null)
                {
                    lock (typeof(Config))
                    {
                        if (obj == null)
                        {
                            obj = new Config();
                        }
                    }
                }
                return obj;
            }
        }

        private System.Configuration.Configuration config;
        private System.Configuration.AppSettingsSection section;

        private Config()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(assembly.Location);
            fileInfo = new System.IO.FileInfo(System.IO.Path.Combine(fileInfo.Directory.FullName, LaunchExeFileName));
            // OpenExeConfiguration(path) works with the file at path plus ".config", so the
            // settings come from Foo.exe.config in that folder.
            config = ConfigurationManager.OpenExeConfiguration(fileInfo.FullName);
            section = config.AppSettings;
        }

        public string ResourceName
        {
            get
            {
                // A missing CurrentSR entry reads as "Default", which makes ResourcePath choose
                // DefaultSR.dat.
                KeyValueConfigurationElement element = section.Settings[CurrentResource];
                if (element != null)
                {
                    return element.Value;
                }
                return DefaultResourceName;
            }
            set
            {
                KeyValueConfigurationElement element = section.Settings[CurrentResource];
                if (element == null)
                {
                    section.Settings.Add(CurrentResource, value);
                }
                else
                {
                    element.Value = value;
                }
                // Every set writes the configuration file to disk, even when the value is
                // unchanged.
                config.Save();
            }
        }

        public string ResourcePath
        {
            get
            {
                string resourceName = this.ResourceName;
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(assembly.Location);
                // The comparison is ordinal and case-sensitive, so only the exact string "Default"
                // skips the .lgg lookup. For example, "English" maps to Language\English.lgg, and
                // to DefaultSR.dat if that file does not exist.
                if (!DefaultResourceName.Equals(resourceName))
                {
                    resourceName += ResourceFileExtension;
                    string folderFullName = System.IO.Path.Combine(fileInfo.Directory.FullName, FolderName);

                    resourceName = System.IO.Path.Combine(folderFullName, resourceName);
                    if (System.IO.File.Exists(resourceName))
                    {
                        return resourceName;
                    }
                }
                return System.IO.Path.Combine(fileInfo.Directory.FullName, DefaultResourceFileName);
            }
        }

        public bool IsDefault
        {
            get
            {
                return ResourceName == DefaultResourceName;
            }
        }

        public static string[] GetResourceNames()
        {
            List<string> list = new List<string>();
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(assembly.Location);
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(System.IO.Path.Combine(fileInfo.Directory.FullName, FolderName));
            if (directoryInfo.Exists)
            {
                foreach (System.IO.FileInfo item in directoryInfo.GetFiles())
                {
                    string etx = item.Name;
                    // The length check skips a file named just ".lgg". Stripping the extension
                    // turns "Chinese.lgg" into the name "Chinese".
                    if (etx.EndsWith(ResourceFileExtension) &&
                        etx.Length > ResourceFileExtension.Length)
                    {
                        list.Add(etx.Remove(etx.Length - ResourceFileExtension.Length));
                    }
                }
            }
            return list.ToArray();
        }

        public string ConfigVersion
        {
            get
            {
                KeyValueConfigurationElement element = section.Settings[CurrentConfigVersion];
                if (element != null)
                {
                    return element.Value;
                }
                // A missing ConfigVersion entry reads as an empty string rather than null.
                return string.Empty;
            }
            set
            {
                KeyValueConfigurationElement element = section.Settings[CurrentConfigVersion];
                if (element == null)
                {
                    section.Settings.Add(CurrentConfigVersion, value);
                }
                else
                {
                    element.Value = value;
                }
                config.Save();
            }
        }
        #endregion Property

        #region Function
        public void LoadResource()
        {
            try
            {
                // The progress handler is attached only for this load. The finally block detaches
                // it and clears isLoading even if Load throws.
                this.isLoading = true;
                StringManager.StringManager.Current.LoadProgressChanged += Current_LoadProgressChanged;
                StringManager.StringManager.Current.Load(ResourcePath);
            }
            finally
            {
                StringManager.StringManager.Current.LoadProgressChanged -= Current_LoadProgressChanged;
                this.isLoading = false;
            }
        }

        private void Current_LoadProgressChanged(object sender, StringManager.SRProgressChangedEventArgs e)
        {
            // Progress is converted to an integer percentage that truncates: 3 of 7 gives 42.
            this.OnLoading(new System.ComponentModel.ProgressChangedEventArgs((int)(e.Current * 100.0 / e.Total), this));
        }

        private bool isLoading;
        #endregion Function
        #region Event

        public event System.ComponentModel.ProgressChangedEventHandler Loading
        {
            add
            {
                // The lock is a private static object, so add and remove calls for the handler
                // list are serialized.
                lock (EventLoading)
                {
                    this.loadingEvent += value;
                }
            }
            remove
            {
                lock (EventLoading)
                {
                    this.loadingEvent -= value;
                }
            }
        }

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
        }

        private ProgressChangedEventHandler loadingEvent;

        protected virtual void OnLoading(ProgressChangedEventArgs e)
        {
            // Copying the handler to a local first means the null check and the call see the same
            // list, even if a handler unsubscribes in between.
            ProgressChangedEventHandler handle = this.loadingEvent;
            if (handle != null) { handle(this, e); }
        }

        private static readonly object EventLoading = new object();


        #endregion Event
    }
}
