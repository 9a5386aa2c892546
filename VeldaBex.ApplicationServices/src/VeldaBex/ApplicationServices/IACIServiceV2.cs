using VeldaBex.Hosting.ACIModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;

namespace VeldaBex.ApplicationServices
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IACIServiceV2")]
    public interface IACIServiceV2
    {
        [OperationContract]
        CompetingWord[] GetCompetingWords(long advertiserId, int startIndex, int endIndex);

        [OperationContract]
        IEnumerable<int> GetCompetingWordAreas(long advertiserId);

        [OperationContract]
        CompetingWord[] UpdateCompetingWords(long advertiserId, CompetingWord[] words);

        [OperationContract]
        IEnumerable<Competitor> GetCompetitors(long advertiserId);

        [OperationContract]
        void UpdateCompetitors(long advertiserId, IEnumerable<Competitor> competitors);

        [OperationContract]
        IEnumerable<string> GetAdvertiserDomain(long advertiserId);

        [OperationContract]
        void UpdateAdvertiserDomain(long advertiserId, IEnumerable<string> domains);

        [OperationContract]
        IDictionary<string, double> GetPotentialCompetitor(long advertiserId);

        [OperationContract]
        IEnumerable<CompetingWordPerfRecord> GetCompetingWordPerfReport(long advertiserId, IEnumerable<int> cities, IEnumerable<int> labels);

        [OperationContract]
        IEnumerable<CompetingAdPerformance> GetBestCompetingAds(long advertiserId, IEnumerable<int> cities, IEnumerable<int> labels, AdTypes[] adTypes);

        [OperationContract]
        IEnumerable<RankAnalyticsPerformance> GetRankAnalyticsReport(long advertiserId, IEnumerable<int> cities, IEnumerable<int> labels, Position lowestRank);

        [OperationContract]
        IEnumerable<CompetingAnalysisRecord> GetCompetingAnalysisReport(long advertiserId, IEnumerable<int> cities, IEnumerable<int> labels);

        [OperationContract]
        int GetAdvertiserQuota(long advertiserId);

        [OperationContract]
        int GetRQuota(long advertiserId);

        [OperationContract]
        Dictionary<int, int> GetRQuotaDetails(long advertiserId);

        [OperationContract]
        IDictionary<Label, int> GetLabels(long advertiserId);

        [OperationContract]
        void AddLabels(long advertiserId, IEnumerable<Label> labels);

        [OperationContract]
        void DeleteLabels(long advertiserId, IEnumerable<int> labels);

        [OperationContract]
        IEnumerable<SimpleAd> GetAdsByKeyword(long advertiserId, string keyword, string region, string competitor);

        [OperationContract]
        long CreateAciTask(long advertiserId, IEnumerable<int> labels);

        [OperationContract]
        int GetAciTaskState(long taskId, out string error);

        [OperationContract]        
        long GetActiveAciTask(long advertiserId);
    }
}
