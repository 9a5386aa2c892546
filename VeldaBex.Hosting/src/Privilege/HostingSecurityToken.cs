/*
 * Wraps a UserCredential as a WCF security token that has an id, no keys and an unlimited validity
 * window. The one-argument constructor generates a new GUID string as the id. Both constructors
 * reject a null credential or id before storing anything.
 */
using System;
using System.ServiceModel.Security.Tokens;
using System.Collections.ObjectModel;
using System.IdentityModel.Tokens;
using System.IdentityModel.Policy;
using System.Collections.Generic;

namespace VeldaBex.Hosting.Privilege
{
    public class HostingSecurityToken : SecurityToken
    {
        UserCredential userCredential;
        String id;
        ReadOnlyCollection<SecurityKey> securityKeys;

        public HostingSecurityToken(UserCredential credential)
            : this(credential, Guid.NewGuid().ToString())
        {
        }

        public HostingSecurityToken(UserCredential credential, String id)
        {
            if (credential == null)
            {
                throw new ArgumentNullException("credential");
            }

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            this.userCredential = credential;
            this.id = id;
            // The key list is built once as an empty read-only collection. Callers reading
            // SecurityKeys get zero items rather than null.
            this.securityKeys = new ReadOnlyCollection<SecurityKey>(new List<SecurityKey>());
        }


        public UserCredential UserCredential
        {
            get
            {
                return this.userCredential;
            }
        }

        public override string Id
        {
            get
            {
                return this.id;
            }
        }

        public override ReadOnlyCollection<SecurityKey> SecurityKeys
        {
            get
            {
                return this.securityKeys;
            }
        }

        /// <summary>
        /// ValidFrom and ValidTo span the whole DateTime range, so the token reports itself as
        /// valid at any moment and never expires on its own.
        /// </summary>
        public override DateTime ValidFrom
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        public override DateTime ValidTo
        {
            get
            {
                return DateTime.MaxValue;
            }
        }
    }
}
