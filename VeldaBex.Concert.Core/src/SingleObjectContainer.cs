using VeldaBex.ObjectContainer;
using VeldaBex.ObjectContainer.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
	/// <summary>
	/// Single instance object container
	/// </summary>
	public class SingleObjectContainer : ObjectContainer.ObjectContainer
	{
		/// <summary>
		/// Use to specify configuration filename template, format [CatalogName].config
		/// </summary>
		static readonly string CONFIG_FILE_NAME_TEMPLATE = "{0}.config";

		/// <summary>
		/// Configuration file location, use for assembly which loaded by catalog
		/// </summary>
		static readonly string APPCATION_DIRECTORY = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// section name
        /// </summary>
        static readonly string SECTION_NAME = "objectContainer";
		
		#region Instance
        /// <summary>
		/// The Global, only one instance of the object container.
		/// </summary>
		private static IObjectContainer instance;

        /// <summary>
        /// Guards only the first creation of the shared container; loads in EnsureLoaded lock on
        /// configLoadedFlags instead.
        /// </summary>
        static object lockObj = new object();

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static IObjectContainer Instance
		{
			get
			{
				// The outer null check skips the lock once the container exists, and the inner
				// check stops a second thread that waited on the lock from creating another one.
				if (instance == null)
				{
				 	lock(lockObj)
				 	{
						if (instance == null)
						{
							instance = new SingleObjectContainer();
						}
					}
				}
				return instance;
			}
		}	// SingleObjectContainer.Instance
		#endregion

		List<string> configLoadedFlags = new List<string>();
		bool globalConfigLoadedFlags;

		/// <summary>
		/// Loads the configuration for the catalog named by name before any lookup, so a mapping
		/// declared in a catalog file resolves on first use.
		/// </summary>
		public override object Get(Type type, string name, bool createNew)
		{
			EnsureLoaded(name);
			
			return base.Get(type, name, createNew);
		}

		/// <summary>
		/// Ensures the specifed catalog is loaded.
		/// (1) Use this method to load object information specified in catalog to ocntainer before invoke Get method
		/// (2) All object information will keep in container until Clear methos is invoked.
		/// </summary>
		/// <param name="name">Catalog name</param>        
		private void EnsureLoaded(string name)
		{
			// A null, empty or whitespace-only name selects the global config section. Any other
			// name is a catalog, matched ignoring case, so "Sales" and "sales" load once between
			// them.
			if (name == null || name.Trim().Length == 0)
			{
				lock (configLoadedFlags)
				{
					if (!globalConfigLoadedFlags)
					{
						// The flag is set before loading, so a load that throws is not retried on a
						// later Get.
						globalConfigLoadedFlags = true;
						LoadFromGlobal();
					}
				}
			}
			else
			{
				lock (configLoadedFlags)
				{
					if (!configLoadedFlags.Exists(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase)))
					{
						// The name is recorded before loading, so a missing file or failed load is
						// attempted only once per catalog.
						configLoadedFlags.Add(name);
						LoadFromConfig(name);
					}
				}
			}			
		}

		private void LoadFromGlobal()
		{
			IConfigurator configurator = GetConfigurator();
			if (configurator != null)
			{
				configurator.ApplyConfiguration(this);
			}
		}

		/// <summary>
		/// Loads all information in catalog configuration file into object container
		/// </summary>
		/// <param name="name"></param>
		private void LoadFromConfig(string name)
		{
			// Catalog "Sales" resolves to <assembly dir>\Sales\Sales.config.
			string configFilePath = Path.Combine(Path.Combine(APPCATION_DIRECTORY, name), string.Format(CONFIG_FILE_NAME_TEMPLATE, name));
			CatalogConfigurator configurator = GetConfigurator(configFilePath);
			if (configurator != null)
			{
				configurator.Initialize(name);

				// Bind configuration into object container
				configurator.ApplyConfiguration(this);
			}
		}	

		private IConfigurator GetConfigurator()
		{
			// Returns null when the section is absent or is not a SectionConfigurator, and the
			// global load is then skipped.
			return ConfigurationManager.GetSection(SECTION_NAME) as SectionConfigurator;
		}		

		/// <summary>
		/// Gets the configurator.
		/// </summary>
		/// <param name="configFile"></param>
		/// <returns></returns>
		private CatalogConfigurator GetConfigurator(string configFile)
		{
			// A catalog without a config file is not an error: nothing is bound and Get falls
			// through to the base container.
			if (!File.Exists(configFile))
			{
				return null;
			}

			System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);
			return config.GetSection(SECTION_NAME) as CatalogConfigurator;
		}
	}
}
