/*
 * Finds and opens .NET configuration files in a fixed fallback order and reads named sections from
 * them. Every lookup by assembly tries, in turn, the assembly's own '<assembly path>.config', the
 * application domain's configuration file, each loaded assembly that IsDevelopeAssembly accepts,
 * and lastly app.config or web.config beside the original assembly. All paths pass through
 * GetConfiguration(string), which anchors relative paths to the application base directory and
 * returns null rather than throwing when the file is absent. Section lookups follow the same order
 * but move on whenever a file exists yet lacks the section.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace VeldaBex.Configuration
{
    using Configuration = System.Configuration.Configuration;

    /// <summary>
    /// 配置文件扩展类。
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 应用程序配置文件后缀名。
        /// </summary>
        private const string AppConfigFile = "app.config";

        /// <summary>
        /// Web应用程序配置文件后缀名。
        /// </summary>
        private const string WebConfigFile = "web.config";

		public static string RunTimeConfigurationFile;

        /// <summary>
        /// 获取程序的域配置文件。
        /// </summary>
        /// <returns></returns>
        public static Configuration GetDomainConfiguration()
        {
            // A null or empty ConfigurationFile yields null instead of an exception.
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (!string.IsNullOrEmpty(configFile))
                return GetConfiguration(configFile);
            return null;
        }

        /// <summary>
        /// 获取包含某个类型所在的程序集的配置文件。
        /// </summary>
        /// <param name="type">指定类型。</param>
        /// <returns></returns>
        public static Configuration GetConfiguration(Type type)
        {
            // Assembly.GetAssembly throws on a null type, so callers must pass a real type.
            return GetConfiguration(Assembly.GetAssembly(type));
        }

        /// <summary>
        /// 获取某个程序集的配置对象。
        /// </summary>
        /// <param name="assembly">指定程序集。</param>
        /// <returns></returns>
        public static Configuration GetConfiguration(Assembly assembly)
        {
            Configuration configuration = null;
            // Kept because the loop below reassigns assembly, and the final fallback must use the
            // caller's assembly.
            Assembly defaultAssembly = assembly;
            // Null when the assembly is null, fails IsDevelopeAssembly, or has no '<path>.config'
            // file beside it.
            configuration = GetConfigurationImpl(assembly);
            if (configuration != null)
                return configuration;
            //首先尝试获取进程自身的配置文件
            configuration = Helper.GetDomainConfiguration();
            if (configuration != null)
                return configuration;
            // Scans in GetAssemblies order and returns the first accepted assembly whose own
            // config file exists, so which file wins can depend on load order.
            foreach (Assembly wrap in AppDomain.CurrentDomain.GetAssemblies())
            {
                assembly = wrap;
                if (assembly.IsDevelopeAssembly())
                {
                    configuration = GetConfigurationImpl(assembly);
                    if (configuration != null)
                        return configuration;
                }
            }
            // If the caller passed null, the ?? falls back to the last assembly enumerated in the
            // loop above.
            return GetDefaultConfiguration(defaultAssembly ?? assembly);
        }

        /// <summary>
        /// 根据配置文件的路径获取配置对象。
        /// </summary>
        /// <param name="configFile">配置文件路径。</param>
        /// <returns></returns>
        public static Configuration GetConfiguration(string configFile)
        {
            if (!String.IsNullOrEmpty(configFile))
            {

                // Relative names such as 'app.config' are anchored to the application base
                // directory, not to the current working directory.
                if (!Path.IsPathRooted(configFile))
                    configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile);

                if (File.Exists(configFile))
                {
                    // Opens the file as a standalone exe configuration with no user-level overlay.
                    return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取指定程序集的配置文件。
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private static Configuration GetDefaultConfiguration(Assembly assembly)
        {
            // CodeBase is a file URI; LocalPath turns it into a file-system path whose directory
            // is then searched.
            Uri uri = new Uri(assembly.CodeBase);
            return GetDefaultConfiguration(Path.GetDirectoryName(uri.LocalPath));
        }

        /// <summary>
        /// 获取指定目录下的配置文件。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static Configuration GetDefaultConfiguration(string path)
        {
            // app.config is preferred; web.config is tried only when app.config is missing, and
            // GetConfiguration returns null if neither exists.
            string configFile = Path.Combine(path, AppConfigFile);
            if (!File.Exists(configFile))
                configFile = Path.Combine(path, WebConfigFile);
            return Helper.GetConfiguration(configFile);
        }

        /// <summary>
        /// 从域配置文件获取指定名称的节。
        /// </summary>
        /// <param name="sectionName">指定节名称。</param>
        /// <returns></returns>
        public static ConfigurationSection GetSectionFromDomainConfiguration(string sectionName)
        {
            Configuration configuration = Helper.GetDomainConfiguration();
            if (configuration == null)
                return null;
            return GetSectionImpl(configuration, sectionName);
        }

        /// <summary>
        /// 获取指定类型所在程序集的配置文件中的指定节的名称。
        /// </summary>
        /// <param name="sectionName">指定节的名称。</param>
        /// <param name="type">指定类型。</param>
        /// <returns>返回配置文件中的指定节。如果不存在，则返回空。</returns>
        public static ConfigurationSection GetSection(string sectionName, Type type)
        {
            return GetSection(sectionName, Assembly.GetAssembly(type));
        }

        /// <summary>
        /// 获取指定程序集的配置文件中的指定节的名称。
        /// </summary>
        /// <param name="sectionName">指定节的名称。</param>
        /// <param name="assembly">指定程序集。</param>
        /// <returns>返回配置文件中的指定节。如果不存在，则返回空。</returns>
        public static ConfigurationSection GetSection(string sectionName, Assembly assembly)
        {
            ConfigurationSection section = null;
            Assembly defaultAssembly = assembly;
            // GetSectionImpl accepts a null configuration, so a missing file simply gives a null
            // section and the search continues.
            section = GetSectionImpl(Helper.GetConfigurationImpl(assembly), sectionName);
            if (section != null)
                return section;
            //首先尝试获取进程自身的配置文件
            section = GetSectionFromDomainConfiguration(sectionName);
            if (section != null)
                return section;
            // Unlike GetConfiguration(Assembly), a loaded assembly's config that exists but lacks
            // the section does not stop the scan.
            foreach (Assembly wrap in AppDomain.CurrentDomain.GetAssemblies())
            {
                assembly = wrap;
                if (assembly.IsDevelopeAssembly())
                {
                    section = GetSectionImpl(Helper.GetConfigurationImpl(assembly), sectionName);
                    if (section != null)
                        return section;
                }
            }
            return GetSectionImpl(GetDefaultConfiguration(defaultAssembly ?? assembly), sectionName);
        }

        /// <summary>
        /// 获取指定类型的配置文件的名称。
        /// </summary>
        /// <param name="type">指定类型。</param>
        /// <returns>返回类型的配置文件的名称。如果不可用或者不存在，返回空。</returns>
        public static string GetConfigurationName(Type type)
        {
            return GetConfigurationName(Assembly.GetAssembly(type));
        }

        /// <summary>
        /// 获取指定程序集的配置文件的名称。
        /// </summary>
        /// <param name="assembly">指定程序集。</param>
        /// <returns>返回类型的配置文件的名称。如果不可用或者不存在，返回空。</returns>
        public static string GetConfigurationName(Assembly assembly)
        {
            // Only assemblies accepted by IsDevelopeAssembly get a config name; null is returned
            // otherwise, and GetConfiguration(string) turns that into a null result.
            if (assembly == null || !assembly.IsDevelopeAssembly())
                return null;
            Uri uri = new Uri(assembly.GetName().CodeBase);
            // Appends '.config' to the full file name, so Foo.dll maps to Foo.dll.config in the
            // same folder.
            return uri.LocalPath + ".config";
        }

        private static Configuration GetConfigurationImpl(Assembly assembly)
        {
            return Helper.GetConfiguration(GetConfigurationName(assembly));
        }

        private static ConfigurationSection GetSectionImpl(Configuration configuration, string sectionName)
        {
            if (configuration == null)
                return null;
            // Configuration.GetSection returns null when no section of that name is declared.
            return configuration.GetSection(sectionName);
        }
    }
}
