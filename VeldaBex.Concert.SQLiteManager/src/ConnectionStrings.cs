using System.Configuration;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// The connectionStrings entries of the application configuration ("CommonDB", "LoginDB",
    /// "AutoPositionDB"); null for a name that is not there.
    /// </summary>
    public static class ConnectionStrings
    {
        public static string Get(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? null : settings.ConnectionString;
        }
    }
}
