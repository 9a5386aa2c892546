/*
 * Holds the current account and user identifiers as text attributes and exposes them as nullable
 * longs. Each getter turns a null or empty stored value into null and otherwise parses the text,
 * so callers test HasValue rather than a sentinel number.
 */
using System;
using System.Configuration;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.OptionConfig
{
    public class CurrentAccountSection : ConfigurationSection
    {
        static ConfigurationPropertyCollection properties;
        static ConfigurationProperty accountId;
        static ConfigurationProperty userId;

        static CurrentAccountSection()
        {
            accountId = new ConfigurationProperty("accountId", typeof(string), null);
            userId = new ConfigurationProperty("userId", typeof(string), null);

            properties = new ConfigurationPropertyCollection();
            properties.Add(accountId);
            properties.Add(userId);
        }

        public CurrentAccountSection()
        {

        }

        public long? AccountID
        {
            get
            {
                // Example: accountId="" gives null and accountId="123" gives 123. Text such as
                // "12a", or a number outside the long range, makes long.Parse throw rather than
                // return null.
                if (this["accountId"] == null || this["accountId"].ToString() == String.Empty)
                {
                    return null;
                }
                else
                {
                    return long.Parse(this["accountId"].ToString());
                }
            }
            set
            {
                this["accountId"] = value;
            }
        }

        public long? UserID
        {
            get
            {
                // Same rule as AccountID, applied to the userId attribute.
                if (this["userId"] == null || this["userId"].ToString() == String.Empty)
                {
                    return null;
                }
                else
                {
                    return long.Parse(this["userId"].ToString());
                }
            }
            set
            {
                this["userId"] = value;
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
