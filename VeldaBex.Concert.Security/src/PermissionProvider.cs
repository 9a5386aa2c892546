/*
 * Logs users in through a user-management web service and supplies the credentials that pooled
 * service channels need. The constructor hooks ChannelPoolManager.AcquireUserCredential; after
 * Login stores the returned user, that handler fills each requested credential with the user's
 * name and auth token plus the client id, user agent and MAC address. Login and password change
 * instead build a fresh proxy whose credential carries the raw user name and password with an
 * empty token. Advertiser, campaign-permission and server-time queries go through
 * ChannelPoolWrapper on the "AdvertiserManagementService" pool. The client id and MAC address are
 * computed once per process and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using VeldaBex.ApplicationServices;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting;
using VeldaBex.Hosting.Configuration;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Hosting.Privilege;
using VeldaBex.Hosting.Services;
using VeldaBex.Utils;
using System.Management;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Security
{
    public class PermissionProvider : IPermissionProvider
    {
        public PermissionProvider()
        {
            // From here on, every credential the channel pool asks for is routed to this instance,
            // but the handler adds nothing until Login has stored a user.
            ChannelPoolManager.AcquireUserCredential += ChannelPoolManager_AcquireUserCredential;
        }

        void ChannelPoolManager_AcquireUserCredential(UserCredential userCredential)
	    {
		    // Before a successful Login the credential is left exactly as the pool passed it.
		    if(this.loggedInUser != null)
	        {
                userCredential.UserName = this.loggedInUser.Name;
		        userCredential.AuthToken = this.loggedInUser.AuthToken;
                userCredential.ClientId = ClientSeriesId;
		        userCredential.UserAgent = GetUserAgent();
                userCredential.MacAddress = MacAddress;
	        }
	    }

	    private static string GetUserAgent()
	    {
	        return "AFS_CN_RankHelper_" + ProgramInfo.GetAppVersion();
	    }

        private static string _macAddress;
        public static string MacAddress
        {
            get
            {
                if (_macAddress == null)
                {
                    lock(typeof(PermissionProvider))
                    {
                        // The second null test inside the lock stops two threads from both running
                        // the lookup. An exception caches an empty string, but a null result from
                        // GetMacAddress leaves the field null, so the next read queries again.
                        if (_macAddress == null)
                        {
                            try
                            {
                                _macAddress = GetMacAddress();
                            }
                            catch
                            {
                                _macAddress = string.Empty;
                            }
                            
                        }
                    }
                }
                return _macAddress;      
            }
        }

        private static string GetMacAddress()
        {
            string mac = null;
            try
            {
                ManagementObjectSearcher mgmtObj = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");   
                ManagementObjectCollection mgmtObjCollection = mgmtObj.Get();
                // Each IP-enabled adapter overwrites mac, so the last one enumerated wins; with no
                // such adapter the result is null.
                foreach (ManagementObject mgmtNicObj in mgmtObjCollection)
                {
                    if (mgmtNicObj["IPEnabled"].ToString() == "True")
                    {
                        mac = mgmtNicObj["MacAddress"].ToString();
                    }
                }
                    
            }
            catch
            {
                
                // Any management query failure yields null instead of an exception.
                mac = null;
            }
            return mac;
        }

        private static string _clientSeriesId;
        public static string ClientSeriesId
        {
            get
            {
                if (_clientSeriesId == null)
                {
                    lock (typeof(PermissionProvider))
                    {
                        if (_clientSeriesId == null)
                        {
                            try
                            {
                                // If the generator throws, a random GUID is used instead, and that
                                // value then stays fixed for the rest of the process.
                                _clientSeriesId = ClientIdGenerator.GenerateId();
                            }
                            catch
                            {
                                _clientSeriesId = Guid.NewGuid().ToString();
                            }

                        }
                    }
                }
                return _clientSeriesId;        
            }
        }
        /// <summary>
        /// Assigned only by Login, and read by the channel credential handler.
        /// </summary>
        private UserDefinition loggedInUser;

        #region IPermissionProvider Members
        public void ChangeUserPawwword(string userName, string oldPassword, string newPassword)
        {
            // The proxy authenticates with the old password, so a wrong old password fails here
            // before ChangePassword runs.
            using (ServiceProxyWrapper<UserManagementServiceClient> proxy = new ServiceProxyWrapper<UserManagementServiceClient>(GetUserManagementService(userName, oldPassword)))
            {
                proxy.Proxy.ChangePassword(oldPassword, newPassword);
            }
        }

        public UserDefinition Login(string userName, string password)
        {
            using (ServiceProxyWrapper<UserManagementServiceClient> proxy = new ServiceProxyWrapper<UserManagementServiceClient>(GetUserManagementService(userName, password)))
            {
                UserDefinition user = proxy.Proxy.GetUser();

                // A null user means the name and password did not match.
                if (user == null)
                {
                    throw new LoginException(LoginFaultType.UnmatchedUserNameAndPassword);
                }
                
                // Authorization is a flag set; the Login bit must be present. A user whose
                // password matched but lacks that bit is rejected, and loggedInUser keeps its
                // previous value.
                if ((user.Authorization & Authorization.Login) != Authorization.Login)
                {
                    throw new LoginException(LoginFaultType.NoAuthorization);
                }

                this.loggedInUser = user;
                return user;
            }
        }

        public IEnumerable<AdvertiserDefinition> GetPermissions(long userId)
        {
            return ChannelPoolWrapper<IAdvertiserManagementService>.Using("AdvertiserManagementService", 1,
                client => client.GetAdvertisers(userId, true, true, true));
        }

        private UserManagementServiceClient GetUserManagementService(string userName, string password)
        {
            UserManagementServiceClient proxy  = new UserManagementServiceClient("WSHttpBinding_IUserManagementService");
            // Credentials are applied to the factory before the proxy is returned, so its first
            // call already carries them.
            UpdateCredentials(proxy.ChannelFactory, userName, password);
            BindingHelper.UpdateProxyEndpoint(proxy.ChannelFactory, true);
            return proxy;
        }

        private void UpdateCredentials(ChannelFactory factory, string userName, string password)
        {
            UserCredential credential = new UserCredential();
            credential.UserName = userName;
            credential.Password = password;
            // No token exists on this path; the password identifies the user.
            credential.AuthToken = "";
            credential.ClientId = ClientSeriesId;
            credential.UserAgent = GetUserAgent();
            credential.MacAddress = MacAddress;
            BindingHelper.UpdateClientCredentials(factory, credential);
        }


        public IEnumerable<SEMAccountInfo> GetCampaignPermission(long userId, IDictionary<int, IEnumerable<long>> searchEngineAccountIds)
        {
            // The delegate writes into this captured local, and a null from the service becomes an
            // empty array so callers can always enumerate.
            IEnumerable<SEMAccountInfo> result = null;
            ChannelPoolWrapper<IAdvertiserManagementService>.Using("AdvertiserManagementService", 1,
                 delegate(IAdvertiserManagementService client)
                 {
                     result = client.GetCampaignPermissionByAccountId(userId, searchEngineAccountIds);
                 });

            return result ?? new SEMAccountInfo[0];
        }

        #endregion

        #region IPermissionProvider Members


        public DateTime? GetServerTime()
        {
            // Returns whatever the delegate assigned; it stays null if the call never sets it.
            DateTime? dt = null;
            ChannelPoolWrapper<IAdvertiserManagementService>.Using("AdvertiserManagementService", 1,
                client => dt = client.GetServerDatetime());
            return dt;
        }

        #endregion
    }

    /// <summary>
    /// Carries the reason in FaultType so callers can tell mismatched credentials apart from a
    /// missing Login right.
    /// </summary>
    public class LoginException : ApplicationException
    {
        public LoginException(LoginFaultType faultType)
        {
            this._faultType = faultType;
        }

        private LoginFaultType _faultType;

        public LoginFaultType FaultType
        {
            get { return _faultType; }
        }
    }
}
