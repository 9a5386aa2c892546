/*
 * Keeps per-client settings as a key/value dictionary persisted in UserUsage.para next to the
 * executing assembly, one "key,value" pair per line. The single instance loads the file when it is
 * first accessed; Set changes memory and marks the data changed, and SaveConfig rewrites the whole
 * file only after such a change. LastCleanLogTime is one typed setting built on Get and Set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.AutoPosition.UI.Common;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 客户端私有配置文件操作
    /// </summary>
    public sealed class UserUsageLog
    {
        private UserUsageLog() 
        {
            // The file sits in the folder of the assembly that contains this class.
            _fileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, "UserUsage.para");
            LoadLogFromFile();
        }

        private const string Seperator = ",";

        private void LoadLogFromFile()
        {
            if (File.Exists(_fileName))
            {
                try
                {
                    using (var sr = new StreamReader(_fileName))
                    {
                        string line = null;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                // Splits at the first comma only, so a value may itself contain
                                // commas; lines with no comma or a leading comma are skipped.
                                int firstSeperatorIndex = line.IndexOf(Seperator);
                                if (firstSeperatorIndex > 0)
                                {
                                    string key = line.Substring(0, firstSeperatorIndex);
                                    string value = line.Substring(firstSeperatorIndex + 1, line.Length - firstSeperatorIndex - 1);
                                    // If a key appears twice, the first line wins.
                                    if (!_userLogs.ContainsKey(key))
                                    {
                                        _userLogs.Add(key, value);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 保存配置，有修改时重写整个文件。
        /// </summary>
        public void SaveConfig()
        {
            // Nothing is written unless Set has been called since load.
            if (!_isChanged)
                return;
            var sb = new StringBuilder(_userLogs.Count * 3);
            // Each pair becomes one "key,value" line, matching the format LoadLogFromFile reads.
            foreach (var keyValuePair in _userLogs)
            {
                sb.Append(keyValuePair.Key);
                sb.Append(Seperator);
                sb.AppendLine(keyValuePair.Value);
            }
            try
            {
                // The old file is deleted and a new one created; write errors are swallowed,
                // leaving the in-memory values unsaved.
                if (File.Exists(_fileName))
                    File.Delete(_fileName);
                using (StreamWriter writer = File.CreateText(_fileName))
                {
                    writer.Write(sb.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns null for a missing key.
        /// </summary>
        public string Get(string paraName)
        {
            string val;
            if (_userLogs.TryGetValue(paraName, out val))
            {
                return val;
            }
            return null;
        }
        /// <summary>
        /// Adds or replaces the value and marks the settings changed so SaveConfig will write them.
        /// </summary>
        public void Set(string paraName, string value)
        {
            if (_userLogs.ContainsKey(paraName))
            {
                _userLogs[paraName] = value;
            }
            else
            {
                _userLogs.Add(paraName, value);
            }
            _isChanged = true;
        }

        /// <summary>
        /// Exposes the live dictionary; edits made through it do not set the change flag.
        /// </summary>
        public IDictionary<string, string> UserLogs
        {
            get { return _userLogs; }
        }

        private readonly IDictionary<string, string> _userLogs = new Dictionary<string, string>(200);

        private readonly string _fileName;
        private bool _isChanged;

        /// <summary>
        /// The instance is created when Instance is first read; the static constructor keeps that
        /// creation from happening earlier.
        /// </summary>
        private class NestedSinglton
        {
            static NestedSinglton() { }
            internal static readonly UserUsageLog instance = new UserUsageLog();
        }

        /// <summary>
        /// A missing or unparseable value reads as DateTime.MinValue.
        /// </summary>
        public DateTime LastCleanLogTime
        {
            get
            {
                string value = Get("LastCleanLogTime");
                if (string.IsNullOrEmpty(value))
                {
                    return DateTime.MinValue;
                }
                try
                {
                    return DateTime.Parse(value);
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // Stored as "yyyy-MM-dd HH:mm:ss" text, which the getter parses back with
                // DateTime.Parse.
                Set("LastCleanLogTime", value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        public static UserUsageLog Instance
        {
            get { return NestedSinglton.instance; }
        }
    }
}
