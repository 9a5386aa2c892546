using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;

namespace VeldaBex.Shared.ConfigManage
{
    /// <summary>
    /// Hands out the program's one configuration service. User settings live in User.config in the
    /// per-user data folder; machine settings are the running program's own config file.
    /// </summary>
    public static class DefaultConfigService
    {
        public const string UserConfigFileName = "User.config";

        private static readonly object syncObj = new object();
        private static IConfigService service;

        public static IConfigService GetConfigService()
        {
            if (service == null)
            {
                lock (syncObj)
                {
                    if (service == null)
                    {
                        var configService = new MappedConfigService(() => new ExeConfigurationFileMap
                        {
                            ExeConfigFilename = Path.Combine(VeldaBexConstants.GetGenericPath("Config"), UserConfigFileName)
                        });
                        configService.Load();
                        service = configService;
                    }
                }
            }
            return service;
        }
    }

    /// <summary>
    /// An IConfigService over two config files: the user file that the map creator names, and the
    /// running program's config file. Sections are stored under their type name; a user section
    /// that is not in the file yet is created with its defaults.
    /// </summary>
    public class MappedConfigService : IConfigService
    {
        private readonly ConfigMapCreator userMapCreator;
        private System.Configuration.Configuration userConfig;
        private System.Configuration.Configuration machineConfig;

        public MappedConfigService(ConfigMapCreator userMapCreator)
        {
            this.userMapCreator = userMapCreator;
        }

        public void Load()
        {
            userConfig = ConfigurationManager.OpenMappedExeConfiguration(userMapCreator(), ConfigurationUserLevel.None);
            machineConfig = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile },
                ConfigurationUserLevel.None);
        }

        public T GetUserConfig<T>() where T : class
        {
            return GetConfig<T>(ConfigLevel.User);
        }

        public T GetConfig<T>(ConfigLevel level) where T : class
        {
            System.Configuration.Configuration config = level == ConfigLevel.User ? userConfig : machineConfig;
            string name = typeof(T).Name;
            T section = config.GetSection(name) as T;
            if (section == null)
            {
                section = Activator.CreateInstance<T>();
                config.Sections.Add(name, (ConfigurationSection)(object)section);
            }
            return section;
        }

        public string GetDBConnectionString(LocalDBType dbType)
        {
            var setting = userConfig.ConnectionStrings.ConnectionStrings[dbType.ToString()]
                ?? machineConfig.ConnectionStrings.ConnectionStrings[dbType.ToString()];
            return setting == null ? null : setting.ConnectionString;
        }

        public void SetDBConnectionString(string dataSource, string initialCatalog, string user, string pwd, LocalDBType dbType)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = dataSource,
                InitialCatalog = initialCatalog,
                UserID = user,
                Password = pwd
            };
            var settings = userConfig.ConnectionStrings.ConnectionStrings;
            settings.Remove(dbType.ToString());
            settings.Add(new ConnectionStringSettings(dbType.ToString(), builder.ConnectionString));
        }

        public void Save(bool force)
        {
            userConfig.Save(force ? ConfigurationSaveMode.Full : ConfigurationSaveMode.Modified, force);
        }

        /// <summary>
        /// The user file's value, or else the program config's value, or null.
        /// </summary>
        public string GetAppSetting(string keyname)
        {
            var element = userConfig.AppSettings.Settings[keyname] ?? machineConfig.AppSettings.Settings[keyname];
            return element == null ? null : element.Value;
        }

        /// <summary>
        /// Writes to the user file; Save stores it.
        /// </summary>
        public void SetAppSetting(string keyname, string value)
        {
            var settings = userConfig.AppSettings.Settings;
            if (settings[keyname] == null)
            {
                settings.Add(keyname, value);
            }
            else
            {
                settings[keyname].Value = value;
            }
        }

        public string this[string key]
        {
            get { return GetAppSetting(key); }
            set { SetAppSetting(key, value); }
        }
    }
}
