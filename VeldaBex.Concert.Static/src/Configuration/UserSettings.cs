using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace VeldaBex.Concert.Configuration
{
    /// <summary>
    /// The user's settings, kept by key in UserSettings.xml in the per-user data folder. Values are
    /// stored as their XML serialization; Set changes memory only, Save writes the file.
    /// </summary>
    public class UserSettings
    {
        private static readonly UserSettings instance = new UserSettings(Application.GetGenericFile("UserSettings.xml"));

        private readonly string path;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private UserSettings(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (var element in XElement.Load(path).Elements("Setting"))
                {
                    values[(string)element.Attribute("Key")] = element.Value;
                }
            }
        }

        public static UserSettings Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gives defaultValue when the key has never been set.
        /// </summary>
        public T Get<T>(string key, T defaultValue)
        {
            string text;
            lock (values)
            {
                if (!values.TryGetValue(key, out text))
                {
                    return defaultValue;
                }
            }
            using (var reader = new StringReader(text))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public void Set<T>(string key, T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                lock (values)
                {
                    values[key] = writer.ToString();
                }
            }
        }

        public void Save()
        {
            lock (values)
            {
                new XElement("UserSettings", values.Select(pair => new XElement("Setting", new XAttribute("Key", pair.Key), pair.Value))).Save(path);
            }
        }
    }
}
