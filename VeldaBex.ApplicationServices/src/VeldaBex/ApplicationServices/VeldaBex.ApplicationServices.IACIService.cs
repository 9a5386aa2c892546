using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.ACIModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// The service managing advertiser domains, crawler monitoring and crawl queries.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IACIService")]
    public interface IACIService
    {
        /// <summary>
        /// Gets the advertiser domains.
        /// </summary>
        /// <returns>The domains of the advertiser.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetAdvertiserDomains", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetAdvertiserDomainsResponse")]
        AdvertiserDomains GetAdvertiserDomains();

        /// <summary>
        /// Creates the advertiser domain.
        /// </summary>
        /// <param name="advertiserID">The advertiser ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="domainType">The domain type.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/CreateAdvertiserDomain", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/CreateAdvertiserDomainResponse")]
        void CreateAdvertiserDomain(long advertiserID, string name, string domain, AdvertiserDomainType domainType);

        /// <summary>
        /// Deletes the advertiser domain.
        /// </summary>
        /// <param name="domainID">The domain ID.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/DeleteAdvertiserDomain", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/DeleteAdvertiserDomainResponse")]
        bool DeleteAdvertiserDomain(long domainID);

        /// <summary>
        /// Updates the advertiser domain.
        /// </summary>
        /// <param name="domainID">The domain ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="domain">The domain.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/UpdateAdvertiserDomain", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/UpdateAdvertiserDomainResponse")]
        void UpdateAdvertiserDomain(long domainID, string name, string domain);

        /// <summary>
        /// Gets the clawer monitor group.
        /// </summary>
        /// <param name="advertiserID">The advertiser ID.</param>
        /// <returns>The crawler monitor groups.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetClawerMonitorGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetClawerMonitorGroupResponse")]
        IEnumerable<ClawerMonitorGroup> GetClawerMonitorGroup(long advertiserID);

        /// <summary>
        /// Creates the clawer monitor group.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>The identifier of the crawler monitor group created.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/CreateClawerMonitorGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/CreateClawerMonitorGroupResponse")]
        long CreateClawerMonitorGroup(ClawerMonitorGroup groupInfo);

        /// <summary>
        /// Updates the clawer monitor group.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorGroupResponse")]
        void UpdateClawerMonitorGroup(ClawerMonitorGroup groupInfo);

        /// <summary>
        /// Deletes the clawer monitor group.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/DeleteClawerMonitorGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/DeleteClawerMonitorGroupResponse")]
        void DeleteClawerMonitorGroup(long groupID);

        /// <summary>
        /// Gets the clawer monitor phoenix keyword.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        /// <returns>The phoenix keywords.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetClawerMonitorPhoenixKeyword", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetClawerMonitorPhoenixKeywordResponse")]
        IEnumerable<PhoenixKeyword> GetClawerMonitorPhoenixKeyword(long groupID);

        /// <summary>
        /// Updates the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorKeyword", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorKeywordResponse")]
        void UpdateClawerMonitorKeyword(IEnumerable<KeywordBase> keywords);

        /// <summary>
        /// Deletes the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/DeleteClawerMonitorKeyword", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/DeleteClawerMonitorKeywordResponse")]
        void DeleteClawerMonitorKeyword(IEnumerable<KeywordBase> keywords);

        /// <summary>
        /// Creates the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        /// <returns>The keyword info.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/CreateClawerMonitorKeyword", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/CreateClawerMonitorKeywordResponse")]
        IEnumerable<ExistKeywordInfo> CreateClawerMonitorKeyword(IEnumerable<KeywordBase> keywords);

        /// <summary>
        /// Updates the clawer monitor last run date time.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        /// <param name="startDatetime">The start datetime.</param>
        /// <param name="endDatetime">The end datetime.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorRunDatetime", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/UpdateClawerMonitorRunDatetimeResponse")]
        void UpdateClawerMonitorRunDatetime(long groupID, DateTime? startDatetime, DateTime? endDatetime);

        /// <summary>
        /// Creates the crawl query group.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="crawlHour">The crawl hour.</param>
        /// <param name="areaID">The area ID.</param>
        /// <param name="searchEngineID">The search engine ID.</param>
        /// <returns>The crawl query group created.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/CreateCrawlQueryGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/CreateCrawlQueryGroupResponse")]
        CrawlQueryGroup CreateCrawlQueryGroup(long advertiserId, string groupName, int crawlHour, string areaID, int searchEngineID);

        /// <summary>
        /// Renames the crawl query group.
        /// </summary>
        /// <param name="groupId">The group ID.</param>
        /// <param name="groupName">Name of the group.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/RenameCrawlQueryGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/RenameCrawlQueryGroupResponse")]
        void RenameCrawlQueryGroup(long groupId, string groupName);

        /// <summary>
        /// Removes the crawl query group.
        /// </summary>
        /// <param name="groupId">The group ID.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/RemoveCrawlQueryGroup", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/RemoveCrawlQueryGroupResponse")]
        void RemoveCrawlQueryGroup(long groupId);

        /// <summary>
        /// Gets the advertiser crawl query groups.
        /// </summary>
        /// <param name="advertiserId">The advertiser id.</param>
        /// <returns>The crawl query groups.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetAdvertiserCrawlQueryGroups", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetAdvertiserCrawlQueryGroupsResponse")]
        IEnumerable<CrawlQueryGroup> GetAdvertiserCrawlQueryGroups(long advertiserId);

        /// <summary>
        /// Gets the crawl queries.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns>The crawl queries.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQueries", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQueriesResponse")]
        IEnumerable<CrawlQuery> GetCrawlQueries(long groupId);

        /// <summary>
        /// Adds the crawl queries.
        /// </summary>
        /// <param name="queries">The queries.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/AddCrawlQueries", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/AddCrawlQueriesResponse")]
        bool AddCrawlQueries(IEnumerable<CrawlQuery> queries);

        /// <summary>
        /// Removes the crawl queries.
        /// </summary>
        /// <param name="queriesId">The queries id.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/RemoveCrawlQueries", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/RemoveCrawlQueriesResponse")]
        void RemoveCrawlQueries(long[] queriesId);

        /// <summary>
        /// Updates the crawl queries.
        /// </summary>
        /// <param name="queries">The queries.</param>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/UpdateCrawlQueries", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/UpdateCrawlQueriesResponse")]
        void UpdateCrawlQueries(IEnumerable<CrawlQuery> queries);

        /// <summary>
        /// Sets the crawl quota.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <param name="maxQueryCount">The max query count.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/SetCrawlQuota", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/SetCrawlQuotaResponse")]
        bool SetCrawlQuota(long advertiserId, int maxQueryCount);

        /// <summary>
        /// Gets the crawl quota.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <returns>The crawl quota of the advertiser.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQuota", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQuotaResponse")]
        CrawlQuota GetCrawlQuota(long advertiserId);

        /// <summary>
        /// Gets the crawl quotas.
        /// </summary>
        /// <param name="advertiserIds">The advertiser IDs.</param>
        /// <returns>The crawl quotas of the advertisers.</returns>
        [OperationContract(Action = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQuotas", ReplyAction = "http://VeldaBex.Hosting.Services/IACIService/GetCrawlQuotasResponse")]
        IEnumerable<CrawlQuota> GetCrawlQuotas(long[] advertiserIds);
    }
}
