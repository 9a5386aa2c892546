using System;

namespace VeldaBex.Hosting.Privilege
{
    /// <summary>
    /// The signed-in user's identity that pooled and login channels send to the services.
    /// </summary>
    [Serializable]
    public class UserCredential
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string AuthToken { get; set; }

        public string ClientId { get; set; }

        public string UserAgent { get; set; }

        public string MacAddress { get; set; }

        /// <summary>
        /// True while no user name has been filled in.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(UserName); }
        }
    }
}
