using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Security;
using VeldaBex.Hosting.Services;

namespace VeldaBex.Hosting.Privilege
{
    /// <summary>
    /// Supplies a HostingSecurityToken for the hosting token type; other token types are left to
    /// the standard client manager.
    /// </summary>
    public class HostingClientTokenManager : ClientCredentialsSecurityTokenManager
    {
        private HostingClientCredentials credentials;

        public HostingClientTokenManager(HostingClientCredentials credentials)
            : base(credentials)
        {
            this.credentials = credentials;
        }

        public override SecurityTokenProvider CreateSecurityTokenProvider(SecurityTokenRequirement tokenRequirement)
        {
            if (tokenRequirement.TokenType == Constants.HostingSecurityTokenType)
            {
                return new HostingTokenProvider(this.credentials.UserCredential);
            }
            return base.CreateSecurityTokenProvider(tokenRequirement);
        }

        private class HostingTokenProvider : SecurityTokenProvider
        {
            private UserCredential credential;

            public HostingTokenProvider(UserCredential credential)
            {
                this.credential = credential;
            }

            protected override SecurityToken GetTokenCore(TimeSpan timeout)
            {
                return new HostingSecurityToken(this.credential);
            }
        }
    }
}
