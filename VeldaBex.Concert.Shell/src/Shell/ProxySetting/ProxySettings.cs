using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.Shell.ProxySetting
{
    /// <summary>
    /// The proxy values, kept by key in the user settings; Set saves at once.
    /// </summary>
    internal static class ProxySettings
    {
        public static string Get(string key)
        {
            return UserSettings.Instance.Get<string>(key, null);
        }

        public static void Set(string key, string value)
        {
            UserSettings.Instance.Set(key, value);
            UserSettings.Instance.Save();
        }
    }
}
