namespace VeldaBex.Concert.DbUpgradeManager
{
    /// <summary>
    /// The fields initialize in textual order. InitialVersion and TaskInitialVersion sit above
    /// every array that embeds them. Moving them below would put null into those arrays, because a
    /// static readonly string that has not yet been initialized is still null when an earlier
    /// initializer reads it.
    /// </summary>
    internal static class DbConstants
    {
        /// <summary>
        /// Stamps user_version 1, the first value that both upgraders' Upgrade chains test. A
        /// common database stamped 1 and passed to CommonDbUpgrader.Upgrade goes 1, 11, 21 and then
        /// runs the version 21 block that rebuilds tblAccounts. A login database stamped 1 reaches
        /// LoginDbUpgrader's version 41 block.
        /// </summary>
        private static readonly string InitialVersion = "pragma user_version=1";
        /// <summary>
        /// Stamps user_version 61 for the task scripts. In the chains of CommonDbUpgrader and
        /// LoginDbUpgrader, 61 is the last step before their target of 62, so a database at 61
        /// needs a single increment to reach that number.
        /// </summary>
        private static readonly string TaskInitialVersion = "pragma user_version=61";
        public static readonly string[] CommonDbDdl = new string[]{"create table if not exists tblAccounts (Id INTEGER primary key not null,AccountId bigint not null,SearchEngineId tinyint not null,CreatedAt integer,LastUpdateAt integer,Version integer not null);",
            "CREATE TABLE if not exists tblConversions"
+"(AdvertiserId bigint not null,ConversionGroupId bigint not null, ConversionId bigint not null primary key,"
+"ConversionName text not null,CreatedAt integer not null);",InitialVersion};

