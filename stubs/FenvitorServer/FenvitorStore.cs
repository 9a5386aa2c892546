// Stands in for the Fenvitor ad platform's API: accounts, their objects, bids, reports and live ranks, in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Stubs.Fenvitor
{
    public class SeedAccount
    {
        public long uid { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public double balance { get; set; }
        public double? budget { get; set; }
        public string resources { get; set; }
        public string allowDomain { get; set; }
        public List<string> excludeIpList { get; set; }
    }

    public class SeedManager
    {
        public string userName { get; set; }
        public string password { get; set; }
        public List<long> uids { get; set; }
    }

    public class SeedCampaign
    {
        public long id { get; set; }
        public long uid { get; set; }
        public string name { get; set; }
        public double? budget { get; set; }
        public string region { get; set; }
        public string schedule { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string status { get; set; }
        public string updateTime { get; set; }
    }

    public class SeedGroup
    {
        public long id { get; set; }
        public long campaignId { get; set; }
        public string name { get; set; }
        public double? price { get; set; }
        public string negativeWords { get; set; }
        public string exactNegativeWords { get; set; }
        public string status { get; set; }
        public string updateTime { get; set; }
    }

    public class SeedKeyword
    {
        public long id { get; set; }
        public long groupId { get; set; }
        public string word { get; set; }
        public double? price { get; set; }
        public string matchType { get; set; }
        public string destinationUrl { get; set; }
        public string status { get; set; }
        public int qualityScore { get; set; }
        public string updateTime { get; set; }
    }

    public class SeedCreative
    {
        public long id { get; set; }
        public long groupId { get; set; }
        public string title { get; set; }
        public string description1 { get; set; }
        public string description2 { get; set; }
        public string destinationUrl { get; set; }
        public string displayUrl { get; set; }
        public string status { get; set; }
        public string updateTime { get; set; }
    }

    public class SeedSublink
    {
        public long id { get; set; }
        public long groupId { get; set; }
        public string text { get; set; }
        public string link { get; set; }
        public string status { get; set; }
        public string updateTime { get; set; }
    }

    public class Seed
    {
        public List<SeedAccount> accounts { get; set; }
        public List<SeedManager> managers { get; set; }
        public List<SeedCampaign> campaigns { get; set; }
        public List<SeedGroup> groups { get; set; }
        public List<SeedKeyword> keywords { get; set; }
        public List<SeedCreative> creatives { get; set; }
        public List<SeedSublink> sublinks { get; set; }
    }

    /// <summary>A failure answered in the shape the client reads: {"failures":[{code,message,description}]}.</summary>
    public class ApiFailure : Exception
    {
        public ApiFailure(int code, string message) : base(message) { Code = code; }
        public int Code { get; private set; }
    }

    /// <summary>The platform's data and the operations on it; the server calls it under one lock.</summary>
    public class FenvitorStore
    {
        public const int BadToken = 80102;          // the client clears its access key on this code
        public const int ActivationRefused = 80202; // the client reads this as an expired activation code
        public const int WrongLogin = 80001;
        public const int NotFound = 30001;
        public const int BadParameter = 10001;
        public const int LeftSlots = 3;
        public const int RightSlots = 5;
        public const int ReportPageSize = 1000;

        private readonly Seed data;
        private readonly Dictionary<string, long> tokens = new Dictionary<string, long>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        public FenvitorStore(Seed seed)
        {
            data = seed;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Md5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
            }
        }

        private static bool Active(string status)
        {
            return !string.Equals(status, "pause", StringComparison.OrdinalIgnoreCase);
        }

        // ---- login and tokens ----

        private Dictionary<string, object> IssueToken(long uid)
        {
            var token = Guid.NewGuid().ToString("N");
            tokens[token] = uid;
            return new Dictionary<string, object> {
                { "uid", uid }, { "accessToken", token }, { "sessionToken", Guid.NewGuid().ToString("N") },
                { "lastUpdateTime", Now() } };
        }

        /// <summary>The client sends the MD5 hex of the password (its AES step has no key in this build).</summary>
        private static bool PasswordMatches(string password, string passwd)
        {
            return string.Equals(Md5(Encoding.UTF8.GetBytes(password ?? string.Empty)), passwd, StringComparison.OrdinalIgnoreCase);
        }

        public object ClientLogin(string userName, string passwd)
        {
            var account = data.accounts.FirstOrDefault(a => a.userName == userName && PasswordMatches(a.password, passwd));
            if (account == null) throw new ApiFailure(WrongLogin, "wrong user name or password");
            return IssueToken(account.uid);
        }

        public object ManagerLogin(string userName, string passwd)
        {
            var manager = data.managers.FirstOrDefault(m => m.userName == userName && PasswordMatches(m.password, passwd));
            if (manager == null) throw new ApiFailure(WrongLogin, "wrong user name or password");
            return new Dictionary<string, object> { { "accountTokens", manager.uids.Select(IssueToken).ToList() } };
        }

        public long Authenticate(string token)
        {
            long uid;
            if (string.IsNullOrEmpty(token) || !tokens.TryGetValue(token, out uid))
                throw new ApiFailure(BadToken, "access token invalid or expired");
            return uid;
        }

        // ---- ownership ----

        private SeedAccount Account(long uid) { return data.accounts.First(a => a.uid == uid); }
        private IEnumerable<SeedCampaign> Campaigns(long uid) { return data.campaigns.Where(c => c.uid == uid); }
        private IEnumerable<SeedGroup> Groups(long uid)
        {
            var ids = new HashSet<long>(Campaigns(uid).Select(c => c.id));
            return data.groups.Where(g => ids.Contains(g.campaignId));
        }
        private HashSet<long> GroupIds(long uid) { return new HashSet<long>(Groups(uid).Select(g => g.id)); }
        private IEnumerable<SeedKeyword> Keywords(long uid) { var g = GroupIds(uid); return data.keywords.Where(k => g.Contains(k.groupId)); }
        private IEnumerable<SeedCreative> Creatives(long uid) { var g = GroupIds(uid); return data.creatives.Where(k => g.Contains(k.groupId)); }
        private IEnumerable<SeedSublink> Sublinks(long uid) { var g = GroupIds(uid); return data.sublinks.Where(k => g.Contains(k.groupId)); }

        private static T Owned<T>(IEnumerable<T> owned, Func<T, long> id, long wanted)
        {
            var item = owned.FirstOrDefault(o => id(o) == wanted);
            if (item == null) throw new ApiFailure(NotFound, "object " + wanted + " not found");
            return item;
        }

        // ---- entity shapes as the client reads them ----

        private static object Shape(SeedCampaign c)
        {
            return new Dictionary<string, object> { { "id", c.id }, { "name", c.name }, { "budget", c.budget }, { "region", c.region },
                { "schedule", c.schedule }, { "startDate", c.startDate }, { "endDate", c.endDate }, { "status", c.status }, { "updateTime", c.updateTime } };
        }

        private static object Shape(SeedGroup g)
        {
            return new Dictionary<string, object> { { "id", g.id }, { "campaignId", g.campaignId }, { "name", g.name }, { "price", g.price },
                { "negativeWords", g.negativeWords }, { "exactNegativeWords", g.exactNegativeWords }, { "status", g.status }, { "updateTime", g.updateTime } };
        }

        private static object Shape(SeedKeyword k)
        {
            return new Dictionary<string, object> { { "id", k.id }, { "groupId", k.groupId }, { "word", k.word }, { "price", k.price },
                { "matchType", k.matchType }, { "destinationUrl", k.destinationUrl }, { "status", k.status }, { "updateTime", k.updateTime } };
        }

        private object Shape(SeedCreative c)
        {
            var group = data.groups.First(g => g.id == c.groupId);
            return new Dictionary<string, object> { { "id", c.id }, { "campaignId", group.campaignId }, { "groupId", c.groupId }, { "title", c.title },
                { "description1", c.description1 }, { "description2", c.description2 }, { "destinationUrl", c.destinationUrl },
                { "displayUrl", c.displayUrl }, { "status", c.status }, { "updateTime", c.updateTime } };
        }

        private static object Shape(SeedSublink s)
        {
            return new Dictionary<string, object> { { "id", s.id }, { "groupId", s.groupId }, { "text", s.text }, { "link", s.link },
                { "sysStatus", s.status }, { "addTime", s.updateTime }, { "updateTime", s.updateTime } };
        }

        private static object Affected(int count) { return new Dictionary<string, object> { { "affectedRecords", count } }; }
        private static object Id(long id) { return new Dictionary<string, object> { { "id", id } }; }
        private static object List(string name, object values) { return new Dictionary<string, object> { { name, values } }; }

        // ---- account ----

        public object GetInfo(long uid)
        {
            var a = Account(uid);
            return new Dictionary<string, object> { { "uid", a.uid }, { "userName", a.userName }, { "balance", a.balance }, { "budget", a.budget },
                { "resources", a.resources }, { "allowDomain", a.allowDomain }, { "excludeIpList", a.excludeIpList } };
        }

        public object GetExcludeIp(long uid) { return List("excludeIpList", Account(uid).excludeIpList); }

        public object UpdateExcludeIp(long uid, List<string> ips)
        {
            Account(uid).excludeIpList = ips;
            return Affected(ips.Count);
        }

        public object UpdateBudget(long uid, double? budget)
        {
            Account(uid).budget = budget;
            return Affected(1);
        }

        public object GetCampaignIdList(long uid) { return List("campaignIdList", Campaigns(uid).Select(c => c.id).ToList()); }

        /// <summary>
        /// Builds the account structure file at once: gzip of one UTF-8 tab-separated file with a header line,
        /// one row per campaign, group, keyword, creative and sublink (ParentId: account uid, campaign id or group id).
        /// </summary>
        public object GetAllObjects(long uid, List<long> campaignIds)
        {
            var campaigns = Campaigns(uid).Where(c => campaignIds == null || campaignIds.Count == 0 || campaignIds.Contains(c.id)).ToList();
            var campaignSet = new HashSet<long>(campaigns.Select(c => c.id));
            var groups = data.groups.Where(g => campaignSet.Contains(g.campaignId)).ToList();
            var groupSet = new HashSet<long>(groups.Select(g => g.id));
            Func<object, string> f = v => v == null ? string.Empty : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
            var sb = new StringBuilder("ObjectType\tId\tParentId\tName\tStatus\tPrice\tMatchType\tUrl\tDisplayUrl\tDescription1\tDescription2\tBudget\tRegion\n");
            Action<object[]> row = cells => sb.Append(string.Join("\t", cells.Select(f))).Append('\n');
            foreach (var c in campaigns) row(new object[] { "Campaign", c.id, c.uid, c.name, c.status, null, null, null, null, null, null, c.budget, c.region });
            foreach (var g in groups) row(new object[] { "AdGroup", g.id, g.campaignId, g.name, g.status, g.price, null, null, null, null, null, null, null });
            foreach (var k in data.keywords.Where(k => groupSet.Contains(k.groupId)))
                row(new object[] { "Keyword", k.id, k.groupId, k.word, k.status, k.price, k.matchType, k.destinationUrl, null, null, null, null, null });
            foreach (var c in data.creatives.Where(c => groupSet.Contains(c.groupId)))
                row(new object[] { "Creative", c.id, c.groupId, c.title, c.status, null, null, c.destinationUrl, c.displayUrl, c.description1, c.description2, null, null });
            foreach (var s in data.sublinks.Where(s => groupSet.Contains(s.groupId)))
                row(new object[] { "Sublink", s.id, s.groupId, s.text, s.status, null, null, s.link, null, null, null, null, null });

            var plain = Encoding.UTF8.GetBytes(sb.ToString());
            using (var buffer = new MemoryStream())
            {
                using (var gz = new GZipStream(buffer, CompressionMode.Compress, true))
                {
                    gz.Write(plain, 0, plain.Length);
                }
                var fileId = uid + "_" + Guid.NewGuid().ToString("N");
                files[fileId] = buffer.ToArray();
                return List("fileId", fileId);
            }
        }

        public object GetFileState(long uid, string fileId, string baseUrl)
        {
            if (fileId == null || !fileId.StartsWith(uid + "_") || !files.ContainsKey(fileId))
                throw new ApiFailure(NotFound, "file not found");
            return new Dictionary<string, object> { { "isGenerated", "SUCCESS" }, { "filePath", baseUrl + "files/" + fileId + ".gz" },
                { "fileMd5", Md5(files[fileId]) } };
        }

        public byte[] GetFile(string fileId)
        {
            byte[] bytes;
            return files.TryGetValue(fileId, out bytes) ? bytes : null;
        }

        /// <summary>Activation is a licence check: this stand-in always refuses it.</summary>
        public object ActivationCode(long uid)
        {
            throw new ApiFailure(ActivationRefused, "activation refused");
        }

        // ---- campaigns ----

        public object CampaignInfos(long uid, List<long> ids) { return List("campaigns", Campaigns(uid).Where(c => ids.Contains(c.id)).Select(Shape).ToList()); }

        public object CampaignInfo(long uid, long id) { return Shape(Owned(Campaigns(uid), c => c.id, id)); }

        public object UpdateCampaign(long uid, long id, FormValues form)
        {
            var c = Owned(Campaigns(uid), x => x.id, id);
            c.name = form.Text("name") ?? c.name;
            c.budget = form.Double("budget") ?? c.budget;
            c.region = form.Text("region") ?? c.region;
            c.schedule = form.Text("schedule") ?? c.schedule;
            c.startDate = form.Text("startDate") ?? c.startDate;
            c.endDate = form.Text("endDate") ?? c.endDate;
            c.status = form.Text("status") ?? c.status;
            c.updateTime = Now();
            return Id(id);
        }

        public object DeleteCampaign(long uid, long id)
        {
            var c = Owned(Campaigns(uid), x => x.id, id);
            foreach (var g in data.groups.Where(g => g.campaignId == id).ToList()) RemoveGroup(g);
            data.campaigns.Remove(c);
            return Affected(1);
        }

        // ---- groups ----

        public object GroupIdList(long uid, long campaignId, string status)
        {
            return List("groupIdList", Groups(uid).Where(g => g.campaignId == campaignId && (status == null || g.status == status)).Select(g => g.id).ToList());
        }

        public object GroupInfos(long uid, List<long> ids) { return List("groups", Groups(uid).Where(g => ids.Contains(g.id)).Select(Shape).ToList()); }

        public object GroupInfo(long uid, long id) { return Shape(Owned(Groups(uid), g => g.id, id)); }

        public object UpdateGroup(long uid, long id, FormValues form)
        {
            var g = Owned(Groups(uid), x => x.id, id);
            g.name = form.Text("name") ?? g.name;
            g.price = form.Double("price") ?? g.price;
            g.status = form.Text("status") ?? g.status;
            var negative = form.JsonObject("negativeWords");
            if (negative != null)
            {
                g.negativeWords = string.Join(",", FormValues.Strings(negative, "phrase"));
                g.exactNegativeWords = string.Join(",", FormValues.Strings(negative, "exact"));
            }
            g.updateTime = Now();
            return Id(id);
        }

        private void RemoveGroup(SeedGroup g)
        {
            data.keywords.RemoveAll(k => k.groupId == g.id);
            data.creatives.RemoveAll(c => c.groupId == g.id);
            data.sublinks.RemoveAll(s => s.groupId == g.id);
            data.groups.Remove(g);
        }

        public object DeleteGroup(long uid, long id)
        {
            RemoveGroup(Owned(Groups(uid), x => x.id, id));
            return Affected(1);
        }

        // ---- keywords ----

        public object KeywordIdList(long uid, long groupId, string status, string matchType)
        {
            return List("keywordIdList", Keywords(uid).Where(k => k.groupId == groupId && (status == null || k.status == status)
                && (matchType == null || k.matchType == matchType)).Select(k => k.id).ToList());
        }

        public object KeywordInfos(long uid, List<long> ids) { return List("keywords", Keywords(uid).Where(k => ids.Contains(k.id)).Select(Shape).ToList()); }

        public object KeywordInfo(long uid, long id) { return Shape(Owned(Keywords(uid), k => k.id, id)); }

        public object KeywordStatuses(long uid, List<long> ids)
        {
            return List("keywordQualitys", Keywords(uid).Where(k => ids.Contains(k.id)).Select(k => (object)new Dictionary<string, object> {
                { "id", k.id }, { "qualityScore", k.qualityScore }, { "status", k.status } }).ToList());
        }

        private static void Apply(SeedKeyword k, double? price, string url, string matchType, string status)
        {
            k.price = price ?? k.price;
            k.destinationUrl = url ?? k.destinationUrl;
            k.matchType = matchType ?? k.matchType;
            k.status = status ?? k.status;
            k.updateTime = Now();
        }

        public object UpdateKeyword(long uid, long id, FormValues form)
        {
            Apply(Owned(Keywords(uid), k => k.id, id), form.Double("price"), form.Text("url"), form.Text("matchType"), form.Text("status"));
            return Id(id);
        }

        public object UpdateKeywordsByIdList(long uid, List<long> ids, FormValues form)
        {
            var owned = Keywords(uid).Where(k => ids.Contains(k.id)).ToList();
            foreach (var k in owned) Apply(k, form.Double("price"), form.Text("url"), form.Text("matchType"), form.Text("status"));
            return Affected(owned.Count);
        }

        /// <summary>2.0/keyword/update: the bid upload. Keywords not in this account come back in failKeywordIds.</summary>
        public object UpdateKeywords(long uid, List<Dictionary<string, object>> items)
        {
            var owned = Keywords(uid).ToDictionary(k => k.id);
            var failed = new List<long>();
            int affected = 0;
            foreach (var item in items)
            {
                var id = FormValues.Long(item, "id") ?? 0;
                SeedKeyword k;
                if (!owned.TryGetValue(id, out k))
                {
                    failed.Add(id);
                    continue;
                }
                Apply(k, FormValues.Double(item, "price"), FormValues.Text(item, "url"), FormValues.Text(item, "matchType"), FormValues.Text(item, "status"));
                affected++;
            }
            return new Dictionary<string, object> { { "affectedRecords", affected }, { "failKeywordIds", failed } };
        }

        public object DeleteKeywords(long uid, List<long> ids)
        {
            var owned = new HashSet<long>(Keywords(uid).Where(k => ids.Contains(k.id)).Select(k => k.id));
            data.keywords.RemoveAll(k => owned.Contains(k.id));
            return Affected(owned.Count);
        }

        // ---- creatives ----

        public object CreativeIdList(long uid, long groupId, string status)
        {
            return List("creativeIdList", Creatives(uid).Where(c => c.groupId == groupId && (status == null || c.status == status)).Select(c => c.id).ToList());
        }

        public object CreativeInfos(long uid, List<long> ids) { return List("creatives", Creatives(uid).Where(c => ids.Contains(c.id)).Select(Shape).ToList()); }

        public object CreativeInfo(long uid, long id) { return Shape(Owned(Creatives(uid), c => c.id, id)); }

        public object UpdateCreative(long uid, long id, FormValues form)
        {
            var c = Owned(Creatives(uid), x => x.id, id);
            c.title = form.Text("title") ?? c.title;
            c.description1 = form.Text("description1") ?? c.description1;
            c.description2 = form.Text("description2") ?? c.description2;
            c.destinationUrl = form.Text("destinationUrl") ?? c.destinationUrl;
            c.displayUrl = form.Text("displayUrl") ?? c.displayUrl;
            c.status = form.Text("status") ?? c.status;
            c.updateTime = Now();
            return Id(id);
        }

        public object DeleteCreatives(long uid, List<long> ids)
        {
            var owned = new HashSet<long>(Creatives(uid).Where(c => ids.Contains(c.id)).Select(c => c.id));
            data.creatives.RemoveAll(c => owned.Contains(c.id));
            return Affected(owned.Count);
        }

        // ---- sublinks ----

        public object SublinkInfos(long uid, List<long> ids) { return List("sublinks", Sublinks(uid).Where(s => ids.Contains(s.id)).Select(Shape).ToList()); }

        public object UpdateSublink(long uid, long id, FormValues form)
        {
            var s = Owned(Sublinks(uid), x => x.id, id);
            s.text = form.Text("text") ?? s.text;
            s.link = form.Text("link") ?? s.link;
            s.status = form.Text("status") ?? s.status;
            s.updateTime = Now();
            return Id(id);
        }

        public object UpdateSublinks(long uid, List<Dictionary<string, object>> items)
        {
            var owned = Sublinks(uid).ToDictionary(s => s.id);
            var failed = new List<long>();
            foreach (var item in items)
            {
                var id = FormValues.Long(item, "id") ?? 0;
                SeedSublink s;
                if (!owned.TryGetValue(id, out s))
                {
                    failed.Add(id);
                    continue;
                }
                s.text = FormValues.Text(item, "text") ?? s.text;
                s.link = FormValues.Text(item, "link") ?? s.link;
                s.status = FormValues.Text(item, "status") ?? s.status;
                s.updateTime = Now();
            }
            return List("failSublinkIds", failed);
        }

        public object DeleteSublinks(long uid, List<long> ids)
        {
            var owned = new HashSet<long>(Sublinks(uid).Where(s => ids.Contains(s.id)).Select(s => s.id));
            data.sublinks.RemoveAll(s => owned.Contains(s.id));
            return Affected(owned.Count);
        }

        // ---- reports: one row per keyword or creative for the requested day, figures derived from id, day and bid ----

        private static List<Dictionary<string, object>> Rows(IEnumerable<long> ids, string idName, DateTime day, Func<long, double> price)
        {
            return ids.Select(id =>
            {
                long views = (id * 7 + day.DayOfYear * 13) % 500 + 20;
                long clicks = views / (10 + id % 7);
                return new Dictionary<string, object> { { "date", day.ToString("yyyy-MM-dd") }, { idName, id }, { "views", views },
                    { "clicks", clicks }, { "totalCost", Math.Round(clicks * price(id) * 0.8, 2) } };
            }).ToList();
        }

        private List<Dictionary<string, object>> ReportRows(long uid, bool keywords, DateTime day)
        {
            if (keywords)
            {
                var list = Keywords(uid).ToList();
                return Rows(list.Select(k => k.id), "keywordId", day, id => list.First(k => k.id == id).price ?? 0);
            }
            return Rows(Creatives(uid).Select(c => c.id), "creativeId", day, id => 1.0);
        }

        public object ReportCount(long uid, bool keywords, DateTime day)
        {
            int total = ReportRows(uid, keywords, day).Count;
            return new Dictionary<string, object> { { "totalNumber", total }, { "totalPage", (total + ReportPageSize - 1) / ReportPageSize } };
        }

        public object Report(long uid, bool keywords, DateTime day, int page, int pageSize)
        {
            var rows = ReportRows(uid, keywords, day).Skip((Math.Max(page, 1) - 1) * pageSize).Take(pageSize).Cast<object>().ToList();
            return List(keywords ? "keywordList" : "creativeList", rows);
        }

        // ---- live ranks ----

        /// <summary>
        /// Every account's best active keyword for the query competes; the order is by current bid (then id).
        /// The first LeftSlots are shown on the left, the next RightSlots on the right. Exact keywords match the
        /// whole query, phrase and broad ones any query that contains them.
        /// </summary>
        public object RealTimeRank(long uid, string query)
        {
            query = (query ?? string.Empty).Trim();
            var candidates =
                from k in data.keywords
                where Active(k.status) && (string.Equals(k.word, query, StringComparison.OrdinalIgnoreCase)
                    || (!string.Equals(k.matchType, "exact", StringComparison.OrdinalIgnoreCase) && query.IndexOf(k.word, StringComparison.OrdinalIgnoreCase) >= 0))
                join g in data.groups on k.groupId equals g.id
                where Active(g.status)
                join c in data.campaigns on g.campaignId equals c.id
                where Active(c.status)
                select new { k, g, c };
            var ranked = candidates.GroupBy(x => x.c.uid)
                .Select(byAccount => byAccount.OrderByDescending(x => x.k.price ?? 0).ThenBy(x => x.k.id).First())
                .OrderByDescending(x => x.k.price ?? 0).ThenBy(x => x.k.id)
                .Take(LeftSlots + RightSlots).ToList();
            int position = ranked.FindIndex(x => x.c.uid == uid) + 1;
            Func<int, object> side = ranking =>
            {
                var mine = ranking > 0 ? ranked[position - 1] : null;
                var creative = mine == null ? null : data.creatives.FirstOrDefault(cr => cr.groupId == mine.g.id && Active(cr.status));
                return new Dictionary<string, object> { { "ranking", ranking }, { "groupid", mine == null ? 0 : mine.g.id },
                    { "campaignid", mine == null ? 0 : mine.c.id }, { "creativeid", creative == null ? 0 : creative.id } };
            };
            bool left = position > 0 && position <= LeftSlots;
            bool right = position > LeftSlots;
            return new Dictionary<string, object> { { "left", side(left ? position : 0) }, { "right", side(right ? position - LeftSlots : 0) } };
        }
    }
}
