/*
 * Answers which search engines the user has selected, using the comma-separated type attribute of
 * SearchEngineSection, which is fetched through the config service on each call. Entries are
 * numeric enum values. The three methods differ in how they match entries and in what an unusable
 * list yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.SEMObjects;

namespace VeldaBex.OptionConfig
{
    public class OptionUtils
    {
        public static List<SearchEngineType> GetCurrentSearchEngines()
        {
            IConfigService configService = DefaultConfigService.GetConfigService();

            SearchEngineSection section = configService.GetUserConfig<SearchEngineSection>();

            List<SearchEngineType> result = new List<SearchEngineType>();

            int index;

            bool success;

            // Only entries that int.TryParse accepts count, so enum member names are skipped.
            // Example: "1,x,3" yields engines 1 and 3. A number with no matching member is still
            // added as that raw value, because Enum.Parse accepts any numeric string.
            foreach (string searchEngineStr in section.SearchEngines)
            {
                success = int.TryParse(searchEngineStr, out index);

                if (success)
                {
                    result.Add((SearchEngineType)Enum.Parse(typeof(SearchEngineType), index.ToString()));
                }
            }

            // When no entry parses, including when the attribute is empty, every defined engine is
            // returned.
            if (result.Count == 0)
            {
                foreach (SearchEngineType engineType in Enum.GetValues(typeof(SearchEngineType)))
                {
                    result.Add(engineType);
                }
            }

            return result;
        }

        public static bool GetSearchEngineByIndex(int index)
        {
             IConfigService configService = DefaultConfigService.GetConfigService();

            SearchEngineSection section = configService.GetUserConfig<SearchEngineSection>();
            // Compares raw strings, so " 2" in the list does not match index 2, although
            // HasSearchEngine would parse it as 2. An empty list gives false, with no fallback to
            // all engines.
            if (section.SearchEngines.Contains(index.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool HasSearchEngine(SearchEngineType searchEngine)
        {
            IConfigService configService = DefaultConfigService.GetConfigService();

            SearchEngineSection section = configService.GetUserConfig<SearchEngineSection>();

            int index;

            bool success;

            foreach (string searchEngineStr in section.SearchEngines)
            {
                success = int.TryParse(searchEngineStr, out index);

                if (success)
                {
                    if (searchEngine == (SearchEngineType)Enum.Parse(typeof(SearchEngineType), index.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
