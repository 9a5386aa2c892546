// Stands in for the Baidu Phoenix web login (an outside service that cannot be reached here):
// every login and captcha request fails, with Error saying so.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Veldabex.Net.PhoenixLogin
{
    /// <summary>
    /// Outcome of a web login. MobileProtected and PasswordProtected mean the password was right
    /// but a second check is asked for.
    /// </summary>
    public enum LoginStatus
    {
        Failed = 0,
        NeedPasswordProtectionQA = 1,
        MobileProtected = 2,
        NeedMobileProtection = 3,
        PasswordProtected = 4,
        Success = 8
    }

    public static class BaiduPhoenixAutoLoginManager
    {
        /// <summary>
        /// Logs in, answering a security question through answerQuestion when one is asked. Key
        /// is true on success, and cookie is then the session cookie.
        /// </summary>
        public static KeyValuePair<bool, string> Login(string userName, string password, Func<List<KeyValuePair<string, string>>, KeyValuePair<KeyValuePair<string, string>, string>> answerQuestion, out string cookie)
        {
            cookie = null;
            return new KeyValuePair<bool, string>(false, PhoenixLogin.UsingHttpWebRequest.PhoenixAutoLogin.Unreachable);
        }
    }
}

namespace Veldabex.Net.PhoenixLogin.UsingHttpWebRequest
{
    public class PhoenixAutoLogin : IDisposable
    {
        internal const string Unreachable = "百度服务器无法连接";

        public LoginStatus LoginResult { get; private set; }

        public Exception Error { get; private set; }

        public void Login(string userName, string password, string code)
        {
            LoginResult = LoginStatus.Failed;
            Error = new InvalidOperationException(Unreachable);
        }

        public string GetCookie()
        {
            return null;
        }

        /// <summary>
        /// The captcha image, or null with Error set.
        /// </summary>
        public Image GetCode()
        {
            Error = new InvalidOperationException(Unreachable);
            return null;
        }

        public void Dispose()
        {
        }
    }
}
