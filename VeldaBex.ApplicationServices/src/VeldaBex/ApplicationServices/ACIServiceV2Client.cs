namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ACIServiceV2Client : System.ServiceModel.ClientBase<IACIServiceV2>, IACIServiceV2 {
        
        public ACIServiceV2Client() {
        }
        
        public ACIServiceV2Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public ACIServiceV2Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ACIServiceV2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ACIServiceV2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public VeldaBex.Hosting.ACIModel.CompetingWord[] GetCompetingWords(long advertiserId, int startIndex, int endIndex) {
            return base.Channel.GetCompetingWords(advertiserId, startIndex, endIndex);
        }
        
        public System.Collections.Generic.IEnumerable<int> GetCompetingWordAreas(long advertiserId) {
            return base.Channel.GetCompetingWordAreas(advertiserId);
        }
        
        public VeldaBex.Hosting.ACIModel.CompetingWord[] UpdateCompetingWords(long advertiserId, VeldaBex.Hosting.ACIModel.CompetingWord[] words) {
            return base.Channel.UpdateCompetingWords(advertiserId, words);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.Competitor> GetCompetitors(long advertiserId) {
            return base.Channel.GetCompetitors(advertiserId);
        }
        
        public void UpdateCompetitors(long advertiserId, System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.Competitor> competitors) {
            base.Channel.UpdateCompetitors(advertiserId, competitors);
        }
        
        public System.Collections.Generic.IEnumerable<string> GetAdvertiserDomain(long advertiserId) {
            return base.Channel.GetAdvertiserDomain(advertiserId);
        }
        
        public void UpdateAdvertiserDomain(long advertiserId, System.Collections.Generic.IEnumerable<string> domains) {
            base.Channel.UpdateAdvertiserDomain(advertiserId, domains);
        }
        
        public System.Collections.Generic.IDictionary<string, double> GetPotentialCompetitor(long advertiserId) {
            return base.Channel.GetPotentialCompetitor(advertiserId);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CompetingWordPerfRecord> GetCompetingWordPerfReport(long advertiserId, System.Collections.Generic.IEnumerable<int> cities, System.Collections.Generic.IEnumerable<int> labels) {
            return base.Channel.GetCompetingWordPerfReport(advertiserId, cities, labels);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CompetingAdPerformance> GetBestCompetingAds(long advertiserId, System.Collections.Generic.IEnumerable<int> cities, System.Collections.Generic.IEnumerable<int> labels, VeldaBex.Hosting.ACIModel.AdTypes[] adTypes) {
            return base.Channel.GetBestCompetingAds(advertiserId, cities, labels, adTypes);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.RankAnalyticsPerformance> GetRankAnalyticsReport(long advertiserId, System.Collections.Generic.IEnumerable<int> cities, System.Collections.Generic.IEnumerable<int> labels, VeldaBex.Hosting.ACIModel.Position lowestRank) {
            return base.Channel.GetRankAnalyticsReport(advertiserId, cities, labels, lowestRank);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CompetingAnalysisRecord> GetCompetingAnalysisReport(long advertiserId, System.Collections.Generic.IEnumerable<int> cities, System.Collections.Generic.IEnumerable<int> labels) {
            return base.Channel.GetCompetingAnalysisReport(advertiserId, cities, labels);
        }
        
        public int GetAdvertiserQuota(long advertiserId) {
            return base.Channel.GetAdvertiserQuota(advertiserId);
        }
        
        public int GetRQuota(long advertiserId) {
            return base.Channel.GetRQuota(advertiserId);
        }
        
        public System.Collections.Generic.Dictionary<int, int> GetRQuotaDetails(long advertiserId) {
            return base.Channel.GetRQuotaDetails(advertiserId);
        }
        
        public System.Collections.Generic.IDictionary<VeldaBex.Hosting.ACIModel.Label, int> GetLabels(long advertiserId) {
            return base.Channel.GetLabels(advertiserId);
        }
        
        public void AddLabels(long advertiserId, System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.Label> labels) {
            base.Channel.AddLabels(advertiserId, labels);
        }
        
        public void DeleteLabels(long advertiserId, System.Collections.Generic.IEnumerable<int> labels) {
            base.Channel.DeleteLabels(advertiserId, labels);
        }
        
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.SimpleAd> GetAdsByKeyword(long advertiserId, string keyword, string region, string competitor) {
            return base.Channel.GetAdsByKeyword(advertiserId, keyword, region, competitor);
        }
        
        public long CreateAciTask(long advertiserId, System.Collections.Generic.IEnumerable<int> labels) {
            return base.Channel.CreateAciTask(advertiserId, labels);
        }
        
        public int GetAciTaskState(long taskId, out string error) {
            return base.Channel.GetAciTaskState(taskId, out error);
        }
        
        public long GetActiveAciTask(long advertiserId) {
            return base.Channel.GetActiveAciTask(advertiserId);
        }
    }
}
