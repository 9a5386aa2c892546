namespace VeldaBex.ApplicationServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="ITrackingPublisherService")]
    public interface ITrackingPublisherService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/UpdateTrackingObject", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/UpdateTrackingObjectRespon" +
            "se")]
        void UpdateTrackingObject(VeldaBex.Hosting.TrackingPublisher.SimpleObjectPlusTrackingIDParentID[] objs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddObjectsTracking", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddObjectsTrackingResponse" +
            "")]
        VeldaBex.Hosting.TrackingPublisher.SimpleObjectPlusTrackingIDParentID[] AddObjectsTracking(VeldaBex.Hosting.TrackingPublisher.SimpleObjectPlusTrackingIDParentID[] objs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetAccountInfoForPubSageTrackin" +
            "g", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetAccountInfoForPubSageTrackin" +
            "gResponse")]
        System.Collections.Generic.Dictionary<long, int> GetAccountInfoForPubSageTracking();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddAccountForPubSageTrackin" +
            "g", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddAccountForPubSageTrackin" +
            "gResponse")]
        void AddAccountForPubSageTracking(long accountId, int searchEngineTypeId, int trackingProviderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/RemoveAccountFromPubSageTrac" +
            "king", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/RemoveAccountFromPubSageTrac" +
            "kingResponse")]
        void RemoveAccountFromPubSageTracking(long accountId, int searchEngineTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetTrackingProvider", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetTrackingProviderRes" +
            "ponse")]
        int GetTrackingProvider(long accountId, int searchEngineId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetTrackingRealm", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/GetTrackingRealmRespo" +
            "nse")]
        System.Data.DataTable GetTrackingRealm(long accountId, int searchEngineId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddRealmAccountRel", ReplyAction="http://VeldaBex.Hosting.Services/ITrackingPublisherService/AddRealmAccountRelResponse")]
        bool AddRealmAccountRel(long accountId, int searchEngineId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="ITransferService")]
    public interface ITransferService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/ServiceDownloadPerformanceObjects", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/ServiceDownloadPerformanceObje" +
            "ctsResponse")]
        long ServiceDownloadPerformanceObjects(VeldaBex.Hosting.JobModel.AccountPerformance[] objects, long advertiserid, long userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadCampaigns", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadCampaignsResponse")]
        long ServiceUploadCampaigns(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroObject[]> objects, bool isValdationChildren, long advertiserid, long userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadAdgroups", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadAdgroupsResponse")]
        long ServiceUploadAdgroups(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroObject[]> objects, bool isValdationChildren, long advertiserid, long userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadSimpleObjects", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/ServiceUploadSimpleObjectsResponse")]
        long ServiceUploadSimpleObjects(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroChildren[]> objects, long advertiserid, long userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/ServiceDownloadCampaigns", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/ServiceDownloadCampaignsResponse")]
        long ServiceDownloadCampaigns(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroObject[]> objects, bool isOverwrite, string filterString, long advertiserid, long userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/RefreshSEMObjects", ReplyAction="htt" +
            "p://VeldaBex.Hosting.Services/ITransferService/RefreshSEMObjectsResponse")]
        long RefreshSEMObjects(long accountId, int accountDetailType, long[] objectsToRefresh, int objectDetailType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/DownloadAccounts", ReplyAction="htt" +
            "p://VeldaBex.Hosting.Services/ITransferService/DownloadAccountsResponse")]
        long DownloadAccounts(long userId, int userDetailType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/DownloadCampaigns", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/ITransferService/DownloadCampaignsResponse")]
        long DownloadCampaigns(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroObject[]> objects, bool isOverwrite, string filterString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/DownloadAdGroups", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/ITransferService/DownloadAdGroupsResponse")]
        long DownloadAdGroups(long accountId, int accountDetailType, long[] adgroupIds, int adgroupDetailType, bool isOverwrite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/DownloadPerformanceObjects", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/DownloadPerformanceObjectsResponse")]
        long DownloadPerformanceObjects(VeldaBex.Hosting.JobModel.AccountPerformance[] objects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/UploadCampaigns", ReplyAction="http:" +
            "//VeldaBex.Hosting.Services/ITransferService/UploadCampaignsResponse")]
        long UploadCampaigns(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroObject[]> objects, bool isValdationChildren);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/UploadSimpleObjects", ReplyAction="ht" +
            "tp://VeldaBex.Hosting.Services/ITransferService/UploadSimpleObjectsResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormatAttribute()]
        long UploadSimpleObjects(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroChildren[]> objects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/UploadAdGroups", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/ITransferService/UploadAdGroupsResponse")]
        long UploadAdGroups(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroChildren> objects, bool isValdationChildren);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/UploadAdGroupsBatch", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/UploadAdGroupsBatchResponse")]
        long UploadAdGroupsBatch(System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, VeldaBex.Hosting.JobModel.SEMMicroChildren[]> objects, bool isValdationChildren);
        
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/GetJobQueueTasks", ReplyAction="htt" +
            "p://VeldaBex.Hosting.Services/ITransferService/GetJobQueueTasksResponse")]
        VeldaBex.Hosting.JobModel.TaskInfoResults GetJobQueueTasks(VeldaBex.Hosting.JobModel.TaskRequestInfo taskRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ITransferService/GetNoPerformanceDateRange", ReplyAction="http://VeldaBex.Hosting.Services/ITransferService/GetNoPerformanceDateRangeResponse")]
        System.Collections.Generic.KeyValuePair<System.DateTime, System.DateTime>[] GetNoPerformanceDateRange(long accountId, int detailType);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="IUserManagementService")]
    public interface IUserManagementService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/GetUser", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/IUserManagementService/GetUserResponse")]
        VeldaBex.Hosting.MembershipModel.UserDefinition GetUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/UpdateUser", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/IUserManagementService/UpdateUserResponse")]
        void UpdateUser(VeldaBex.Hosting.MembershipModel.UserDefinition user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/ChangePassword", ReplyAction="http://VeldaBex.Hosting.Services/IUserManagementService/ChangePasswordResponse")]
        string ChangePassword(string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/GetChildUsers", ReplyAction="http://VeldaBex.Hosting.Services/IUserManagementService/GetChildUsersResponse")]
        VeldaBex.Hosting.MembershipModel.UserDefinition[] GetChildUsers(long userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/RegisterUser", ReplyAction="ht" +
            "tp://VeldaBex.Hosting.Services/IUserManagementService/RegisterUserResponse")]
        long RegisterUser(VeldaBex.Hosting.MembershipModel.UserDefinition user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/PauseUser", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/IUserManagementService/PauseUserResponse")]
        void PauseUser(long userId, long parentUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/DeleteUser", ReplyAction="http" +
            "://VeldaBex.Hosting.Services/IUserManagementService/DeleteUserResponse")]
        void DeleteUser(long userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserManagementService/ResetVeldabexUserPassword", ReplyAction="http://VeldaBex.Hosting.Services/IUserManagementService/ResetVeldabexUserPasswordResponse")]
        void ResetVeldabexUserPassword(string userName, string newPassword);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="IUserQueryExpansionService")]
    public interface IUserQueryExpansionService : VeldaBex.Hosting.Proxy.IChunkableServiceProxy {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetAvailableDateRange", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetAvailableDateRangeResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="start")]
        System.DateTime GetAvailableDateRange(out System.DateTime end);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/ExpandQuery", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/ExpandQueryResponse")]
        long ExpandQuery(string query, VeldaBex.Hosting.UserQueryExpansion.UserQueryExpansionCriteria criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/ExpandQueries", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/ExpandQueriesResponse")]
        long ExpandQueries(string[] queries, VeldaBex.Hosting.UserQueryExpansion.UserQueryExpansionCriteria criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetExpansionManifest", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetExpansionManifestResponse")]
        VeldaBex.Hosting.JobModel.ResultManifest GetExpansionManifest(long jobId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetExpansionJobStatus", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/GetExpansionJobStatusResponse")]
        VeldaBex.Hosting.JobModel.JobStatus GetExpansionJobStatus(long jobId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/CancelExpansionJob", ReplyAction="http://VeldaBex.Hosting.Services/IUserQueryExpansionService/CancelExpansionJobResponse")]
        void CancelExpansionJob(long jobId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="IUserRegistrationService")]
    public interface IUserRegistrationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserRegistrationService/RegisterUser", ReplyAction="http://VeldaBex.Hosting.Services/IUserRegistrationService/RegisterUserResponse")]
        long RegisterUser(VeldaBex.Hosting.MembershipModel.UserDefinition user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserRegistrationService/UnRegisterUser", ReplyAction="http://VeldaBex.Hosting.Services/IUserRegistrationService/UnRegisterUserResponse")]
        void UnRegisterUser(VeldaBex.Hosting.MembershipModel.UserDefinition user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserRegistrationService/EnableUser", ReplyAction="h" +
            "ttp://VeldaBex.Hosting.Services/IUserRegistrationService/EnableUserResponse")]
        void EnableUser(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserRegistrationService/DisableUser", ReplyAction="http://VeldaBex.Hosting.Services/IUserRegistrationService/DisableUserResponse")]
        void DisableUser(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/IUserRegistrationService/SetPassword", ReplyAction="" +
            "http://VeldaBex.Hosting.Services/IUserRegistrationService/SetPasswordResponse")]
        void SetPassword(string userName, string newPassword);
    }
}
