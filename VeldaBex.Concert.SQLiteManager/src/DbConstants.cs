using System;
using System.Linq;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// This static class contains all constant values that are used for database operations.
    /// </summary>
    static class DbConstants
    {
        // All database user_version represent the db version number, if you need to change
        // database schema , just update the number here and also do the corresponding
        // changes in the CreateTable scripts for each database.
        private static readonly string InitialVersion = "pragma user_version=1";

        private static readonly string TaskInitialVersion = "pragma user_version=43";

        /// <summary>
        /// This will create tables used by both Phoenix and small tools.
        /// For small tools:
        /// tblAccounts: This table stores all the accounts that has been managed by our Driver. 
        /// tblConversions: This table stores all the conversions. It's only used by small tools.
        /// </summary>
        public static readonly string[] CommonDbDdl = 
        {
            // tblAccounts
            "create table if not exists tblAccounts (" +
            "Id INTEGER primary key not null," +
            "AccountId bigint not null," +          
            "SearchEngineId tinyint not null," +
            "CreatedAt integer," +
            "LastUpdateAt integer," +
            "Version integer not null);",

            //tblConversions
            "create table if not exists tblConversions(AdvertiserId bigint not null,ConversionGroupId bigint not null, ConversionId bigint not null primary key,ConversionName text not null,CreatedAt integer not null);",

            InitialVersion,
        };

        //Ddl script for Login database.
        public static readonly string[] LoginDbDdl =
        {
            // tblPhoenixUser
            "create table if not exists tblPhoenixUser(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "UserName text not null," +
            "Password text not null," +
            "Token text not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null);",

            InitialVersion,
        };

        /// <summary>
        /// This will create tables used by Phoenix.
        /// For Phoenix:
        /// tblIdManager: This table is already deprecated by Phoenix.
        /// tblPhoenixAccount: This table saves all the info of Phoenix account. Type 0 is 
        ///     regular Phoenix account and type 1 is synced account.
        /// tblPhoenixCampaign: This tables saves all the ifno of Phoenix campaigns.
        /// tblPhoenixAdGroup: This tables saves all the info of Phoenix Ad Group.
        /// tblPhoenixAd: This tables saves all the info of Phoenix ad.
        /// tblPhoenixKeyword: This tables saves all the info of Phoenix keyword.
        /// 
        /// The following tables are performance tables for Phoenix performance data download.
        /// tblPerfPhoenixAccount_daily: performance of Phoenix accounts.
        /// tblPerfPhoenixCampaign_daily: performance of Phoenix campaigns.
        /// tblPerfPhoenixAdGroup_daily: performance of Phoenix ad groups.
        /// tblPerfPhoenixAd_daily: performance of Phoenix ads.
        /// tblPerfPhoenixKeyword_daily: pperformance of Phoenix keywords.
        /// 
        /// The following tables are for validation result.
        /// tblSEMObjectValidationResult: Validation result for Phoenix campaign/group/ad/keyword.
        /// tblPhoenixKeywordQuality: Daily quality score for phoenix keywords.
        /// </summary>
        public static readonly string[] PhoenixDdl =
        {
            // tblIdManager
            "create table if not exists tblIdManager(" +
            "Id integer primary key not null," +
            "Value bit not null)",

            // tblPhoenixAccount
            "create table if not exists tblPhoenixAccount(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "RegionTarget text," +
            "ExcludeIp text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +
            "Balance decimal(18,6)," +
            "Cost decimal(18,6)," +
            "Payment decimal(18,6)," +
            "OpenDomains text," +
            "Type integer not null);",

            // tblPhoenixAccount_bak
            "create table if not exists tblPhoenixAccount_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "RegionTarget text," +
            "ExcludeIp text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +
            "Balance decimal(18,6)," +
            "Cost decimal(18,6)," +
            "Payment decimal(18,6)," +
            "OpenDomains text," +
            "Type integer not null);",

            // tblPhoenixCampaign
            "create table if not exists tblPhoenixCampaign(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "Budget float," +
            "RegionTarget text," +
            "Schedule text," +
            "ShowProb int," +
            "ExcludeIp text," +
            "ExcludeWord text);",

            // tblPhoenixCampaign_bak
            "create table if not exists tblPhoenixCampaign_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "Budget float," +
            "RegionTarget text," +
            "Schedule text," +
            "ShowProb int," +
            "ExcludeIp text," +
            "ExcludeWord text);",

            // tblPhoenixAdGroup
            "create table if not exists tblPhoenixAdGroup(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "MaxPrice float," +
            "ExcludeWord text);",

            // tblPhoenixAdGroup_bak
            "create table if not exists tblPhoenixAdGroup_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "MaxPrice float," +
            "ExcludeWord text);",

            // tblPhoenixAd
            "create table if not exists tblPhoenixAd(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "LinkUrl text," +
            "ShowUrl text);",

            // tblPhoenixAd_bak
            "create table if not exists tblPhoenixAd_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "LinkUrl text," +
            "ShowUrl text);",

            // tblPhoenixKeyword
            "create table if not exists tblPhoenixKeyword(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price float," +
            "QualityScore int," +
            "LinkUrl text);",

            // tblPhoenixKeyword_bak
            "create table if not exists tblPhoenixKeyword_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price float," +
            "QualityScore int," +
            "LinkUrl text);",

            // tblPerfPhoenixAccount_daily
            "create table if not exists tblPerfPhoenixAccount_daily(" +
            "Date integer not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "CTR real not null," +
            "CPC real not null," +
            "Conversions bigint not null," +
            "ConvRate real not null," +
            "CostPerConversion real not null);",

            // tblPerfPhoenixCampaign_daily
            "create table if not exists tblPerfPhoenixCampaign_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "CTR real not null," +
            "CPC real not null," +
            "Conversions bigint not null," +
            "ConvRate real not null," +
            "CostPerConversion real not null);",

            // tblPerfPhoenixAdGroup_daily
            "create table if not exists tblPerfPhoenixAdGroup_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "CTR real not null," +
            "CPC real not null," +
            "Conversions bigint not null," +
            "ConvRate real not null," +
            "CostPerConversion real not null);",

            // tblPerfPhoenixAd_daily
            "create table if not exists tblPerfPhoenixAd_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "CTR real not null," +
            "CPC real not null," +
            "Conversions bigint not null," +
            "ConvRate real not null," +
            "CostPerConversion real not null);",

            // tblPerfPhoenixKeyword_daily
            "create table if not exists tblPerfPhoenixKeyword_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "CTR real not null," +
            "CPC real not null," +
            "Conversions bigint not null," +
            "ConvRate real not null," +
            "CostPerConversion real not null);",

            // tblSEMObjectValidationResult
            "create table if not exists tblSEMObjectValidationResult(" +
            "ObjectDetailTypeId int not null," +
            "Id bigint primary key not null," +
            "ValidationResult text," +
            "IsError bit not null," +
            "LastUpdateTime integer not null," +
            "CampaignId BIGINT NOT NULL DEFAULT(0));",

            //tblPhoenixKeywordQuality
            "create table if not exists tblPhoenixKeywordQuality(Date INTEGER NOT NULL,\tCampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,QualityScore INTEGER NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s', 'now', 'localtime')));",

            // ix_pag_parentid
            "create index if not exists ix_pag_parentid on tblPhoenixAdGroup(parentId asc);",

            // ix_pa_parentid
            "create index if not exists ix_pa_parentid on tblPhoenixAd(parentId asc);",

            // ix_pa_campaignid
            "create index if not exists ix_pa_campaignid on tblPhoenixAd(CampaignId asc);",

            // ix_pk_parentid
            "create index if not exists ix_pk_parentid on tblPhoenixKeyword(parentId asc);",

            // ix_pk_campaignid
            "create index if not exists ix_pk_campaignid on tblPhoenixKeyword(CampaignId asc);",

            // vwStatusPhoenixAccount
            "create view if not exists vwStatusPhoenixAccount as select " +
            "LocalState,LocalStatus,ID as PhoenixAccountId " + 
            "from tblPhoenixAccount;",

            // vwStatusPhoenixCampaign
            "create view if not exists vwStatusPhoenixCampaign AS SELECT " +
            "LocalState,LocalStatus,ID as PhoenixCampaignId,ParentId as PhoenixAccountId FROM tblPhoenixCampaign;",

            // vwStatusPhoenixAdGroup
            "create view if not exists vwStatusPhoenixAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId,t2.[ParentId] as PhoenixAccountId from tblPhoenixAdGroup t1 inner join tblPhoenixCampaign t2 on t1.ParentId=t2.Id;",

            // vwStatusPhoenixAd
            "create view if not exists vwStatusPhoenixAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",

            // vwStatusPhoenixKeywords
            "create view if not exists vwStatusPhoenixKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",

            // vwBaseExtendedPhoenixAccount
            "create view if not exists vwBaseExtendedPhoenixAccount as select " +
            "*,ParentId as PhoenixUserId,Id as PhoenixAccountId from tblPhoenixAccount;",

            // vwBaseExtendedPhoenixCampaign
            "create view if not exists vwBaseExtendedPhoenixCampaign as select " +
            "*,Id as PhoenixCampaignId,ParentId as PhoenixAccountId," +
            "Name as PhoenixCampaignName,ParentId as PhoenixUserId," +
            "Status as CampaignStatus " +
            "from tblPhoenixCampaign;",

            // vwBaseExtendedPhoenixAdGroup
            "create view if not exists vwBaseExtendedPhoenixAdGroup as " +
            "select t1.*,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId," +
            "t2.parentId as PhoenixAccountId,t1.Name as PhoenixAdGroupName," +
            "t2.Name as PhoenixCampaignName,t2.LocalState as CampaignLocalState," +
            "t2.LocalStatus as CampaignLocalStatus,t1.Status as AdGroupStatus," +
            "t2.Status as CampaignStatus,t2.Budget " +
            "from tblPhoenixAdGroup t1 inner join " +
            "tblPhoenixCampaign t2 on t1.parentId=t2.Id;",

            // vwBaseExtendedPhoenixAd
            "create view if not exists vwBaseExtendedPhoenixAd as " +
            "select t1.*,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId," +
            "t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId," +
            "t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName," +
            "t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus," +
            "t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus," +
            "t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus," +
            "t3.Budget " +
            "from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",

            // vwBaseExtendedPhoenixKeyword
            "create view if not exists vwBaseExtendedPhoenixKeyword as " +
            "select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId," +
            "t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId," +
            "t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName," +
            "t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus," +
            "t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus," +
            "t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus," +
            "t2.MaxPrice,t3.Budget " +
            "from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",

            InitialVersion,
        };

        // Following tables are used for Sogou performance data download.
        // tblIdManager is used for assigning ID for Sogou download, this
        // is an essential thing as no ID would come from Sogou download.
        public static readonly string[] SogouDdl = 
        {
            // tblConvSogouAccount_daily
            "create TABLE if not exists tblConvSogouAccount_daily (" +
            "Date integer not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_acc_date
            "create INDEX if not exists ix_conv_acc_date on tblConvSogouAccount_daily (date);",

            // tblConvSogouAdGroup_daily
            "create TABLE if not exists tblConvSogouAdGroup_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_ag_id_date
            "create INDEX if not exists ix_conv_ag_id_date on tblConvSogouAdGroup_daily (id,date);",

            // tblConvSogouAd_daily
            "create TABLE if not exists tblConvSogouAd_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // tblConvSogouCampaign_daily
            "create TABLE if not exists tblConvSogouCampaign_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_c_id_date
            "create INDEX if not exists ix_conv_c_id_date on tblConvSogouCampaign_daily (id,date);",

            // tblConvSogouKeyword_daily
            "create TABLE if not exists tblConvSogouKeyword_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_k_id_date
            "create INDEX if not exists ix_conv_k_id_date on tblConvSogouKeyword_daily (id,date);",

            // tblIdManager
            "create TABLE if not exists tblIdManager(" +
            "Id integer primary key not null," +
            "Value bit not null);",

            // tblPerfSogouAccount_daily
            "create TABLE if not exists tblPerfSogouAccount_daily(" +
            "Date integer not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_acc_date
            "create INDEX if not exists IX_perf_acc_date on tblPerfSogouAccount_daily(date);",

            // tblPerfSogouAdGroup_daily
            "create TABLE if not exists tblPerfSogouAdGroup_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_ag_date
            "create INDEX if not exists IX_perf_ag_date on tblPerfSogouAdGroup_daily(date);",

            // IX_perf_ag_id_date
            "create INDEX if not exists IX_perf_ag_id_date on tblPerfSogouAdGroup_daily(id,date);",

            // tblPerfSogouAd_daily
            "create TABLE if not exists tblPerfSogouAd_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_ad_date
            "create INDEX if not exists IX_perf_ad_date on tblPerfSogouAd_daily(date);",

            // IX_perf_ad_id_date
            "create INDEX if not exists IX_perf_ad_id_date on tblPerfSogouAd_daily(id,date);",

            // tblPerfSogouCampaign_daily
            "create TABLE if not exists tblPerfSogouCampaign_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_c_date
            "create INDEX if not exists IX_perf_c_date on tblPerfSogouCampaign_daily(date);",

            // IX_perf_c_id_date
            "create INDEX if not exists IX_perf_c_id_date on tblPerfSogouCampaign_daily(id,date);",

            // tblPerfSogouKeyword_daily
            "create TABLE if not exists tblPerfSogouKeyword_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_k_date
            "create INDEX if not exists IX_perf_k_date on tblPerfSogouKeyword_daily(date);",

            // IX_perf_k_id_date
            "create INDEX if not exists IX_perf_k_id_date on tblPerfSogouKeyword_daily(id,date);",

            // tblSEMObjectValidationResult
            "create TABLE if not exists tblSEMObjectValidationResult(" +
            "ObjectDetailTypeId int not null," +
            "Id bigint primary key not null," +
            "ValidationResult text," +
            "IsError bit not null," +
            "LastUpdateTime integer not null," +
            "CampaignId BIGINT NOT NULL DEFAULT(0));",
            
            // tblSogouAccount
            "create TABLE if not exists tblSogouAccount(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "ExcludeIps text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +     // remain quota
            "Balance decimal(18,6)," +
            "TotalCost decimal(18,6)," +
            "TotalPay decimal(18,6)," +
            "Domains text);",

            // tblSogouAccount_bak
            "create TABLE if not exists tblSogouAccount_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "ExcludeIps text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +     // remain quota
            "Balance decimal(18,6)," +
            "TotalCost decimal(18,6)," +
            "TotalPay decimal(18,6)," +
            "Domains text);",

            // tblSogouAd
            "create TABLE if not exists tblSogouAd(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "VisitUrl text," +
            "ShowUrl text);",

            // tblSogouAdGroup
            "create TABLE if not exists tblSogouAdGroup(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "MaxPrice decimal(18,6)," +
            "NegativeWords text," +
            "ExactNegativeWords text);",

            // tblSogouAdGroup_bak
            "create TABLE if not exists tblSogouAdGroup_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "MaxPrice decimal(18,6)," +
            "NegativeWords text," +
            "ExactNegativeWords text);",

            // tblSogouAd_bak
            "create TABLE if not exists tblSogouAd_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "VisitUrl text," +
            "ShowUrl text);",

            // tblSogouCampaign
            "create TABLE if not exists tblSogouCampaign(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "Schedule text," +
            "ShowProb int," +
            "ExcludeIps text," +
            "NegativeWords text," +
            "ExactNegativeWords text," +
            "DeviceType int," +
            "JoinUnion bit);",

            // tblSogouCampaign_bak
            "create TABLE if not exists tblSogouCampaign_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Name text," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "Schedule text," +
            "ShowProb int," +
            "ExcludeIps text," +
            "NegativeWords text," +
            "ExactNegativeWords text," +
            "DeviceType int," +
            "JoinUnion bit);",

            // tblSogouKeyword
            "create TABLE if not exists tblSogouKeyword(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price decimal(18,6)," +
            "Quality float," +
            "VisitUrl text, TrackingId bigint);",

            // tblSogouKeywordQuality
            @"create TABLE if not exists tblSogouKeywordQuality(Date INTEGER NOT NULL,CampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,Quality float NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s','now')));",

            // tblSogouKeyword_bak
            "create TABLE if not exists tblSogouKeyword_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Pause int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price decimal(18,6)," +
            "Quality float," +
            "VisitUrl text, TrackingId bigint);",

            //_____Stats_____
            // tblStatsInvervals
            "create TABLE if not exists tblStatsInterval (" +
            "Id integer not null primary key autoincrement," +
            "StartDate integer not null," +
            "EndDate integer not null," +
            "GoesStale integer not null," +
            "createdAt integer not null);",

            "create TRIGGER if not exists intervalDeleted after delete on tblStatsInterval begin " +
            "delete from tblStatsSogouKeyword where intervalId=old.id;" +
            "delete from tblStatsSogouAd where intervalId=old.id;" +
            "delete from tblStatsSogouAdGroup where intervalId=old.id;" +
            "delete from tblStatsSogouCampaign where intervalId=old.id;" +
            "delete from tblStatsSogouAccount where intervalId=old.id;" +
            " end;",

            // tblStatsSogouAccount
            "create TABLE if not exists tblStatsSogouAccount (" +
            "IntervalId integer not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // tblStatsSogouAd
            "create TABLE if not exists tblStatsSogouAd (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_ad
            "create UNIQUE INDEX if not exists ix_stats_ad on tblStatsSogouAd(id,intervalId);",

            // tblStatsSogouAdGroup
            "create TABLE if not exists tblStatsSogouAdGroup (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_ag
            "create UNIQUE INDEX if not exists ix_stats_ag on tblStatsSogouAdGroup(id,intervalId);",

            // tblStatsSogouCampaign
            "create TABLE if not exists tblStatsSogouCampaign (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_c
            "create UNIQUE INDEX if not exists ix_stats_c on tblStatsSogouCampaign(id,intervalId);",
            
            // tblStatsSogouKeyword
            "create TABLE if not exists tblStatsSogouKeyword (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_k
            "create UNIQUE INDEX if not exists ix_stats_k on tblStatsSogouKeyword(id,intervalId);",
                        
            // vwBaseExtendedSogouAccount
            "create VIEW if not exists vwBaseExtendedSogouAccount as select " +
            "*,ParentId as SogouUserId,0 as CampaignLocalState,Id as SogouAccountId from tblSogouAccount;",

            // vwBaseExtendedSogouAd
            "create VIEW if not exists vwBaseExtendedSogouAd as select " +
            "t1.*,t1.Id as SogouAdId,t2.Id as SogouAdGroupId,t3.Id as SogouCampaignId," +
            "t3.ParentId as SogouAccountId,t2.Name as SogouAdGroupName,t3.Name as SogouCampaignName," +
            "t1.LocalState as AdLocalState,t1.LocalStatus as AdLocalStatus,"+
            "t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus," +
            "t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus," +
            "t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget " +
            "from tblSogouAd t1 inner join tblSogouAdGroup t2 on t1.ParentId=t2.Id inner join " +
            "tblSogouCampaign t3 on t2.ParentId=t3.Id;",

            // vwBaseExtendedSogouAdGroup
            "create VIEW if not exists vwBaseExtendedSogouAdGroup as select " +
            "t1.*,t1.Id as SogouAdGroupId,t2.Id as SogouCampaignId," +
            "t2.parentId as SogouAccountId,t1.Name as SogouAdGroupName,t2.Name as SogouCampaignName," +
            "t1.LocalState as AdGroupLocalState,t1.LocalStatus as AdGroupLocalStatus," +
            "t2.LocalState as CampaignLocalState,t2.LocalStatus as CampaignLocalStatus," +
            "t1.Status as AdGroupStatus,t2.Status as CampaignStatus,t2.Budget " +
            "from tblSogouAdGroup t1 inner join " +
            "tblSogouCampaign t2 on t1.parentId=t2.Id;",

            // vwBaseExtendedSogouCampaign
            "create VIEW if not exists vwBaseExtendedSogouCampaign as select " +
            "*,Id as SogouCampaignId,ParentId as SogouAccountId,Name as SogouCampaignName," +
            "LocalState as CampaignLocalState,ParentId as SogouUserId,LocalStatus as CampaignLocalStatus," +
            "Status as CampaignStatus " +
            "from tblSogouCampaign;",

            // vwBaseExtendedSogouKeyword
            "create VIEW if not exists vwBaseExtendedSogouKeyword as select t1.*,t1.Id as SogouKeywordId,t2.Id as SogouAdGroupId,t3.Id as SogouCampaignId,t3.ParentId as SogouAccountId,t2.Name as SogouAdGroupName,t3.Name as SogouCampaignName,t1.LocalState as KeywordLocalState,t1.LocalStatus as KeywordLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget " +
            "from tblSogouKeyword t1 inner join tblSogouAdGroup t2 on t1.ParentId=t2.Id inner join tblSogouCampaign t3 on t2.ParentId=t3.Id;",

            // vwStatusSogouAccount
            "create VIEW if not exists vwStatusSogouAccount as select " +
            "LocalState,LocalStatus,ID as SogouAccountId " +
            "from tblSogouAccount;",

            // vwStatusSogouAd
            "create VIEW if not exists vwStatusSogouAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as SogouAdId,t2.Id as SogouAdGroupId,t3.Id as SogouCampaignId,t3.ParentId as SogouAccountId from tblSogouAd t1 inner join tblSogouAdGroup t2 on t1.ParentId=t2.Id inner join tblSogouCampaign t3 on t2.ParentId=t3.Id;",

            // vwStatusSogouAdGroup
            "create VIEW if not exists vwStatusSogouAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as SogouAdGroupId,t2.Id as SogouCampaignId,t2.[ParentId] as SogouAccountId from tblSogouAdGroup t1 inner join tblSogouCampaign t2 on t1.ParentId=t2.Id;",

            // vwStatusSogouCampaign
            "create VIEW if not exists vwStatusSogouCampaign AS SELECT LocalState,LocalStatus,ID as SogouCampaignId,ParentId as SogouAccountId FROM tblSogouCampaign;",

            // vwStatusSogouKeyword
            "create VIEW if not exists vwStatusSogouKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as SogouKeywordId,t2.Id as SogouAdGroupId,t3.Id as SogouCampaignId,t3.ParentId as SogouAccountId from tblSogouKeyword t1 inner join tblSogouAdGroup t2 on t1.ParentId=t2.Id inner join tblSogouCampaign t3 on t2.ParentId=t3.Id;",

            "pragma user_version=54;",
        };

        // Following tables are for Fenvitor performance data download.
        // tblIdManager is used for assigning ID for download, this
        // is an essential thing as no ID would come from Fenvitor download.
        public static readonly string[] FenvitorDdl = 
        {
            // tblConvFenvitorAccount_daily
            "create TABLE if not exists tblConvFenvitorAccount_daily (" +
            "Date integer not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_acc_date
            "create INDEX if not exists ix_conv_acc_date on tblConvFenvitorAccount_daily (date);",

            // tblConvFenvitorAdGroup_daily
            "create TABLE if not exists tblConvFenvitorAdGroup_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_ag_id_date
            "create INDEX if not exists ix_conv_ag_id_date on tblConvFenvitorAdGroup_daily (id,date);",

            // tblConvFenvitorAd_daily
            "create TABLE if not exists tblConvFenvitorAd_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // tblConvFenvitorCampaign_daily
            "create TABLE if not exists tblConvFenvitorCampaign_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_c_id_date
            "create INDEX if not exists ix_conv_c_id_date on tblConvFenvitorCampaign_daily (id,date);",

            // tblConvFenvitorKeyword_daily
            "create TABLE if not exists tblConvFenvitorKeyword_daily (" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "ConvStepId bigint not null," +
            "Conversions bigint," +
            "Revenue real);",

            // ix_conv_k_id_date
            "create INDEX if not exists ix_conv_k_id_date on tblConvFenvitorKeyword_daily (id,date);",

            // tblIdManager
            "create TABLE if not exists tblIdManager(" +
            "Id integer primary key not null," +
            "Value bit not null);",

            // tblPerfFenvitorAccount_daily
            "create TABLE if not exists tblPerfFenvitorAccount_daily(" +
            "Date integer not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_acc_date
            "create INDEX if not exists IX_perf_acc_date on tblPerfFenvitorAccount_daily(date);",

            // tblPerfFenvitorAdGroup_daily
            "create TABLE if not exists tblPerfFenvitorAdGroup_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_ag_date
            "create INDEX if not exists IX_perf_ag_date on tblPerfFenvitorAdGroup_daily(date);",

            // IX_perf_ag_id_date
            "create INDEX if not exists IX_perf_ag_id_date on tblPerfFenvitorAdGroup_daily(id,date);",

            // tblPerfFenvitorAd_daily
            "create TABLE if not exists tblPerfFenvitorAd_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_ad_date
            "create INDEX if not exists IX_perf_ad_date on tblPerfFenvitorAd_daily(date);",

            // IX_perf_ad_id_date
            "create INDEX if not exists IX_perf_ad_id_date on tblPerfFenvitorAd_daily(id,date);",

            // tblPerfFenvitorCampaign_daily
            "create TABLE if not exists tblPerfFenvitorCampaign_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_c_date
            "create INDEX if not exists IX_perf_c_date on tblPerfFenvitorCampaign_daily(date);",

            // IX_perf_c_id_date
            "create INDEX if not exists IX_perf_c_id_date on tblPerfFenvitorCampaign_daily(id,date);",

            // tblPerfFenvitorKeyword_daily
            "create TABLE if not exists tblPerfFenvitorKeyword_daily(" +
            "Date integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "Conversions bigint not null);",

            // IX_perf_k_date
            "create INDEX if not exists IX_perf_k_date on tblPerfFenvitorKeyword_daily(date);",

            // IX_perf_k_id_date
            "create INDEX if not exists IX_perf_k_id_date on tblPerfFenvitorKeyword_daily(id,date);",

            // tblSEMObjectValidationResult
            "create TABLE if not exists tblSEMObjectValidationResult(" +
            "ObjectDetailTypeId int not null," +
            "Id bigint primary key not null," +
            "ValidationResult text," +
            "IsError bit not null," +
            "LastUpdateTime integer not null," +
            "CampaignId BIGINT NOT NULL DEFAULT(0));",
            
            // tblFenvitorAccount
            "create TABLE if not exists tblFenvitorAccount(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "ExcludeIps text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +     // remain quota
            "Balance decimal(18,6)," +
            "TotalCost decimal(18,6)," +
            "TotalPay decimal(18,6)," +
            "Domains text);",

            // tblFenvitorAccount_bak
            "create TABLE if not exists tblFenvitorAccount_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "ExcludeIps text," +
            "StartDate integer," +
            "LastDownloadDate integer," +
            "Quota int," +
            "RQuota int," +     // remain quota
            "Balance decimal(18,6)," +
            "TotalCost decimal(18,6)," +
            "TotalPay decimal(18,6)," +
            "Domains text);",

            // tblFenvitorAd
            "create TABLE if not exists tblFenvitorAd(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "DestUrl text," +
            "DisplayUrl text," +
            "UpdateTime integer);",

            // tblFenvitorAdGroup
            "create TABLE if not exists tblFenvitorAdGroup(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Name text," +
            "MaxPrice decimal(18,6)," +
            "NegativeWords text," +
            "ExactNegativeWords text," +
            "UpdateTime integer);",

            // tblFenvitorAdGroup_bak
            "create TABLE if not exists tblFenvitorAdGroup_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Name text," +
            "MaxPrice decimal(18,6)," +
            "NegativeWords text," +
            "ExactNegativeWords text," +
            "UpdateTime integer);",

            // tblFenvitorAd_bak
            "create TABLE if not exists tblFenvitorAd_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Title text," +
            "Description1 text," +
            "Description2 text," +
            "DestUrl text," +
            "DisplayUrl text," +
            "UpdateTime integer);",

            // tblFenvitorCampaign
            "create TABLE if not exists tblFenvitorCampaign(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Name text," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "Schedule text," +
            "StartDate integer," +
            "EndDate integer," +
            "UpdateTime integer);",

            // tblFenvitorCampaign_bak
            "create TABLE if not exists tblFenvitorCampaign_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "Status int not null," +
            "Name text," +
            "Budget decimal(18,6)," +
            "Regions text," +
            "Schedule text," +
            "StartDate integer," +
            "EndDate integer," +
            "UpdateTime integer);",

            // tblFenvitorKeyword
            "create TABLE if not exists tblFenvitorKeyword(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price decimal(18,6)," +
            "DestUrl text," +
            "UpdateTime integer,TrackingId bigint);",
            // tblFenvitorKeywordQuality
            @"create TABLE if not exists tblFenvitorKeywordQuality(Date INTEGER NOT NULL,CampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,Quality float NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s','now')));",
            // tblFenvitorKeyword_bak
            "create TABLE if not exists tblFenvitorKeyword_bak(" +
            "LocalStatus tinyint not null," +
            "LocalState tinyint not null," +
            "LastUpdateTime integer not null," +
            "Id bigint primary key not null," +
            "ParentId bigint not null," +
            "CampaignId bigint not null," +
            "Status int not null," +
            "Keyword text," +
            "MatchType int," +
            "Price decimal(18,6)," +
            "DestUrl text," +
            "UpdateTime integer,TrackingId bigint);",

            //_____Stats_____
            // tblStatsInvervals
            "create TABLE if not exists tblStatsInterval (" +
            "Id integer not null primary key autoincrement," +
            "StartDate integer not null," +
            "EndDate integer not null," +
            "GoesStale integer not null," +
            "createdAt integer not null);",

            "create TRIGGER if not exists intervalDeleted after delete on tblStatsInterval begin " +
            "delete from tblStatsFenvitorKeyword where intervalId=old.id;" +
            "delete from tblStatsFenvitorAd where intervalId=old.id;" +
            "delete from tblStatsFenvitorAdGroup where intervalId=old.id;" +
            "delete from tblStatsFenvitorCampaign where intervalId=old.id;" +
            "delete from tblStatsFenvitorAccount where intervalId=old.id;" +
            " end;",

            // tblStatsFenvitorAccount
            "create TABLE if not exists tblStatsFenvitorAccount (" +
            "IntervalId integer not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // tblStatsFenvitorAd
            "create TABLE if not exists tblStatsFenvitorAd (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_ad
            "create UNIQUE INDEX if not exists ix_stats_ad on tblStatsFenvitorAd(id,intervalId);",

            // tblStatsFenvitorAdGroup
            "create TABLE if not exists tblStatsFenvitorAdGroup (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_ag
            "create UNIQUE INDEX if not exists ix_stats_ag on tblStatsFenvitorAdGroup(id,intervalId);",

            // tblStatsFenvitorCampaign
            "create TABLE if not exists tblStatsFenvitorCampaign (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_c
            "create UNIQUE INDEX if not exists ix_stats_c on tblStatsFenvitorCampaign(id,intervalId);",
            
            // tblStatsFenvitorKeyword
            "create TABLE if not exists tblStatsFenvitorKeyword (" +
            "IntervalId integer not null," +
            "Id bigint not null," +
            "AdGroupId bigint not null," +
            "CampaignId bigint not null," +
            "Impressions bigint not null," +
            "Clicks bigint not null," +
            "TotalCost real not null," +
            "TotalPosition real not null," +
            "AvgPosition real not null," +
            "Conversions bigint not null);",

            // ix_stats_k
            "create UNIQUE INDEX if not exists ix_stats_k on tblStatsFenvitorKeyword(id,intervalId);",
                        
            // vwBaseExtendedFenvitorAccount
            "create VIEW if not exists vwBaseExtendedFenvitorAccount as select " +
            "*,ParentId as FenvitorUserId,0 as CampaignLocalState,Id as FenvitorAccountId from tblFenvitorAccount;",

            // vwBaseExtendedFenvitorAd
            "create VIEW if not exists vwBaseExtendedFenvitorAd as select " +
            "t1.*,t1.Id as FenvitorAdId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId," +
            "t3.ParentId as FenvitorAccountId,t2.Name as FenvitorAdGroupName,t3.Name as FenvitorCampaignName," +
            "t1.LocalState as AdLocalState,t1.LocalStatus as AdLocalStatus,"+
            "t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus," +
            "t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus," +
            "t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget " +
            "from tblFenvitorAd t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join " +
            "tblFenvitorCampaign t3 on t2.ParentId=t3.Id;",

            // vwBaseExtendedFenvitorAdGroup
            "create VIEW if not exists vwBaseExtendedFenvitorAdGroup as select " +
            "t1.*,t1.Id as FenvitorAdGroupId,t2.Id as FenvitorCampaignId," +
            "t2.parentId as FenvitorAccountId,t1.Name as FenvitorAdGroupName,t2.Name as FenvitorCampaignName," +
            "t1.LocalState as AdGroupLocalState,t1.LocalStatus as AdGroupLocalStatus," +
            "t2.LocalState as CampaignLocalState,t2.LocalStatus as CampaignLocalStatus," +
            "t1.Status as AdGroupStatus,t2.Status as CampaignStatus,t2.Budget " +
            "from tblFenvitorAdGroup t1 inner join " +
            "tblFenvitorCampaign t2 on t1.parentId=t2.Id;",

            // vwBaseExtendedFenvitorCampaign
            "create VIEW if not exists vwBaseExtendedFenvitorCampaign as select " +
            "*,Id as FenvitorCampaignId,ParentId as FenvitorAccountId,Name as FenvitorCampaignName," +
            "LocalState as CampaignLocalState,ParentId as FenvitorUserId,LocalStatus as CampaignLocalStatus," +
            "Status as CampaignStatus " +
            "from tblFenvitorCampaign;",

            // vwBaseExtendedFenvitorKeyword
            "create VIEW if not exists vwBaseExtendedFenvitorKeyword as select t1.*,t1.Id as FenvitorKeywordId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId,t2.Name as FenvitorAdGroupName,t3.Name as FenvitorCampaignName,t1.LocalState as KeywordLocalState,t1.LocalStatus as KeywordLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget " +
            "from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;",

            // vwStatusFenvitorAccount
            "create VIEW if not exists vwStatusFenvitorAccount as select " +
            "LocalState,LocalStatus,ID as FenvitorAccountId " +
            "from tblFenvitorAccount;",

            // vwStatusFenvitorAd
            "create VIEW if not exists vwStatusFenvitorAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorAdId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId from tblFenvitorAd t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;",

            // vwStatusFenvitorAdGroup
            "create VIEW if not exists vwStatusFenvitorAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorAdGroupId,t2.Id as FenvitorCampaignId,t2.[ParentId] as FenvitorAccountId from tblFenvitorAdGroup t1 inner join tblFenvitorCampaign t2 on t1.ParentId=t2.Id;",

            // vwStatusFenvitorCampaign
            "create VIEW if not exists vwStatusFenvitorCampaign AS SELECT LocalState,LocalStatus,ID as FenvitorCampaignId,ParentId as FenvitorAccountId FROM tblFenvitorCampaign;",

            // vwStatusFenvitorKeyword
            "create VIEW if not exists vwStatusFenvitorKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorKeywordId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;",

            "pragma user_version=56;",
        };

        #region Auto-Position Database Script
        /// <summary>
        /// Sqlite Ddls for Auto-Position tool.
        /// </summary>
        public static readonly string[] AutoPositionDdl =
        {
            // tblArea
            "create table if not exists tblArea (" +
            "Id INTEGER NOT NULL PRIMARY KEY," +
            "Name text NOT NULL," +
            "ChineseName text NOT NULL," +
            "AreaCode INTEGER," +
            "PhoenixAreaCode INTEGER NOT NULL," +
            "GoogleAreaCode TEXT," +
            "Desc TEXT);",

            // tblBiddingSummary
            "create table if not exists tblBiddingSummary (" +
            "TaskId INTEGER NOT NULL," +
            "StartTime INTEGER NOT NULL," +
            "EndTime INTEGER," +
            "KeywordsCount INT NOT NULL," +
            "SucceededCount INT NOT NULL," +
            "FailedCount INT NOT NULL," +
            "OriginalBid DOUBLE NOT NULL," +
            "CurrentBid DOUBLE NOT NULL," +
            "AscendBid DOUBLE NOT NULL," +
            "DescendBid DOUBLE NOT NULL," +
            "ChangedBid DOUBLE NOT NULL," +
            "Count_PositionAscend INT NOT NULL," +
            "Count_PositionDescend INT NOT NULL," +
            "Count_PositionUnchanged INT NOT NULL," +
            "Count_BidAscend INT NOT NULL," +
            "Count_BidDescend INT NOT NULL," +
            "Count_BidUnchanged INT NOT NULL," +
            "ElapsedTime INTEGER NOT NULL," +
            "AverageTime INTEGER NOT NULL," +
            "CREATEdAt INTEGER NOT NULL);",

            // tblKeyword
            "create table if not exists tblKeyword (" +
            "TaskId INTEGER NOT NULL," +
            "AccountId INTEGER NOT NULL," +
            "AccountName TEXT NOT NULL," +
            "CampaignId INTEGER NOT NULL," +
            "AdGroupId INTEGER NOT NULL," +
            "KeywordId INTEGER NOT NULL," +
            "KeywordName TEXT NOT NULL," +
            "VirtualId INTEGER NOT NULL DEFAULT 0," +
            "CurrentBid DOUBLE NOT NULL DEFAULT 0," +
            "OriginalBid DOUBLE NOT NULL DEFAULT 0," +
            "PositionType INT NOT NULL DEFAULT (-1)," +
            "CurrentPosition INT," +
            "OriginalPosition INT," +
            "QualityScore INT NOT NULL DEFAULT 0," +
            "MatchType INT NOT NULL," +
            "Domain TEXT NOT NULL DEFAULT (' ')," +
            "CompetitorDomain TEXT NOT NULL DEFAULT (' ')," +
            "HistoricalBest INT NOT NULL DEFAULT 0," +
            "Status INT NOT NULL," +
            "ErrorCode INT NOT NULL DEFAULT 0," +
            "ErrorMessage TEXT," +
            "CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));",

            // IX_Status
            "create index if not exists IX_Status ON tblKeyword (" +
            "Status ASC);",

            // tblLog
            "create table if not exists tblLog (" +
            "Id INTEGER NOT NULL PRIMARY KEY," +
            "TaskId INT NOT NULL," +
            "SearchEngineId INT NOT NULL," +
            "KeywordId INTEGER NOT NULL," +
            "KeywordName TEXT," +
            "Status INT NOT NULL DEFAULT 0," +
            "CurrentBid DOUBLE," +
            "NewBid DOUBLE," +
            "CurrentPositionCode INT," +
            "PositionGoalCode INT," +
            "CreatedAt INTEGER NOT NULL);",

            // tblManualTaskRun
            "create table if not exists tblManualTaskRun (" +
            "TaskId INTEGER NOT NULL PRIMARY KEY," +
            "RunTime INTEGER NOT NULL DEFAULT 0);",

            // tblTask
            "create table if not exists tblTask (" +
            "Id INTEGER NOT NULL PRIMARY KEY autoincrement," +
            "Name TEXT NOT NULL," +
            "Model INT NOT NULL," +
            "Step INT NOT NULL," +
            "SpillModel INT NOT NULL," +
            "TriggerType INT NOT NULL," +
            "AreaId INT NOT NULL," +
            "DesiredPosition INT NOT NULL DEFAULT 0," +
            "LimitBid DOUBLE NOT NULL DEFAULT 0," +
            "Epsilon decimal not null default 0," +
            "HandleType int not null default 0," +
            "IsLocalBid bit not null default 0);",

            // IX_AreaId
            "create index if not exists IX_AreaId ON tblTask (" +
            "AreaId ASC);",

            // Table changes:
            "create trigger if not exists TaskDeleted AFTER DELETE ON tblTask FOR EACH ROW " +
            "BEGIN delete from tblKeyword where TaskId=old.Id;" +
            "delete from tblTaskConfig where TaskId=old.Id;" +
            "delete from tblTaskRun where TaskId=old.Id;" +
            "delete from tblTaskMapping where TaskId=old.Id;" +
            "END;",

            // tblTaskConfig
            "create table if not exists tblTaskConfig (" +
            "TaskId INTEGER NOT NULL PRIMARY KEY," +
            "MatchTypeFilter TEXT NOT NULL DEFAULT (' ')," +
            "QualityScoreFilter TEXT NOT NULL DEFAULT (' ')," +
            "NegativeKeywordFilter TEXT NOT NULL DEFAULT (' ')," +
            "IsVirtual bit NOT NULL DEFAULT 0);",

            // tblTaskMapping
            "create table if not exists tblTaskMapping (" +
            "TaskId INTEGER NOT NULL," +
            "AccountId INTEGER NOT NULL," +
            "SearchEngineId int NOT NULL," +
            "CONSTRAINT [] PRIMARY KEY (TaskId ASC, AccountId ASC, " +
            "SearchEngineId ASC));",

            // tblTaskRun
            "create table if not exists tblTaskRun (" +
            "TaskId INTEGER NOT NULL PRIMARY KEY," +
            "CREATEdAt INTEGER NOT NULL," +
            "LastUpdatedAt INTEGER NOT NULL," +
            "LastRunBegin INTEGER NOT NULL," +
            "LastRunEnd INTEGER NOT NULL," +
            "NextRunAt INTEGER NOT NULL," +
            "AutoRunTime TEXT NOT NULL DEFAULT (' ')," +
            "TimesToRun INT NOT NULL DEFAULT 0," +
            "TimesAlreadyRun INT NOT NULL DEFAULT 0," +
            "TaskStatus INT NOT NULL," +
            "RunStatus INT NOT NULL);",

            // IX_NextRunAt
            "create index if not exists IX_NextRunAt ON tblTaskRun (NextRunAt ASC);",

            // IX_RunStatus
            "create index if not exists IX_RunStatus ON tblTaskRun (RunStatus ASC);",

            InitialVersion,
        }; 
        #endregion

         /// <summary>
        /// Ddls for common database.
        /// </summary>
        public static readonly string[] TaskCommonDdl =
        {
            // tblTask
            "create table if not exists tblTask (" +           
            "Id INTEGER NOT NULL PRIMARY KEY autoincrement," +
            "CreatedAt INTEGER NOT NULL);",

            // tblTaskMapping
            "create table if not exists tblTaskMapping (" +
            "TaskId INTEGER NOT NULL," +
            "AccountId INTEGER NOT NULL," +
            "SearchEngineId int NOT NULL," +
            "CONSTRAINT [] PRIMARY KEY (TaskId ASC, AccountId ASC, " +
            "SearchEngineId ASC));",

            // Table changes:
            "create trigger if not exists TaskDeleted AFTER DELETE ON tblTask BEGIN" +
            " delete from tblTaskMapping where TaskId=old.Id;" +
            "END;",

            // tblGroupBidding
            "create table if not exists tblGroupBidding ([AccountId] BIGINT NOT NULL primary key," +
"[Domains] TEXT NOT NULL DEFAULT (' ')," +
"[MainAccount] TEXT NOT NULL DEFAULT (' ')," +
"[ChildAccount] TEXT NOT NULL DEFAULT (' ')," +
"[CreatedAt] INTEGER NOT NULL);",

            TaskInitialVersion,
        };

        #region Automatic Bidding Database DDL
        /// <summary>
        /// Ddls for Automatic Bidding database.
        /// </summary>
        public static readonly string[] TaskDdl =
        {
            // tblTask
            "create table if not exists tblTask(" +
            "ID INTEGER NOT NULL," +
            "Name TEXT NOT NULL," +
            "AccountId INTEGER NOT NULL," +
            "CreateTime INTEGER NOT NULL," +
            "LastRun INTEGER NOT NULL," +
            "TaskStatus INTEGER NOT NULL," +
            "RunStatus INTEGER NOT NULL," +
            "IsCancelingTask bit NOT NULL," +
            "IsAchieveIgnored bit NOT NULL," +
            "MatchTypeFilter TEXT NOT NULL," +
            "QualityScoreFilter TEXT NOT NULL," +
            "NegativeKeywordFilter TEXT NOT NULL," +
            "NegativeKeywords TEXT NOT NULL," +
            "IsNegativeKeywordFilterEnabled bit NOT NULL,"+
            "IsNegativeKeywordShowed bit NOT NULL,"+
            "IsNegativeKeywordRankShowed bit NOT NULL,"+
            "PerformanceFilter TEXT NOT NULL," +
            "SpillModel INTEGER NOT NULL," +
            "TriggerType INTEGER NOT NULL," +
            "Epsilon DECIMAL NOT NULL," +
            "ReachedPositionHandleType INTEGER NOT NULL," +
            "AreaId INTEGER NOT NULL," +
            "SearchEngineId INTEGER NOT NULL," +
            "PromotionDesiredPosition INTEGER NOT NULL," +
            "TopDesiredPosition INTEGER NOT NULL," +
            "RightDesiredPosition INTEGER NOT NULL," +
            "PromotionMaxBid DECIMAL NOT NULL," +
            "TopMaxBid DECIMAL NOT NULL," +
            "RightMaxBid DECIMAL NOT NULL," +
            "MinBid DECIMAL NOT NULL," +
            "TimesAlreadyRun INTEGER NOT NULL," +
            "TimesToRun INTEGER NOT NULL," +
            "KeywordsNImpressionsStatistics INTEGER NOT NULL,"+
            "HandleType INTEGER NOT NULL default 0);",

            // IX_AreaId
            "create index if not exists IX_AreaId ON tblTask (" +
            "AreaId ASC);",

            // tblTaskRun
            "create table if not exists tblTaskRun (" +
            "TaskId INTEGER NOT NULL PRIMARY KEY," +            
            "LastUpdatedAt INTEGER NOT NULL," +
            "LastRunBegin INTEGER NOT NULL," +
            "LastRunEnd INTEGER NOT NULL," +
            "NextRunAt INTEGER NOT NULL," +
            "AutoRunTime TEXT NOT NULL DEFAULT (' ')," +
            "TimesToRun INT NOT NULL DEFAULT 0," +
            "TimesAlreadyRun INT NOT NULL DEFAULT 0," +
            "TaskStatus INT NOT NULL," +
            "RunStatus INT NOT NULL);",

            // IX_NextRunAt
            "create index if not exists IX_NextRunAt ON tblTaskRun (NextRunAt ASC);",

            // IX_RunStatus
            "create index if not exists IX_RunStatus ON tblTaskRun (RunStatus ASC);",

            // tblManualTaskRun
            "create table if not exists tblManualTaskRun (" +
            "TaskId INTEGER NOT NULL PRIMARY KEY," +
            "RunTime INTEGER NOT NULL DEFAULT 0);",

            // tblKeyword
            "create table if not exists tblKeyword (" +
            "TaskId INTEGER NOT NULL," +
            "KeywordId INTEGER NOT NULL," +
            "KeywordName TEXT NOT NULL," +
            "AccountId INTEGER NOT NULL," +
            "AccountName TEXT NOT NULL," +
            "CampaignId INTEGER NOT NULL," +
            "CampaignName TEXT NOT NULL," +
            "CampaignStatus INTEGER NOT NULL," +
            "AdGroupId INTEGER NOT NULL," +
            "AdGroupName TEXT NOT NULL," +
            "AdGroupStatus NVARCHAR(10) NOT NULL," +
            "Pause bit NOT NULL," +
            "KeywordStatus INTEGER NOT NULL," +
            "QualityScore INTEGER NOT NULL," +
            "MatchType INTEGER NOT NULL," +
            "Area TEXT NOT NULL," +
            "Epsilon DECIMAL NOT NULL," +
            "Status INTEGER NOT NULL," +
            "PriceProtection DECIMAL NOT NULL," +
            "ReachedPositionHandleType INTEGER NOT NULL," +
            "CurrentBid DECIMAL NOT NULL," +
            "OriginalBid DECIMAL NOT NULL," +
            "LastBid DECIMAL NOT NULL," +
            "NewBid DECIMAL NOT NULL," +
            "CurrentPosition INTEGER," +
            "PositionType INTEGER," +
            "MinBid DECIMAL NOT NULL," +
            "PromotionMaxBid DECIMAL NOT NULL," +
            "TopMaxBid DECIMAL NOT NULL," +
            "RightMaxBid DECIMAL NOT NULL," +
            "DisplayOriginalBid DECIMAL NOT NULL," +
            "IsSearchInvalid bit NOT NULL,"+
            "OriginalPosition INTEGER,"+
            "PcOriginalPositionType INTEGER,"+
            "PcPositionType INTEGER,"+
            "PcCurrentPosition INTEGER,"+
            "PcOriginalPosition INTEGER,"+
            "CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));",

            // IX_keyword_kid
            "create index if not exists IX_keyword_kid ON tblKeyword (" +
            "KeywordId ASC);",

            // IX_Keyword_Status
            "create index if not exists IX_Keyword_Status ON tblKeyword ([Status]" +
            " ASC);",

            // tblBiddingSummary
            "create table if not exists tblBiddingSummary (" +
            "TaskId INTEGER NOT NULL," +
            "StartTime INTEGER NOT NULL," +
            "EndTime INTEGER," +
            "KeywordsCount INT NOT NULL," +
            "SucceededCount INT NOT NULL," +
            "FailedCount INT NOT NULL," +
            "OriginalBid float NOT NULL," +
            "CurrentBid float NOT NULL," +
            "AscendBid float NOT NULL," +
            "DescendBid float NOT NULL," +
            "ChangedBid float NOT NULL," +
            "Count_PositionAscend INT NOT NULL," +
            "Count_PositionDescend INT NOT NULL," +
            "Count_PositionUnchanged INT NOT NULL," +
            "Count_BidAscend INT NOT NULL," +
            "Count_BidDescend INT NOT NULL," +
            "Count_BidUnchanged INT NOT NULL," +
            "ElapsedTime INTEGER NOT NULL," +
            "AverageTime INTEGER NOT NULL," +
            "CreatedAt INTEGER NOT NULL);",

            TaskInitialVersion,
        };
        #endregion

        #region Task Log Database DDL
        /// <summary>
        /// Ddls for Task Log database. This should only be called after 
        /// DbConstants.TaskCommonDdl was called.
        /// </summary>
        public static readonly string[] TaskLogDdl =
        {
            // tblLog
            "create table if not exists tblLog (" +
            "TaskId INTEGER NOT NULL," +
            "SearchEngineId INT NOT NULL," +
            "KeywordId INTEGER NOT NULL," +
            "Status INT NOT NULL DEFAULT 0," +
            "CurrentBid float," +
            "NewBid float," +
            "CurrentPositionCode INT," +
            "PositionGoalCode INT," +
            "CreatedAt INTEGER NOT NULL," +
            "CrawlStart DATETIME ," +
            "CrawlEnd DATETIME );",


            TaskInitialVersion,
        };
        #endregion
    }
}
