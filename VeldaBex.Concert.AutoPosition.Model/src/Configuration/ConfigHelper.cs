using System;
using System.ComponentModel;
using System.Configuration;

namespace VeldaBex.Concert.Configuration
{
    /// <summary>
    /// Reads and writes the configuration file of one assembly (its "&lt;assembly file&gt;.config"
    /// beside it): sections, and appSettings values converted to the asked type.
    /// </summary>
    public class ConfigHelper
    {
        private readonly System.Configuration.Configuration configuration;
        private readonly object lockObj = new object();

        public ConfigHelper(Type type)
        {
            // CodeBase keeps the assembly's own folder when the loader runs a shadow copy.
            var path = new Uri(type.Assembly.CodeBase).LocalPath;
            configuration = ConfigurationManager.OpenExeConfiguration(path);
        }

        public ConfigurationSection GetSection(string sectionName)
        {
            return configuration.GetSection(sectionName);
        }

        /// <summary>
        /// Throws when the key is missing or its text does not convert to T.
        /// </summary>
        public T GetConfigValue<T>(string key)
        {
            var setting = configuration.AppSettings.Settings[key];
            if (setting == null)
            {
                throw new ConfigurationErrorsException(key);
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(setting.Value);
        }

        /// <summary>
        /// Gives defaultValue when the key is missing.
        /// </summary>
        public T GetConfigValue<T>(string key, T defaultValue)
        {
            if (configuration.AppSettings.Settings[key] == null)
            {
                return defaultValue;
            }
            return GetConfigValue<T>(key);
        }

        /// <summary>
        /// Stores the value and saves the file at once.
        /// </summary>
        public void SetConfigValue<T>(string key, T value)
        {
            lock (lockObj)
            {
                var text = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value);
                var setting = configuration.AppSettings.Settings[key];
                if (setting == null)
                {
                    configuration.AppSettings.Settings.Add(key, text);
                }
                else
                {
                    setting.Value = text;
                }
                configuration.Save(ConfigurationSaveMode.Modified);
            }
        }
    }
}
