using System.IO;
using Newtonsoft.Json;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Text form of the values kept in the task databases (JSON), and the files of hibernated
    /// tasks, one file per key.
    /// </summary>
    public static class SerializerHelper
    {
        /// <summary>
        /// Times are written with the local offset and read back as local times, the form the
        /// task readers expect (they turn the stored times to local time).
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local };

        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        /// <summary>
        /// Reads a value written by <see cref="Serialize"/>; null or blank text gives default(T).
        /// </summary>
        public static T DeSerialize<T>(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(text, Settings);
        }

        public static T Deserialize<T>(string key)
        {
            var file = GetFile(key);
            return File.Exists(file) ? DeSerialize<T>(File.ReadAllText(file)) : default(T);
        }

        public static void Delete(string key)
        {
            var file = GetFile(key);
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }

        private static string GetFile(string key)
        {
            return Path.Combine(Path.Combine(VeldaBex.Concert.SQLiteManager.CommonDbHelper.TaskFolder, "hiber"), key);
        }
    }
}
