/*
 * Defines a configuration section holding four integer attributes: maximum counts of keywords,
 * ads, ad groups and campaigns. The static constructor builds one shared property collection, and
 * the Properties override hands it to the configuration system in place of attribute reflection.
 * Each public property reads or writes its value through the base indexer by name.
 */
using System.Configuration;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.OptionConfig
{
    public class BaiduObjectDownloadSection : ConfigurationSection
    {
        /// <summary>
        /// Every instance shares this collection. Only the four attributes added to it are
        /// recognized when the section is read, and any other attribute on the section element
        /// makes loading fail.
        /// </summary>
        static ConfigurationPropertyCollection properties;

        static ConfigurationProperty maxKeywordsNumber;
        static ConfigurationProperty maxAdsNumber;
        static ConfigurationProperty maxAdGroupsNumber;
        static ConfigurationProperty maxCampaignsNumber;

        static BaiduObjectDownloadSection()
        {
            maxKeywordsNumber = new ConfigurationProperty("maxKeywordsNumber", typeof(int), null);
            maxAdsNumber = new ConfigurationProperty("maxAdsNumber", typeof(int), null);
            maxAdGroupsNumber = new ConfigurationProperty("maxAdGroupsNumber", typeof(int), null);
            maxCampaignsNumber = new ConfigurationProperty("maxCampaignsNumber", typeof(int), null);

            properties = new ConfigurationPropertyCollection();
            properties.Add(maxKeywordsNumber);
            properties.Add(maxAdsNumber);
            properties.Add(maxAdGroupsNumber);
            properties.Add(maxCampaignsNumber);
        }

        public BaiduObjectDownloadSection()
        {

        }

        public int MaxKeywordsNumber
        {
            // The string key must equal the name registered in the static constructor, and the
            // unboxing cast expects an int stored under it.
            get { return (int)base["maxKeywordsNumber"]; }
            set { base["maxKeywordsNumber"] = value; }
        }
        public int MaxAdsNumber
        {
            get { return (int)base["maxAdsNumber"]; }
            set { base["maxAdsNumber"] = value; }
        }
        public int MaxAdGroupsNumber
        {
            get { return (int)base["maxAdGroupsNumber"]; }
            set { base["maxAdGroupsNumber"] = value; }
        }
        public int MaxCampaignsNumber
        {
            get { return (int)base["maxCampaignsNumber"]; }
            set { base["maxCampaignsNumber"] = value; }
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
