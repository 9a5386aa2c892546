using VeldaBex.ObjectContainer;
using VeldaBex.ObjectContainer.Configuration;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace VeldaBex.Concert.Core
{
	/// <summary>
	/// Mapping configurator which use for catalog
	/// </summary>
	public class CatalogConfigurator : SectionConfigurator
	{
		/// <summary>
		/// Initializes with catalog name
		/// </summary>
		/// <param name="catalog">Catalog name</param>
		public void Initialize(string catalog)
		{
			Catalog = catalog;
		}

		/// <summary>
		/// Init catalog specified in configuration
		/// </summary>
		protected override Mapping ConvertToMapping(MappingElement element)
		{
			Type from = Type.GetType(element.From);
			string catalog = Catalog;

			// The target assembly path is relative to the catalog folder; a null Catalog puts it
			// directly under the application base.
			string configFile = Path.Combine(Application.ApplicationBase, Path.Combine(Catalog ?? string.Empty, element.ToAssemblyFile));
			// LoadFrom throws if the file is missing, which ends the whole catalog load.
			Assembly asssemlby = Assembly.LoadFrom(configFile);
			Type to = asssemlby.GetType(element.To);

			// Type.GetType and GetType return null for unknown names, so the mapping may hold a
			// null type.
			return new TypeMapping(from, to, catalog);
		}	// CatalogConfigurator.CovertToMapping

		/// <summary>
		/// Gets the catalog.
		/// </summary>
		/// <value>The catalog.</value>
		public string Catalog { get; private set; }
	}	// CatalogConfigurator
}
