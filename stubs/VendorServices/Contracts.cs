// Stand-in for the vendor's service contracts (server side): only the operations the program calls,
// under the names and namespaces its clients (VeldaBex.ApplicationServices, VeldaBex.Concert.License) use.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Concert.License.RegisterService;
using VeldaBex.Hosting.MembershipModel;

namespace Stubs.VendorServices
{
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", Name = "IUserManagementService")]
    public interface IUserManagementService
    {
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IUserManagementService/GetUser", ReplyAction = "http://VeldaBex.Hosting.Services/IUserManagementService/GetUserResponse")]
        UserDefinition GetUser();

        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IUserManagementService/ChangePassword", ReplyAction = "http://VeldaBex.Hosting.Services/IUserManagementService/ChangePasswordResponse")]
        string ChangePassword(string oldPassword, string newPassword);
    }

    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", Name = "IAdvertiserManagementService")]
    public interface IAdvertiserManagementService
    {
        [OperationContract]
        IEnumerable<AdvertiserDefinition> GetAdvertisers(long veldaBexUserId, bool includeAccount, bool accountSecurity, bool includeCampaign);

        [OperationContract]
        IEnumerable<SEMAccountInfo> GetCampaignPermissionByAccountId(long veldaBexUserId, IDictionary<int, IEnumerable<long>> accountIds);

        [OperationContract]
        void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);

        [OperationContract]
        void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);

        [OperationContract]
        DateTime GetServerDatetime();
    }

    [ServiceContract(Name = "IRegisterService")]
    public interface IRegisterService
    {
        [OperationContract(Action = "http://tempuri.org/IRegisterService/Register", ReplyAction = "http://tempuri.org/IRegisterService/RegisterResponse")]
        string Register(LicenseInfo licenseInfo);

        [OperationContract(Action = "http://tempuri.org/IRegisterService/Activate", ReplyAction = "http://tempuri.org/IRegisterService/ActivateResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/IRegisterService/ActivateStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        string Activate(string licenseId, string password);
    }
}
