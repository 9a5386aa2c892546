/*
 * Sets out the types a configuration service works with: the level of config to read, a way to
 * supply a file map, the kind of local database a connection string belongs to, and the contract
 * that loads, reads, changes and saves settings.
 */
using System.Configuration;


namespace VeldaBex.Shared.ConfigManage
{
    public enum ConfigLevel
    {
        User,
        Machine
    }

    /// <summary>
    /// Supplies the ExeConfigurationFileMap that names the config files to open.
    /// </summary>
    public delegate ExeConfigurationFileMap ConfigMapCreator();

    public enum LocalDBType
    {
        AFS,
        Tracking,
    }

    public interface IConfigService
    {
        #region methods

        void Load();
        T GetUserConfig<T>() where T : class;
        T GetConfig<T>(ConfigLevel level) where T : class;
        string GetDBConnectionString(LocalDBType dbType);
        void SetDBConnectionString(string dataSource, string initialCatalog, string user, string pwd, LocalDBType dbType);
        void Save(bool force);
        string GetAppSetting(string keyname);
        void SetAppSetting(string keyname, string value);

        #endregion

        #region properties
        
        string this[string key]
        {
            get;
            set;
        }

        #endregion
    }
}
