/*
 * Keeps string settings in the text file CrawlerConfig.para beside the executing assembly, one
 * "key,value" pair per line. GetConfigFromFile parses the file into a dictionary, and SaveConfig
 * rewrites the whole file from a dictionary. Both swallow every exception: reading then yields
 * null, and saving silently does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public static class CrawlerConfig
    {
        private const string _seperator = ",";

        /// <summary>
        /// Resolved once in the static constructor, so every read and write targets the same path.
        /// </summary>
        private static readonly string _fileName;

        static CrawlerConfig()
        {
            _fileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, "CrawlerConfig.para");
        }

        /// <summary>
        /// 从配置文件里获取配置项
        /// </summary>
        public static IDictionary<string, string> GetConfigFromFile()
        {
            try
            {
                Dictionary<string, string> config;
                if (File.Exists(_fileName))
                {
                    config = new Dictionary<string, string>(200);
                    using (StreamReader readStream = new StreamReader(_fileName))
                    {
                        string line;
                        while ((line = readStream.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                // Only the first separator splits the line, so the value may
                                // itself contain commas: "a,b,c" gives key "a" and value "b,c".
                                var index = line.IndexOf(_seperator);
                                // Lines with no comma, or with the comma first (an empty key), are
                                // skipped.
                                if(index > 0)
                                {
                                    var key = line.Substring(0, index);
                                    var value = line.Substring(index + 1, line.Length - index - 1);
                                    // When a key repeats, the first occurrence wins and later
                                    // lines are ignored.
                                    if(!config.ContainsKey(key))
                                    {
                                        config.Add(key, value);
                                    }
                                }
                            }
                        }
                    }
                    return config;
                }
                // A missing file yields null, whereas an existing but empty file yields an empty
                // dictionary, so callers must handle both.
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 保存配置项
        /// </summary>
        public static void SaveConfig(IDictionary<string, string> config)
        {
             // The capacity is only a starting hint. Keys must not contain the separator if the
             // file is to read back the same pairs, because key "a,b" with value "c" reloads as
             // key "a" with value "b,c".
             StringBuilder text = new StringBuilder(config.Count * 3);
             foreach (var kvp in config)
             {
                 text.Append(kvp.Key);
                 text.Append(_seperator);
                 text.AppendLine(kvp.Value);
             }

             // Any failure while deleting or writing is swallowed, so the caller gets no signal
             // that saving failed.
             try
             {
                 if (File.Exists(_fileName))
                 {
                     File.Delete(_fileName);
                 }

                 using (StreamWriter sw = File.CreateText(_fileName))
                 {
                     sw.Write(text.ToString());
                 }
             }
             catch
             {
             }
        }
    }
}
