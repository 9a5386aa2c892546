namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SEMObjectServiceClient : System.ServiceModel.ClientBase<ISEMObjectService>, ISEMObjectService {
        
        public SEMObjectServiceClient() {
        }
        
        public SEMObjectServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SEMObjectServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SEMObjectServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SEMObjectServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetUniqueObjectname(int detailType, string defaultName) {
            return base.Channel.GetUniqueObjectname(detailType, defaultName);
        }
        
        public VeldaBex.Hosting.SEMObjectModel.SampleAdvertiser CheckAccountExists(int searchEngineType, string newAccountName) {
            return base.Channel.CheckAccountExists(searchEngineType, newAccountName);
        }
        
        public string[] GetSEMUsers(long advertiserId, long veldaBexUserId) {
            return base.Channel.GetSEMUsers(advertiserId, veldaBexUserId);
        }
        
        public string[] GetSEMAccounts(long advertiserId, long veldaBexUserId) {
            return base.Channel.GetSEMAccounts(advertiserId, veldaBexUserId);
        }
        
        public void UpdateSEMUser(long advertiserId, long veldaBexUserId, string userXML) {
            base.Channel.UpdateSEMUser(advertiserId, veldaBexUserId, userXML);
        }
        
        public void DeleteSEMAccounts(long advertiserId, long veldaBexUserId, System.Collections.Generic.Dictionary<int, long[]> accountIds) {
            base.Channel.DeleteSEMAccounts(advertiserId, veldaBexUserId, accountIds);
        }
        
        public long CreateUser(string childXml, long advertiserId) {
            return base.Channel.CreateUser(childXml, advertiserId);
        }
        
        public long CreateSEMObject(string parentXml, string childXml) {
            return base.Channel.CreateSEMObject(parentXml, childXml);
        }
        
        public long CreateSEMObjectByAdvertiser(long advertiserId, string parentXml, string childXml) {
            return base.Channel.CreateSEMObjectByAdvertiser(advertiserId, parentXml, childXml);
        }
        
        public long[] CreateSEMObjects(string parentXml, string[] childXmls) {
            return base.Channel.CreateSEMObjects(parentXml, childXmls);
        }
        
        public string[] PasteSEMObjects(long toObjId, int toObjType, long[] childIds, int childDetailType, bool deepCopy) {
            return base.Channel.PasteSEMObjects(toObjId, toObjType, childIds, childDetailType, deepCopy);
        }
        
        public string[] RevertSEMObjects(long[] objId, int detailType, bool recursive) {
            return base.Channel.RevertSEMObjects(objId, detailType, recursive);
        }
        
        public string[] GetObjects(long[] ids, int detailType) {
            return base.Channel.GetObjects(ids, detailType);
        }
        
        public VeldaBex.Hosting.AutoPositionModel.AutoPositionObject[] GetPositionObjects(string[] keywords, VeldaBex.Hosting.JobModel.SEMMicroObject[] accountIds, long advertiserId) {
            return base.Channel.GetPositionObjects(keywords, accountIds, advertiserId);
        }
        
        public string[] GetAllChildren(long parId, int parDetailType) {
            return base.Channel.GetAllChildren(parId, parDetailType);
        }
        
        public string[] GetObjectTree(long objId, int detailType) {
            return base.Channel.GetObjectTree(objId, detailType);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMTreeObject> GetObjectTrees(long[] objId, int detailType, long advertiserId) {
            return base.Channel.GetObjectTrees(objId, detailType, advertiserId);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMVirtualTree> GetVirtualTrees(long accountId, string objectDetailType, long userId, long advertiserId) {
            return base.Channel.GetVirtualTrees(accountId, objectDetailType, userId, advertiserId);
        }
        
        public string GetObjectsByQuickSearch(string containedText, int containedTextType, long parentId, int parentObjectDetailType, int objectTypes, bool isExact, int topN) {
            return base.Channel.GetObjectsByQuickSearch(containedText, containedTextType, parentId, parentObjectDetailType, objectTypes, isExact, topN);
        }
        
        public string GetObjectsByAdvancedSearch(long parentId, int parentObjectDetailType, int objectDetailType, System.Collections.Generic.Dictionary<string, object> filter, int topN) {
            return base.Channel.GetObjectsByAdvancedSearch(parentId, parentObjectDetailType, objectDetailType, filter, topN);
        }
        
        public int GetObjectQueryTotal(long objectId, long userId, int objectDetailType, string exportDetailType, string tagSet, System.DateTime startTime, System.DateTime endTime, string filter, string order, bool hasper) {
            return base.Channel.GetObjectQueryTotal(objectId, userId, objectDetailType, exportDetailType, tagSet, startTime, endTime, filter, order, hasper);
        }
        
        public System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, System.Nullable<System.DateTime>[]> GetPerformanceDateRange(VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts) {
            return base.Channel.GetPerformanceDateRange(accounts);
        }
        
        public System.Collections.Generic.Dictionary<VeldaBex.Hosting.JobModel.SEMMicroObject, System.Collections.Generic.KeyValuePair<System.DateTime, System.DateTime>[]> GetNoPerformaceDateRange(VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts) {
            return base.Channel.GetNoPerformaceDateRange(accounts);
        }
        
        public string GetObjectsByAdvancedSearchNew(long parentId, int parentObjectDetailType, int objectDetailType, int pageIndex, int pageSize, System.Collections.Generic.Dictionary<string, object[]> filter) {
            return base.Channel.GetObjectsByAdvancedSearchNew(parentId, parentObjectDetailType, objectDetailType, pageIndex, pageSize, filter);
        }
        
        public int GetObjectsByAdvanceSearchTotal(long parentId, int parentObjectDetailType, int semObjectDetailType, System.Collections.Generic.Dictionary<string, object[]> filterlist) {
            return base.Channel.GetObjectsByAdvanceSearchTotal(parentId, parentObjectDetailType, semObjectDetailType, filterlist);
        }
        
        public VeldaBex.Hosting.JobModel.SEMMiniCampaign[] GetOnlineCampaigns(long advertiserId, VeldaBex.Hosting.JobModel.SEMMicroObject simpleAccountInfo) {
            return base.Channel.GetOnlineCampaigns(advertiserId, simpleAccountInfo);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.JobModel.SEMMicroPositionObjects> BatchInsertPositionObjects(long userId, long advertiserId, System.Collections.Generic.List<VeldaBex.Hosting.JobModel.SEMMicroPositionObject> objects) {
            return base.Channel.BatchInsertPositionObjects(userId, advertiserId, objects);
        }
        
        public System.Collections.Generic.Dictionary<int, int> GetAccountCountByAdvertiser(long advertiserId) {
            return base.Channel.GetAccountCountByAdvertiser(advertiserId);
        }
    }
}
