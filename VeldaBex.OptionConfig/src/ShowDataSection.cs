/*
 * Stores whether deleted data should be shown as the text attribute ShowDeleted and exposes it as
 * a bool.
 */
using System.Configuration;
using System.Windows.Forms;

namespace VeldaBex.OptionConfig
{
    public class ShowDataSection : ConfigurationSection
    {

        private static ConfigurationPropertyCollection properties;

        static ConfigurationProperty isShowDeleted;


        static ShowDataSection()
        {
            isShowDeleted = new ConfigurationProperty("ShowDeleted", typeof(string), null);

            properties = new ConfigurationPropertyCollection();
            properties.Add(isShowDeleted);
        }

        public ShowDataSection()
        {

        }

        public bool IsShowDeleted
        {
            get
            {
               // bool.Parse accepts "true" or "false" in any letter case, with surrounding spaces.
               // Any other text, including an empty value, throws FormatException instead of
               // defaulting to false.
               return bool.Parse(this["ShowDeleted"].ToString());
            }
            set
            {
                this["ShowDeleted"] = value;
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
