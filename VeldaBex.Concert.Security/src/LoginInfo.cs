using System.Configuration;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// User-scoped login settings bound to the login dialog's fields.
    /// </summary>
    public sealed class LoginInfo : ApplicationSettingsBase
    {
        private static readonly LoginInfo defaultInstance = (LoginInfo)Synchronized(new LoginInfo());

        public static LoginInfo Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SavePassword
        {
            get { return (bool)this["SavePassword"]; }
            set { this["SavePassword"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoLogin
        {
            get { return (bool)this["AutoLogin"]; }
            set { this["AutoLogin"] = value; }
        }
    }
}
