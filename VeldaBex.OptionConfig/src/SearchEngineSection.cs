/*
 * Exposes a single string attribute named type as an array of search engine entries, split on
 * commas.
 */
using System;
using System.Configuration;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.OptionConfig
{
    public class SearchEngineSection : ConfigurationSection
    {
        static ConfigurationPropertyCollection properties;
        static ConfigurationProperty searchEngines;

        static SearchEngineSection()
        {
            searchEngines = new ConfigurationProperty("type", typeof(string), null);

            properties = new ConfigurationPropertyCollection();
            properties.Add(searchEngines);
        }

        public SearchEngineSection()
        {

        }

        public string[] SearchEngines
        {
            get
            {
                // Split keeps empty and untrimmed pieces: "1,,2 " gives "1", "" and "2 ", and an
                // empty value gives one empty entry. Callers see these pieces as they are.
                return (this["type"].ToString()).Split(',');
            }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return properties;
            }
        }
    }
}