        /// <summary>
        /// Creates tblPhoenixUser without the Question and Answer columns that LoginDbUpgrader's
        /// own create statement includes. Because this script stamps version 1,
        /// LoginDbUpgrader.Upgrade passes its version 41 block, which adds both columns. Id is the
        /// only key, so there is one row per user id; the name, password, token and parent columns
        /// are all required.
        /// </summary>
        public static readonly string[] LoginDbDdl = new string[]{"create table if not exists tblPhoenixUser(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,UserName text not null,Password text not null,Token text not null,Id bigint primary key not null,ParentId bigint not null);"
            
            ,InitialVersion};
        /// <summary>
        /// Builds the Phoenix store as tables first, then indexes, then views. The account,
        /// campaign, ad group, ad and keyword tables each have a _bak twin with identical columns.
        /// Ad and keyword rows point to an ad group through ParentId, an ad group points to a
        /// campaign, and a campaign points to its account. The views use inner joins, so a row
        /// whose parent is missing drops out. The vwStatus views are dropped and rebuilt on every
        /// run. The vwBaseExtended views use only if not exists and keep any definition already
        /// stored.
        /// </summary>
        public static readonly string[] PhoenixDdl = new string[]{"create table if not exists tblIdManager(Id integer primary key not null,Value bit not null)",
            "create table if not exists tblPhoenixAccount(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),RegionTarget text,ExcludeIp text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),Cost decimal(18,6),Payment decimal(18,6),OpenDomains text,Type integer not null);",
            "create table if not exists tblPhoenixAccount_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Budget decimal(18,6),RegionTarget text,ExcludeIp text,StartDate integer,LastDownloadDate integer,Quota int,RQuota int,Balance decimal(18,6),Cost decimal(18,6),Payment decimal(18,6),OpenDomains text,Type integer not null);",

            "create table if not exists tblPhoenixCampaign(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,Budget float,RegionTarget text,Schedule text,ShowProb int,ExcludeIp text,ExcludeWord text);",
             "create table if not exists tblPhoenixCampaign_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,Budget float,RegionTarget text,Schedule text,ShowProb int,ExcludeIp text,ExcludeWord text);",
            
            "create table if not exists tblPhoenixAdGroup(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,MaxPrice float,ExcludeWord text);",
             "create table if not exists tblPhoenixAdGroup_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,Status int not null,Pause int not null,Name text,MaxPrice float,ExcludeWord text);",

            "create table if not exists tblPhoenixAd(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Title text,Description1 text,Description2 text,LinkUrl text,ShowUrl text);",
             "create table if not exists tblPhoenixAd_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Title text,Description1 text,Description2 text,LinkUrl text,ShowUrl text);",

            "create table if not exists tblPhoenixKeyword(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Keyword text,MatchType int,Price float,QualityScore int,LinkUrl text);",
            "create table if not exists tblPhoenixKeyword_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Status int not null,Pause int not null,Keyword text,MatchType int,Price float,QualityScore int,LinkUrl text);",
            
            "create table if not exists tblPerfPhoenixAccount_daily(Date integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);",
            "create table if not exists tblPerfPhoenixCampaign_daily(Date integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);",
            "create table if not exists tblPerfPhoenixAdGroup_daily(Date integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);",
            "create table if not exists tblPerfPhoenixAd_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);",
            "create table if not exists tblPerfPhoenixKeyword_daily(Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,CTR real not null,CPC real not null,Conversions bigint not null,ConvRate real not null,CostPerConversion real not null);",

            "create table if not exists tblPerformanceDownloadController(Id integer primary key not null,AccountId bigint NOT NULL,SearchEngineId integer not null,StartDate integer not null,EndDate integer not null,Status tinyint not null,gzFileName text,csvFileName text,LastUpdatedTime integer,fileType int);",

            "create table if not exists tblSEMObjectValidationResult(ObjectDetailTypeId int not null,Id bigint primary key not null,ValidationResult text,IsError bit not null,LastUpdateTime integer not null,CampaignId BIGINT NOT NULL DEFAULT(0));",

            "create table if not exists tblPhoenixKeywordQuality(Date INTEGER NOT NULL,"+
	"\tCampaignId BIGINT NOT NULL,AdgroupId BIGINT NOT NULL,KeywordId BIGINT NOT NULL,"+
	"QualityScore INTEGER NOT NULL, Status INTEGER NOT NULL,TimeStamp INTEGER DEFAULT(strftime('%s', 'now', 'localtime')));",

             "create index if not exists ix_pag_parentid on tblPhoenixAdGroup(parentId asc);",
             "create index if not exists ix_pa_parentid on tblPhoenixAd(parentId asc);",
             "create index if not exists ix_pa_campaignid on tblPhoenixAd(CampaignId asc);",
             "create index if not exists ix_pk_parentid on tblPhoenixKeyword(parentId asc);",
             "create index if not exists ix_pk_campaignid on tblPhoenixKeyword(CampaignId asc);",

            "drop view if exists vwStatusPhoenixAccount;",
            "CREATE VIEW vwStatusPhoenixAccount as select LocalState,LocalStatus,ID as PhoenixAccountId from tblPhoenixAccount;",
            
            "drop view if exists vwStatusPhoenixCampaign;",
            "CREATE VIEW vwStatusPhoenixCampaign AS SELECT LocalState,LocalStatus,ID as PhoenixCampaignId,ParentId as PhoenixAccountId FROM tblPhoenixCampaign;",
            
            "drop view if exists vwStatusPhoenixAdGroup;",
            "CREATE VIEW vwStatusPhoenixAdGroup AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId,t2.[ParentId] as PhoenixAccountId from tblPhoenixAdGroup t1 inner join tblPhoenixCampaign t2 on t1.ParentId=t2.Id;",
            
            "drop view if exists vwStatusPhoenixAd;",
            "CREATE VIEW if not exists vwStatusPhoenixAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
            
            "drop view if exists vwStatusPhoenixKeyword;",
            "CREATE VIEW if not exists vwStatusPhoenixKeyword AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
            
            "create view if not exists vwBaseExtendedPhoenixAccount as select *,ParentId as PhoenixUserId,Id as PhoenixAccountId from tblPhoenixAccount;",
            
            "create view if not exists vwBaseExtendedPhoenixCampaign as select *,Id as PhoenixCampaignId,ParentId as PhoenixAccountId,Name as PhoenixCampaignName,ParentId as PhoenixUserId,Status as CampaignStatus from tblPhoenixCampaign;",
            
            "create view if not exists vwBaseExtendedPhoenixAdGroup as select t1.*,t1.Id as PhoenixAdGroupId,t2.Id as PhoenixCampaignId,t2.parentId as PhoenixAccountId,t1.Name as PhoenixAdGroupName,t2.Name as PhoenixCampaignName,t2.LocalState as CampaignLocalState,t2.LocalStatus as CampaignLocalStatus,t1.Status as AdGroupStatus,t2.Status as CampaignStatus,t2.Budget from tblPhoenixAdGroup t1 inner join tblPhoenixCampaign t2 on t1.parentId=t2.Id;",
            
            "create view if not exists vwBaseExtendedPhoenixAd as select t1.*,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as AdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
            
            "create view if not exists vwBaseExtendedPhoenixKeyword as select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
           
            InitialVersion};

