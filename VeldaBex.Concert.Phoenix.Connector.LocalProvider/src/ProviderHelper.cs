using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Tables, views and column lists of the local Phoenix database by object type, the
    /// conversion columns of the reports, and the loading of downloaded object, quality and
    /// report files into the database.
    /// </summary>
    public static class ProviderHelper
    {
        private enum ObjectKind
        {
            Account,
            Campaign,
            AdGroup,
            Keyword,
            Ad
        }

        // The columns the provider's own queries read; PhoenixAccountId is not a table column
        // (callers replace it or read it from the views).
        private static readonly Dictionary<ObjectKind, string> columns = new Dictionary<ObjectKind, string>
        {
            { ObjectKind.Account, "LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain" },
            { ObjectKind.Campaign, "LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,DeviceType,MPriceFactor,ExactNegativeWords,BudgetOfflineTime,PhoenixAccountId" },
            { ObjectKind.AdGroup, "LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord,PhoenixAccountId" },
            { ObjectKind.Keyword, "LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Keyword,MatchType,Price,QualityScore,LinkUrl,PhoenixAccountId,TrackingId,MQualityScore,MobileLinkUrl" },
            { ObjectKind.Ad, "LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Title,Description1,Description2,LinkUrl,ShowUrl,PhoenixAccountId,MobileLinkUrl,MobileShowUrl" },
        };

        // The detail types the Phoenix data reader formatters are registered under.
        private static readonly Dictionary<ObjectKind, SEMObjectDetailType> phoenixTypes = new Dictionary<ObjectKind, SEMObjectDetailType>
        {
            { ObjectKind.Account, SEMObjectDetailType.PhoenixAccount },
            { ObjectKind.Campaign, SEMObjectDetailType.PhoenixCampaign },
            { ObjectKind.AdGroup, SEMObjectDetailType.PhoenixAdGroup },
            { ObjectKind.Keyword, SEMObjectDetailType.PhoenixOrderItem },
            { ObjectKind.Ad, SEMObjectDetailType.PhoenixAd },
        };

        private static readonly Dictionary<SEMObjectDetailType, ObjectKind> kinds = CreateKinds();

        private static Dictionary<SEMObjectDetailType, ObjectKind> CreateKinds()
        {
            var map = new Dictionary<SEMObjectDetailType, ObjectKind>();
            map[SEMObjectDetailType.Account] = ObjectKind.Account;
            map[SEMObjectDetailType.PhoenixAccount] = ObjectKind.Account;
            map[SEMObjectDetailType.PhoenixBaseAccount] = ObjectKind.Account;
            map[SEMObjectDetailType.Campaign] = ObjectKind.Campaign;
            map[SEMObjectDetailType.PhoenixCampaign] = ObjectKind.Campaign;
            map[SEMObjectDetailType.PhoenixPlan] = ObjectKind.Campaign;
            map[SEMObjectDetailType.PhoenixCampaignWithStats] = ObjectKind.Campaign;
            map[SEMObjectDetailType.AdGroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.PhoenixAdGroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.Keyword] = ObjectKind.Keyword;
            map[SEMObjectDetailType.OrderItem] = ObjectKind.Keyword;
            map[SEMObjectDetailType.PhoenixKeyword] = ObjectKind.Keyword;
            map[SEMObjectDetailType.PhoenixOrderItem] = ObjectKind.Keyword;
            map[SEMObjectDetailType.PhoenixOrderItem_Keyword] = ObjectKind.Keyword;
            map[SEMObjectDetailType.Ad] = ObjectKind.Ad;
            map[SEMObjectDetailType.Creative] = ObjectKind.Ad;
            map[SEMObjectDetailType.PhoenixAd] = ObjectKind.Ad;
            map[SEMObjectDetailType.PhoenixCreative] = ObjectKind.Ad;
            map[SEMObjectDetailType.PhoenixSEMAd] = ObjectKind.Ad;
            map[SEMObjectDetailType.PhoenixOrder_Ad] = ObjectKind.Ad;
            return map;
        }

        private static ObjectKind GetKind(SEMObjectDetailType detailType)
        {
            ObjectKind kind;
            if (!kinds.TryGetValue(detailType, out kind))
            {
                throw new NotSupportedException(detailType.ToString());
            }
            return kind;
        }

        /// <summary>
        /// The Phoenix detail type to read the rows of an object type with
        /// (SEMObjectBase.LoadFromDataReader).
        /// </summary>
        public static SEMObjectDetailType GetPhoenixDetailType(SEMObjectDetailType detailType)
        {
            return phoenixTypes[GetKind(detailType)];
        }

        public static string GetTableByDetailType(SEMObjectDetailType detailType)
        {
            return "tblPhoenix" + GetKind(detailType);
        }

        /// <summary>
        /// The columns of an object type as the provider reads them, with PhoenixAccountId.
        /// </summary>
        public static string GetColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            return columns[GetKind(detailType)];
        }

        /// <summary>
        /// The same columns, read from the table itself (no PhoenixAccountId).
        /// </summary>
        public static string GetTableColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            return columns[GetKind(detailType)].Replace(",PhoenixAccountId", string.Empty);
        }

        /// <summary>
        /// The table columns of the backup table (alias t3) for the originals of uploaded objects.
        /// </summary>
        public static string GetUploadBakColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            return string.Join(",", GetTableColumnsByObjectDetailType(detailType).Split(',')
                .Select(c => c.StartsWith("datetime(") ? c.Replace("datetime(", "datetime(t3.") : "t3." + c));
        }

        /// <summary>
        /// The status views of the descendants of an object type.
        /// </summary>
        public static IEnumerable<string> GetStatusViews(SEMObjectDetailType detailType)
        {
            switch (GetKind(detailType))
            {
                case ObjectKind.Account:
                    return new[] { "vwStatusPhoenixCampaign", "vwStatusPhoenixAdGroup", "vwStatusPhoenixKeyword", "vwStatusPhoenixAd" };
                case ObjectKind.Campaign:
                    return new[] { "vwStatusPhoenixAdGroup", "vwStatusPhoenixKeyword", "vwStatusPhoenixAd" };
                case ObjectKind.AdGroup:
                    return new[] { "vwStatusPhoenixKeyword", "vwStatusPhoenixAd" };
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// A name for a copy that no object of the type has yet: "name(1)", "name(2)"...
        /// </summary>
        public static string GetCopyName(string connectionString, SEMObjectDetailType detailType, string name)
        {
            ObjectKind kind = GetKind(detailType);
            string nameColumn = kind == ObjectKind.Keyword ? "Keyword" : kind == ObjectKind.Ad ? "Title" : "Name";
            string sql = string.Format("select count(*) from {0} where {1}=?", GetTableByDetailType(detailType), nameColumn);
            string copyName = name;
            for (int i = 1; Convert.ToInt64(SQLiteHelper.ExecuteScalar(connectionString, sql, false, copyName)) > 0; i++)
            {
                copyName = string.Format("{0}({1})", name, i);
            }
            return copyName;
        }

        /// <summary>
        /// The conversions of one conversion step, summed from the joined conversion table
        /// (column c_&lt;id&gt;).
        /// </summary>
        public static string GetConversionFormula(long conversionId)
        {
            return string.Format("sum(case when ConvStepId={0} then Conversions else 0 end) as c_{0}", conversionId);
        }

        /// <summary>
        /// The revenue of one conversion step (column r_&lt;id&gt;).
        /// </summary>
        public static string GetRevenueFormula(long conversionId)
        {
            return string.Format("sum(case when ConvStepId={0} then Revenue else 0 end) as r_{0}", conversionId);
        }

        /// <summary>
        /// Loads a formatted report file (tab-separated, its first line a header) into the first
        /// columns of a table, in the order of the file.
        /// </summary>
        public static void BulkInsertTable(IDbCommandProxy command, string fileName, string tableName)
        {
            List<string> tableColumns = GetTableColumns(command, tableName).Select(c => c.Key).ToList();
            using (var reader = new StreamReader(fileName, true))
            {
                reader.ReadLine();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    string[] cells = line.Split('\t');
                    Execute(command, string.Format("insert into {0}({1}) values({2})", tableName,
                        string.Join(",", tableColumns.Take(cells.Length)), string.Join(",", Enumerable.Repeat("?", cells.Length))), cells);
                }
            }
        }

        /// <summary>
        /// Loads a downloaded account structure (the formatted files of the account, campaigns,
        /// ad groups, ads and keywords) into the account's database. Each file is tab-separated
        /// with a header line; the cells of a header that names a column of the object table go
        /// into that column, rows matched by the Id column. The rows are stored as synced
        /// (LocalStatus and LocalState 0) and copied to the backup tables. Without campaign ids
        /// all objects of the account are replaced, otherwise only those of the given campaigns.
        /// </summary>
        public static void InsertObjectFileToDB(SEMObjectDownloaderFilePath filePath, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            var files = new[]
            {
                new KeyValuePair<ObjectKind, string>(ObjectKind.Account, filePath.AccountFilePath),
                new KeyValuePair<ObjectKind, string>(ObjectKind.Campaign, filePath.CampaignFilePath),
                new KeyValuePair<ObjectKind, string>(ObjectKind.AdGroup, filePath.AdgroupFilePath),
                new KeyValuePair<ObjectKind, string>(ObjectKind.Ad, filePath.CreativeFilePath),
                new KeyValuePair<ObjectKind, string>(ObjectKind.Keyword, filePath.KeywordFilePath)
            };

            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transaction = connObj.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        DeleteObjects(command, campaignIds);
                        foreach (var file in files)
                        {
                            if (!string.IsNullOrEmpty(file.Value) && File.Exists(file.Value))
                            {
                                InsertFile(command, "tblPhoenix" + file.Key, file.Value, now);
                            }
                        }
                        foreach (ObjectKind kind in new[] { ObjectKind.Account, ObjectKind.Campaign, ObjectKind.AdGroup, ObjectKind.Keyword, ObjectKind.Ad })
                        {
                            Execute(command, string.Format("replace into tblPhoenix{0}_bak select * from tblPhoenix{0}", kind));
                        }
                        transaction.Commit();
                    }
                });
            }
        }

        /// <summary>
        /// Stores the downloaded quality scores of keywords. Each row of the formatted file holds
        /// the keyword id, ad group id and campaign id, then three values of which the last two are
        /// the quality score and the status: one row per keyword in tblPhoenixKeywordQuality for
        /// today, and the score and status on the keyword itself.
        /// </summary>
        public static void UpdateKyewordQualityAndStatus(string fileName, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            long today = (long)(DateTime.Today - new DateTime(1970, 1, 1)).TotalSeconds;
            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transaction = connObj.BeginTransaction())
                    using (var reader = new StreamReader(fileName, true))
                    {
                        command.Transaction = transaction;
                        reader.ReadLine();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] cells = line.Split('\t');
                            if (cells.Length < 6)
                            {
                                continue;
                            }
                            long id = long.Parse(cells[0]);
                            Execute(command, "delete from tblPhoenixKeywordQuality where KeywordId=? and Date=?", id, today);
                            Execute(command, "insert into tblPhoenixKeywordQuality(Date,CampaignId,AdgroupId,KeywordId,QualityScore,Status) values(?,?,?,?,?,?)",
                                today, long.Parse(cells[2]), long.Parse(cells[1]), id, cells[4], cells[5]);
                            Execute(command, "update tblPhoenixKeyword set QualityScore=?, Status=? where Id=?", cells[4], cells[5], id);
                        }
                        transaction.Commit();
                    }
                });
            }
        }

        /// <summary>
        /// Adds the rows of one file to its table by their Id: a new row gets 0 in the required
        /// columns the file does not give, an existing row keeps its other columns.
        /// </summary>
        private static void InsertFile(IDbCommandProxy command, string tableName, string fileName, long now)
        {
            var tableColumns = GetTableColumns(command, tableName);
            using (var reader = new StreamReader(fileName, true))
            {
                string[] header = (reader.ReadLine() ?? string.Empty).Split('\t');
                int idIndex = Array.FindIndex(header, h => string.Equals(h, "Id", StringComparison.OrdinalIgnoreCase));
                if (idIndex < 0)
                {
                    throw new NotSupportedException("The file has no Id column: " + fileName);
                }
                var required = tableColumns.Where(c => c.Value && !string.Equals(c.Key, "Id", StringComparison.OrdinalIgnoreCase)).Select(c => c.Key).ToList();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] cells = line.Split('\t');
                    if (cells.Length <= idIndex || cells[idIndex].Length == 0)
                    {
                        continue;
                    }
                    long id = long.Parse(cells[idIndex]);
                    Execute(command, string.Format("insert or ignore into {0}(Id{1}) values(?{2})", tableName,
                        string.Concat(required.Select(c => "," + c)), string.Concat(Enumerable.Repeat(",0", required.Count))), id);

                    var names = new List<string>();
                    var values = new List<object>();
                    for (int i = 0; i < header.Length && i < cells.Length; i++)
                    {
                        if (i != idIndex && cells[i].Length > 0 && tableColumns.Any(c => string.Equals(c.Key, header[i], StringComparison.OrdinalIgnoreCase)))
                        {
                            names.Add(header[i] + "=?");
                            values.Add(cells[i]);
                        }
                    }
                    names.Add("LocalStatus=0,LocalState=0,LastUpdateTime=?");
                    values.Add(now);
                    values.Add(id);
                    Execute(command, string.Format("update {0} set {1} where Id=?", tableName, string.Join(",", names)), values.ToArray());
                }
            }
        }

        private static void DeleteObjects(IDbCommandProxy command, IEnumerable<long> campaignIds)
        {
            foreach (string suffix in new[] { string.Empty, "_bak" })
            {
                if (campaignIds == null || !campaignIds.Any())
                {
                    foreach (ObjectKind kind in new[] { ObjectKind.Ad, ObjectKind.Keyword, ObjectKind.AdGroup, ObjectKind.Campaign })
                    {
                        Execute(command, string.Format("delete from tblPhoenix{0}{1}", kind, suffix));
                    }
                    continue;
                }
                string ids = CuteHelper.Concat(campaignIds);
                foreach (ObjectKind kind in new[] { ObjectKind.Ad, ObjectKind.Keyword })
                {
                    Execute(command, string.Format("delete from tblPhoenix{0}{1} where CampaignId in ({2})", kind, suffix, ids));
                }
                Execute(command, string.Format("delete from tblPhoenixAdGroup{0} where ParentId in ({1})", suffix, ids));
                Execute(command, string.Format("delete from tblPhoenixCampaign{0} where Id in ({1})", suffix, ids));
            }
        }

        /// <summary>
        /// The columns of a table in their order, each with whether it is "not null" without a
        /// default.
        /// </summary>
        private static List<KeyValuePair<string, bool>> GetTableColumns(IDbCommandProxy command, string tableName)
        {
            var result = new List<KeyValuePair<string, bool>>();
            command.Parameters.Clear();
            command.CommandText = string.Format("pragma table_info({0})", tableName);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    bool required = Convert.ToInt32(reader["notnull"]) != 0 && reader["dflt_value"] is DBNull;
                    result.Add(new KeyValuePair<string, bool>(reader["name"].ToString(), required));
                }
            }
            return result;
        }

        private static void Execute(IDbCommandProxy command, string sql, params object[] values)
        {
            command.Parameters.Clear();
            command.CommandText = sql;
            foreach (object value in values)
            {
                command.Parameters.Add(new SQLiteParameter { Value = value ?? DBNull.Value });
            }
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
    }
}
