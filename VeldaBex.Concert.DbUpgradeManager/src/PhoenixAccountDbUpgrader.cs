/*
 * Builds and migrates the SQLite schema of a per-account database: tables for account, campaign,
 * ad group, ad and keyword rows with matching _bak copies, daily performance and conversion
 * tables, interval-based stats tables, status and extended views, and a group of rank-helper and
 * monitor tables. PhoenixAccountDbUpgrader plugs into AccountDbUpgraderBase through two overrides
 * that each receive one IDbCommandProxy and reuse it for every statement, setting CommandText
 * before each ExecuteNonQuery. Create lays down the full current schema, while Upgrade reads the
 * stored version and walks a chain of version steps up to 63, each adding only what that step
 * introduced. Both paths share AddConversionTables and AddStatsTables, and every create string
 * uses an if-not-exists form, so running one again leaves an existing object as it is.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
namespace VeldaBex.Concert.DbUpgradeManager
{
    /// <summary>
    /// Holds the schema as string constants, grouped into tables, indexes, views, stats objects and
    /// rank-helper tables, and runs each constant as one statement through the command the base
    /// class passes in.
    /// </summary>
    public sealed class PhoenixAccountDbUpgrader : AccountDbUpgraderBase
    {
        /// <summary>
        /// Target schema version. The constructor copies it into _newVersion, and the last block of
        /// Upgrade moves oldVersion from 62 to this value. A new migration needs this raised by one
        /// plus a matching block at the end of Upgrade, and any column it adds should also appear
        /// in the create string so new and upgraded databases end up alike.
        /// </summary>
        private const Int32 __VERSION__ = 63;

        #region __CREATE_TABLE_XXXXX__

        /// <summary>
        /// Id is declared integer primary key, which in SQLite makes it the rowid; Create makes
        /// this table first and no upgrade step touches it.
        /// </summary>
        private const string __CREATE_TABLE_IDMANAGER__ = @"create table if not exists tblIdManager(Id integer primary key not null,Value bit not null)";

        /// <summary>
        /// Id is the primary key and ParentId is exposed as PhoenixUserId by
        /// vwBaseExtendedPhoenixAccount. BudgetType, BudgetOfflineTime, WeeklyBudget and RegDomain
        /// are the columns the 61 step adds, so a database built by Create and one upgraded to 63
        /// share this column list.
        /// </summary>
        private const string __CREATE_TABLE_ACCOUNT__ = @"create table if not exists tblPhoenixAccount(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),RegionTarget text,ExcludeIp text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),Cost decimal(18,6),Payment decimal(18,6),OpenDomains text,Type integer not null,BudgetType int,BudgetOfflineTime text,WeeklyBudget text,RegDomain text);";

        /// <summary>
        /// Same column list as tblPhoenixAccount under a _bak name; the upgrade step that adds
        /// account columns adds each one here as well, keeping the two tables column-for-column
        /// alike.
        /// </summary>
        private const string __CREATE_TABLE_ACCOUNTBAK__ = @"create table if not exists tblPhoenixAccount_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),RegionTarget text,ExcludeIp text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),Cost decimal(18,6),Payment decimal(18,6),OpenDomains text,Type integer not null,BudgetType int,BudgetOfflineTime text,WeeklyBudget text,RegDomain text);";

        /// <summary>
        /// Campaign rows point to their account through ParentId, which the views use; DeviceType,
        /// MPriceFactor, ExactNegativeWords and BudgetOfflineTime are the columns added by the 48,
        /// 55 and 61 steps.
        /// </summary>
        private const string __CREATE_TABLE_CAMPAIGN__ = @"create table if not exists tblPhoenixCampaign(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,Budget float,RegionTarget text,Schedule text,ShowProb int,ExcludeIp text,ExcludeWord text,DeviceType int,MPriceFactor float,ExactNegativeWords text,BudgetOfflineTime text);";

        private const string __CREATE_TABLE_CAMPAIGNBAK__ = @"create table if not exists tblPhoenixCampaign_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,Budget float,RegionTarget text,Schedule text,ShowProb int,ExcludeIp text,ExcludeWord text,DeviceType int,MPriceFactor float,ExactNegativeWords text,BudgetOfflineTime text);";

        /// <summary>
        /// Ad group rows point to their campaign through ParentId; the views join on that link with
        /// an inner join, and ix_pag_parentid indexes it.
        /// </summary>
        private const string __CREATE_TABLE_ADGROUP__ = @"create table if not exists tblPhoenixAdGroup(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,MaxPrice float,ExcludeWord text);";

        private const string __CREATE_TABLE_ADGROUPBAK__ = @"create table if not exists tblPhoenixAdGroup_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,MaxPrice float,ExcludeWord text);";

        /// <summary>
        /// Ads store both ParentId (the ad group) and CampaignId, and ix_pa_campaignid indexes the
        /// latter, so rows of one campaign can be found without going through tblPhoenixAdGroup.
        /// MobileLinkUrl and MobileShowUrl come from the 61 step.
        /// </summary>
        private const string __CREATE_TABLE_AD__ = @"create table if not exists tblPhoenixAd(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Title text,Description1 text,Description2 text,LinkUrl text,ShowUrl text,MobileLinkUrl text,MobileShowUrl text);";

        private const string __CREATE_TABLE_ADBAK__ = @"create table if not exists tblPhoenixAd_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Title text,Description1 text,Description2 text,LinkUrl text,ShowUrl text,MobileLinkUrl text,MobileShowUrl text);";

        /// <summary>
        /// Keyword columns past the core ones arrive through upgrade steps: TrackingId at 21,
        /// IsExact at 48, MQualityScore at 58, MobileLinkUrl at 61, PcQScore and MQScore at 62.
        /// </summary>
        private const string __CREATE_TABLE_KEYWORD__ = @"create table if not exists tblPhoenixKeyword(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Keyword text,MatchType int,Price float,QualityScore int,LinkUrl text,TrackingId bigint,IsExact int,MQualityScore int,MobileLinkUrl text,PcQScore int,MQScore int);";

        /// <summary>
        /// IsExact is declared bit here and int in the main table, and the 48 step adds it to both
        /// as bit. Under SQLite affinity rules int gives INTEGER affinity and bit gives NUMERIC,
        /// and both store whole numbers as integers.
        /// </summary>
        private const string __CREATE_TABLE_KEYWORDBAK__ = @"create table if not exists tblPhoenixKeyword_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Keyword text,MatchType int,Price float,QualityScore int,LinkUrl text,TrackingId bigint,IsExact bit,MQualityScore int,MobileLinkUrl text,PcQScore int,MQScore int);";

        /// <summary>
        /// One row per Date with no Id and no unique key, so the table itself does not block two
        /// rows for the same date; ix_perf_acc_date is its only index.
        /// </summary>
        private const string __CREATE_TABLE_PERFACCOUNT__ = @"create table if not exists tblPerfPhoenixAccount_daily(Date integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);";

        /// <summary>
        /// Each level below the account adds its own Id plus its ancestors' ids (ad groups add
        /// CampaignId, ads and keywords add AdGroupId and CampaignId), so reports can filter by an
        /// ancestor without joining the entity tables.
        /// </summary>
        private const string __CREATE_TABLE_PERFCAMPAIGN__ = @"create table if not exists tblPerfPhoenixCampaign_daily(Date integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);";

        private const string __CREATE_TABLE_PERFADGROUP__ = @"create table if not exists tblPerfPhoenixAdGroup_daily(Date integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);";

        private const string __CREATE_TABLE_PERFAD__ = @"create table if not exists tblPerfPhoenixAd_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);";

        private const string __CREATE_TABLE_PERFKEYWORD__ = @"create table if not exists tblPerfPhoenixKeyword_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);";

        /// <summary>
        /// Keyed by object Id alone; CampaignId defaults to 0, so an insert that leaves it out
        /// stores 0 instead of breaking the not null rule.
        /// </summary>
        private const string __CREATE_TABLE_VALIDATIONRESULT__ = @"create table if not exists tblSEMObjectValidationResult(ObjectDetailTypeId int not null,Id bigint primary key not null,ValidationResult text,IsError bit not null,LastUpdateTime integer not null,CampaignId BIGINT NOT NULL DEFAULT(0));";

        /// <summary>
        /// A regular literal, not verbatim, so \t is a real tab, which SQLite reads as whitespace.
        /// TimeStamp defaults to strftime('%s','now','localtime'), the local wall-clock time
        /// counted as seconds since 1970, so it differs from true Unix time by the local UTC
        /// offset.
        /// </summary>
        private const string __CREATE_TABLE_KEYWORDQUALITY__ = "create table if not exists tblPhoenixKeywordQuality(Date INTEGER NOT NULL,\tCampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,QualityScore INTEGER NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s', 'now', 'localtime')));";

        /// <summary>
        /// Conversion tables follow the perf hierarchy but add ConvStepId, so one entity and date
        /// can have one row per conversion step; Conversions and Revenue may be null.
        /// </summary>
        private const string __CREATE_TABLE_CONVACCOUNT__ = @"create table if not exists tblConvPhoenixAccount_daily (Date integer not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";

        private const string __CREATE_TABLE_CONVCAMPAIGN__ = @"create table if not exists tblConvPhoenixCampaign_daily (Date integer not null,Id bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";

        private const string __CREATE_TABLE_CONVADGROUP__ = @"create table if not exists tblConvPhoenixAdGroup_daily (Date integer not null,Id bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";

        private const string __CREATE_TABLE_CONVAD__ = @"create table if not exists tblConvPhoenixAd_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";

        private const string __CREATE_TABLE_CONVKEYWORD__ = @"create table if not exists tblConvPhoenixKeyword_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        #endregion

        #region __CREATE_INDEX_XXXXX__

        /// <summary>
        /// Date indexes for the perf tables. AddConversionTables runs these, so the perf tables
        /// must already exist when it is called.
        /// </summary>
        private const string __CREATE_INDEX_PERF_AD_DATE__ = @"create index if not exists IX_perf_ad_date on tblPerfPhoenixAd_daily(date);";

        private const string __CREATE_INDEX_PERF_K_DATE__ = @"create index if not exists IX_perf_k_date on tblPerfPhoenixKeyword_daily(date);";

        private const string __CREATE_INDEX_PERF_AG_DATE__ = @"create index if not exists IX_perf_ag_date on tblPerfPhoenixAdGroup_daily(date);";

        private const string __CREATE_INDEX_PERF_C_DATE__ = @"create index if not exists IX_perf_c_date on tblPerfPhoenixCampaign_daily(date);";

        private const string __CREATE_INDEX_PERF_ACC_DATE__ = @"create index if not exists IX_perf_acc_date on tblPerfPhoenixAccount_daily(date);";

        /// <summary>
        /// (id,date) indexes serve lookups of one entity over a date range; the account perf table
        /// has no Id, so it only gets the date index above.
        /// </summary>
        private const string __CREATE_INDEX_PERF_AD_ID_DATE__ = @"create index if not exists IX_perf_ad_id_date on tblPerfPhoenixAd_daily(id,date);";

        private const string __CREATE_INDEX_PERF_K_ID_DATE__ = @"create index if not exists IX_perf_k_id_date on tblPerfPhoenixKeyword_daily(id,date);";

        private const string __CREATE_INDEX_PERF_AG_ID_DATE__ = @"create index if not exists IX_perf_ag_id_date on tblPerfPhoenixAdGroup_daily(id,date);";

        private const string __CREATE_INDEX_PERF_C_ID_DATE__ = @"create index if not exists IX_perf_c_id_date on tblPerfPhoenixCampaign_daily(id,date);";

        /// <summary>
        /// collate nocase lets this index serve case-insensitive comparisons of campaign names; an
        /// index on the default collation would not serve a query using nocase.
        /// </summary>
        private const string __CREATE_INDEX_PC_NAME__ = @"create index if not exists IX_pc_name on tblPhoenixCampaign(Name collate nocase);";

        /// <summary>
        /// These parent and campaign-id indexes are made only by Create; no upgrade step creates
        /// them.
        /// </summary>
        private const string __CREATE_INDEX_PAG_PARENTID__ = @"create index if not exists ix_pag_parentid on tblPhoenixAdGroup(parentId asc);";

        private const string __CREATE_INDEX_PA_PARENTID__ = @"create index if not exists ix_pa_parentid on tblPhoenixAd(parentId asc);";

        private const string __CREATE_INDEX_PA_CAMPAIGNID__ = @"create index if not exists ix_pa_campaignid on tblPhoenixAd(CampaignId asc);";

        private const string __CREATE_INDEX_PK_PARENTID__ = @"create index if not exists ix_pk_parentid on tblPhoenixKeyword(parentId asc);";

        private const string __CREATE_INDEX_PK_CAMPAIGNID__ = @"create index if not exists ix_pk_campaignid on tblPhoenixKeyword(CampaignId asc);";

        #region status views

        /// <summary>
        /// Status views return only the local state columns plus the chain of ancestor ids, renamed
        /// to Phoenix-prefixed id names.
        /// </summary>
        private const string __CREATE_VIEW_STATUS_ACCOUNT__ = @"CREATE VIEW if not exists vwStatusPhoenixAccount as select LocalState,LocalStatus,ID as PhoenixAccountId from tblPhoenixAccount;";

        private const string __CREATE_VIEW_STATUS_CAMPAIGN__ = @"CREATE VIEW if not exists vwStatusPhoenixCampaign AS SELECT LocalState,LocalStatus,ID as PhoenixCampaignId,ParentId as PhoenixAccountId FROM tblPhoenixCampaign;";

        /// <summary>
        /// Inner join: an ad group whose ParentId matches no campaign is absent here. For example
        /// ad group 7 with ParentId 3 appears only while campaign 3 exists, and its
        /// PhoenixAccountId is campaign 3's ParentId.
        /// </summary>
        private const string __CREATE_VIEW_STATUS_ADGROUP__ = @"CREATE VIEW if not exists vwStatusPhoenixAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId,t2.[ParentId] as PhoenixAccountId from tblPhoenixAdGroup t1 inner join tblPhoenixCampaign t2 on t1.ParentId=t2.Id;";

        /// <summary>
        /// Ads and keywords climb two levels, ad group then campaign, through ParentId; the account
        /// id comes from the campaign row, and the CampaignId stored on the ad row is not used.
        /// </summary>
        private const string __CREATE_VIEW_STATUS_AD__ = @"CREATE VIEW if not exists vwStatusPhoenixAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;";

        private const string __CREATE_VIEW_STATUS_KEYWORD__ = @"CREATE VIEW if not exists vwStatusPhoenixKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;";
        #endregion

        #region xxxx views

        /// <summary>
        /// Adds alias columns on top of select *, so ParentId appears both under its own name and
        /// as PhoenixUserId.
        /// </summary>
        private const string __CREATE_VIEW_ACCOUNT__ = @"create view if not exists vwBaseExtendedPhoenixAccount as select *,ParentId as PhoenixUserId,Id as PhoenixAccountId from tblPhoenixAccount;";

        /// <summary>
        /// ParentId is exposed both as PhoenixAccountId and as PhoenixUserId, and Status is
        /// repeated as CampaignStatus, the same name the lower extended views use for the
        /// campaign's status.
        /// </summary>
        private const string __CREATE_VIEW_CAMPAIGN__ = @"create view if not exists vwBaseExtendedPhoenixCampaign as select *,Id as PhoenixCampaignId,ParentId as PhoenixAccountId,Name as PhoenixCampaignName,ParentId as PhoenixUserId,Status as CampaignStatus from tblPhoenixCampaign;";

        /// <summary>
        /// t1 and t2 share column names such as Status, LocalState and Name, so the campaign's
        /// values are copied under prefixed aliases beside t1.*; Budget comes from the campaign.
        /// </summary>
        private const string __CREATE_VIEW_ADGROUP__ = @"create view if not exists vwBaseExtendedPhoenixAdGroup as select t1.*,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId,t2.parentId as PhoenixAccountId,t1.Name as PhoenixAdGroupName,t2.Name as PhoenixCampaignName,t2.LocalState as CampaignLocalState,t2.LocalStatus as CampaignLocalStatus,t1.Status as AdGroupStatus,t2.Status as CampaignStatus,t2.Budget from tblPhoenixAdGroup t1 inner join tblPhoenixCampaign t2 on t1.parentId=t2.Id;";

        private const string __CREATE_VIEW_AD__ = @"create view if not exists vwBaseExtendedPhoenixAd as select t1.*,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;";

        /// <summary>
        /// Used by the 53 step: create view if not exists leaves an existing view untouched, so the
        /// keyword view must be dropped first for its new definition to replace the stored one.
        /// </summary>
        private const string __DROP_VIEW_KEYWORD__ = @"DROP view IF EXISTS vwBaseExtendedPhoenixKeyword;";

        /// <summary>
        /// Adds the keyword's own local state and status under Keyword-prefixed names next to the
        /// ad group and campaign ones, plus the ad group's MaxPrice and the campaign's Budget; the
        /// 53 step recreates the view from this string.
        /// </summary>
        private const string __CREATE_VIEW_KEYWORD__ = @"create view if not exists vwBaseExtendedPhoenixKeyword as select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t1.LocalState as KeywordLocalState,t1.LocalStatus as KeywordLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id";
        #endregion

        /// <summary>
        /// Each stats row belongs to one interval through IntervalId. autoincrement means an Id,
        /// once used, is not handed to a later interval even after its row is deleted.
        /// </summary>
        private const string __CREATE_TABLE_STATSINTERVAL__ = @"create table if not exists tblStatsInterval (Id integer not null primary key autoincrement,StartDate integer not null,EndDate integer not null,GoesStale integer not null,CreatedAt integer not null);";

        /// <summary>
        /// Stats tables keep a subset of the perf measures, keyed by IntervalId instead of Date.
        /// </summary>
        private const string __CREATE_TABLE_STATSKEYWORD__ = @"create table if not exists tblStatsPhoenixKeyword (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";

        private const string __CREATE_TABLE_STATSAD__ = @"create table if not exists tblStatsPhoenixAd (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";

        private const string __CREATE_TABLE_STATSADGROUP__ = @"create table if not exists tblStatsPhoenixAdGroup (IntervalId integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";

        private const string __CREATE_TABLE_STATSCAMPAIGN__ = @"create table if not exists tblStatsPhoenixCampaign (IntervalId integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";

        /// <summary>
        /// The account stats table has no Id, so it gets no unique index and can hold several rows
        /// per interval.
        /// </summary>
        private const string __CREATE_TABLE_STATSACCOUNT__ = @"create table if not exists tblStatsPhoenixAccount (IntervalId integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";

        /// <summary>
        /// Deleting an interval row removes its rows from all five stats tables, so deleting the
        /// interval is enough to clear its stats. The trigger is attached to tblStatsInterval,
        /// which must exist when it is created.
        /// </summary>
        private const string __CREATE_TRIGGER_INTERVALDELETED__ = @"create trigger if not exists intervalDeleted after delete on tblStatsInterval begin delete from tblStatsPhoenixKeyword where intervalId=old.id;delete from tblStatsPhoenixAd where intervalId=old.id;delete from tblStatsPhoenixAdGroup where intervalId=old.id;delete from tblStatsPhoenixCampaign where intervalId=old.id;delete from tblStatsPhoenixAccount where intervalId=old.id; end;";

        /// <summary>
        /// Unique on (id, intervalId): a keyword has at most one stats row per interval, and a
        /// second plain insert of the same pair fails with a constraint error.
        /// </summary>
        private const string __CREATE_INDEX_STATSK__ = @"create unique index if not exists ix_stats_k on tblStatsPhoenixKeyword(id,intervalId);";

        private const string __CREATE_INDEX_STATSAD__ = @"create unique index if not exists ix_stats_ad on tblStatsPhoenixAd(id,intervalId);";

        private const string __CREATE_INDEX_STATSAG__ = @"create unique index if not exists ix_stats_ag on tblStatsPhoenixAdGroup(id,intervalId);";

        private const string __CREATE_INDEX_STATSC__ = @"create unique index if not exists ix_stats_c on tblStatsPhoenixCampaign(id,intervalId);";

        /// <summary>
        /// Indexes on conversion tables; they need the tables AddConversionTables creates, which is
        /// why AddStatsTables, which runs them, must come after that helper.
        /// </summary>
        private const string __CREATE_INDEX_CONV_K_ID_DATE__ = @"create index if not exists ix_conv_k_id_date on tblConvPhoenixKeyword_daily (id,date);";

        private const string __CREATE_INDEX_CONV_AG_ID_DATE__ = @"create index if not exists ix_conv_ag_id_date on tblConvPhoenixAdGroup_daily (id,date);";

        private const string __CREATE_INDEX_CONV_C_ID_DATE__ = @"create index if not exists ix_conv_c_id_date on tblConvPhoenixCampaign_daily (id,date);";

        private const string __CREATE_INDEX_CONV_ACC_DATE__ = @"create index if not exists ix_conv_acc_date on tblConvPhoenixAccount_daily (date);";

        /// <summary>
        /// Serves keyword filters by ad group and local status; both Create and the 43 step create
        /// it.
        /// </summary>
        private const string __CREATE_INDEX_PK_LOCALSTATUS__ = @"CREATE INDEX if not exists [ix_pk_localstatus] ON [tblPhoenixKeyword] ([ParentId], [LocalStatus]);";
        #endregion

        #region forKH

        /// <summary>
        /// KeywordId is declared long rather than INTEGER, so it is an ordinary primary key, not an
        /// alias for the rowid; double gives Cost and AvgPrice REAL affinity.
        /// </summary>
        private const string __CREATE_TABLE_KEYWORDPERF__ = @"create table if not exists tblKeywordPerf(KeywordId long primary key, Show int, Click int, Cost double,Conversion int, AvgPrice double);";

        /// <summary>
        /// Rank-helper and monitor tables are created only by Create; no upgrade step adds them. ID
        /// here is a plain column with no key, so the schema allows repeated IDs.
        /// </summary>
        private const string __CREATE_TABLE_RankHelperTask__ = @"CREATE TABLE  if not exists RankHelperTask 
                                                          (ID INTEGER  , 
                                                           TaskName VARCHAR ,
                                                           Type INTEGER ,
                                                           TaskLocal INTEGER ,
                                                           Device INTEGER ,
                                                           TaskRegion  VARCHAR ,
                                                           TaskCity  VARCHAR ,
                                                           TaskAreaCode   INTEGER,
                                                           IsAutoSave  BOOL,
                                                           AutoSavePath NVARCHAR,
                                                           AutoSaveType INTEGER,
                                                           SearchEngineType INTEGER,
                                                           IsAutoRunTask BOOL ,
                                                           AccountID BIGINT);";

        /// <summary>
        /// Unlike RankHelperTask, ID is INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite assigns it
        /// when an insert leaves it out; TaskID links to a task without a foreign key.
        /// </summary>
        private const string __CREATE_TABLE_RankHelperDomain__ = @"create table if not exists RankHelperDomain 
                                                            (ID INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , 
                                                            TaskID INTEGER, 
                                                            Domain VARCHAR,
                                                            AccountID BIGINT NOT NULL,
                                                            DomainAlias VARCHAR,
                                                            Type INTEGER,
                                                            MatchType INTEGER
                                                            );";

        /// <summary>
        /// ID is BIGINT NOT NULL with no key, so the schema allows the same keyword ID more than
        /// once.
        /// </summary>
        private const string __CREATE_TABLE_RankHelperKeyword__ = @"CREATE TABLE if not exists RankHelperKeyword 
                                                            (ID BIGINT NOT NULL, 
                                                             TaskID INTEGER, 
                                                             Keyword TEXT NOT NULL,
                                                             AccountId BIGINT NOT NULL,
                                                             CampaignId BIGINT NOT NULL,
                                                             AdGroupId INTEGER NOT NULL);";

        private const string __CREATE_TABLE_tbl_Account__ = @"create table if not exists tbl_Account (ID INTEGER PRIMARY KEY AUTOINCREMENT  NOT NULL, Account VARCHAR NOT NULL,PASSWORD VARCHAR NOT NULL)";

        private const string __CREATE_TABLE_RankTaskSchedule__ = @"CREATE TABLE if not exists RankTaskSchedule(TaskID INTEGER,Schedule TEXT)";

        private const string __CREATE_TABLE_tblMonitor__ = @"CREATE TABLE if not exists tblMonitor (AccountId bigint,Id bigint,Name text,KeywordIds text);";

        /// <summary>
        /// No key; Date is declared DATETIME, which SQLite gives NUMERIC affinity, so the stored
        /// form is whatever the inserting code supplies.
        /// </summary>
        private const string __CREATE_TABLE_RankTaskReport__ = @"CREATE TABLE if not exists RankTaskReport
                                                        (
                                                          TaskID INTEGER,
                                                          KeywordId BIGINT NOT NULL,
                                                          Date DATETIME NOT NULL,
                                                          Device INTEGER NOT NULL,
                                                          Price FLOAT NOT NULL,
                                                          MPrice FLOAT NOT NULL,
                                                          MPriceFactor FLOAT NOT NULL,
                                                          Domain VARCHAR NOT NULL,
                                                          Position VARCHAR NOT NULL
                                                        );";
        #endregion

        /// <summary>
        /// Stores the connection string and target version in base-class fields; no database work
        /// happens here.
        /// </summary>
        public PhoenixAccountDbUpgrader(String connectionString)
        {
            this._connectionString = connectionString;
            this._newVersion = __VERSION__;
        }

        /// <summary>
        /// Order matters: tables first, then indexes on them, then views that read them, then the
        /// stats objects, whose conversion indexes need the tables AddConversionTables made. An
        /// exception from ExecuteNonQuery stops the sequence where it is, leaving earlier objects
        /// created unless a surrounding transaction is rolled back.
        /// </summary>
        protected override void Create(IDbCommandProxy command)
        {
            //create tables
            command.CommandText = __CREATE_TABLE_IDMANAGER__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ACCOUNTBAK__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CAMPAIGNBAK__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ADGROUPBAK__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_AD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ADBAK__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_KEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_KEYWORDBAK__;
            command.ExecuteNonQuery();
            // Perf tables are created before AddConversionTables because that helper indexes them.
            command.CommandText = __CREATE_TABLE_PERFACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_PERFCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_PERFADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_PERFAD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_PERFKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_VALIDATIONRESULT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_KEYWORDQUALITY__;
            command.ExecuteNonQuery();
            // Creates the conversion tables plus the perf date indexes and the campaign name
            // index, so it has to follow the perf and campaign tables above.
            AddConversionTables(command);
            //create indexes
            command.CommandText = __CREATE_INDEX_PAG_PARENTID__;
            // Only Create makes these five indexes.
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PA_PARENTID__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PA_CAMPAIGNID__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PK_PARENTID__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PK_CAMPAIGNID__;
            command.ExecuteNonQuery();
            //create views
            command.CommandText = __CREATE_VIEW_STATUS_ACCOUNT__;
            // Views come after every table they select from.
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_STATUS_CAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_STATUS_ADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_STATUS_AD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_STATUS_KEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_ACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_CAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_ADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_VIEW_AD__;
            command.ExecuteNonQuery();
            // No drop precedes this, so if the database already has a keyword view, its older
            // definition stays.
            command.CommandText = __CREATE_VIEW_KEYWORD__;
            command.ExecuteNonQuery();
            // Must follow AddConversionTables, because it indexes the conversion tables.
            AddStatsTables(command);

            //create index in latest version for badge request sql execution performance aginst huge data size
            command.CommandText = __CREATE_INDEX_PK_LOCALSTATUS__;
            command.ExecuteNonQuery();

            // The 60 step creates the same table for upgraded databases.
            command.CommandText = __CREATE_TABLE_KEYWORDPERF__;
            command.ExecuteNonQuery();

            // KH table
            command.CommandText = __CREATE_TABLE_RankHelperTask__;
            // Created only here; Upgrade has no step for these tables.
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_RankHelperDomain__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_RankHelperKeyword__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_tbl_Account__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_RankTaskSchedule__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_tblMonitor__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_RankTaskReport__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Shared by Create and the 21-to-31 step. Creates five conversion tables, then indexes on
        /// the perf tables and on campaign names, which need tblPerfPhoenix*_daily and
        /// tblPhoenixCampaign to exist; an index on a missing table makes ExecuteNonQuery throw and
        /// skips the remaining statements.
        /// </summary>
        private static void AddConversionTables(IDbCommandProxy command)
        {
            command.CommandText = __CREATE_TABLE_CONVACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CONVCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CONVADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CONVAD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CONVKEYWORD__;
            command.ExecuteNonQuery();
            // From here on, the indexes target the perf and campaign tables, not the conversion
            // tables just created.
            command.CommandText = __CREATE_INDEX_PERF_AD_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_K_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_AG_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_C_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_ACC_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_AD_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_K_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_AG_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PERF_C_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_PC_NAME__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Shared by Create and the 33-to-37 step. Creates the interval table, five stats tables,
        /// the cascade trigger, unique indexes and conversion indexes; the conversion indexes need
        /// AddConversionTables to have run first, which holds in both paths.
        /// </summary>
        private static void AddStatsTables(IDbCommandProxy command)
        {
            // Interval table first, because the trigger below is attached to it.
            command.CommandText = __CREATE_TABLE_STATSINTERVAL__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_STATSACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_STATSCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_STATSADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_STATSAD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_STATSKEYWORD__;
            command.ExecuteNonQuery();
            // Trigger after all stats tables, so every delete target in its body exists.
            command.CommandText = __CREATE_TRIGGER_INTERVALDELETED__;
            command.ExecuteNonQuery();

            // No unique index for tblStatsPhoenixAccount, which has no Id column.
            command.CommandText = __CREATE_INDEX_STATSC__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_STATSAG__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_STATSAD__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_STATSK__;
            command.ExecuteNonQuery();

            // The ad-level conversion table gets no index here.
            command.CommandText = __CREATE_INDEX_CONV_ACC_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_CONV_C_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_CONV_AG_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_INDEX_CONV_K_ID_DATE__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// The oldVersion argument is replaced by the version stored in the database. Each block
        /// tests the value left by the block above, so block order is migration order; a value
        /// between two entry points, such as 5 or 52, matches no block and nothing runs. The method
        /// writes no version number after its last step.
        /// </summary>
        protected override void Upgrade(Int32 oldVersion, IDbCommandProxy command)
        {
            //set first version to database version 1
            if (this._newVersion == __VERSION__)
            {
                // When _newVersion still equals __VERSION__, as the constructor sets it, version 1
                // is written before the read below, and the chain starts from the value read back;
                // reading 1 means every block from 1 through 62 runs in turn.
                UpgradeHelper.SetVersion(command, 1);
            }

            // The caller's oldVersion is discarded here.
            oldVersion = UpgradeHelper.GetVersion(command);

            //from version 1 to version 11
            if (oldVersion == 1)
            {
                // Blocks with no statements only move the version forward and keep the chain
                // unbroken; removing one would leave a database at that version matching no later
                // block.
                oldVersion = 11;
            }

            //from version 11 to version 21
            if (oldVersion == 11)
            {
                oldVersion = 21;
            }

            //from version 21 to version 31
            if (oldVersion == 21)
            {
                // Adds TrackingId to both keyword tables, then creates the conversion tables and
                // their indexes.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "TrackingId", "bigint"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "TrackingId", "bigint"));
                AddConversionTables(command);
                oldVersion = 31;
            }

            //from version 31 to version 33
            if (oldVersion == 31)
            {
                oldVersion = 33;
            }

            //from version 33 to version 37
            if (oldVersion == 33)
            {
                // Relies on the 21 step, earlier in the chain, having created the conversion
                // tables that AddStatsTables indexes.
                AddStatsTables(command);
                oldVersion = 37;
            }

            //from version 37 to version 38
            if (oldVersion == 37)
            {
                // ++ and direct assignment do the same job; what matters is that the new value
                // equals the test of the next block.
                oldVersion++;
            }

            //from version 38 to version 41
            if (oldVersion == 38)
            {
                oldVersion = 41;
            }

            //from version 41 to version 43
            if (oldVersion == 41)
            {
                oldVersion = 43;
            }

            //from version 43 to version 47
            if (oldVersion == 43)
            {
                // Create makes the same index, so new and upgraded databases both have it.
                command.CommandText = __CREATE_INDEX_PK_LOCALSTATUS__;
                command.ExecuteNonQuery();
                oldVersion = 47;
            }

            if (oldVersion == 47)
            {
                oldVersion++;
            }


            if (oldVersion == 48)
            {
                // Each column goes into the main table and its _bak twin together; IsExact is
                // added as bit to both, while Create declares it int in tblPhoenixKeyword.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign", "DeviceType", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign_bak", "DeviceType", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "IsExact", "bit"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "IsExact", "bit"));
                oldVersion++;
            }

            if (oldVersion == 49)
            {
                oldVersion++;
            }

            if (oldVersion == 50)
            {
                oldVersion++;
            }

            // 51 jumps straight to 53, so no block tests 52.
            if (oldVersion == 51)
            {
                oldVersion = 53;
            }

            if (oldVersion == 53)
            {
                // Drop first, because the create below uses if not exists and would otherwise keep
                // the old view.
                command.CommandText = __DROP_VIEW_KEYWORD__;
                command.ExecuteNonQuery();
                command.CommandText = __CREATE_VIEW_KEYWORD__;
                command.ExecuteNonQuery();
                oldVersion++;
            }

            if (oldVersion == 54)
            {
                oldVersion++;
            }

            if (oldVersion == 55)
            {
                // Adds MPriceFactor to both campaign tables, matching the campaign create strings.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign", "MPriceFactor", "float"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign_bak", "MPriceFactor", "float"));
                oldVersion++;
            }

            if (oldVersion == 56)
            {
                oldVersion++;
            }

            if (oldVersion == 57)
            {
                oldVersion++;
            }

            if (oldVersion == 58)
            {
                // Adds MQualityScore to both keyword tables.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "MQualityScore", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "MQualityScore", "int"));
                oldVersion++;
            }

            if (oldVersion == 59)
            {
                oldVersion++;
            }

            if (oldVersion == 60)
            {
                // Same statement Create runs; if not exists makes it a no-op where the table is
                // already present.
                command.CommandText = __CREATE_TABLE_KEYWORDPERF__;
                command.ExecuteNonQuery();

                oldVersion++;
            }

            if (oldVersion == 61)
            {
                // Largest step: brings the account, campaign, ad and keyword tables and their _bak
                // copies up to the column lists in the create strings, each column added to both
                // tables of a pair.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount", "BudgetType", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount_bak", "BudgetType", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount", "BudgetOfflineTime", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount_bak", "BudgetOfflineTime", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount", "WeeklyBudget", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount_bak", "WeeklyBudget", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount", "RegDomain", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAccount_bak", "RegDomain", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign", "ExactNegativeWords", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign_bak", "ExactNegativeWords", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign", "BudgetOfflineTime", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixCampaign_bak", "BudgetOfflineTime", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAd", "MobileLinkUrl", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAd", "MobileShowUrl", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAd_bak", "MobileLinkUrl", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixAd_bak", "MobileShowUrl", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "MobileLinkUrl", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "MobileLinkUrl", "text"));
                oldVersion++;
            }

            if (oldVersion == 62)
            {
                // After this block oldVersion equals __VERSION__, 63. A database entering at 55,
                // for example, passes through 55 (MPriceFactor), 56, 57, 58 (MQualityScore), 59,
                // 60 (tblKeywordPerf), 61 (account, campaign, ad and keyword columns) and 62
                // before arriving here.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "PcQScore", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword", "MQScore", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "PcQScore", "int"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixKeyword_bak", "MQScore", "int"));
                oldVersion++;
            }
        }
    }
}
