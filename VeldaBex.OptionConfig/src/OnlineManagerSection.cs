/*
 * Reads three integer settings from a configuration section: retry count, wait on timeout and
 * thread count. As in the other sections, a static constructor builds the shared property
 * collection that Properties returns, and each accessor goes through the indexer by attribute
 * name.
 */
using System.Configuration;

namespace VeldaBex.OptionConfig
{
    public class OnlineManagerSection : ConfigurationSection
    {
        static ConfigurationPropertyCollection properties;
        static ConfigurationProperty retryTimes;
        static ConfigurationProperty waitOnTimeOut;
        static ConfigurationProperty threadCount;

        static OnlineManagerSection()
        {
            // Passing null as the default for an int property makes the configuration system use 0
            // instead. An omitted attribute therefore reads as 0 rather than failing the cast in
            // the getters.
            retryTimes = new ConfigurationProperty("retryTimes", typeof(int), null);
            waitOnTimeOut = new ConfigurationProperty("waitOnTimeOut", typeof(int), null);
            threadCount = new ConfigurationProperty("threadCount", typeof(int), null);

            properties = new ConfigurationPropertyCollection();
            properties.Add(retryTimes);
            properties.Add(waitOnTimeOut);
            properties.Add(threadCount);
        }

        public OnlineManagerSection()
        {

        }

        public int RetryTimes
        {
            get
            {
                return (int)this["retryTimes"];
            }
            set
            {
                this["retryTimes"] = value;
            }
        }

        public int WaitOnTimeOut
        {
            get
            {
                return (int)this["waitOnTimeOut"];
            }
            set
            {
                this["waitOnTimeOut"] = value;
            }
        }

        public int ThreadCount
        {
            get
            {
                return (int)this["threadCount"];
            }
            set
            {
                this["threadCount"] = value;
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
