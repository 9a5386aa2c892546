using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel.Security.Tokens;
using VeldaBex.Hosting.Services;

namespace VeldaBex.Hosting.Privilege
{
    /// <summary>
    /// Token parameters for the hosting token that carries a UserCredential (token type
    /// Constants.HostingSecurityTokenType).
    /// </summary>
    public class HostingSecurityTokenParameters : SecurityTokenParameters
    {
        public HostingSecurityTokenParameters()
        {
        }

        protected HostingSecurityTokenParameters(HostingSecurityTokenParameters other)
            : base(other)
        {
        }

        protected override SecurityTokenParameters CloneCore()
        {
            return new HostingSecurityTokenParameters(this);
        }

        protected override bool HasAsymmetricKey
        {
            get { return false; }
        }

        protected override bool SupportsClientAuthentication
        {
            get { return true; }
        }

        protected override bool SupportsClientWindowsIdentity
        {
            get { return false; }
        }

        protected override bool SupportsServerAuthentication
        {
            get { return false; }
        }

        protected override SecurityKeyIdentifierClause CreateKeyIdentifierClause(SecurityToken token, SecurityTokenReferenceStyle referenceStyle)
        {
            return new LocalIdKeyIdentifierClause(token.Id, token.GetType());
        }

        protected override void InitializeSecurityTokenRequirement(SecurityTokenRequirement requirement)
        {
            requirement.TokenType = Constants.HostingSecurityTokenType;
        }
    }
}
