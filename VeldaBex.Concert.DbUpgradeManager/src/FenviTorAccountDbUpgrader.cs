/*
 * Builds the schema of a SQLite database for an advertising account tree (account, campaign, ad
 * group, ad, keyword). The schema has entity tables with backup twins, daily conversion and
 * performance tables, interval-based stats tables, lookup views and a cleanup trigger. The
 * constructor writes the connection string and target version 1 into fields inherited from
 * AccountDbUpgraderBase. Create and Upgrade are overrides that receive an IDbCommandProxy from
 * their caller. Create reuses that one command for every statement: first the tables, then the
 * indexes via AddConversionTables, then the views and trigger via AddStatsTables. Every statement
 * uses "if not exists", so running Create against a database that already has some of these
 * objects adds only the ones that are absent.
 */
using System.Linq;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.DbUpgradeManager
{
    /// <summary>
    /// Holds no state of its own beyond what the constructor writes into inherited fields. Every
    /// SQL text is a compile-time constant, so the schema this class produces is fixed per build.
    /// </summary>
    public sealed class FenviTorAccountDbUpgrader : AccountDbUpgraderBase
    {
        /// <summary>
        /// Schema version this class builds; the constructor copies it into _newVersion, and
        /// Upgrade compares oldVersion against the same value 1 as a literal.
        /// </summary>
        private const int __VERSION__ = 1;
        #region sql
        //create table
      
        private const string __CREATE_TABLE_CONVQIHUACCOUNT__ =
@"create TABLE if not exists tblConvFenvitorAccount_daily (Date integer not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        /// <summary>
        /// Conversion tables hold rows of date, object and ConvStepId with nullable Conversions and
        /// Revenue, and carry no key or unique index. The account-level table has no Id column, so
        /// its only index is on date.
        /// </summary>
        private const string __CREATE_INDEX_IX_CONV_ACC_DATE__ =
@"create INDEX if not exists ix_conv_acc_date on tblConvFenvitorAccount_daily (date);";
        /// <summary>
        /// CampaignId is stored on each ad group conversion row, so grouping conversions by
        /// campaign needs no join to tblFenvitorAdGroup.
        /// </summary>
        private const string __CREATE_TABLE_CONVQIHUADGROUP__ =
@"create TABLE if not exists tblConvFenvitorAdGroup_daily (Date integer not null,Id bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        /// <summary>
        /// A composite (id,date) index serves lookups of one object over a date range. A filter on
        /// date alone cannot seek on it because date is the second column.
        /// </summary>
        private const string __CREATE_INDEX_IX_CONV_AG_ID__ =
@"create INDEX if not exists ix_conv_ag_id_date on tblConvFenvitorAdGroup_daily (id,date);";
        /// <summary>
        /// Ad conversion rows carry both AdGroupId and CampaignId, so either parent level can be
        /// grouped on directly.
        /// </summary>
        private const string __CREATE_TABLE_CONVQIHUAD__ =
@"create TABLE if not exists tblConvFenvitorAd_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        private const string __CREATE_TABLE_CONVQIHUCAMPAIGN__ =
@"create TABLE if not exists tblConvFenvitorCampaign_daily (Date integer not null,Id bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        /// <summary>
        /// Same (id,date) pattern as the ad group index, applied to campaign conversions.
        /// </summary>
        private const string __CREATE_INDEX_IX_CONV_C_ID__ =
@"create INDEX if not exists ix_conv_c_id_date on tblConvFenvitorCampaign_daily (id,date);";
        private const string __CREATE_TABLE_CONVQIHUKEYWORD__ =
@"create TABLE if not exists tblConvFenvitorKeyword_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);";
        /// <summary>
        /// Keyword conversions get the same (id,date) index; like the ad rows, they also store
        /// AdGroupId and CampaignId.
        /// </summary>
        private const string __CREATE_INDEX_CONV_K_ID_DATE__ =
@"create INDEX if not exists ix_conv_k_id_date on tblConvFenvitorKeyword_daily (id,date);";
        /// <summary>
        /// Declaring Id as "integer primary key" makes it an alias of SQLite's rowid, so an insert
        /// without Id receives the next rowid. Value is declared bit, which SQLite stores with
        /// NUMERIC affinity and does not restrict to 0 and 1.
        /// </summary>
        private const string __CREATE_TABLE_IDMANAGER__=
@"create TABLE if not exists tblIdManager(Id integer primary key not null,Value bit not null);";
        /// <summary>
        /// Performance tables follow the conversion tables' grain minus ConvStepId. Every metric is
        /// declared not null, so an insert must supply each one, zeros included. The account table
        /// again has no Id.
        /// </summary>
        private const string __CREATE_TABLE_PERFQIHUACCOUNT__ =
@"create TABLE if not exists tblPerfFenvitorAccount_daily(Date integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,Conversions bigint not null);";
        /// <summary>
        /// The account performance table is indexed on date only, since it has no Id column to
        /// combine with.
        /// </summary>
        private const string __CREATE_INDEX_IX_PERF_ACC_DATE__ =
@"create INDEX if not exists IX_perf_acc_date on tblPerfFenvitorAccount_daily(date);";
        private const string __CREATE_TABLE_PERFQIHUADGROUP__=
@"create TABLE if not exists tblPerfFenvitorAdGroup_daily(Date integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,Conversions bigint not null);";
        /// <summary>
        /// Ad group, ad, campaign and keyword performance tables each get both a date-only index
        /// and an (id,date) index, so whole-day scans and per-object ranges each have one they can
        /// seek on.
        /// </summary>
        private const string __CREATE_INDEX_PERF_AG_DATE__ =
@"create INDEX if not exists IX_perf_ag_date on tblPerfFenvitorAdGroup_daily(date);";
        private const string __CREATE_INDEX_IX_PERF_AG_ID_DATE__=
@"create INDEX if not exists IX_perf_ag_id_date on tblPerfFenvitorAdGroup_daily(id,date);";
        private const string __CREATE_TABLE_PERFQIHUAD__ =
@"create TABLE if not exists tblPerfFenvitorAd_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_PERF_AD_DATE__ =
@"create INDEX if not exists IX_perf_ad_date on tblPerfFenvitorAd_daily(date);";
        private const string __CREATE_INDEX_IX_PERF_AD_ID_DATE__=
@"create INDEX if not exists IX_perf_ad_id_date on tblPerfFenvitorAd_daily(id,date);";
        private const string __CREATE_TABLE_PERFQIHUCAMPAIGN__ =
@"create TABLE if not exists tblPerfFenvitorCampaign_daily(Date integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_PERF_C_DATE__ =
@"create INDEX if not exists IX_perf_c_date on tblPerfFenvitorCampaign_daily(date);";
        private const string __CREATE_INDEX_IX_PERF_C_ID_DATE__ =
@"create INDEX if not exists IX_perf_c_id_date on tblPerfFenvitorCampaign_daily(id,date);";
        private const string __CREATE_TABLE_PERFQIHUKEYWORD__ =
@"create TABLE if not exists tblPerfFenvitorKeyword_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_PERF_K_DATE__ =
@"create INDEX if not exists IX_perf_k_date on tblPerfFenvitorKeyword_daily(date);";
        private const string __CREATE_INDEX_IX_PERF_K_ID_DATE__ =
@"create INDEX if not exists IX_perf_k_id_date on tblPerfFenvitorKeyword_daily(id,date);";
        /// <summary>
        /// Id alone is the primary key, so an object keeps at most one validation row whatever its
        /// ObjectDetailTypeId. A second plain insert with the same Id fails with a constraint
        /// error. CampaignId falls back to 0 when an insert omits it.
        /// </summary>
        private const string __CREATE_TABLE_SEMOBJECTVALIDATIONRESULT__=
@"create TABLE if not exists tblSEMObjectValidationResult(ObjectDetailTypeId int not null,Id bigint primary key not null,ValidationResult text,IsError bit not null,LastUpdateTime integer not null,CampaignId BIGINT NOT NULL DEFAULT(0));";
        /// <summary>
        /// Entity tables share a leading block: LocalStatus, LocalState, LastUpdateTime, Id,
        /// ParentId. ParentId points one level up (ad to ad group, ad group to campaign, campaign
        /// to account), and the views join on it. decimal(18,6) gets NUMERIC affinity in SQLite, so
        /// neither precision nor scale is enforced.
        /// </summary>
        private const string __CREATE_TABLE_QIHUACCOUNT__ =
@"create TABLE if not exists tblFenvitorAccount(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),Regions text,ExcludeIps text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),TotalCost decimal(18,6),TotalPay decimal(18,6),Domains text);";
        /// <summary>
        /// Same columns in the same order as tblFenvitorAccount, so select * rows line up between
        /// the pair. The ad group, ad, campaign and keyword tables each have the same kind of _bak
        /// twin; tblFenvitorKeywordQuality has none.
        /// </summary>
        private const string __CREATE_TABLE_QIHUACCOUNT_BAK__ =
@"create TABLE if not exists tblFenvitorAccount_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),Regions text,ExcludeIps text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),TotalCost decimal(18,6),TotalPay decimal(18,6),Domains text);";
        /// <summary>
        /// Ads store CampaignId as a column, but the views take FenvitorCampaignId from the joined
        /// campaign row, reached through ParentId and the ad group, not from this column.
        /// </summary>
        private const string __CREATE_TABLE_QIHUAD__ =
@"create TABLE if not exists tblFenvitorAd(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Title text,Description1 text,Description2 text,DestUrl text,DisplayUrl text,UpdateTime integer);";
        private const string __CREATE_TABLE_QIHUADGROUP__ =
@"create TABLE if not exists tblFenvitorAdGroup(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Name text,MaxPrice decimal(18,6),NegativeWords text,ExactNegativeWords text,UpdateTime integer);";
        private const string __CREATE_TABLE_QIHUADGROUP_BAK__ =
@"create TABLE if not exists tblFenvitorAdGroup_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Name text,MaxPrice decimal(18,6),NegativeWords text,ExactNegativeWords text,UpdateTime integer);";
        private const string __CREATE_TABLE_QIHUAD_BAK__ =
@"create TABLE if not exists tblFenvitorAd_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Title text,Description1 text,Description2 text,DestUrl text,DisplayUrl text,UpdateTime integer);";
        /// <summary>
        /// Campaign ParentId is exposed by the campaign views as FenvitorAccountId; Schedule and
        /// Regions are free text with no structure imposed by the schema.
        /// </summary>
        private const string __CREATE_TABLE_QIHUCAMPAIGN__ =
@"create TABLE if not exists tblFenvitorCampaign(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Name text,Budget decimal(18,6),Regions text,Schedule text,StartDate integer,EndDate integer,UpdateTime integer);";
        private const string __CREATE_TABLE_QIHUCAMPAIGN_BAK__ =
@"create TABLE if not exists tblFenvitorCampaign_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Name text,Budget decimal(18,6),Regions text,Schedule text,StartDate integer,EndDate integer,UpdateTime integer);";
        /// <summary>
        /// Keywords, like ads, store CampaignId while the views derive the campaign through
        /// ParentId. TrackingId and MatchType are nullable.
        /// </summary>
        private const string __CREATE_TABLE_QIHUKEYWORD__ =
@"create TABLE if not exists tblFenvitorKeyword(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Keyword text,MatchType int,Price decimal(18,6),DestUrl text,UpdateTime integer,TrackingId bigint);";
        /// <summary>
        /// No primary key, so several quality rows per keyword and date may coexist. TimeStamp
        /// defaults to strftime('%s','now'), the Unix time in seconds at insert, whenever the
        /// insert leaves it out.
        /// </summary>
        private const string __CREATE_TABLE_QIHUKEYWORDQUALITY__ =
@"create TABLE if not exists tblFenvitorKeywordQuality(Date INTEGER NOT NULL,CampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,Quality float NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s','now')));";
        private const string __CREATE_TABLE_QIHUKEYWORD_BAK__ =
@"create TABLE if not exists tblFenvitorKeyword_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Keyword text,MatchType int,Price decimal(18,6),DestUrl text,UpdateTime integer,TrackingId bigint);";
        /// <summary>
        /// With autoincrement, SQLite never hands out a deleted Id again, so an IntervalId names
        /// one interval for the life of the database. The stats tables key their rows by it.
        /// </summary>
        private const string __CREATE_TABLE_STATSINTERVAL__=
@"create TABLE if not exists tblStatsInterval (Id integer not null primary key autoincrement,StartDate integer not null,EndDate integer not null,GoesStale integer not null,createdAt integer not null);";
        /// <summary>
        /// Emulates a cascade. Deleting interval 7 removes every row with IntervalId 7 from all
        /// five stats tables within the same delete statement. It fires on delete only; updating an
        /// interval's Id leaves stats rows pointing at the old value.
        /// </summary>
        private const string __CREATE_TRIGGER_INTERVALDELETED__ =
@"create TRIGGER if not exists intervalDeleted after delete on tblStatsInterval begin delete from tblStatsFenvitorKeyword where intervalId=old.id;delete from tblStatsFenvitorAd where intervalId=old.id;delete from tblStatsFenvitorAdGroup where intervalId=old.id;delete from tblStatsFenvitorCampaign where intervalId=old.id;delete from tblStatsFenvitorAccount where intervalId=old.id; end;";
        /// <summary>
        /// Stats tables add AvgPosition beside TotalPosition. The account stats table has no Id and
        /// no unique index, so its rows are tied to an interval only by IntervalId.
        /// </summary>
        private const string __CREATE_TABLE_STATSQIHUACCOUNT__ =
@"create TABLE if not exists tblStatsFenvitorAccount (IntervalId integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";
        private const string __CREATE_TABLE_STATSQIHUAD__=
@"create TABLE if not exists tblStatsFenvitorAd (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";
        /// <summary>
        /// Unique on (id,intervalId). Inserting a second row for ad 5 in interval 7 fails, so
        /// reloading an interval needs a delete or replace first. The ad group, campaign and
        /// keyword stats indexes below apply the same rule.
        /// </summary>
        private const string __CREATE_INDEX_IX_STATS_AD__ =
@"create UNIQUE INDEX if not exists ix_stats_ad on tblStatsFenvitorAd(id,intervalId);";
        private const string __CREATE_TABLE_STATSQIHUADGROUP__ =
@"create TABLE if not exists tblStatsFenvitorAdGroup (IntervalId integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_STATS_AG__ =
@"create UNIQUE INDEX if not exists ix_stats_ag on tblStatsFenvitorAdGroup(id,intervalId);";
        private const string __CREATE_TABLE_STATSQIHUCAMPAIGN__=
@"create TABLE if not exists tblStatsFenvitorCampaign (IntervalId integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_STATS_C__ =
@"create UNIQUE INDEX if not exists ix_stats_c on tblStatsFenvitorCampaign(id,intervalId);";
        private const string __CREATE_TABLE_STATSQIHUKEYWORD__ =
@"create TABLE if not exists tblStatsFenvitorKeyword (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);";
        private const string __CREATE_INDEX_IX_STATS_K__=
@"create UNIQUE INDEX if not exists ix_stats_k on tblStatsFenvitorKeyword(id,intervalId);";
        /// <summary>
        /// Exposes the account under the alias names the other base views use. CampaignLocalState
        /// is the constant 0 here, so a filter on CampaignLocalState applied across all views reads
        /// 0 for accounts.
        /// </summary>
        private const string __CREATE_VIEW_QIHUACCOUNT__ =
@"create VIEW if not exists vwBaseExtendedFenvitorAccount as select *,ParentId as FenvitorUserId,0 as CampaignLocalState,Id as FenvitorAccountId from tblFenvitorAccount;";
        /// <summary>
        /// The inner joins leave out any ad whose ad group is not in tblFenvitorAdGroup, or whose ad
        /// group's campaign is not in tblFenvitorCampaign. Orphaned rows still exist in tblFenvitorAd but
        /// never appear here. The same holds for the keyword view and for the status views.
        /// </summary>
        private const string __CREATE_VIEW_QIHUAD__ =
@"create VIEW if not exists vwBaseExtendedFenvitorAd as select t1.*,t1.Id as FenvitorAdId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId,t2.Name as FenvitorAdGroupName,t3.Name as FenvitorCampaignName,t1.LocalState as AdLocalState,t1.LocalStatus as AdLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget from tblFenvitorAd t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;";
        /// <summary>
        /// Joins each ad group to its campaign through ParentId and brings along the campaign's
        /// Budget. FenvitorAccountId is the campaign's ParentId; Name appears both through t1.* and
        /// as FenvitorAdGroupName.
        /// </summary>
        private const string __CREATE_VIEW_QIHUADGROUP__ =
@"create VIEW if not exists vwBaseExtendedFenvitorAdGroup as select t1.*,t1.Id as FenvitorAdGroupId,t2.Id as FenvitorCampaignId,t2.parentId as FenvitorAccountId,t1.Name as FenvitorAdGroupName,t2.Name as FenvitorCampaignName,t1.LocalState as AdGroupLocalState,t1.LocalStatus as AdGroupLocalStatus,t2.LocalState as CampaignLocalState,t2.LocalStatus as CampaignLocalStatus,t1.Status as AdGroupStatus,t2.Status as CampaignStatus,t2.Budget from tblFenvitorAdGroup t1 inner join tblFenvitorCampaign t2 on t1.parentId=t2.Id;";     
        /// <summary>
        /// ParentId appears twice here, once as FenvitorAccountId and once as FenvitorUserId. Callers may
        /// read it under either name.
        /// </summary>
        private const string __CREATE_VIEW_QIHUCAMPAIGN__ =
@"create VIEW if not exists vwBaseExtendedFenvitorCampaign as select *,Id as FenvitorCampaignId,ParentId as FenvitorAccountId,Name as FenvitorCampaignName,LocalState as CampaignLocalState,ParentId as FenvitorUserId,LocalStatus as CampaignLocalStatus,Status as CampaignStatus from tblFenvitorCampaign;";    
        /// <summary>
        /// On top of the ad view's pattern, this adds the ad group's MaxPrice and the campaign's
        /// Budget. A keyword row therefore carries its own Price alongside both limits above it.
        /// </summary>
        private const string __CREATE_VIEW_QIHUKEYWORD__ =
@"create VIEW if not exists vwBaseExtendedFenvitorKeyword as select t1.*,t1.Id as FenvitorKeywordId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId,t2.Name as FenvitorAdGroupName,t3.Name as FenvitorCampaignName,t1.LocalState as KeywordLocalState,t1.LocalStatus as KeywordLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;";
        /// <summary>
        /// Status views return only LocalState, LocalStatus and the ids of the object and its
        /// ancestors, so sync state can be read without pulling full rows.
        /// </summary>
        private const string __CREATE_VIEW_STATUSQIHUACCOUNT__ =
@"create VIEW if not exists vwStatusFenvitorAccount as select LocalState,LocalStatus,ID as FenvitorAccountId from tblFenvitorAccount;";
        private const string __CREATE_VIEW_STATUSQIHUAD__ =
@"create VIEW if not exists vwStatusFenvitorAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorAdId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId from tblFenvitorAd t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;";
        /// <summary>
        /// [ParentId] is SQLite bracket quoting of the same ParentId column the other views name
        /// bare.
        /// </summary>
        private const string __CREATE_VIEW_STATUSQIHUADGROUP__ =
@"create VIEW if not exists vwStatusFenvitorAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorAdGroupId,t2.Id as FenvitorCampaignId,t2.[ParentId] as FenvitorAccountId from tblFenvitorAdGroup t1 inner join tblFenvitorCampaign t2 on t1.ParentId=t2.Id;";
        /// <summary>
        /// The campaign status view reads a single table, so unlike the ad group, ad and keyword
        /// status views it drops no rows through joins.
        /// </summary>
        private const string __CREATE_VIEW_STATUSQIHUCAMPAIGN__ =
@"create VIEW if not exists vwStatusFenvitorCampaign AS SELECT LocalState,LocalStatus,ID as FenvitorCampaignId,ParentId as FenvitorAccountId FROM tblFenvitorCampaign;";     
        private const string __CREATE_VIEW_STATUSQIHUKEYWORD__=
@"create VIEW if not exists vwStatusFenvitorKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as FenvitorKeywordId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId,t3.ParentId as FenvitorAccountId from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join tblFenvitorCampaign t3 on t2.ParentId=t3.Id;";
        #endregion

        /// <summary>
        /// Stores the connection string and version 1 in fields declared by AccountDbUpgraderBase.
        /// Nothing is opened or validated here.
        /// </summary>
        public FenviTorAccountDbUpgrader(string connectionString)
        {
            _connectionString = connectionString;
            _newVersion = FenviTorAccountDbUpgrader.__VERSION__;
        }

        /// <summary>
        /// Runs each create statement through the single command passed in, replacing CommandText
        /// before each ExecuteNonQuery. Tables go first because AddConversionTables indexes them
        /// next, and SQLite rejects an index on a missing table. An exception from any statement
        /// stops the sequence there; objects already created stay unless the caller's transaction
        /// rolls them back.
        /// </summary>
        protected override void Create(IDbCommandProxy command)
        {
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_CONVQIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_CONVQIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_CONVQIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_CONVQIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_CONVQIHUKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_IDMANAGER__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_PERFQIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_PERFQIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_PERFQIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_PERFQIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_PERFQIHUKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_SEMOBJECTVALIDATIONRESULT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUACCOUNT_BAK__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUADGROUP_BAK__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUAD_BAK__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUCAMPAIGN_BAK__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUKEYWORDQUALITY__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_QIHUKEYWORD_BAK__;
            command.ExecuteNonQuery();

            // The interval table is created together with the stats tables that the interval
            // trigger later deletes from.
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSINTERVAL__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSQIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSQIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSQIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSQIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSQIHUKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TABLE_STATSINTERVAL__;
            command.ExecuteNonQuery();

            // AddConversionTables creates every index (conversion, performance and stats), and
            // AddStatsTables creates the views and the trigger. Both depend on the tables above,
            // so they must follow them.
            AddConversionTables(command);
            AddStatsTables(command);

        }

        /// <summary>
        /// Each index here needs its table from Create to exist. The four unique stats indexes
        /// cannot be built if their tables already hold duplicate (id,intervalId) pairs; SQLite
        /// then raises a constraint error and the remaining statements do not run.
        /// </summary>
        private static void AddConversionTables(IDbCommandProxy command)
        {
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_CONV_AG_ID__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_CONV_ACC_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_CONV_C_ID__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_CONV_K_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_ACC_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_PERF_AG_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_AG_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_AD_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_AD_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_C_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_C_ID_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_K_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_PERF_K_ID_DATE__;
            command.ExecuteNonQuery();
            // From this point the stats indexes are unique, so existing stats data, not just table
            // existence, decides whether these statements succeed.
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_STATS_AD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_STATS_AG__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_PERF_AG_DATE__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_STATS_C__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_INDEX_IX_STATS_K__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the ten views (five extended, five status) and the interval trigger. All of them
        /// read or write tables created in Create, which is why this runs last.
        /// </summary>
        private static void AddStatsTables(IDbCommandProxy command)
        {
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_QIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_QIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_QIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_QIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_QIHUKEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_STATUSQIHUACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_STATUSQIHUAD__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_STATUSQIHUADGROUP__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_STATUSQIHUCAMPAIGN__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_VIEW_STATUSQIHUKEYWORD__;
            command.ExecuteNonQuery();
            // The trigger's delete targets are the five stats tables from Create.
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TRIGGER_INTERVALDELETED__;
            command.ExecuteNonQuery();
            command.CommandText = FenviTorAccountDbUpgrader.__CREATE_TRIGGER_INTERVALDELETED__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Receives the stored version number and a command proxy, as Create does. The body below
        /// touches only the local oldVersion parameter.
        /// </summary>
        protected override void Upgrade(int oldVersion, IDbCommandProxy command)
        {
            if (oldVersion == 1)
            {
                oldVersion = 11;
            }
        }
    }
}