        /// <summary>
        /// Schema for the auto-position bidding database. tblTask uses AUTOINCREMENT, so SQLite
        /// never reuses the Id of a deleted task. After each deleted task row, the TaskDeleted
        /// trigger deletes that task's rows from tblKeyword, tblTaskConfig, tblTaskRun and the
        /// mapping tables. tblKeyword is keyed by (TaskId, KeywordId), so one keyword can belong to
        /// several tasks but appears only once in each. Several text columns default to a single
        /// space instead of null, and PositionType defaults to -1.
        /// </summary>
        public static readonly string[] AutoPositionDdl = new string[]{
        "CREATE TABLE IF NOT EXISTS tblArea (Id INTEGER NOT NULL PRIMARY KEY,Name text NOT NULL,ChineseName text NOT NULL,AreaCode INTEGER,PhoenixAreaCode INTEGER NOT NULL,GoogleAreaCode TEXT,Desc TEXT);",
        "CREATE TABLE IF NOT EXISTS tblBiddingSummary (TaskId INTEGER NOT NULL,StartTime INTEGER NOT NULL,EndTime INTEGER,KeywordsCount INT NOT NULL,SucceededCount INT NOT NULL,FailedCount INT NOT NULL,OriginalBid DOUBLE NOT NULL,CurrentBid DOUBLE NOT NULL,AscendBid DOUBLE NOT NULL,DescendBid DOUBLE NOT NULL,ChangedBid DOUBLE NOT NULL,Count_PositionAscend INT NOT NULL,Count_PositionDescend INT NOT NULL,Count_PositionUnchanged INT NOT NULL,Count_BidAscend INT NOT NULL,Count_BidDescend INT NOT NULL,Count_BidUnchanged INT NOT NULL,ElapsedTime INTEGER NOT NULL,AverageTime INTEGER NOT NULL,CREATEdAt INTEGER NOT NULL);",
        "CREATE TABLE IF NOT EXISTS tblKeyword (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,AccountName TEXT NOT NULL,CampaignId INTEGER NOT NULL,AdGroupId INTEGER NOT NULL,KeywordId INTEGER NOT NULL,KeywordName TEXT NOT NULL,VirtualId INTEGER NOT NULL DEFAULT 0,CurrentBid DOUBLE NOT NULL DEFAULT 0,OriginalBid DOUBLE NOT NULL DEFAULT 0,PositionType INT NOT NULL DEFAULT (-1),CurrentPosition INT,OriginalPosition INT,QualityScore INT NOT NULL DEFAULT 0,MatchType INT NOT NULL,Domain TEXT NOT NULL DEFAULT (' '),CompetitorDomain TEXT NOT NULL DEFAULT (' '),HistoricalBest INT NOT NULL DEFAULT 0,Status INT NOT NULL,ErrorCode INT NOT NULL DEFAULT 0,ErrorMessage TEXT,CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));",
        "CREATE INDEX IF NOT EXISTS IX_Status ON tblKeyword (Status ASC);",
        "CREATE TABLE IF NOT EXISTS tblLog (Id INTEGER NOT NULL PRIMARY KEY,TaskId INT NOT NULL,SearchEngineId INT NOT NULL,KeywordId INTEGER NOT NULL,KeywordName TEXT,Status INT NOT NULL DEFAULT 0,CurrentBid DOUBLE,NewBid DOUBLE,CurrentPositionCode INT,PositionGoalCode INT,CreatedAt INTEGER NOT NULL);",
        "CREATE TABLE IF NOT EXISTS tblManualTaskRun (TaskId INTEGER NOT NULL PRIMARY KEY,RunTime INTEGER NOT NULL DEFAULT 0);",
        "CREATE TABLE IF NOT EXISTS tblTask (Id INTEGER NOT NULL PRIMARY KEY autoincrement,Name TEXT NOT NULL,Model INT NOT NULL,Step INT NOT NULL,SpillModel INT NOT NULL,TriggerType INT NOT NULL,AreaId INT NOT NULL,DesiredPosition INT NOT NULL DEFAULT 0,LimitBid DOUBLE NOT NULL DEFAULT 0,Epsilon decimal not null default 0,HandleType int not null default 0,IsLocalBid bit not null default 0);",
        "CREATE INDEX IF NOT EXISTS IX_AreaId ON tblTask (AreaId ASC);",
        "CREATE TRIGGER IF NOT EXISTS TaskDeleted AFTER DELETE ON tblTask FOR EACH ROW BEGIN delete from tblKeyword where TaskId=old.Id;delete from tblTaskConfig where TaskId=old.Id;delete from tblTaskRun where TaskId=old.Id;delete from tblTaskMapping where TaskId=old.Id;delete from tblTaskKeywordMapping where TaskId=old.Id;END;",
        "CREATE TABLE IF NOT EXISTS tblTaskConfig (TaskId INTEGER NOT NULL PRIMARY KEY,MatchTypeFilter TEXT NOT NULL DEFAULT (' '),QualityScoreFilter TEXT NOT NULL DEFAULT (' '),NegativeKeywordFilter TEXT NOT NULL DEFAULT (' '),IsVirtual bit NOT NULL DEFAULT 0);",
        "CREATE TABLE IF NOT EXISTS tblTaskMapping (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,SearchEngineId int NOT NULL,CONSTRAINT [] PRIMARY KEY (TaskId ASC, AccountId ASC, SearchEngineId ASC));",
        "CREATE TABLE IF NOT EXISTS tblTaskRun (TaskId INTEGER NOT NULL PRIMARY KEY,CREATEdAt INTEGER NOT NULL,LastUpdatedAt INTEGER NOT NULL,LastRunBegin INTEGER NOT NULL,LastRunEnd INTEGER NOT NULL,NextRunAt INTEGER NOT NULL,AutoRunTime TEXT NOT NULL DEFAULT (' '),TimesToRun INT NOT NULL DEFAULT 0,TimesAlreadyRun INT NOT NULL DEFAULT 0,TaskStatus INT NOT NULL,RunStatus INT NOT NULL);",
        "CREATE INDEX IF NOT EXISTS IX_NextRunAt ON tblTaskRun (NextRunAt ASC);",
        "CREATE INDEX IF NOT EXISTS IX_RunStatus ON tblTaskRun (RunStatus ASC);",
        InitialVersion
        };

