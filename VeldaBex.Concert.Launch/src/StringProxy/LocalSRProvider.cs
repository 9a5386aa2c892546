using System;
using System.Collections.Generic;
using System.Configuration;

namespace VeldaBex.Concert.StringProxy
{
    /// <summary>
    /// The launcher's built-in strings, used when the program's string store cannot be loaded.
    /// The language name is saved to the "CurrentSR" setting of the launcher's config.
    /// </summary>
    public class LocalSRProvider : MarshalByRefObject, ISRProvider
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "AgreementAccept", "I Accept" },
            { "AgreementDecline", "I Decline" },
            { "AgreementText", "License Agreement" },
            { "Backup", "Backing up" },
            { "CheckingMessage", "Checking for updates..." },
            { "CopyFiles", "Copying files..." },
            { "DownloadingMessage", "Downloading {0} ({1}/{2})" },
            { "Error", "Error" },
            { "Information", "Information" },
            { "LoadingMessage", "Loading..." },
            { "LoadingSRMessage", "Loading language resources..." },
            { "NotifierClose", "Close" },
            { "NotifierText", "What's New" },
            { "UpdatingMessage", "Updating {0} of {1}..." },
            { "UpgradeCompleted_Restart", "The upgrade is complete. The program will restart." },
            { "UpgradeFailed", "The upgrade failed. Please try again later." },
            { "UpgradeServerMaintained", "The upgrade server is under maintenance. Please try again later." },
            { "UpgradeTimeout", "The upgrade timed out. Please try again later." },
        };

        public string GetString(string key)
        {
            string value;
            strings.TryGetValue(key, out value);
            return value;
        }

        public void SaveConfig(string current)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(LocalSRProvider).Assembly.Location);
            config.AppSettings.Settings.Remove("CurrentSR");
            config.AppSettings.Settings.Add("CurrentSR", current);
            config.Save();
        }
    }
}
