/*
 * Supplies WCF client credentials that also carry a UserCredential, and returns a
 * HostingClientTokenManager built from this instance as the security token manager.
 */
using System;
using System.IdentityModel.Selectors;
using VeldaBex.Hosting.Configuration;
using System.ServiceModel.Description;

namespace VeldaBex.Hosting.Privilege
{
    public class HostingClientCredentials : ClientCredentials
    {
        private UserCredential userCredential;

        /// <summary>
        /// A null credential throws ArgumentNullException, so every instance holds one.
        /// </summary>
        public HostingClientCredentials(UserCredential credential)
        {
            if (credential == null)
            {
                throw new System.ArgumentNullException("credential");
            }

            this.userCredential = credential;
        }

        private HostingClientCredentials(HostingClientCredentials other)
            : base(other)
        {
            this.userCredential = other.userCredential;
        }

        public UserCredential UserCredential
        {
            get
            {
                return this.userCredential;
            }
        }

        #region Override Methods
        /// <summary>
        /// WCF copies credentials through CloneCore; without this override a copy would be a plain
        /// ClientCredentials and lose the UserCredential, which the private copy constructor
        /// carries across.
        /// </summary>
        protected override ClientCredentials CloneCore()
        {
            return new HostingClientCredentials(this);
        }

        public override SecurityTokenManager CreateSecurityTokenManager()
        {
            return new HostingClientTokenManager(this);
        }

        #endregion
    }
}