        public static readonly string[] TaskCommonDdl = new string[]{
        "CREATE TABLE IF NOT EXISTS tblTask (Id INTEGER NOT NULL PRIMARY KEY autoincrement,CreatedAt INTEGER NOT NULL);",
        "CREATE TABLE if not exists tblTaskMapping (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,SearchEngineId int NOT NULL,CONSTRAINT [] PRIMARY KEY (TaskId ASC, AccountId ASC, SearchEngineId ASC));",
        "CREATE TRIGGER if not exists TaskDeleted AFTER DELETE ON tblTask BEGIN delete from tblTaskMapping where TaskId=old.Id;END;",
        "CREATE TABLE if not exists tblGroupBidding ([AccountId] BIGINT NOT NULL primary key,[Domains] TEXT NOT NULL DEFAULT (' '),[MainAccount] TEXT NOT NULL DEFAULT (' '),[ChildAccount] TEXT NOT NULL DEFAULT (' '),[CreatedAt] INTEGER NOT NULL);",
        TaskInitialVersion};

        /// <summary>
        /// Per-task bidding schema. Here tblTask.Id is a plain INTEGER primary key without
        /// AUTOINCREMENT, so SQLite may hand out again the Id of a deleted row that held the
        /// highest value. tblKeyword's key begins with TaskId, so IX_keyword_kid is the index that
        /// serves lookups by KeywordId alone. tblKeyword repeats the task's minimum-bid and
        /// promotion, top and right position and max-bid columns, all defaulting to zero. Bid
        /// columns throughout use float.
        /// </summary>
        public static readonly string[] TaskDdl = new string[]{
        "CREATE TABLE if not exists tblTask(Id INTEGER NOT NULL primary key,Name TEXT NOT NULL,Model INT NOT NULL,Step INT NOT NULL,SpillModel INT NOT NULL,TriggerType INT NOT NULL,AreaId INT NOT NULL,Epsilon decimal not null default 0, HandleType int not null default 0, IsLocalBid bit not null default 0, MinBid float not null default (0), PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid float NOT NULL DEFAULT 0, TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid float NOT NULL DEFAULT 0, RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid float NOT NULL DEFAULT 0,DeviceType int not null default (1),ReviewInterval int not null default (3),IsAchieveIgnored bit not null default (0),IsOtherDeviceShowed bit);",
        "CREATE INDEX if not exists IX_AreaId ON tblTask (AreaId ASC);",

        "CREATE TABLE if not exists tblTaskConfig (TaskId INTEGER NOT NULL PRIMARY KEY,MatchTypeFilter TEXT NOT NULL DEFAULT (' '),QualityScoreFilter TEXT NOT NULL DEFAULT (' '),NegativeKeywordFilter TEXT NOT NULL DEFAULT (' '),IsVirtual bit NOT NULL DEFAULT 0, PerformanceFilter text NOT NULL DEFAULT (' '),IsNKFilterEnabled bit not null default (1),IsNKShowed bit,IsNKRankShowed bit);",

        "CREATE TABLE if not exists tblTaskRun (TaskId INTEGER NOT NULL PRIMARY KEY,LastUpdatedAt INTEGER NOT NULL,LastRunBegin INTEGER NOT NULL,LastRunEnd INTEGER NOT NULL,NextRunAt INTEGER NOT NULL,AutoRunTime TEXT NOT NULL DEFAULT (' '),TimesToRun INT NOT NULL DEFAULT 0,TimesAlreadyRun INT NOT NULL DEFAULT 0,TaskStatus INT NOT NULL,RunStatus INT NOT NULL);",
        "CREATE INDEX if not exists IX_NextRunAt ON tblTaskRun (NextRunAt ASC);",
        "CREATE INDEX if not exists IX_RunStatus ON tblTaskRun (RunStatus ASC);",
        
        "CREATE TABLE if not exists tblManualTaskRun (TaskId INTEGER NOT NULL PRIMARY KEY,RunTime INTEGER NOT NULL DEFAULT 0);",
        
        "CREATE TABLE if not exists tblKeyword (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,CampaignId INTEGER NOT NULL,AdGroupId INTEGER NOT NULL,KeywordId INTEGER NOT NULL,KeywordName TEXT NOT NULL,VirtualId INTEGER NOT NULL DEFAULT 0,CurrentBid float NOT NULL DEFAULT 0,OriginalBid float NOT NULL DEFAULT 0,PositionType INT NOT NULL DEFAULT (-1),CurrentPosition INT,OriginalPosition INT,QualityScore INT NOT NULL DEFAULT 0,MatchType INT NOT NULL,Domain TEXT NOT NULL DEFAULT (' '),CompetitorDomain TEXT NOT NULL DEFAULT (' '),HistoricalBest INT NOT NULL DEFAULT 0,Status INT NOT NULL,ErrorCode INT NOT NULL DEFAULT 0,ErrorMessage TEXT, SuggestedBid float, DesiredOriginalPosition int, LastUpdateTime integer, MinBid float not null default (0),PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid float NOT NULL DEFAULT 0, TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid float NOT NULL DEFAULT 0, RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid float NOT NULL DEFAULT 0,MPositionType int not null default (-1),MOriginalPosition int,MCurrentPosition int,ReplaceKeyword text,PcOriginalPositionType int,CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));",
        "CREATE INDEX if not exists IX_keyword_kid ON tblKeyword (KeywordId ASC);",
        "CREATE INDEX if not exists IX_Keyword_Status ON tblKeyword ([Status] ASC);",
        
        "CREATE TABLE if not exists tblBiddingSummary (TaskId INTEGER NOT NULL,StartTime INTEGER NOT NULL,EndTime INTEGER,KeywordsCount INT NOT NULL,SucceededCount INT NOT NULL,FailedCount INT NOT NULL,OriginalBid float NOT NULL,CurrentBid float NOT NULL,AscendBid float NOT NULL,DescendBid float NOT NULL,ChangedBid float NOT NULL,Count_PositionAscend INT NOT NULL,Count_PositionDescend INT NOT NULL,Count_PositionUnchanged INT NOT NULL,Count_BidAscend INT NOT NULL,Count_BidDescend INT NOT NULL,Count_BidUnchanged INT NOT NULL,ElapsedTime INTEGER NOT NULL,AverageTime INTEGER NOT NULL,CreatedAt INTEGER NOT NULL,Result int);",
            TaskInitialVersion
        };
        /// <summary>
        /// A single log table with no declared primary key, so rows are told apart only by SQLite's
        /// hidden rowid, and the same task and keyword can be logged any number of times. CreatedAt
        /// is required, while CrawlStart and CrawlEnd may be null. Like the other task scripts, it
        /// stamps version 61.
        /// </summary>
        public static readonly string[] TaskLogDdl = new string[]{
        "CREATE TABLE if not exists tblLog (TaskId INTEGER NOT NULL,SearchEngineId INT NOT NULL,KeywordId INTEGER NOT NULL,Status INT NOT NULL DEFAULT 0,CurrentBid float,NewBid float,CurrentPositionCode INT,PositionGoalCode INT,CreatedAt INTEGER NOT NULL,CrawlStart integer,CrawlEnd integer);",
            TaskInitialVersion
        };
    }
}
