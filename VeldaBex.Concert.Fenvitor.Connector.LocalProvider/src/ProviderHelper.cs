using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LumenWorks.Framework.IO.Csv;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Tables, views and column lists of the local Fenvitor database by object type, and the
    /// loading of downloaded object, quality and report files into it.
    /// </summary>
    public static class ProviderHelper
    {
        private enum ObjectKind
        {
            Account,
            Campaign,
            AdGroup,
            Keyword,
            Ad,
            SublinkAd
        }

        // Column lists; "{0}" stands for the table alias prefix ("t3." or nothing).
        private static readonly Dictionary<ObjectKind, string[]> columns = new Dictionary<ObjectKind, string[]>
        {
            { ObjectKind.Account, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}Budget", "{0}ExcludeIps", "FenvitorAccountId" } },
            { ObjectKind.Campaign, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}Status", "{0}Name", "{0}Budget", "{0}Regions", "{0}Schedule", "date({0}StartDate,'unixepoch') AS StartDate", "date({0}EndDate,'unixepoch') AS EndDate", "datetime({0}UpdateTime,'unixepoch') as UpdateTime", "FenvitorAccountId", "{0}Pause" } },
            { ObjectKind.AdGroup, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}Status", "{0}Name", "{0}MaxPrice", "{0}NegativeWords", "{0}ExactNegativeWords", "datetime({0}UpdateTime,'unixepoch') as UpdateTime", "FenvitorAccountId", "{0}Pause" } },
            { ObjectKind.Keyword, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}CampaignId", "{0}Status", "{0}Keyword", "{0}MatchType", "{0}Price", "{0}DestUrl", "datetime({0}UpdateTime,'unixepoch') as UpdateTime", "FenvitorAccountId", "{0}TrackingId", "{0}Quality", "{0}Pause" } },
            { ObjectKind.Ad, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}CampaignId", "{0}Status", "{0}Title", "{0}Description1", "{0}Description2", "{0}DestUrl", "{0}DisplayUrl", "datetime({0}UpdateTime,'unixepoch') as UpdateTime", "FenvitorAccountId", "{0}Pause" } },
            { ObjectKind.SublinkAd, new[] { "{0}LocalStatus", "{0}LocalState", "datetime({0}LastUpdateTime,'unixepoch') AS LastUpdateTime", "{0}Id", "{0}ParentId", "{0}CampaignId", "{0}Sublink", "{0}SublinkUrl", "{0}Status", "FenvitorAccountId", "{0}Pause" } },
        };

        // Several detail type names share one value, so the map is filled by assignment.
        private static readonly Dictionary<SEMObjectDetailType, ObjectKind> kinds = CreateKinds();

        private static Dictionary<SEMObjectDetailType, ObjectKind> CreateKinds()
        {
            var map = new Dictionary<SEMObjectDetailType, ObjectKind>();
            map[SEMObjectDetailType.Account] = ObjectKind.Account;
            map[SEMObjectDetailType.Fenvitor] = ObjectKind.Account;
            map[SEMObjectDetailType.FenvitorAccount] = ObjectKind.Account;
            map[SEMObjectDetailType.Campaign] = ObjectKind.Campaign;
            map[SEMObjectDetailType.FenvitorCampaign] = ObjectKind.Campaign;
            map[SEMObjectDetailType.AdGroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.Adgroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.FenvitorAdGroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.FenvitorGroup] = ObjectKind.AdGroup;
            map[SEMObjectDetailType.Keyword] = ObjectKind.Keyword;
            map[SEMObjectDetailType.OrderItem] = ObjectKind.Keyword;
            map[SEMObjectDetailType.FenvitorKeyword] = ObjectKind.Keyword;
            map[SEMObjectDetailType.Ad] = ObjectKind.Ad;
            map[SEMObjectDetailType.FenvitorAd] = ObjectKind.Ad;
            map[SEMObjectDetailType.FenvitorCreative] = ObjectKind.Ad;
            map[SEMObjectDetailType.Fenvitor_TextAd] = ObjectKind.Ad;
            map[SEMObjectDetailType.SublinkAd] = ObjectKind.SublinkAd;
            map[SEMObjectDetailType.FenvitorSublink] = ObjectKind.SublinkAd;
            map[SEMObjectDetailType.FenvitorSublinkAd] = ObjectKind.SublinkAd;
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

        public static string GetTableByDetailType(SEMObjectDetailType detailType)
        {
            return "tblFenvitor" + GetKind(detailType);
        }

        public static string GetColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            return string.Format(string.Join(",", columns[GetKind(detailType)]), string.Empty);
        }

        /// <summary>
        /// The columns of the backup table (alias t3) for the originals of uploaded objects.
        /// </summary>
        public static string GetUploadBakColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            return string.Format(string.Join(",", columns[GetKind(detailType)]), "t3.").Replace(",FenvitorAccountId", string.Empty);
        }

        public static string GetNameColumn(SEMObjectDetailType detailType)
        {
            switch (GetKind(detailType))
            {
                case ObjectKind.Keyword:
                    return "Keyword";
                case ObjectKind.Ad:
                    return "Title";
                case ObjectKind.SublinkAd:
                    return "Sublink";
                default:
                    return "Name";
            }
        }

        /// <summary>
        /// The status views of the descendants of an object type.
        /// </summary>
        public static IEnumerable<string> GetStatusViews(SEMObjectDetailType detailType)
        {
            switch (GetKind(detailType))
            {
                case ObjectKind.Account:
                    return new[] { "vwStatusFenvitorCampaign", "vwStatusFenvitorAdGroup", "vwStatusFenvitorKeyword", "vwStatusFenvitorAd" };
                case ObjectKind.Campaign:
                    return new[] { "vwStatusFenvitorAdGroup", "vwStatusFenvitorKeyword", "vwStatusFenvitorAd" };
                case ObjectKind.AdGroup:
                    return new[] { "vwStatusFenvitorKeyword", "vwStatusFenvitorAd" };
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// A name for a copy that no object of the type has yet: "name(1)", "name(2)"...
        /// </summary>
        public static string GetCopyName(string connectionString, SEMObjectDetailType detailType, string name)
        {
            string sql = string.Format("select count(*) from {0} where {1}=?", GetTableByDetailType(detailType), GetNameColumn(detailType));
            string copyName = name;
            for (int i = 1; Convert.ToInt64(SQLiteHelper.ExecuteScalar(connectionString, sql, false, copyName)) > 0; i++)
            {
                copyName = string.Format("{0}({1})", name, i);
            }
            return copyName;
        }

        /// <summary>
        /// Loads a comma-separated report file with a header line into the first columns of a table.
        /// </summary>
        public static void BulkInsertTable(IDbCommandProxy command, string fileName, string tableName)
        {
            command.CommandText = string.Format("pragma table_info({0})", tableName);
            var tableColumns = new List<string>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    tableColumns.Add(reader["name"].ToString());
                }
            }

            using (var file = new StreamReader(fileName, Encoding.UTF8))
            using (var csv = new CsvReader(file, true, ','))
            {
                int count = csv.FieldCount;
                command.CommandText = string.Format("insert into {0}({1}) values({2})", tableName,
                    string.Join(",", tableColumns.Take(count)), string.Join(",", Enumerable.Repeat("?", count)));
                command.Parameters.Clear();
                for (int i = 0; i < count; i++)
                {
                    command.Parameters.Add(SQLiteHelper.MakeParam("@p" + i));
                }
                while (csv.ReadNextRecord())
                {
                    for (int i = 0; i < count; i++)
                    {
                        command.Parameters[i].Value = csv[i];
                    }
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Loads a downloaded account structure into the local database of the account. The
        /// campaign file is one tab-separated file with the header
        /// ObjectType, Id, ParentId, Name, Status, Price, MatchType, Url, DisplayUrl, Description1,
        /// Description2, Budget, Region. Without campaign ids all objects of the account are
        /// replaced, otherwise only the given campaigns and their children. The rows are stored as
        /// synced (LocalStatus and LocalState 0) and copied to the backup tables.
        /// </summary>
        public static void InsertObjectFileToDBNew(SEMObjectDownloaderFilePath filePath, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            var rows = ReadTabFile(filePath.CampaignFilePath);
            var account = string.IsNullOrEmpty(filePath.AccountFilePath) ? null : ReadTabFile(filePath.AccountFilePath).FirstOrDefault();
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transaction = connObj.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        DeleteObjects(command, campaignIds);

                        if (account != null)
                        {
                            Execute(command, "replace into tblFenvitorAccount(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains) " +
                                "values(0,0,?,?,coalesce((select ParentId from tblFenvitorAccount where Id=?),0),?,?,?,?)",
                                now, accountId, accountId, ToDouble(account["Budget"]), account["ExcludeIpList"], ToDouble(account["Balance"]), account["AllowDomain"]);
                        }

                        var groupCampaign = rows.Where(r => r["ObjectType"] == "AdGroup").ToDictionary(r => long.Parse(r["Id"]), r => long.Parse(r["ParentId"]));
                        foreach (var row in rows)
                        {
                            long id = long.Parse(row["Id"]);
                            long parentId = long.Parse(row["ParentId"]);
                            bool pause = IsPaused(row["Status"]);
                            int status = pause ? 1 : 0;
                            switch (row["ObjectType"])
                            {
                                case "Campaign":
                                    Execute(command, "insert into tblFenvitorCampaign(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Pause) values(0,0,?,?,?,?,?,?,?,?)",
                                        now, id, accountId, status, row["Name"], ToDouble(row["Budget"]), EmptyToNull(row["Region"]), pause);
                                    break;
                                case "AdGroup":
                                    Execute(command, "insert into tblFenvitorAdGroup(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,Pause) values(0,0,?,?,?,?,?,?,?)",
                                        now, id, parentId, status, row["Name"], ToDouble(row["Price"]), pause);
                                    break;
                                case "Keyword":
                                    Execute(command, "insert into tblFenvitorKeyword(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price,DestUrl,Pause) values(0,0,?,?,?,?,?,?,?,?,?,?)",
                                        now, id, parentId, CampaignOf(groupCampaign, parentId), status, row["Name"], ToMatchType(row["MatchType"]), ToDouble(row["Price"]), EmptyToNull(row["Url"]), pause);
                                    break;
                                case "Creative":
                                    Execute(command, "insert into tblFenvitorAd(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Title,Description1,Description2,DestUrl,DisplayUrl,Pause) values(0,0,?,?,?,?,?,?,?,?,?,?,?)",
                                        now, id, parentId, CampaignOf(groupCampaign, parentId), status, row["Name"], row["Description1"], row["Description2"], EmptyToNull(row["Url"]), EmptyToNull(row["DisplayUrl"]), pause);
                                    break;
                                case "Sublink":
                                    Execute(command, "insert into tblFenvitorSublinkAd(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Sublink,SublinkUrl,Status,Pause) values(0,0,?,?,?,?,?,?,?,?)",
                                        now, id, parentId, CampaignOf(groupCampaign, parentId), row["Name"], EmptyToNull(row["Url"]), status, pause);
                                    break;
                            }
                        }

                        foreach (ObjectKind kind in new[] { ObjectKind.Campaign, ObjectKind.AdGroup, ObjectKind.Keyword, ObjectKind.Ad, ObjectKind.SublinkAd })
                        {
                            Execute(command, string.Format("replace into tblFenvitor{0}_bak select * from tblFenvitor{0}", kind));
                        }
                        transaction.Commit();
                    }
                });
            }
        }

        /// <summary>
        /// Stores the downloaded quality scores of keywords: one row per keyword in
        /// tblFenvitorKeywordQuality for today, and the score on the keyword itself.
        /// </summary>
        public static void UpdateKeywordQualityAndStatus(string fileName, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            var rows = ReadTabFile(fileName);
            long today = (long)(DateTime.Today - new DateTime(1970, 1, 1)).TotalSeconds;
            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var command = connObj.CreateCommand(DbOperationMode.Write))
                    using (var transaction = connObj.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        foreach (var row in rows)
                        {
                            long id = long.Parse(row["Id"]);
                            int quality = int.Parse(row["QualityScore"], CultureInfo.InvariantCulture);
                            Execute(command, "delete from tblFenvitorKeywordQuality where KeywordId=? and Date=?", id, today);
                            Execute(command, "insert into tblFenvitorKeywordQuality(Date,CampaignId,AdgroupId,KeywordId,Quality,Status) values(?,?,?,?,?,?)",
                                today, long.Parse(row["CampaignId"]), long.Parse(row["AdgroupId"]), id, quality, IsPaused(row["Status"]) ? 1 : 0);
                            Execute(command, "update tblFenvitorKeyword set Quality=? where Id=?", quality, id);
                        }
                        transaction.Commit();
                    }
                });
            }
        }

        private static void DeleteObjects(IDbCommandProxy command, IEnumerable<long> campaignIds)
        {
            foreach (string suffix in new[] { string.Empty, "_bak" })
            {
                if (campaignIds == null || !campaignIds.Any())
                {
                    foreach (ObjectKind kind in new[] { ObjectKind.SublinkAd, ObjectKind.Ad, ObjectKind.Keyword, ObjectKind.AdGroup, ObjectKind.Campaign })
                    {
                        Execute(command, string.Format("delete from tblFenvitor{0}{1}", kind, suffix));
                    }
                    continue;
                }
                string ids = CuteHelper.Concat(campaignIds);
                foreach (ObjectKind kind in new[] { ObjectKind.SublinkAd, ObjectKind.Ad, ObjectKind.Keyword })
                {
                    Execute(command, string.Format("delete from tblFenvitor{0}{1} where CampaignId in ({2})", kind, suffix, ids));
                }
                Execute(command, string.Format("delete from tblFenvitorAdGroup{0} where ParentId in ({1})", suffix, ids));
                Execute(command, string.Format("delete from tblFenvitorCampaign{0} where Id in ({1})", suffix, ids));
            }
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

        /// <summary>
        /// Rows of a UTF-8 tab-separated file with a header line, by column name.
        /// </summary>
        private static List<Dictionary<string, string>> ReadTabFile(string fileName)
        {
            var rows = new List<Dictionary<string, string>>();
            using (var reader = new StreamReader(fileName, Encoding.UTF8))
            {
                string[] header = (reader.ReadLine() ?? string.Empty).Split('\t');
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    string[] cells = line.Split('\t');
                    var row = new Dictionary<string, string>();
                    for (int i = 0; i < header.Length; i++)
                    {
                        row[header[i]] = i < cells.Length ? cells[i] : string.Empty;
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static long CampaignOf(Dictionary<long, long> groupCampaign, long adGroupId)
        {
            long campaignId;
            return groupCampaign.TryGetValue(adGroupId, out campaignId) ? campaignId : 0;
        }

        private static bool IsPaused(string status)
        {
            return !string.Equals(status, "enable", StringComparison.OrdinalIgnoreCase);
        }

        private static object ToDouble(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        private static object ToMatchType(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return (int)(FenvitorKeywordMatchType)Enum.Parse(typeof(FenvitorKeywordMatchType), value.ToUpperInvariant());
        }

        private static string EmptyToNull(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
