namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AFSAciServiceClient : System.ServiceModel.ClientBase<IAFSAciService>, IAFSAciService {
        
        public AFSAciServiceClient() {
        }
        
        public AFSAciServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AFSAciServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AFSAciServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AFSAciServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public VeldaBex.Hosting.ACIModel.CrawlQueryGroup CreateCrawlQueryGroup(long advertiserId, string groupName, int crawlHour, string areaId, int searchEngineId) {
            return base.Channel.CreateCrawlQueryGroup(advertiserId, groupName, crawlHour, areaId, searchEngineId);
        }
        
        public void RenameCrawlQueryGroup(long groupId, string groupName) {
            base.Channel.RenameCrawlQueryGroup(groupId, groupName);
        }
        
        public void RemoveCrawlQueryGroup(long groupId) {
            base.Channel.RemoveCrawlQueryGroup(groupId);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQueryGroup> GetAdvertiserCrawlQueryGroups(long advertiserId) {
            return base.Channel.GetAdvertiserCrawlQueryGroups(advertiserId);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuery> GetCrawlQueries(long groupId) {
            return base.Channel.GetCrawlQueries(groupId);
        }
        
        public bool AddCrawlQueries(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuery> queries) {
            return base.Channel.AddCrawlQueries(queries);
        }
        
        public void RemoveCrawlQueries(long[] queriesId) {
            base.Channel.RemoveCrawlQueries(queriesId);
        }
        
        public VeldaBex.Hosting.ACIModel.CrawlQuota GetCrawlQuota(long advertiserId) {
            return base.Channel.GetCrawlQuota(advertiserId);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuota> GetCrawlQuotas(long[] advertiserIds) {
            return base.Channel.GetCrawlQuotas(advertiserIds);
        }
        
        public VeldaBex.Hosting.ACIModel.CompetitorDomain[] GetAdvertiserDomains(long advertiserId) {
            return base.Channel.GetAdvertiserDomains(advertiserId);
        }
        
        public VeldaBex.Hosting.ACIModel.CompetitorDomain[] InsertAdvertiserDomains(VeldaBex.Hosting.ACIModel.CompetitorDomain[] domainItems) {
            return base.Channel.InsertAdvertiserDomains(domainItems);
        }
        
        public void UpdateAdvertiserDomains(VeldaBex.Hosting.ACIModel.CompetitorDomain[] domainItems) {
            base.Channel.UpdateAdvertiserDomains(domainItems);
        }
        
        public void DeleteAdvertiserDomains(VeldaBex.Hosting.ACIModel.CompetitorDomain[] domainItems) {
            base.Channel.DeleteAdvertiserDomains(domainItems);
        }
    }
}
