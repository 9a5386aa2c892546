/*
 * Builds the SQLite statements used by SqlitTempTableObject: create a temp table for an object
 * detail type, fill it from a view, and drop it. Each table name comes from the enum name, so the
 * three scripts refer to the same table as long as they are given the same type.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Data.SQLite;
    using VeldaBex.SEMObjects;


    /// <summary>
    /// temp table service
    /// </summary>
    internal static class TempTableUtility
    {
        #region methods
        public static string GenerateCreateTempTableScript(SEMObjectDetailType type)
        {
                // The builder only joins the fixed prefix, the table name and the column list.
                StringBuilder scriptBuilder = new StringBuilder();
                string columns = "";
                // Each case supplies a fixed column list for one type. The list must match the vw
                // view in column count and order, because the copy script inserts with select *
                // and names no columns.
                switch (type)
                {
                    case SEMObjectDetailType.PhoenixCampaign:
                        columns = "LocalStatus tinyint,LocalState smallint,LastUpdateTime datetime,id bigint,Name nvarchar(200),Budget float,ExcludeIp nvarchar(4000),ExcludeWord nvarchar(4000),Pause bit,RegionTarget nvarchar(4000),Schedule nvarchar(4000),ShowProb int,CampaignStatus nvarchar(100),ParentId bigint,TrackingId bigint,ServerStatus tinyint,HasChangedChild bit,CampaignName nvarchar(200),CampaignBudget float,CampaignId bigint,CampaignLocalState smallint,CampaignLocalStatus tinyint,AccountId bigint,userId bigint";
                        break;
                    case SEMObjectDetailType.PhoenixAdGroup:
                        columns = "LocalStatus tinyint,LocalState smallint,LastUpdateTime datetime,ExcludeWord nvarchar(4000),MaxPrice float,Pause bit,AdGroupStatus nvarchar(100),name nvarchar(200),id bigint,parentId bigint,TrackingId bigint,ServerStatus tinyint,HasChangedChild bit,AdGroupId bigint,AdGroupName nvarchar(200),AdGroupLocalState tinyint,AdGroupLocalStatus tinyint,AdGroupMaxPrice float,CampaignName nvarchar(200),CampaignStatus nvarchar(100),CampaignBudget float,CampaignId bigint,CampaignLocalState smallint,CampaignLocalStatus tinyint,AccountId bigint,userId bigint";
                        break;
                    case SEMObjectDetailType.PhoenixOrderItem:
                        columns = "LocalStatus tinyint,LocalState smallint,LastUpdateTime datetime,id bigint,LinkUrl nvarchar(4000),keyword nvarchar(200),MatchType int,Pause bit,KeywordStatus nvarchar(100), price float,ParentId bigint,TrackingId bigint,ServerStatus tinyint,Blob nvarchar(8000), AllowInheritPrice bit,HasChangedChild bit,AdGroupId bigint,AdGroupName nvarchar(200),AdGroupStatus nvarchar(100),AdGroupLocalState smallint,AdGroupLocalStatus tinyint,AdGroupMaxPrice float,CampaignName nvarchar(200),CampaignStatus nvarchar(100),CampaignBudget float,CampaignId bigint,CampaignLocalState smallint,CampaignLocalStatus tinyint,AccountId bigint,userId bigint";
                        break;
                    case SEMObjectDetailType.PhoenixAdSemanticResult:
                        columns = "LocalStatus tinyint,LocalState smallint,LastUpdateTime datetime,ID bigint, ParentId bigint,description1 nvarchar(4000),description2 nvarchar(4000),linkUrl nvarchar(2000),Pause bit,showUrl nvarchar(2000),AdStatus nvarchar(100),title nvarchar(4000),TrackingId bigint,ServerStatus tinyint,Blob nvarchar(8000),HasChangedChild bit,AdGroupId bigint,AdGroupName nvarchar(200),AdGroupStatus nvarchar(100),AdGroupLocalState smallint,AdGroupLocalStatus tinyint,AdGroupMaxPrice float,CampaignName nvarchar(200),CampaignStatus nvarchar(100),CampaignBudget float,CampaignId bigint,CampaignLocalState smallint,CampaignLocalStatus tinyint,AccountId bigint,userId bigint";
                        break;
                    case SEMObjectDetailType.PhoenixAccount:
                        // Some account columns have no declared type and some nvarchar columns
                        // have no length. SQLite accepts both, and under its type affinity rules
                        // it does not enforce lengths such as nvarchar(200).
                        columns = "LocalStatus tinyint,LocalState smallint,LastUpdateTime datetime,Id bigint,ParentId bigint,budget float,RegionTarget nvarchar,ExcludeIp nvarchar,StartDate datetime,LastDownloadDate datetime,Quota int,RQuota int,TrackingId bigint,Name nvarchar(200),ServerStatus tinyint,ReviewedServerSideChange bit,HasChangedChild bit,CampaignName,CampaignStatus,CampaignBudget,CampaignId,CampaignLocalState,CampaignLocalStatus,AccountId bigint,userId bigint";
                        break;
                    default:
                        // Any other detail type throws NotImplementedException, so
                        // SqlitTempTableObject fails before it runs any SQL.
                        throw new NotImplementedException();
                }
                // For PhoenixCampaign this yields CREATE TEMP TABLE tmpPhoenixCampaign
                // (LocalStatus tinyint,...,userId bigint).
                scriptBuilder.Append("CREATE TEMP TABLE ").Append("tmp").Append(
                    type.ToString()).Append(" (").Append(columns).Append(")");
                return scriptBuilder.ToString();           
        }

        public static string GenerateCopyTempDataScript(SEMObjectDetailType type)
        {
            // For PhoenixAdGroup this yields insert into tmpPhoenixAdGroup select * from
            // vwPhoenixAdGroup, so that view must exist in the connected database.
            return "insert into tmp" + type.ToString() + " select * from vw" + type.ToString();
        }

        public static string GenerateDropTempTableScript(SEMObjectDetailType type)
        {
            // Drops the table made by the create script. It runs on dispose and after a failed
            // copy, and SQLite raises an error if the table does not exist.
            return "drop table tmp" + type.ToString();
        }
        #endregion
    }
}
