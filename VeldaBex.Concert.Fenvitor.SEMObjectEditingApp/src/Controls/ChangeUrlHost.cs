/*
 * Selects, from a set of objects, those whose configured properties match a pattern that is built
 * once from the config in the constructor. Only the DeleteParam change type produces a pattern.
 * For any other type Regex is null and every object counts as matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
	public class ChangeUrlHost
	{
		public ChangeUrlHost(IEnumerable<SEMObjectBase> dataSource, IUrlChangeConfig config)
		{
			if (config == null)
				throw new ArgumentNullException("config");
			DataSource = dataSource ?? new SEMObjectBase[0];
			Config = config;
			Regex = CreateRegex();
		}

		public IEnumerable<SEMObjectBase> DataSource { get; private set; }

		public IUrlChangeConfig Config { get; private set; }

		public Regex Regex { get; private set; }

		public IEnumerable<SEMObjectBase> GetMatchedObjects()
		{
			// Lazy query: the filter runs again on each enumeration.
			return DataSource.Where(p => IsObjectMatched(p));
		}

		private Regex CreateRegex()
		{
			if (Config.ChangeType == UrlChangeType.DeleteParam)
			{
				// Example: with ChangeText "word", the value "?id=5&word=abc#top" matches
				// "&word=abc". The value ends at whitespace, & or #, and the class also accepts a
				// leading |.
				return new Regex(string.Format("[&|\\?]{0}=[^\\s&#]*",
					Regex.Escape(Config.ChangeText)));
				//&word=测试     ?word=测试  
			}
			return null;
		}

		private bool IsObjectMatched(SEMObjectBase obj)
		{
			if (Regex == null)
				return true;

			foreach (var property in Config.Properties)
			{
				// Non-string and null values become empty, which the pattern cannot match.
				var value = obj.GetPropertyValue(property) as string;
				if (value == null)
					value = string.Empty;
				if (Regex.IsMatch(value))
					return true;
			}

			// Reached when no property matches, including when Properties is empty.
			return false;
		}
	}
}
