using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// The command mode.
    /// </summary>
    public enum CommandMode
    {
        /// <summary>
        /// The server mode.
        /// </summary>
        Server,

        /// <summary>
        /// The client mode.
        /// </summary>
        Client
    }

    /// <summary>
    /// Provides the common functionalities.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ACIServiceClient : ClientBase<IACIService>, IACIService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ACIServiceClient"/> class.
        /// </summary>
        public ACIServiceClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ACIServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public ACIServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ACIServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ACIServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ACIServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ACIServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ACIServiceClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public ACIServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        /// <summary>
        /// Gets the advertiser domains.
        /// </summary>
        /// <returns>The domains of the advertiser.</returns>
        public VeldaBex.Hosting.ACIModel.AdvertiserDomains GetAdvertiserDomains()
        {
            return this.Channel.GetAdvertiserDomains();
        }

        /// <summary>
        /// Creates the advertiser domains.
        /// </summary>
        /// <param name="advertiserID">The advertiser ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="domainType">The domain type.</param>
        public void CreateAdvertiserDomain(long advertiserID, string name, string domain, VeldaBex.Hosting.ACIModel.AdvertiserDomainType domainType)
        {
            this.Channel.CreateAdvertiserDomain(advertiserID, name, domain, domainType);
        }
        
        /// <summary>
        /// Deletes the advertiser domains.
        /// </summary>
        /// <param name="domainID">The domain ID.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        public bool DeleteAdvertiserDomain(long domainID)
        {
            return this.Channel.DeleteAdvertiserDomain(domainID);
        }
        
        /// <summary>
        /// Updates the advertiser domain.
        /// </summary>
        /// <param name="domainID">The domain ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="domain">The domain.</param>
        public void UpdateAdvertiserDomain(long domainID, string name, string domain)
        {
            this.Channel.UpdateAdvertiserDomain(domainID, name, domain);
        }
        
        /// <summary>
        /// Gets the clawer monitor group.
        /// </summary>
        /// <param name="advertiserID">The advertiser ID.</param>
        /// <returns>The crawler monitor group.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.ClawerMonitorGroup> GetClawerMonitorGroup(long advertiserID)
        {
            return this.Channel.GetClawerMonitorGroup(advertiserID);
        }
        
        /// <summary>
        /// Creates the clawer monitor group.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>The identifier of the crawler monitor group created.</returns>
        public long CreateClawerMonitorGroup(VeldaBex.Hosting.ACIModel.ClawerMonitorGroup groupInfo)
        {
            return this.Channel.CreateClawerMonitorGroup(groupInfo);
        }
        
        /// <summary>
        /// Updates the clawer monitor group.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        public void UpdateClawerMonitorGroup(VeldaBex.Hosting.ACIModel.ClawerMonitorGroup groupInfo)
        {
            this.Channel.UpdateClawerMonitorGroup(groupInfo);
        }
        
        /// <summary>
        /// Deletes the clawer monitor group.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        public void DeleteClawerMonitorGroup(long groupID)
        {
            this.Channel.DeleteClawerMonitorGroup(groupID);
        }
        
        /// <summary>
        /// Gets the clawer monitor phoenix keyword.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        /// <returns>The phoenix keywords.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.PhoenixKeyword> GetClawerMonitorPhoenixKeyword(long groupID)
        {
            return this.Channel.GetClawerMonitorPhoenixKeyword(groupID);
        }
        
        /// <summary>
        /// Updates the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        public void UpdateClawerMonitorKeyword(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.KeywordBase> keywords)
        {
            this.Channel.UpdateClawerMonitorKeyword(keywords);
        }
        
        /// <summary>
        /// Deletes the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        public void DeleteClawerMonitorKeyword(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.KeywordBase> keywords)
        {
            this.Channel.DeleteClawerMonitorKeyword(keywords);
        }
        
        /// <summary>
        /// Creates the clawer monitor keyword.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        /// <returns>The keyword info.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.ExistKeywordInfo> CreateClawerMonitorKeyword(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.KeywordBase> keywords)
        {
            return this.Channel.CreateClawerMonitorKeyword(keywords);
        }
        
        /// <summary>
        /// Updates the clawer monitor last run date time.
        /// </summary>
        /// <param name="groupID">The group ID.</param>
        /// <param name="startDatetime">The start datetime.</param>
        /// <param name="endDatetime">The end datetime.</param>
        public void UpdateClawerMonitorRunDatetime(long groupID, System.Nullable<System.DateTime> startDatetime, System.Nullable<System.DateTime> endDatetime)
        {
            this.Channel.UpdateClawerMonitorRunDatetime(groupID, startDatetime, endDatetime);
        }
        
        /// <summary>
        /// Creates the crawl query group.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="crawlHour">The crawl hour.</param>
        /// <param name="areaID">The area ID.</param>
        /// <param name="searchEngineID">The search engine ID.</param>
        /// <returns>The crawl query group created.</returns>
        public VeldaBex.Hosting.ACIModel.CrawlQueryGroup CreateCrawlQueryGroup(long advertiserId, string groupName, int crawlHour, string areaID, int searchEngineID)
        {
            return this.Channel.CreateCrawlQueryGroup(advertiserId, groupName, crawlHour, areaID, searchEngineID);
        }
        
        /// <summary>
        /// Renames the crawl query group.
        /// </summary>
        /// <param name="groupId">The group ID.</param>
        /// <param name="groupName">Name of the group.</param>
        public void RenameCrawlQueryGroup(long groupId, string groupName)
        {
            this.Channel.RenameCrawlQueryGroup(groupId, groupName);
        }
        
        /// <summary>
        /// Removes the crawl query group.
        /// </summary>
        /// <param name="groupId">The group ID.</param>
        public void RemoveCrawlQueryGroup(long groupId)
        {
            this.Channel.RemoveCrawlQueryGroup(groupId);
        }
        
        /// <summary>
        /// Gets the advertiser crawl query groups.
        /// </summary>
        /// <param name="advertiserId">The advertiser id.</param>
        /// <returns>The crawl query groups.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQueryGroup> GetAdvertiserCrawlQueryGroups(long advertiserId)
        {
            return this.Channel.GetAdvertiserCrawlQueryGroups(advertiserId);
        }
        
        /// <summary>
        /// Gets the crawl queries.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns>The crawl queries.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuery> GetCrawlQueries(long groupId)
        {
            return this.Channel.GetCrawlQueries(groupId);
        }
        
        /// <summary>
        /// Adds the crawl queries.
        /// </summary>
        /// <param name="queries">The queries.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        public bool AddCrawlQueries(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuery> queries)
        {
            return this.Channel.AddCrawlQueries(queries);
        }
        
        /// <summary>
        /// Removes the crawl queries.
        /// </summary>
        /// <param name="queriesId">The queries id.</param>
        public void RemoveCrawlQueries(long[] queriesId)
        {
            this.Channel.RemoveCrawlQueries(queriesId);
        }
        
        /// <summary>
        /// Updates the crawl queries.
        /// </summary>
        /// <param name="queries">The queries.</param>
        public void UpdateCrawlQueries(System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuery> queries)
        {
            this.Channel.UpdateCrawlQueries(queries);
        }
        
        /// <summary>
        /// Sets the crawl quota.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <param name="maxQueryCount">The max query count.</param>
        /// <returns>Value indicating whether it succeeds.</returns>
        public bool SetCrawlQuota(long advertiserId, int maxQueryCount)
        {
            return this.Channel.SetCrawlQuota(advertiserId, maxQueryCount);
        }
        
        /// <summary>
        /// Gets the crawl quota.
        /// </summary>
        /// <param name="advertiserId">The advertiser ID.</param>
        /// <returns>The crawl quota of the advertiser.</returns>
        public VeldaBex.Hosting.ACIModel.CrawlQuota GetCrawlQuota(long advertiserId)
        {
            return this.Channel.GetCrawlQuota(advertiserId);
        }
        
        /// <summary>
        /// Gets the crawl quotas.
        /// </summary>
        /// <param name="advertiserIds">The advertiser IDs.</param>
        /// <returns>The crawl quotas of the advertisers.</returns>
        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ACIModel.CrawlQuota> GetCrawlQuotas(long[] advertiserIds)
        {
            return this.Channel.GetCrawlQuotas(advertiserIds);
        }
    }
}
