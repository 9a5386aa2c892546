// Stands in for the Fenvitor ad platform's API: an HTTP server on 127.0.0.1 answering the paths the client (VeldaBex.Concert.Fenvitor.EvriTo) posts to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace Stubs.Fenvitor
{
    /// <summary>
    /// The posted form (format=json&amp;k=v…, values not encoded as a whole; text fields and strings inside
    /// JSON values are URL-encoded by the client).
    /// </summary>
    public class FormValues
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly Dictionary<string, string> raw = new Dictionary<string, string>();

        public FormValues(string body)
        {
            foreach (var pair in (body ?? string.Empty).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) raw[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
        }

        public bool Has(string name) { return raw.ContainsKey(name); }

        public string Text(string name)
        {
            string value;
            return raw.TryGetValue(name, out value) ? HttpUtility.UrlDecode(value) : null;
        }

        public long? Long(string name)
        {
            long v;
            return long.TryParse(Text(name), NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : (long?)null;
        }

        public double? Double(string name)
        {
            double v;
            return double.TryParse(Text(name), NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : (double?)null;
        }

        private object Parse(string name)
        {
            string value;
            if (!raw.TryGetValue(name, out value) || string.IsNullOrEmpty(value)) return null;
            try { return Json.DeserializeObject(value); }
            catch (ArgumentException) { throw new ApiFailure(FenvitorStore.BadParameter, "parameter " + name + " is not valid JSON"); }
        }

        /// <summary>A JSON array of ids such as idList=[1,2]; an absent field gives an empty list.</summary>
        public List<long> Ids(string name)
        {
            var list = Parse(name) as IEnumerable;
            return list == null ? new List<long>() : list.Cast<object>().Select(o => Convert.ToInt64(o, CultureInfo.InvariantCulture)).ToList();
        }

        public List<string> StringList(string name)
        {
            var list = Parse(name) as IEnumerable;
            return list == null ? new List<string>() : list.Cast<object>().Select(o => HttpUtility.UrlDecode(Convert.ToString(o))).ToList();
        }

        public List<Dictionary<string, object>> Objects(string name)
        {
            var list = Parse(name) as IEnumerable;
            return list == null ? new List<Dictionary<string, object>>() : list.OfType<Dictionary<string, object>>().ToList();
        }

        public Dictionary<string, object> JsonObject(string name) { return Parse(name) as Dictionary<string, object>; }

        public static string Text(Dictionary<string, object> item, string name)
        {
            object v;
            return item.TryGetValue(name, out v) && v != null ? HttpUtility.UrlDecode(Convert.ToString(v, CultureInfo.InvariantCulture)) : null;
        }

        public static long? Long(Dictionary<string, object> item, string name)
        {
            object v;
            return item.TryGetValue(name, out v) && v != null ? Convert.ToInt64(v, CultureInfo.InvariantCulture) : (long?)null;
        }

        public static double? Double(Dictionary<string, object> item, string name)
        {
            object v;
            return item.TryGetValue(name, out v) && v != null ? Convert.ToDouble(v, CultureInfo.InvariantCulture) : (double?)null;
        }

        public static IEnumerable<string> Strings(Dictionary<string, object> item, string name)
        {
            object v;
            var list = item.TryGetValue(name, out v) ? v as IEnumerable : null;
            return list == null ? Enumerable.Empty<string>() : list.Cast<object>().Select(o => Convert.ToString(o)).Where(s => s.Length > 0);
        }
    }

    /// <summary>The stand-in server. Start it in-process (tests) or run the exe: FenvitorServer.exe [port] [seed.json].</summary>
    public sealed class FenvitorServer : IDisposable
    {
        public const int DefaultPort = 18360;
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        private readonly FenvitorStore store;
        private readonly Dictionary<string, Func<long, FormValues, HttpListenerRequest, object>> routes;
        private HttpListener listener;
        private Thread loop;

        public FenvitorServer(int port, string seedJson = null)
        {
            Port = port;
            store = new FenvitorStore(Json.Deserialize<Seed>(seedJson ?? DefaultSeed()));
            routes = Routes();
        }

        public int Port { get; private set; }

        /// <summary>The value for ServiceFactory.Initialize.</summary>
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        public static string DefaultSeed()
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Stubs.Fenvitor.seed.json"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : DefaultPort;
            string seed = args.Length > 1 ? File.ReadAllText(args[1], Encoding.UTF8) : null;
            var server = new FenvitorServer(port, seed);
            server.Start();
            Console.WriteLine("Fenvitor stand-in listening on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            loop = new Thread(Listen) { IsBackground = true, Name = "FenvitorServer" };
            loop.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            listener.Close();
            listener = null;
        }

        public void Dispose() { Stop(); }

        private void Listen()
        {
            var current = listener;
            while (current != null && current.IsListening)
            {
                HttpListenerContext context;
                try { context = current.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath.TrimStart('/');
                if (request.HttpMethod == "GET" && path.StartsWith("files/"))
                {
                    byte[] bytes;
                    lock (store) bytes = store.GetFile(Path.GetFileNameWithoutExtension(path.Substring(6)));
                    if (bytes == null) response.StatusCode = 404;
                    else
                    {
                        response.ContentType = "application/octet-stream";
                        response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    return;
                }

                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var form = new FormValues(body);
                object result;
                Func<long, FormValues, HttpListenerRequest, object> route;
                try
                {
                    if (!routes.TryGetValue(path, out route)) throw new ApiFailure(FenvitorStore.BadParameter, "unknown method " + path);
                    lock (store)
                    {
                        long uid = path.StartsWith("account/") ? 0 : store.Authenticate(request.Headers["AccessToken"]);
                        result = route(uid, form, request);
                    }
                    response.Headers["resultCode"] = "0";
                }
                catch (ApiFailure failure)
                {
                    result = new Dictionary<string, object> { { "failures", new[] { new Dictionary<string, object> {
                        { "code", failure.Code }, { "message", failure.Message }, { "description", string.Empty } } } } };
                    response.Headers["resultCode"] = failure.Code.ToString(CultureInfo.InvariantCulture);
                }
                response.Headers["quotaCost"] = "1";
                response.Headers["quotaRemain"] = "9999";
                response.ContentType = "application/json; charset=utf-8";
                var json = Encoding.UTF8.GetBytes(Json.Serialize(result));
                response.OutputStream.Write(json, 0, json.Length);
            }
            catch (Exception ex)
            {
                try { response.StatusCode = 500; Console.Error.WriteLine(ex); } catch { }
            }
            finally
            {
                try { response.Close(); } catch { }
            }
        }

        private static DateTime Day(FormValues f)
        {
            DateTime day;
            if (!DateTime.TryParseExact(f.Text("startDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                throw new ApiFailure(FenvitorStore.BadParameter, "startDate must be yyyy-MM-dd");
            return day;
        }

        private static long Required(long? value, string name)
        {
            if (value == null) throw new ApiFailure(FenvitorStore.BadParameter, "parameter " + name + " missing");
            return value.Value;
        }

        private Dictionary<string, Func<long, FormValues, HttpListenerRequest, object>> Routes()
        {
            var s = store;
            return new Dictionary<string, Func<long, FormValues, HttpListenerRequest, object>>
            {
                { "account/clientLogin", (u, f, r) => s.ClientLogin(f.Text("username"), f.Text("passwd")) },
                { "account/managerLogin", (u, f, r) => s.ManagerLogin(f.Text("username"), f.Text("passwd")) },

                { "1.0/account/getInfo", (u, f, r) => s.GetInfo(u) },
                { "1.0/account/getExcludeIp", (u, f, r) => s.GetExcludeIp(u) },
                { "1.0/account/updateExcludeIp", (u, f, r) => s.UpdateExcludeIp(u, f.StringList("excludeIpList")) },
                { "1.0/account/updateBudget", (u, f, r) => s.UpdateBudget(u, f.Double("budget")) },
                { "1.0/account/getCampaignIdList", (u, f, r) => s.GetCampaignIdList(u) },
                { "1.0/account/getAllObjects", (u, f, r) => s.GetAllObjects(u, f.Ids("idList")) },
                { "1.0/account/getFileState", (u, f, r) => s.GetFileState(u, f.Text("fileId"), "http://" + r.Url.Authority + "/") },
                { "1.0/account/activationCode", (u, f, r) => s.ActivationCode(u) },

                { "1.0/campaign/getInfoByIdList", (u, f, r) => s.CampaignInfos(u, f.Ids("idList")) },
                { "1.0/campaign/getInfoById", (u, f, r) => s.CampaignInfo(u, Required(f.Long("id"), "id")) },
                { "1.0/campaign/update", (u, f, r) => s.UpdateCampaign(u, Required(f.Long("id"), "id"), f) },
                { "1.0/campaign/deleteById", (u, f, r) => s.DeleteCampaign(u, Required(f.Long("id"), "id")) },

                { "1.0/group/getIdListByCampaignId", (u, f, r) => s.GroupIdList(u, Required(f.Long("campaignId"), "campaignId"), f.Text("status")) },
                { "1.0/group/getInfoByIdList", (u, f, r) => s.GroupInfos(u, f.Ids("idList")) },
                { "1.0/group/getInfoById", (u, f, r) => s.GroupInfo(u, Required(f.Long("id"), "id")) },
                { "1.0/group/update", (u, f, r) => s.UpdateGroup(u, Required(f.Long("id"), "id"), f) },
                { "1.0/group/deleteById", (u, f, r) => s.DeleteGroup(u, Required(f.Long("id"), "id")) },

                { "1.0/keyword/getIdListByGroupId", (u, f, r) => s.KeywordIdList(u, Required(f.Long("groupId"), "groupId"), f.Text("status"), f.Text("matchType")) },
                { "1.0/keyword/getInfoByIdList", (u, f, r) => s.KeywordInfos(u, f.Ids("idList")) },
                { "1.0/keyword/getInfoById", (u, f, r) => s.KeywordInfo(u, Required(f.Long("id"), "id")) },
                { "1.0/keyword/getStatusByIdList", (u, f, r) => s.KeywordStatuses(u, f.Ids("idList")) },
                { "1.0/keyword/update", (u, f, r) => s.UpdateKeyword(u, Required(f.Long("id"), "id"), f) },
                { "1.0/keyword/updateByIdList", (u, f, r) => s.UpdateKeywordsByIdList(u, f.Ids("idList"), f) },
                { "1.0/keyword/deleteByIdList", (u, f, r) => s.DeleteKeywords(u, f.Ids("idList")) },
                { "2.0/keyword/update", (u, f, r) => s.UpdateKeywords(u, f.Objects("keywords")) },

                { "1.0/creative/getIdListByGroupId", (u, f, r) => s.CreativeIdList(u, Required(f.Long("groupId"), "groupId"), f.Text("status")) },
                { "1.0/creative/getInfoByIdList", (u, f, r) => s.CreativeInfos(u, f.Ids("idList")) },
                { "1.0/creative/getInfoById", (u, f, r) => s.CreativeInfo(u, Required(f.Long("id"), "id")) },
                { "1.0/creative/update", (u, f, r) => s.UpdateCreative(u, Required(f.Long("id"), "id"), f) },
                { "1.0/creative/deleteByIdList", (u, f, r) => s.DeleteCreatives(u, f.Ids("idList")) },

                { "2.0/sublink/getInfoByIdList", (u, f, r) => s.SublinkInfos(u, f.Ids("idList")) },
                { "2.0/sublink/update", (u, f, r) => f.Has("sublinks") ? s.UpdateSublinks(u, f.Objects("sublinks")) : s.UpdateSublink(u, Required(f.Long("id"), "id"), f) },
                { "2.0/sublink/deleteByIdList", (u, f, r) => s.DeleteSublinks(u, f.Ids("idList")) },

                { "1.0/report/keywordCount", (u, f, r) => s.ReportCount(u, true, Day(f)) },
                { "1.0/report/keyword", (u, f, r) => s.Report(u, true, Day(f), (int)(f.Long("page") ?? 1), (int)(f.Long("pageSize") ?? FenvitorStore.ReportPageSize)) },
                { "1.0/report/creativeCount", (u, f, r) => s.ReportCount(u, false, Day(f)) },
                { "1.0/report/creative", (u, f, r) => s.Report(u, false, Day(f), (int)(f.Long("page") ?? 1), (int)(f.Long("pageSize") ?? FenvitorStore.ReportPageSize)) },

                { "1.0/tool/checkUpdate", (u, f, r) => CheckUpdate(r.Headers["AppId"]) },
                { "1.0/tool/realTimeQueryResult", (u, f, r) => s.RealTimeRank(u, f.Text("queryInfo")) },
            };
        }

        /// <summary>No newer version is offered: the answer repeats the caller's AppId.</summary>
        private static object CheckUpdate(string appId)
        {
            if (string.IsNullOrEmpty(appId)) throw new ApiFailure(FenvitorStore.BadParameter, "AppId missing");
            return new Dictionary<string, object> { { "appid", appId }, { "url", string.Empty } };
        }
    }
}
