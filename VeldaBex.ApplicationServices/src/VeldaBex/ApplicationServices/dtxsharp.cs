using System;
using System.Collections.Generic;
using System.Security.AccessControl;

namespace VeldaBex.ApplicationServices
{
    /// <remarks/>
    [System.ServiceModel.ServiceKnownType(typeof(VeldaBex.Hosting.ErrorHandling.AFSGenericFault))]
    [System.ServiceModel.ServiceKnownType(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault))]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VeldaBex.Hosting.Services/", ConfigurationName="ISEMObjectService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ISEMObjectService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetUniqueObjectname", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetUniqueObjectnameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string GetUniqueObjectname(int detailType, string defaultName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/CheckAccountExists", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/CheckAccountExistsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        VeldaBex.Hosting.SEMObjectModel.SampleAdvertiser CheckAccountExists(int searchEngineType, string newAccountName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetSEMUsers", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetSEMUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] GetSEMUsers(long advertiserId, long veldaBexUserId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetSEMAccounts", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetSEMAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] GetSEMAccounts(long advertiserId, long veldaBexUserId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/UpdateSEMUser", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/UpdateSEMUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        void UpdateSEMUser(long advertiserId, long veldaBexUserId, string userXML);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/DeleteSEMAccounts", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/DeleteSEMAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        void DeleteSEMAccounts(long advertiserId, long veldaBexUserId, System.Collections.Generic.Dictionary<int, long[]> accountIds);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateUser", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        long CreateUser(string childXml, long advertiserId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObject", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        long CreateSEMObject(string parentXml, string childXml);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObjectByAdvertiser", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObjectByAdvertiserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        long CreateSEMObjectByAdvertiser(long advertiserId, string parentXml, string childXml);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/CreateSEMObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        long[] CreateSEMObjects(string parentXml, string[] childXmls);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/PasteSEMObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/PasteSEMObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] PasteSEMObjects(long toObjId, int toObjType, long[] childIds, int childDetailType, bool deepCopy);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/RevertSEMObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/RevertSEMObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] RevertSEMObjects(long[] objId, int detailType, bool recursive);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] GetObjects(long[] ids, int detailType);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetPositionObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetPositionObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetPositionObjectsAFSSqlFaultFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        VeldaBex.Hosting.AutoPositionModel.AutoPositionObject[] GetPositionObjects(string[] keywords, VeldaBex.Hosting.JobModel.SEMMicroObject[] accountIds, long advertiserId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetAllChildren", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetAllChildrenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] GetAllChildren(long parId, int parDetailType);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectTree", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string[] GetObjectTree(long objId, int detailType);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetVirtualTrees", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetVirtualTreesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMVirtualTree> GetVirtualTrees(long accountId, string objectDetailType, long userId, long advertiserId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectTrees", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectTreesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMTreeObject> GetObjectTrees(long[] objId, int detailType, long advertiserId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByQuickSearch", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByQuickSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string GetObjectsByQuickSearch(string containedText, int containedTextType, long parentId, int parentObjectDetailType, int objectTypes, bool isExact, int topN);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvancedSearch", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvancedSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string GetObjectsByAdvancedSearch(long parentId, int parentObjectDetailType, int objectDetailType, System.Collections.Generic.Dictionary<string, object> filter, int topN);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvancedSearchNew", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvancedSearchNewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        string GetObjectsByAdvancedSearchNew(long parentId, int parentObjectDetailType, int objectDetailType, int pageIndex, int pageSize, System.Collections.Generic.Dictionary<string, object[]> filter);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvanceSearchTotal", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectsByAdvanceSearchTotalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        int GetObjectsByAdvanceSearchTotal(long parentId, int parentObjectDetailType, int semObjectDetailType, System.Collections.Generic.Dictionary<string, object[]> filterlist);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectQueryTotal", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetObjectQueryTotalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        int GetObjectQueryTotal(long objectId, long userId, int objectDetailType, string exportDetailType, string tagSet, System.DateTime startTime, System.DateTime endTime, string filter, string order, bool hasper);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetPerformanceDateRange", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetPerformanceDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, Nullable<System.DateTime>[]> GetPerformanceDateRange(VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetNoPerformaceDateRange", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetNoPerformaceDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, System.Collections.Generic.KeyValuePair<System.DateTime, System.DateTime>[]> GetNoPerformaceDateRange(VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetOnlineCampaigns", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetOnlineCampaignsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetOnlineCampaignsAFSSqlFaultFault", Name="AFSSqlFault")]
        VeldaBex.Hosting.JobModel.SEMMiniCampaign[] GetOnlineCampaigns(long advertiserId, VeldaBex.Hosting.JobModel.SEMMicroObject simpleAccountInfo);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/BatchInsertPositionObjects", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/BatchInsertPositionObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMMicroPositionObjects> BatchInsertPositionObjects(long userId, long advertiserId, System.Collections.Generic.List<VeldaBex.Hosting.JobModel.SEMMicroPositionObject> objects);


        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://VeldaBex.Hosting.Services/ISEMObjectService/GetAccountCountByAdvertiser", ReplyAction="http://VeldaBex.Hosting.Services/ISEMObjectService/GetAccountCountByAdvertiserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action="http://VeldaBex.Hosting.Services/AFSGenericFault", Name="AFSSqlFault", Namespace="http://VeldaBex.Hosting.Services/")]
        System.Collections.Generic.Dictionary<int, int> GetAccountCountByAdvertiser(long advertiserId);
    }

    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "ITrackingObjectService")]
    [System.ServiceModel.ServiceKnownType(typeof(VeldaBex.Hosting.ErrorHandling.AFSGenericFault))]
    [System.ServiceModel.ServiceKnownType(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ITrackingObjectService
    {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetConversionCollection", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetConversionCollectionRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        VeldaBex.Hosting.TrackingObjectModel.TrackingConversionObject[] GetConversionCollection(long advertiserId, int type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/CreateConversions", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/CreateConversionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        long[] CreateConversions(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.TrackingConversionObject[] conversions);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversions", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool UpdateConversions(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.TrackingConversionObject[] conversions, int type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetStandardConversionStep", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetStandardConversionStepRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool SetStandardConversionStep(long advertiserId, long stepId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetStandardRevenue", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetStandardRevenueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool SetStandardRevenue(long advertiserId, long stepId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteStandardRevenue", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteStandardRevenueRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool DeleteStandardRevenue(long advertiserId, long stepId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteStandardConversionStep", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteStandardConversionSte" +
            "pResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool DeleteStandardConversionStep(long advertiserId, long stepId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/CreateConversionSteps", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/CreateConversionStepsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        long[] CreateConversionSteps(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject[] steps);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversionSteps", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversionStepsResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void UpdateConversionSteps(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject[] steps, int type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetDomainsByAdvertiser", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetDomainsByAdvertiserRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        VeldaBex.Hosting.TrackingObjectModel.DomainObject[] GetDomainsByAdvertiser(long advertiserId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateAdvertiserDomains", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateAdvertiserDomainsRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void UpdateAdvertiserDomains(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.DomainObject[] domains);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteConversions", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteConversionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool DeleteConversions(long advertiserId, long[] conversionIds, int type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversionStepIndexs", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/UpdateConversionStepInde" +
            "xsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void UpdateConversionStepIndexs(long advertiserId, VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject[] steps);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteConversionSteps", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/DeleteConversionSteps" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void DeleteConversionSteps(long advertiserId, long[] stepIds, int type);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetRefreshResult", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/GetRefreshResultRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool GetRefreshResult(long advertiserId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetRefreshStatus", ReplyAction = "http://VeldaBex.Hosting.Services/ITrackingObjectService/SetRefreshStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void SetRefreshStatus(long advertiserId, System.DateTime startTime, System.DateTime endTime);
    }
}
