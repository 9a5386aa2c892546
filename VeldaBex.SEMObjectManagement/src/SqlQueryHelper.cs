/*
 * Builds SQL statement text by concatenating values into it. The targets are the Phoenix object
 * tables (user, account, campaign, ad group, ad, keyword), their _bak copies and
 * tblSEMObjectValidationResult. Most builders switch on the object's ObjectDetailType, cast to the
 * matching Phoenix class and write that class's columns. The batch builders take the table name
 * from the first object, so a batch must hold one type. Some methods write into a caller's
 * StringBuilder, and some of them clear it first while others only append. Others return strings
 * or string arrays whose element order matters, notably the reset-then-rebuild sequences for the
 * child flags and HasChangedChild on ad groups and campaigns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using VeldaBex.SEMObjects;
using VeldaBex.PhoenixManagementObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// This class wrap the db layer API to simplify the db layer usage
    /// </summary>
    public static class SqlQueryHelper
    {
        /// <summary>
        /// Wraps a column name in square brackets so it can be spliced into a SET or WHERE clause,
        /// e.g. Budget becomes [Budget]. A name containing ']' is rejected with ArgumentException,
        /// because that character would end the bracketed identifier early. The exception names the
        /// parameter propertyName, which is the argument every caller in this class passes. A null
        /// name fails earlier, with NullReferenceException from IndexOf.
        /// </summary>
        static string QuoteIdentifier(string name)
        {
            if (name.IndexOf(']') >= 0)
            {
                throw new ArgumentException("property name must be a plain column name", "propertyName");
            }
            return "[" + name + "]";
        }

        /// <summary>
        /// Marks an object as dirty for saving: ValidAndNoChange becomes Changed, and every other
        /// status, such as New or ToBeDeletedOnServer, passes through unchanged. The multi-property
        /// insert and the full-row update use it; GenerateCreateScript and MergeScalarScript store
        /// the status exactly as the object holds it.
        /// </summary>
        static SEMObjectStatus GetChangedObjectStatus(SEMObjectStatus currentStatus)
        {
            if (currentStatus == SEMObjectStatus.ValidAndNoChange)
                return SEMObjectStatus.Changed;
            else return currentStatus;
        }

        /// <summary>
        /// Produces a single INSERT row for the object's table, with the local status promoted
        /// through GetChangedObjectStatus. For user, account, campaign and ad group it also writes
        /// HasChangedChild as 1 or 0; ad and keyword rows carry no such column. The id argument
        /// fills the Id column for user, campaign, ad group, ad and keyword. The parentId argument
        /// fills ParentId for every type except user.
        /// </summary>
        public static string PhoenixMultiPropertyChangedUpdateScript(StringBuilder result, SEMObjectBase obj, long id, long parentId)
        {
            // Clearing first lets one StringBuilder be reused across objects; without it, the
            // returned text would also hold the previous object's statement.
            result.Length = 0;
            switch (obj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixUser:
                    {
                        // Each case casts with as, so an object whose ObjectDetailType does not
                        // match its actual class gives null. It then fails with
                        // NullReferenceException on the first member read.
                        PhoenixUser user = obj as PhoenixUser;
                        // Column list and VALUES are matched by position. Enums are written as
                        // their integer values and LastUpdateTime as a quoted string in
                        // yyyy-MM-ddTHH:mm:ss.fff form, to the millisecond. Booleans become 1 or
                        // 0, and text goes through GetDBXml, whose result is appended with no
                        // quotes added here. Adding a column means adding its value at the same
                        // position, or the INSERT fails or fills the wrong column.
                        result.Append("insert into ").Append("tblPhoenixUser(LocalStatus,LocalState,ServerStatus,LastUpdateTime,UserName,Password,Id,Token,Target,HasChangedChild) ")
                              .Append("values(").Append((int)GetChangedObjectStatus(user.LocalStatus)).Append(',')
                              .Append((int)user.LocalState).Append(',')
                              .Append((int)user.ServerStatus).Append(',')
                              .Append("'").Append(user.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(XmlEncodingUtility.GetDBXml(user.UserName)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Password)).Append(",")
                              .Append(id).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Token)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Target)).Append(",")
                              .Append(user.HasChangedChild ? "1" : "0").Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAccount:
                    {
                        PhoenixAccount account = obj as PhoenixAccount;
                        // Nullable members become the SQL keyword null when empty. Budget is
                        // written with ToString, while StartDate and LastDownloadDate are quoted
                        // and formatted like LastUpdateTime only when they have a value. Quota and
                        // RQuota are appended directly, with no null check in this code.
                        result.Append("insert into ").Append("tblPhoenixAccount(LocalStatus,LocalState,ServerStatus,")
                              .Append("LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,StartDate,LastDownloadDate,Quota,RQuota,ReviewedServerSideChange,Name,HasChangedChild) ")
                              .Append("values(").Append((int)GetChangedObjectStatus(account.LocalStatus)).Append(',')
                              .Append((int)account.LocalState).Append(',')
                              .Append((int)account.ServerStatus).Append(',')
                              .Append("'").Append(account.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(account.ID).Append(',')
                              .Append(parentId).Append(',')
                              .Append(account.Budget.HasValue ? account.Budget.Value.ToString() : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(account.RegionTarget))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(account.ExcludeIp))
                              .Append(",")
                              .Append(account.StartDate.HasValue ? "'" + account.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null")
                              .Append(",")
                              .Append(account.LastDownloadDate.HasValue ? "'" + account.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null")
                              .Append(",")
                              .Append(account.Quota).Append(',')
                              .Append(account.RQuota).Append(',')
                              .Append(account.ReviewedServerSideChange ? "1" : "0").Append(',')
                              .Append(XmlEncodingUtility.GetDBXml(account.Name))
                              .Append(",")
                              .Append(account.HasChangedChild ? "1" : "0").Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixCampaign:
                    {
                        PhoenixCampaign campaign = obj as PhoenixCampaign;
                        // Pause is three-way through the nested conditional: no value gives null,
                        // true gives 1 and false gives 0. ShowProb and Budget become null when
                        // empty. The object's Status member fills the [CampaignStatus] column.
                        // Column names are bracketed for some columns and bare for others, and
                        // both forms name the same kind of column.
                        result.Append("insert into ").Append("tblPhoenixCampaign([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],")
                              .Append("[ParentId],[Name],Budget,ExcludeIp,RegionTarget,ExcludeWord,Id,Schedule,ShowProb,Pause,[CampaignStatus],HasChangedChild) ")
                              .Append("values(").Append((int)GetChangedObjectStatus(campaign.LocalStatus)).Append(',').Append((int)campaign.LocalState).Append(",")
                              .Append((int)campaign.ServerStatus).Append(',')
                              .Append("'").Append(campaign.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Name)).Append(",")
                              .Append(campaign.Budget.HasValue ? campaign.Budget.Value.ToString() : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeIp))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.RegionTarget))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeWord))
                              .Append(",").Append(id).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Schedule)).Append(",")
                              .Append(campaign.ShowProb.HasValue ? campaign.ShowProb.Value.ToString() : "null")
                              .Append(",").Append(campaign.Pause.HasValue ? campaign.Pause.Value ? "1" : "0" : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Status)).Append(",")
                              .Append(campaign.HasChangedChild ? "1" : "0").Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAdGroup:
                    {
                        PhoenixAdGroup adGroup = obj as PhoenixAdGroup;
                        // Same layout rules as the campaign row, with fewer columns. The ad
                        // group's Status goes to AdGroupStatus, and MaxPrice becomes null when
                        // empty. The Pause conditional tests for a missing value first but gives
                        // the same null, 1 or 0 result as the campaign form.
                        result.Append("insert into ").Append("tblPhoenixadgroup([LocalStatus],[LocalState],ServerStatus,")
                              .Append("[LastUpdateTime],[ParentId],[Name],ExcludeWord,Id,Pause,[AdGroupStatus],MaxPrice,HasChangedChild) ")
                              .Append("values(")
                              .Append((int)GetChangedObjectStatus(adGroup.LocalStatus)).Append(',').Append((int)adGroup.LocalState).Append(",")
                              .Append((int)adGroup.ServerStatus).Append(',')
                              .Append("'").Append(adGroup.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.Name)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.ExcludeWord)).Append(",")
                              .Append(id).Append(",")
                              .Append(!adGroup.Pause.HasValue ? "null" : adGroup.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.Status))
                              .Append(",")
                              .Append(adGroup.MaxPrice.HasValue ? adGroup.MaxPrice.Value.ToString() : "null")
                              .Append(",").Append(adGroup.HasChangedChild ? "1" : "0").Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAd:
                    {
                        PhoenixAd ad = obj as PhoenixAd;
                        // The ad row lists fourteen columns and fourteen values and has no
                        // HasChangedChild column, so this statement does not set that column.
                        // Status goes to AdStatus, and LinkUrl, both descriptions, ShowUrl, Title
                        // and Blob each pass through GetDBXml.
                        result.Append("insert into ").Append("tblPhoenixad([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],[ParentId],Id,Pause,[AdStatus],LinkUrl,Description1,Description2,ShowUrl,Title,Blob) ")
                              .Append("values(")
                              .Append((int)GetChangedObjectStatus(ad.LocalStatus)).Append(',').Append((int)ad.LocalState).Append(",")
                              .Append((int)ad.ServerStatus).Append(',')
                              .Append("'").Append(ad.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(id).Append(",")
                              .Append(!ad.Pause.HasValue ? "null" : ad.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Status)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.LinkUrl)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Description1)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Description2)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.ShowUrl)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Title)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Blob)).Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixKeyword:
                    {
                        PhoenixOrderItem keyword = obj as PhoenixOrderItem;
                        // Keyword objects are handled as PhoenixOrderItem. MatchType is nullable:
                        // no value gives null, otherwise its value goes through GetDBXml. Price
                        // becomes null when empty, while AllowInheritPrice is written as 1 or 0 in
                        // every case. Status goes to KeywordStatus.
                        result.Append("insert into ").Append("tblPhoenixkeyword([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],[ParentId],Id,Pause,[KeywordStatus],MatchType,Keyword,LinkUrl,Price,AllowInheritPrice,Blob) ")
                              .Append("values(")
                              .Append((int)GetChangedObjectStatus(keyword.LocalStatus)).Append(',').Append((int)keyword.LocalState)
                              .Append(",")
                              .Append((int)keyword.ServerStatus).Append(',')
                              .Append("'").Append(keyword.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(id).Append(",")
                              .Append(!keyword.Pause.HasValue ? "null" : keyword.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Status)).Append(",")
                              .Append(!keyword.MatchType.HasValue ? "null" : XmlEncodingUtility.GetDBXml(keyword.MatchType.Value)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Keyword)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.LinkUrl)).Append(",")
                              .Append(keyword.Price.HasValue ? keyword.Price.Value.ToString() : "null").Append(",")
                              .Append(keyword.AllowInheritPrice ? "1" : "0").Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Blob)).Append(")");
                        break;
                    }
                default:
                    // Any other detail type throws NotImplementedException. The builder was
                    // already cleared on entry, so it is left empty.
                    throw new NotImplementedException();
            }
            return result.ToString();
        }

        /// <summary>
        /// Writes the INSERT for the main table rather than its _bak copy.
        /// </summary>
        public static string GenerateCreateScript(StringBuilder result, SEMObjectBase obj, long id, long parentId)
        {
            return GenerateCreateScript(result, obj, id, parentId, false);
        }

        /// <summary>
        /// Builds an INSERT with the same column layout as the multi-property form, but keeps
        /// LocalStatus as stored on the object and writes no HasChangedChild column. The builder is
        /// not cleared, so the statement is appended after anything already in it. The returned
        /// string is the whole builder content, so a caller reusing the builder must reset Length
        /// itself.
        /// </summary>
        public static string GenerateCreateScript(StringBuilder result, SEMObjectBase obj, long id, long parentId, bool isBackupTable)
        {
            string tableSuffix;
            // The suffix goes right after the base table name, e.g. tblPhoenixCampaign becomes
            // tblPhoenixCampaign_bak. The backup table must therefore have every column listed in
            // the statement.
            if (isBackupTable)
            {
                tableSuffix = "_bak";
            }
            else
            {
                tableSuffix = "";
            }
            switch (obj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixUser:
                    {
                        PhoenixUser user = obj as PhoenixUser;
                        result.Append("insert into ").Append("tblPhoenixUser")
                              .Append(tableSuffix).Append("(LocalStatus,LocalState,ServerStatus,LastUpdateTime,UserName,Password,Id,Token,Target) ")
                              .Append("values(").Append((int)user.LocalStatus).Append(',').Append((int)user.LocalState)
                              .Append(',').Append((int)user.ServerStatus).Append(',')
                              .Append("'").Append(user.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(XmlEncodingUtility.GetDBXml(user.UserName)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Password)).Append(",")
                              .Append(id).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Token)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(user.Target)).Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAccount:
                    {
                        PhoenixAccount account = obj as PhoenixAccount;
                        result.Append("insert into ").Append("tblPhoenixAccount")
                              .Append(tableSuffix).Append("(LocalStatus,LocalState,ServerStatus,")
                              .Append("LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,StartDate,LastDownloadDate,Quota,RQuota,ReviewedServerSideChange,Name) ")
                              .Append("values(").Append((int)account.LocalStatus).Append(',').Append((int)account.LocalState).Append(',').Append((int)account.ServerStatus).Append(',')
                              .Append("'").Append(account.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(account.ID).Append(',')
                              .Append(parentId).Append(',')
                              .Append(account.Budget.HasValue ? account.Budget.Value.ToString() : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(account.RegionTarget))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(account.ExcludeIp))
                              .Append(",")
                              .Append(account.StartDate.HasValue ? "'" + account.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null")
                              .Append(",")
                              .Append(account.LastDownloadDate.HasValue ? "'" + account.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null")
                              .Append(",")
                              .Append(account.Quota).Append(',')
                              .Append(account.RQuota).Append(',')
                              .Append(account.ReviewedServerSideChange ? "1" : "0").Append(',')
                              .Append(XmlEncodingUtility.GetDBXml(account.Name)).Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixCampaign:
                    {
                        PhoenixCampaign campaign = obj as PhoenixCampaign;
                        result.Append("insert into ").Append("tblPhoenixCampaign")
                              .Append(tableSuffix).Append("([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],")
                              .Append("[ParentId],[Name],Budget,ExcludeIp,RegionTarget,ExcludeWord,Id,Schedule,ShowProb,Pause,[CampaignStatus]) ")
                              .Append("values(").Append((int)campaign.LocalStatus).Append(',').Append((int)campaign.LocalState).Append(",")
                              .Append((int)campaign.ServerStatus).Append(',')
                              .Append("'").Append(campaign.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Name)).Append(",")
                              .Append(campaign.Budget.HasValue ? campaign.Budget.Value.ToString() : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeIp))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.RegionTarget))
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeWord))
                              .Append(",").Append(id).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Schedule)).Append(",")
                              .Append(campaign.ShowProb.HasValue ? campaign.ShowProb.Value.ToString() : "null")
                              .Append(",").Append(campaign.Pause.HasValue ? campaign.Pause.Value ? "1" : "0" : "null")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Status)).Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAdGroup:
                    {
                        PhoenixAdGroup adGroup = obj as PhoenixAdGroup;
                        result.Append("insert into ").Append("tblPhoenixadgroup")
                              .Append(tableSuffix).Append("([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],[ParentId],[Name],ExcludeWord,Id,Pause,[AdGroupStatus],MaxPrice) ")
                              .Append("values(")
                              .Append((int)adGroup.LocalStatus).Append(',').Append((int)adGroup.LocalState).Append(",")
                              .Append((int)adGroup.ServerStatus).Append(',')
                              .Append("'").Append(adGroup.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.Name)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.ExcludeWord)).Append(",")
                              .Append(id).Append(",")
                              .Append(!adGroup.Pause.HasValue ? "null" : adGroup.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.Status))
                              .Append(",")
                              .Append(adGroup.MaxPrice.HasValue ? adGroup.MaxPrice.Value.ToString() : "null").Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixAd:
                    {
                        PhoenixAd ad = obj as PhoenixAd;
                        result.Append("insert into ").Append("tblPhoenixad")
                              .Append(tableSuffix).Append("([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],[ParentId],Id,Pause,[AdStatus],LinkUrl,Description1,Description2,ShowUrl,Title,Blob) ")
                              .Append("values(")
                              .Append((int)ad.LocalStatus).Append(',').Append((int)ad.LocalState).Append(",")
                              .Append((int)ad.ServerStatus).Append(',')
                              .Append("'").Append(ad.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(id).Append(",")
                              .Append(!ad.Pause.HasValue ? "null" : ad.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Status)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.LinkUrl)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Description1)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Description2)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.ShowUrl)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Title)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(ad.Blob)).Append(")");
                        break;
                    }
                case SEMObjectDetailType.PhoenixKeyword:
                    {
                        PhoenixOrderItem keyword = obj as PhoenixOrderItem;
                        result.Append("insert into ").Append("tblPhoenixkeyword")
                              .Append(tableSuffix).Append("([LocalStatus],[LocalState],ServerStatus,[LastUpdateTime],[ParentId],Id,Pause,[KeywordStatus],MatchType,Keyword,LinkUrl,Price,AllowInheritPrice,Blob) ")
                              .Append("values(")
                              .Append((int)keyword.LocalStatus).Append(',').Append((int)keyword.LocalState)
                              .Append(",")
                              .Append((int)keyword.ServerStatus).Append(',')
                              .Append("'").Append(keyword.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append(parentId).Append(",")
                              .Append(id).Append(",")
                              .Append(!keyword.Pause.HasValue ? "null" : keyword.Pause.Value ? "1" : "0")
                              .Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Status)).Append(",")
                              .Append(!keyword.MatchType.HasValue ? "null" : XmlEncodingUtility.GetDBXml(keyword.MatchType.Value)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Keyword)).Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.LinkUrl)).Append(",")
                              .Append(keyword.Price.HasValue ? keyword.Price.Value.ToString() : "null").Append(",")
                              .Append(keyword.AllowInheritPrice ? "1" : "0").Append(",")
                              .Append(XmlEncodingUtility.GetDBXml(keyword.Blob)).Append(")");
                        break;
                    }
                default:
                    // Unknown detail types throw before anything is appended, so the caller's
                    // builder keeps whatever it held before.
                    throw new NotImplementedException();
            }
            return result.ToString();
        }

        /// <summary>
        /// Shortcut to the full-row mode: a null property name selects the branch that rewrites
        /// every stored column. That branch does not use the isMultiply, factor or DateTime.Now
        /// arguments passed here, and it stamps the object's own LastUpdateTime.
        /// </summary>
        public static void GenerateUpdateScalarScript(StringBuilder result, SEMObjectBase obj)
        {
            GenerateUpdateScalarScript(result, obj, null, null, false, 0, DateTime.Now);
        }

        /// <summary>
        /// Builds the statements that set one column on many rows, taking the table from the first
        /// object's detail type. The result holds at most two statements: first a DELETE of New
        /// objects, built only when LocalStatus is being set to ToBeDeletedOnServer, then one
        /// UPDATE for the rest. A null property name, or a null or empty list, throws
        /// ApplicationException before any SQL is built.
        /// </summary>
        public static string[] GenerateBatchPropertyUpdateScalarScript(IEnumerable<SEMObjectBase> objs, string propertyName, object propertyValue, bool isMultiply, double factor, DateTime updateTime)
        {
            var result = new StringBuilder(1024);
            // The null test comes before Count, so a null list never reaches it. Count enumerates
            // the sequence, and the later First, Where and Select calls enumerate it again, so the
            // input must yield the same objects each time.
            if (propertyName == null || objs == null || objs.Count() == 0)
            {
                throw new ApplicationException("propertyName should not be null, objs must be non-empty");
            }
            var deleteScriptList = new List<string>(5);
            // The name match ignores case, so localstatus also qualifies. The unboxing cast runs
            // only after the name matches, needs propertyValue to hold a SEMObjectStatus value,
            // and throws if it is null. New objects are deleted instead of marked. Example: ids 5
            // (New) and 6 (Changed) give a DELETE for 5 and an UPDATE for 6. The DELETE also
            // requires the stored localstatus to be 1.
            if (string.Compare(propertyName, "LocalStatus", true) == 0 && (SEMObjectStatus)propertyValue == SEMObjectStatus.ToBeDeletedOnServer)
            {
                result.Append("delete from tbl" + objs.First().ObjectDetailType.ToString() + " where id in (" + ObjectListUtility.ConvertListToString(objs.Where(x => x.LocalStatus == SEMObjectStatus.New).Select(x => x.ID).ToArray(), ',') + ") and localstatus=1");
                deleteScriptList.Add(result.ToString());
                result.Length = 0;
                // objs becomes a deferred Where query, so the Count, First and Select calls below
                // each re-run the filter against the objects' current LocalStatus.
                objs = objs.Where(x => x.LocalStatus != SEMObjectStatus.New);
            }
            // When every object was New, nothing is left to update and only the DELETE is
            // returned.
            if (objs.Count() > 0)
            {
                // The column is quoted once. In factor mode it is reused both as the assignment
                // target and on the right-hand side.
                string column = QuoteIdentifier(propertyName);
                result.Append("update tbl").Append(objs.First().ObjectDetailType.ToString()).Append(" set ").Append(column).Append("=");
                // factor picks the mode. A factor of 0 assigns propertyValue as a literal through
                // GetDBXml. Any other factor rewrites the column from itself and ignores
                // propertyValue. Example: property Price, factor 1.5 and isMultiply true give set
                // [Price]=[Price]*1.5; with isMultiply false it becomes [Price]+1.5.
                if (factor == 0)
                {
                    result.Append(XmlEncodingUtility.GetDBXml(propertyValue));
                }
                else if (isMultiply)
                {
                    result.Append(column).Append("*").Append(factor);
                }
                else
                {
                    result.Append(column).Append("+").Append(factor);
                }
                // Every row in the batch gets the same lastupdateTime, taken from updateTime and
                // formatted like the other timestamps.
                result.Append(",lastupdateTime='").Append(updateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("'");
                // Setting an ordinary property also flags each row through a CASE on its stored
                // localstatus: a stored 0 becomes 2 and any other value is kept, so the database
                // decides per row. Writes to LocalStatus, LocalState or HasChangedChild skip the
                // CASE. For LocalStatus, skipping it also keeps that column from being assigned
                // twice in one SET.
                if (string.Compare(propertyName, "LocalStatus", true) != 0 &&
                    string.Compare(propertyName, "LocalState", true) != 0 &&
                    string.Compare(propertyName, "HasChangedChild") != 0)
                {
                    // must be changed if no status is provided
                    result.Append(",localstatus=case localstatus when 0 then 2 else localstatus end");
                }
                // All remaining ids go into one IN list, joined by ObjectListUtility with ',' as
                // the separator.
                result.Append(" where id in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ")");
                // The list ends up as the DELETE, when one was built, followed by the UPDATE.
                deleteScriptList.Add(result.ToString());
            }
            return deleteScriptList.ToArray();
        }

        /// <summary>
        /// Builds one statement for one object into a cleared builder. With a property name it
        /// writes a single-column UPDATE, or a DELETE for a New object being marked
        /// ToBeDeletedOnServer. With a null name it rewrites every stored column of a user,
        /// account, campaign or ad group row from the object's current values. Nothing is returned;
        /// the text stays in result.
        /// </summary>
        public static void GenerateUpdateScalarScript(StringBuilder result, SEMObjectBase obj, string propertyName, object propertyValue, bool isMultiply, double factor, DateTime updateTime)
        {
            result.Length = 0;
            if (propertyName != null)
            {
                // This branch fires only when the name is LocalStatus (any case), the value is
                // ToBeDeletedOnServer and the object is still New. The row is then deleted
                // instead, on the extra condition that its stored localstatus is 1, and the method
                // returns without building an update. The unboxing cast runs only after the name
                // matches, because && stops at the first false test.
                if (string.Compare(propertyName, "LocalStatus", true) == 0 && (SEMObjectStatus)propertyValue == SEMObjectStatus.ToBeDeletedOnServer && obj.LocalStatus == SEMObjectStatus.New)
                {
                    result.Append("delete from tbl" + obj.ObjectDetailType.ToString() + " where id=" + obj.ID + " and localstatus=1");
                    return;
                }
                // this property name should be entered without quotes
                string column = QuoteIdentifier(propertyName);
                result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ").Append(column).Append("=");
                // Same factor rule as the batch builder: 0 assigns the encoded propertyValue,
                // otherwise the column is rewritten as [column]*factor or [column]+factor.
                // Example: Budget with factor 2 and isMultiply true gives [Budget]=[Budget]*2.
                if (factor == 0)
                {
                    result.Append(XmlEncodingUtility.GetDBXml(propertyValue));
                }
                else if (isMultiply)
                {
                    result.Append(column).Append("*").Append(factor);
                }
                else
                {
                    result.Append(column).Append("+").Append(factor);
                }
                result.Append(",lastupdateTime='").Append(updateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("'");
                // The CASE that lifts a stored localstatus of 0 to 2 is skipped for four names,
                // compared without case: ReviewedServerSideChange, LocalStatus, LocalState and
                // HasChangedChild.
                if (string.Compare(propertyName, "ReviewedServerSideChange", true) != 0 &&
                    string.Compare(propertyName, "LocalStatus", true) != 0 &&
                    string.Compare(propertyName, "LocalState", true) != 0 &&
                    string.Compare(propertyName, "HasChangedChild", true) != 0)
                {
                    // must be changed if no status is provided
                    result.Append(",localstatus=case localstatus when 0 then 2 else localstatus end");
                }
                // The object's in-memory LocalState is written along with the property, except
                // when LocalState itself is being set or when HasChangedChild is set. For
                // LocalState, leaving out this second assignment keeps the column from being named
                // twice in the SET list.
                if (string.Compare(propertyName, "LocalState", true) != 0 && string.Compare(propertyName, "HasChangedChild", true) != 0)
                {
                    result.Append(",localstate=").Append((int)obj.LocalState);
                }
                // The row is targeted by the object's ID alone. The table name is "tbl" plus the
                // enum member name, e.g. PhoenixCampaign gives tblPhoenixCampaign, so every detail
                // type name must match a table.
                result.Append(" where id=").Append(obj.ID);
            }
            else
            {
                // otherwise just save all properties in case that those properties might be updated in the same submit of modified object list
                switch (obj.ObjectDetailType)
                {
                    // In full-row mode, the status is promoted through GetChangedObjectStatus,
                    // LocalState and ServerStatus are copied, and LastUpdateTime comes from the
                    // object itself. The user row rewrites username, password and target.
                    case SEMObjectDetailType.PhoenixUser:
                        {
                            PhoenixUser user = obj as PhoenixUser;
                            result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                                  .Append("localstatus=").Append((int)GetChangedObjectStatus(obj.LocalStatus)).Append(",")
                                  .Append("localstate=").Append((int)obj.LocalState).Append(",")
                                  .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                                  .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                                  .Append("username=")
                                  .Append(XmlEncodingUtility.GetDBXml(user.UserName)).Append(",")
                                  .Append("password=")
                                  .Append(XmlEncodingUtility.GetDBXml(user.Password)).Append(",")
                                  .Append("target=")
                                  .Append(XmlEncodingUtility.GetDBXml(user.Target))
                                  .Append(" where id=").Append(user.ID);
                            break;
                        }
                    case SEMObjectDetailType.PhoenixAccount:
                        {
                            PhoenixAccount account = obj as PhoenixAccount;
                            // Account, campaign and ad group rows reassign every column their
                            // INSERT lists except Id, including parentId from the object's
                            // ParentID. Empty nullable members become null, as in the insert.
                            result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                                  .Append("localstatus=").Append((int)GetChangedObjectStatus(obj.LocalStatus)).Append(",")
                                  .Append("localstate=").Append((int)obj.LocalState).Append(",")
                                  .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                                  .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                                  .Append("parentId=").Append(obj.ParentID).Append(",")
                                  .Append("budget=")
                                  .Append(account.Budget.HasValue ? account.Budget.Value.ToString() : "null").Append(",")
                                  .Append("regionTarget=")
                                  .Append(XmlEncodingUtility.GetDBXml(account.RegionTarget)).Append(",")
                                  .Append("excludeIp=")
                                  .Append(XmlEncodingUtility.GetDBXml(account.ExcludeIp)).Append(",")
                                  .Append("startdate=")
                                  .Append(account.StartDate.HasValue ? "'" + account.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null").Append(",")
                                  .Append("LastDownloadDate=")
                                  .Append(account.LastDownloadDate.HasValue ? "'" + account.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" : "null").Append(",")
                                  .Append("Quota=").Append(account.Quota).Append(",")
                                  .Append("RQuota=").Append(account.RQuota).Append(",")
                                  .Append("ReviewedServerSideChange=").Append(account.ReviewedServerSideChange ? "1" : "0").Append(",")
                                  .Append("Name=")
                                  .Append(XmlEncodingUtility.GetDBXml(account.Name))
                                  .Append(" where id=").Append(account.ID);
                            break;
                        }
                    case SEMObjectDetailType.PhoenixCampaign:
                        {
                            PhoenixCampaign campaign = obj as PhoenixCampaign;
                            // Campaign rows bracket [name] and map Pause to null, 1 or 0, as in
                            // the insert.
                            result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                                  .Append("localstatus=").Append((int)GetChangedObjectStatus(obj.LocalStatus)).Append(",")
                                  .Append("localstate=").Append((int)obj.LocalState).Append(",")
                                  .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                                  .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                                  .Append("parentId=").Append(obj.ParentID).Append(",")
                                  .Append("[name]=").Append(XmlEncodingUtility.GetDBXml(campaign.Name)).Append(",")
                                  .Append("budget=")
                                  .Append(campaign.Budget.HasValue ? campaign.Budget.Value.ToString() : "null").Append(",")
                                  .Append("regionTarget=")
                                  .Append(XmlEncodingUtility.GetDBXml(campaign.RegionTarget)).Append(",")
                                  .Append("excludeIp=")
                                  .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeIp)).Append(",")
                                  .Append("excludeWord=")
                                  .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeWord)).Append(",")
                                  .Append("schedule=")
                                  .Append(XmlEncodingUtility.GetDBXml(campaign.Schedule)).Append(",")
                                  .Append("showprob=")
                                  .Append(campaign.ShowProb.HasValue ? campaign.ShowProb.Value.ToString() : "null").Append(",")
                                  .Append("pause=").Append(campaign.Pause.HasValue ? campaign.Pause.Value ? "1" : "0" : "null").Append(",")
                                  .Append("CampaignStatus=")
                                  .Append(XmlEncodingUtility.GetDBXml(campaign.Status))
                                  .Append(" where id=").Append(campaign.ID);
                            break;
                        }
                    case SEMObjectDetailType.PhoenixAdGroup:
                        {
                            PhoenixAdGroup adGroup = obj as PhoenixAdGroup;
                            result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                                  .Append("localstatus=").Append((int)GetChangedObjectStatus(obj.LocalStatus)).Append(",")
                                  .Append("localstate=").Append((int)obj.LocalState).Append(",")
                                  .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                                  .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                                  .Append("parentId=").Append(obj.ParentID).Append(",")
                                  .Append("[name]=").Append(XmlEncodingUtility.GetDBXml(adGroup.Name)).Append(",")
                                  .Append("excludeWord=")
                                  .Append(XmlEncodingUtility.GetDBXml(adGroup.ExcludeWord)).Append(",")
                                  .Append("AdGroupStatus=").Append(XmlEncodingUtility.GetDBXml(adGroup.Status)).Append(",")
                                  .Append("pause=").Append(!adGroup.Pause.HasValue ? "null" : adGroup.Pause.Value ? "1" : "0").Append(",")
                                  .Append("maxPrice=")
                                  .Append(adGroup.MaxPrice.HasValue ? adGroup.MaxPrice.Value.ToString() : "null")
                                  .Append(" where id=").Append(adGroup.ID);
                            break;
                        }
                    // Ads, keywords and any other type have no full-row form here and throw
                    // NotImplementedException, leaving result empty since it was cleared on entry.
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Writes the same full-row UPDATE as the null-property mode of GenerateUpdateScalarScript,
        /// for user, account, campaign and ad group. The difference is that LocalStatus is stored
        /// exactly as the object holds it, without promoting ValidAndNoChange to Changed. The
        /// builder is cleared first; any other detail type throws NotImplementedException and
        /// leaves it empty.
        /// </summary>
        public static void MergeScalarScript(StringBuilder result, SEMObjectBase obj)
        {
            result.Length = 0;
            switch (obj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixUser:
                    {
                        PhoenixUser user = obj as PhoenixUser;
                        result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                              .Append("localstatus=").Append((int)obj.LocalStatus).Append(",")
                              .Append("localstate=").Append((int)obj.LocalState).Append(",")
                              .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                              .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append("username=")
                              .Append(XmlEncodingUtility.GetDBXml(user.UserName)).Append(",")
                              .Append("password=")
                              .Append(XmlEncodingUtility.GetDBXml(user.Password)).Append(",")
                              .Append("target=")
                              .Append(XmlEncodingUtility.GetDBXml(user.Target))
                              .Append(" where id=").Append(user.ID);
                        break;
                    }
                case SEMObjectDetailType.PhoenixAccount:
                    {
                        PhoenixAccount account = obj as PhoenixAccount;
                        result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                              .Append("localstatus=").Append((int)obj.LocalStatus).Append(",")
                              .Append("localstate=").Append((int)obj.LocalState).Append(",")
                              .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                              .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append("parentId=").Append(obj.ParentID).Append(",")
                              .Append("budget=")
                              .Append(account.Budget.HasValue ? account.Budget.Value.ToString() : "null").Append(",")
                              .Append("regionTarget=")
                              .Append(XmlEncodingUtility.GetDBXml(account.RegionTarget)).Append(",")
                              .Append("excludeIp=")
                              .Append(XmlEncodingUtility.GetDBXml(account.ExcludeIp)).Append(",")
                              .Append("startdate=")
                              .Append(account.StartDate.HasValue ? "'" + account.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" :
                                                        "null").Append(",")
                              .Append("LastDownloadDate=")
                              .Append(account.LastDownloadDate.HasValue ? "'" + account.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'" :
                                                        "null").Append(",")
                              .Append("Quota=").Append(account.Quota).Append(",")
                              .Append("RQuota=").Append(account.RQuota).Append(",")
                              .Append("ReviewedServerSideChange=").Append(account.ReviewedServerSideChange ? "1" : "0").Append(",")
                              .Append("Name=")
                              .Append(XmlEncodingUtility.GetDBXml(account.Name))
                              .Append(" where id=").Append(account.ID);
                        break;
                    }
                case SEMObjectDetailType.PhoenixCampaign:
                    {
                        PhoenixCampaign campaign = obj as PhoenixCampaign;
                        result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                              .Append("localstatus=").Append((int)obj.LocalStatus).Append(",")
                              .Append("localstate=").Append((int)obj.LocalState).Append(",")
                              .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                              .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append("parentId=").Append(obj.ParentID).Append(",")
                              .Append("[name]=").Append(XmlEncodingUtility.GetDBXml(campaign.Name)).Append(",")
                              .Append("budget=")
                              .Append(campaign.Budget.HasValue ? campaign.Budget.Value.ToString() : "null").Append(",")
                              .Append("regionTarget=")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.RegionTarget)).Append(",")
                              .Append("excludeIp=")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeIp)).Append(",")
                              .Append("excludeWord=")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.ExcludeWord)).Append(",")
                              .Append("schedule=")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Schedule)).Append(",")
                              .Append("showprob=")
                              .Append(campaign.ShowProb.HasValue ? campaign.ShowProb.Value.ToString() : "null").Append(",")
                              .Append("pause=").Append(campaign.Pause.HasValue ? campaign.Pause.Value ? "1" : "0" : "null").Append(",")
                              .Append("CampaignStatus=")
                              .Append(XmlEncodingUtility.GetDBXml(campaign.Status))
                              .Append(" where id=").Append(campaign.ID);
                        break;
                    }
                case SEMObjectDetailType.PhoenixAdGroup:
                    {
                        PhoenixAdGroup adGroup = obj as PhoenixAdGroup;
                        result.Append("update tbl").Append(obj.ObjectDetailType.ToString()).Append(" set ")
                              .Append("localstatus=").Append((int)obj.LocalStatus).Append(",")
                              .Append("localstate=").Append((int)obj.LocalState).Append(",")
                              .Append("serverStatus=").Append((int)obj.ServerStatus).Append(",")
                              .Append("lastupdatetime='").Append(obj.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff")).Append("',")
                              .Append("parentId=").Append(obj.ParentID).Append(",")
                              .Append("[name]=").Append(XmlEncodingUtility.GetDBXml(adGroup.Name)).Append(",")
                              .Append("excludeWord=")
                              .Append(XmlEncodingUtility.GetDBXml(adGroup.ExcludeWord)).Append(",")
                              .Append("AdGroupStatus=").Append(XmlEncodingUtility.GetDBXml(adGroup.Status)).Append(",")
                              .Append("pause=").Append(!adGroup.Pause.HasValue ? "null" : adGroup.Pause.Value ? "1" : "0").Append(",")
                              .Append("maxPrice=")
                              .Append(adGroup.MaxPrice.HasValue ? adGroup.MaxPrice.Value.ToString() : "null")
                              .Append(" where id=").Append(adGroup.ID);
                        break;
                    }
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Copies the current rows of unchanged objects into the _bak table of the first object's
        /// type; an empty sequence makes First throw InvalidOperationException. Only objects whose
        /// LocalStatus is ValidAndNoChange contribute ids. When the joined id list is null or
        /// empty, the method returns null instead of an array. The three statements run in order:
        /// remove old backup rows, copy fresh rows, then reset the copies' flags.
        /// </summary>
        public static string[] GenerateBackupScalarScript(IEnumerable<SEMObjectBase> objs)
        {
            var result = new string[3];
            SEMObjectDetailType objectDetailType = objs.First().ObjectDetailType;
            string ids = ObjectListUtility.ConvertListToString(objs.Where(x => x.LocalStatus == SEMObjectStatus.ValidAndNoChange).Select(x => x.ID).ToArray(), ',');
            if (string.IsNullOrEmpty(ids))
            {
                return null;
            }
            // The delete covers only ids whose main row still has localstatus 0 in the database,
            // the same condition the copy uses. The delete and insert therefore cover the same
            // ids, and an id does not end up with two backup rows.
            result[0] = "delete from tbl" + objectDetailType.ToString() + "_bak "
                                           + " where tbl" + objectDetailType.ToString() + "_bak.id in "
                                           + "(select Id from tbl" + objectDetailType.ToString()
                                           + " where localstatus=0 and id in (" + ids + "))";
            // select * copies every column by position, so the _bak table must have the main
            // table's columns in the same order.
            result[1] = "insert into tbl" + objectDetailType.ToString() + "_bak select * from tbl" + objectDetailType
                        .ToString() + " where localstatus=0 and id in (" + ids + ")";
            // Only the backup copies have localstate and HasChangedChild reset to 0; the main rows
            // keep their values.
            result[2] = "update tbl" + objectDetailType.ToString() + "_bak set localstate=0,HasChangedChild=0 where id in (" + ids + ")";
            return result;
        }

        /// <summary>
        /// Builds one DELETE of stored validation results for objects whose LocalState is None. The
        /// detail type comes from the first object, so every object must share it. When no object
        /// qualifies, including an empty sequence, it returns null before First is reached, and
        /// callers must then skip the statement.
        /// </summary>
        public static string GenerateScriptToCleanupValidationResults(IEnumerable<SEMObjectBase> objs)
        {
            long[] objIdList = objs.Where(x => x.LocalState == SEMObjectState.None).Select(x => x.ID).ToArray();
            if (objIdList == null || objIdList.Length == 0)
            {
                return null;
            }

            SEMObjectBase obj = objs.First();
            return "delete from tblSEMObjectValidationResult where objectDetailTypeId = " + ((int)obj.ObjectDetailType) +
                   " and id in (" + ObjectListUtility.ConvertListToString(objIdList, ',') + ")";
        }

        /// <summary>
        /// Produces the statements that clear a parent's child-derived state. For a campaign it
        /// clears HasChangedChild and the three child flags on that one row. For an ad group it
        /// clears the same on the ad group, then passes its Parent to
        /// GenerateRevertLocalStateScript to rebuild that parent's flags from the parent's
        /// children. Any other type gives an empty array.
        /// </summary>
        public static string[] GenerateRevertParentLocalState(SEMObjectBase obj)
        {
            List<string> sqlStringList = new List<string>();

            switch (obj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixCampaign:
                    // localstate & ~(a + b + c) clears the three child flags and keeps every other
                    // bit. Adding the flags equals combining them only while each is a single bit
                    // distinct from the others. The flags are cast to long and written as numbers,
                    // so the SQL holds no enum names.
                    sqlStringList.Add("update tblPhoenixCampaign set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ") where id = " + obj.ID);
                    break;

                case SEMObjectDetailType.PhoenixAdGroup:
                    sqlStringList.Add("update tblphoenixadgroup set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ") where id = " + obj.ID);
                    // The ad group's own row is cleared first and the parent's rebuild follows.
                    // Run in this order, the rebuild reads this ad group's child flags after they
                    // have been cleared.
                    sqlStringList.AddRange(SqlQueryHelper.GenerateRevertLocalStateScript(new[] { obj.Parent })); // Update only the parent
                    break;
            }

            return sqlStringList.ToArray();
        }

        /// <summary>
        /// Recomputes HasChangedChild and the child error, warning and conflict flags for a set of
        /// campaigns or ad groups from their direct children. It does this as a reset followed by
        /// rebuild steps that must run in list order, since each rebuild only sets bits the reset
        /// cleared. The type comes from the first object and the ids from all of them. An empty
        /// sequence, or a type other than campaign or ad group, gives an empty array.
        /// </summary>
        public static string[] GenerateRevertLocalStateScript(IEnumerable<SEMObjectBase> objs)
        {
            List<string> sqlStringList = new List<string>();

            if (objs.Count() > 0)
            {
                SEMObjectDetailType objectDetailType = objs.First().ObjectDetailType;
                switch (objectDetailType)
                {
                    case SEMObjectDetailType.PhoenixCampaign:
                        // In SEMWorkbench, only AdGroup children are shown in campaigns, but there might be other items present in the tree
                        // like Keyword and Ad. All 3 types (AdGroup, Keyword, Ad) could be on error/conflict, thus setting that flag
                        sqlStringList.Add("update tblPhoenixCampaign set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ") where id in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ")");

                        // A campaign gets ChildErrorFlag when any of its ad groups has ErrorFlag
                        // or ChildErrorFlag set. Keyword and ad errors therefore reach the
                        // campaign only through the ad group's stored child flag, which has to be
                        // rebuilt before this runs. The & test compares against the flag value, so
                        // it matches only when all of the flag's bits are set.
                        sqlStringList.Add("update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildErrorFlag) + " where id in " +
                             "(select distinct parentid from tblphoenixadgroup where (localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) +
                             " or localstate & " + ((long)SEMObjectState.ChildErrorFlag) + " = " + ((long)SEMObjectState.ChildErrorFlag) +
                             ") and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");

                        // Warnings propagate the same way: WarningFlag or ChildErrorWarningFlag on
                        // an ad group sets ChildErrorWarningFlag on its campaign.
                        sqlStringList.Add("update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildErrorWarningFlag) + " where id in " +
                             "(select distinct parentid from tblphoenixadgroup where (localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) +
                             " or localstate & " + ((long)SEMObjectState.ChildErrorWarningFlag) + " = " + ((long)SEMObjectState.ChildErrorWarningFlag) +
                             ") and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");

                        // Conflicts follow the same pattern: ConflictFlag or ChildConflictFlag on
                        // an ad group sets ChildConflictFlag on its campaign.
                        sqlStringList.Add("update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildConflictFlag) + " where id in " +
                             "(select distinct parentid from tblphoenixadgroup where (localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) +
                             " or localstate & " + ((long)SEMObjectState.ChildConflictFlag) + " = " + ((long)SEMObjectState.ChildConflictFlag) +
                             ") and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");

                        // A campaign gets HasChangedChild = 1 when any ad group under it has a
                        // LocalState other than None, a LocalStatus other than ValidAndNoChange,
                        // or HasChangedChild set. The parentheses make the parentid filter apply
                        // to all three conditions.
                        sqlStringList.Add("update tblPhoenixCampaign set HasChangedChild = 1 where id in " +
                            "(select distinct parentid from tblphoenixadgroup where (localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) + " or HasChangedChild = 1)" +
                            " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");
                        break;

                    case SEMObjectDetailType.PhoenixAdGroup:
                        // Ad group flags come from two child tables, keywords and ads, joined with
                        // union. Only the children's own ErrorFlag, WarningFlag and ConflictFlag
                        // are tested; child flags on keywords and ads are not consulted. The id
                        // list is repeated in both halves of each union so that each half is
                        // limited to the given ad groups.
                        sqlStringList.Add("update tblphoenixadgroup set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ") where id in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ")");

                        sqlStringList.Add("update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildErrorFlag) + " where id in " +
                            "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) +
                            " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ") union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) +
                            " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");
                        sqlStringList.Add("update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildErrorWarningFlag) + " where id in " +
                            "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) +
                            " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ") union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) +
                            " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");

                        sqlStringList.Add("update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildConflictFlag) + " where id in " +
                        "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) +
                        " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ") union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) +
                        " and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");

                        // An ad group gets HasChangedChild = 1 when any keyword or ad under it has
                        // a LocalState other than None or a LocalStatus other than
                        // ValidAndNoChange. The children's own HasChangedChild is not consulted.
                        sqlStringList.Add("update tblphoenixadgroup set HasChangedChild = 1 where id in " +
                            "(select distinct parentid from tblphoenixkeyword where (localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) + ") " +
                            "and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + ") " +
                            "union " +
                            "select distinct parentid from tblPhoenixAd where (localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) + ") " +
                            "and parentid in (" + ObjectListUtility.ConvertListToString(objs.Select(x => x.ID).ToArray(), ',') + "))");
                        break;
                }
            }

            return sqlStringList.ToArray();
        }

        /// <summary>
        /// The same reset-and-rebuild as GenerateRevertLocalStateScript, applied to every ad group
        /// and campaign row with no id filter: five ad group statements, then five campaign
        /// statements. That order is required because the campaign statements read the ad groups'
        /// rebuilt ChildErrorFlag, ChildErrorWarningFlag, ChildConflictFlag and HasChangedChild.
        /// The strings are built once, when the class is initialized, with the enum values embedded
        /// as numbers.
        /// </summary>
        internal readonly static string[] UpdateLocalStateScript = 
        {
            "update tblphoenixadgroup set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ")",

            "update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildErrorFlag) + " where id in " +
            "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) +
            " union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) + ")",
            "update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildErrorWarningFlag) + " where id in " +
            "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) +
            " union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) + ")",
            "update tblphoenixadgroup set localstate = localstate | " + ((long)SEMObjectState.ChildConflictFlag) + " where id in " +
            "(select distinct parentid from tblphoenixkeyword where localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) +
            " union select distinct parentid from tblPhoenixAd where localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) + ")",
            "update tblphoenixadgroup set HasChangedChild = 1 where id in " +
            "(select distinct parentid from tblphoenixkeyword where localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) +
            " union select distinct parentid from tblPhoenixAd where localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) + ")",

            "update tblPhoenixCampaign set HasChangedChild = 0, localstate = localstate & ~(" + ((long)SEMObjectState.ChildErrorFlag) + " + " + ((long)SEMObjectState.ChildErrorWarningFlag) + " + " + ((long)SEMObjectState.ChildConflictFlag) + ")",
            "update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildErrorFlag) + " where id in " +
            "(select distinct parentid from tblphoenixadgroup where localstate & " + ((long)SEMObjectState.ErrorFlag) + " = " + ((long)SEMObjectState.ErrorFlag) +
            " or localstate & " + ((long)SEMObjectState.ChildErrorFlag) + " = " + ((long)SEMObjectState.ChildErrorFlag) + ")",
            "update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildErrorWarningFlag) + " where id in " +
            "(select distinct parentid from tblphoenixadgroup where localstate & " + ((long)SEMObjectState.WarningFlag) + " = " + ((long)SEMObjectState.WarningFlag) +
            " or localstate & " + ((long)SEMObjectState.ChildErrorWarningFlag) + " = " + ((long)SEMObjectState.ChildErrorWarningFlag) + ")",
            "update tblPhoenixCampaign set localstate = localstate | " + ((long)SEMObjectState.ChildConflictFlag) + " where id in " +
            "(select distinct parentid from tblphoenixadgroup where localstate & " + ((long)SEMObjectState.ConflictFlag) + " = " + ((long)SEMObjectState.ConflictFlag) +
            " or localstate & " + ((long)SEMObjectState.ChildConflictFlag) + " = " + ((long)SEMObjectState.ChildConflictFlag) + ")",
            "update tblPhoenixCampaign set HasChangedChild = 1 where id in " +
            "(select distinct parentid from tblphoenixadgroup where localstate <> " + ((long)SEMObjectState.None) + " or localstatus <> " + ((int)SEMObjectStatus.ValidAndNoChange) + " or HasChangedChild = 1)"
        };

        /// <summary>
        /// Rows whose ServerStatus is ToBeDeletedOnServer are deleted from the keyword and ad
        /// tables and their _bak copies. Then every remaining keyword and ad row in the main tables
        /// has ServerStatus set to ValidAndNoChange. The four deletes must run before the two
        /// updates, because the updates would overwrite the status the deletes select on.
        /// </summary>
        internal readonly static string[] ResetServerStatusScript =
        {
            "delete from tblPhoenixKeyword where ServerStatus = " + ((int)SEMObjectStatus.ToBeDeletedOnServer),
            "delete from tblPhoenixAd where ServerStatus = " + ((int)SEMObjectStatus.ToBeDeletedOnServer),
            "delete from tblPhoenixKeyword_bak where ServerStatus = " + ((int)SEMObjectStatus.ToBeDeletedOnServer),
            "delete from tblPhoenixAd_bak where ServerStatus = " + ((int)SEMObjectStatus.ToBeDeletedOnServer),
            "update tblPhoenixKeyword set ServerStatus=" + ((int)SEMObjectStatus.ValidAndNoChange),
            "update tblPhoenixAd set ServerStatus=" + ((int)SEMObjectStatus.ValidAndNoChange)
        };

        /// <summary>
        /// Removes every validation result stored for one object, matched on its ID together with
        /// its detail type number, the same pair InsertValidationResultScript writes. Matching on
        /// ID alone would also remove results of an object of another type with the same ID.
        /// </summary>
        public static string DeleteValidationResultScript(SEMObjectBase obj)
        {
            return "delete from " + "tblSEMObjectValidationResult" +
                                          " where ID=" + obj.ID.ToString() + " and ObjectDetailTypeId=" + ((int)obj.ObjectDetailType).ToString();

        }

        /// <summary>
        /// Appends one INSERT for a validation result to buffer, without clearing it and without
        /// adding any separator between statements. The whole result object passes through GetDBXml
        /// into ValidationResult, and its ResultType is cast to byte for the IsError column.
        /// </summary>
        public static void InsertValidationResultScript(StringBuilder buffer, SEMObjectBase obj, SEMObjectValidationResult re)
        {
            buffer.Append("insert into ").Append("tblSEMObjectValidationResult")
                  .Append(" (ObjectDetailTypeId, ID, ValidationResult, IsError) values(")
                  .Append((int)obj.ObjectDetailType).Append(",")
                  .Append(obj.ID).Append(",")
                  .Append(XmlEncodingUtility.GetDBXml(re)).Append(",")
                  .Append((byte)re.ResultType).Append(")");
        }

        /// <summary>
        /// Sets one column to the same encoded value and timestamp in both the main table and its
        /// _bak copy, main table first. Unlike GenerateUpdateScalarScript, it leaves localstatus
        /// and localstate untouched and has no factor mode. The value is encoded once and shared by
        /// both statements. The column name goes through QuoteIdentifier, so a name containing ']'
        /// throws before either statement is built.
        /// </summary>
        public static string[] UpdateCurrentAndBakScript(SEMObjectBase obj, string propertyName, object propertyValue, DateTime updateTime)
        {
            var result = new List<string>(2);
            var tableName = obj.ObjectDetailType.ToString();
            var vStr = XmlEncodingUtility.GetDBXml(propertyValue);
            var localTimeStr = "'" + updateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'";
            var column = QuoteIdentifier(propertyName);
            result.Add("update tbl" + tableName + " set " + column + "=" + vStr + ",[lastupdatetime]=" + localTimeStr + " where [id]=" + obj.ID);
            result.Add("update tbl" + tableName + "_bak set " + column + "=" + vStr + ",[lastupdatetime]=" + localTimeStr + " where [id]=" + obj.ID);
            return result.ToArray();
        }
    }
}
