using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.ACIModel;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;

namespace VeldaBex.ApplicationServices
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IAFSAciService")]
    [ServiceKnownType(typeof(AFSSqlFault))]
    [ServiceKnownType(typeof(AFSGenericFault))]
    public interface IAFSAciService
    {
        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        CrawlQueryGroup CreateCrawlQueryGroup(long advertiserId, string groupName, int crawlHour, string areaId, int searchEngineId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void RenameCrawlQueryGroup(long groupId, string groupName);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void RemoveCrawlQueryGroup(long groupId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        IEnumerable<CrawlQueryGroup> GetAdvertiserCrawlQueryGroups(long advertiserId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        IEnumerable<CrawlQuery> GetCrawlQueries(long groupId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        bool AddCrawlQueries(IEnumerable<CrawlQuery> queries);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void RemoveCrawlQueries(long[] queriesId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        CrawlQuota GetCrawlQuota(long advertiserId);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        IEnumerable<CrawlQuota> GetCrawlQuotas(long[] advertiserIds);


        [OperationContract]
        CompetitorDomain[] GetAdvertiserDomains(long advertiserId);

        [OperationContract]
        CompetitorDomain[] InsertAdvertiserDomains(CompetitorDomain[] domainItems);

        [OperationContract]
        void UpdateAdvertiserDomains(CompetitorDomain[] domainItems);

        [OperationContract]
        void DeleteAdvertiserDomains(CompetitorDomain[] domainItems);
    }
}
