/*
 * Reads account-level data from the remote ajax endpoint, using the cookie passed through to
 * OnlineProviderBase. Each method builds a request and sends it, either through GetMaterial or as
 * a form post wrapped in DoRetryFunction. It then validates the reply with CheckResponseResult and
 * parses the JSON into result objects. Errors raised inside each method's try block go to
 * HandleException, and the method returns whatever it had collected if that handler returns.
 * GetAccountTree can call itself one level deep, and GetMonitorFolder calls
 * GetMonitorFolderKeyword once for each folder.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class OnlineAccountProvider : OnlineProviderBase
    {
        public OnlineAccountProvider(string httpCookie)
            : base(httpCookie)
        {
        }

        /// <summary>
        /// Asks GetMaterial for the userstat and wregion fields at the "useracct" level with an
        /// empty condition, and deserializes every listData entry into an AccountInfoProperty.
        /// </summary>
        public List<AccountInfoProperty> GetAccountInfo()
        {
            List<AccountInfoProperty> accountInfos = new List<AccountInfoProperty>();

            GetMaterialParameter parameter = new GetMaterialParameter();
            parameter.Fields = new List<string>();
            parameter.Condition = new Dictionary<string, List<long>>();
            parameter.Fields.Add("userstat");
            parameter.Fields.Add("wregion");
            parameter.Level = "useracct";

            try
            {
                string requestString = this.GetMaterial(parameter);
                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                // If data or listData is absent, the indexing here throws and the error ends in
                // HandleException.
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();
                foreach (JToken item in items)
                {
                    string infostring = item.ToString();

                    AccountInfoProperty accountInfo = JsonConvert.DeserializeObject<AccountInfoProperty>(infostring);

                    accountInfos.Add(accountInfo);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return accountInfos;
        }

        /// <summary>
        /// Returns the child nodes of one tree node, each tagged with the queried id as ParentId.
        /// With the Account level and getSubNode true, each returned node's own children are
        /// fetched and appended right after that node.
        /// </summary>
        public List<AccountTreeProperty> GetAccountTree(TreeNodeLevel level, long id, bool getSubNode = false)
        {
            List<AccountTreeProperty> accountInfos = new List<AccountTreeProperty>();

            // Any level other than Account is sent as "planinfo".
            string tmplevel = level == TreeNodeLevel.Account ? "useracct" : "planinfo";
            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "GET/accounttree/childrennodes");
                // The JSON is built by hand with string.Format brace escapes. For the Account
                // level and id 123 the value is
                // {"mtlTreeNode":{"mtlLevel":"useracct","mtlId":"123"}}, with the id quoted as a
                // string.
                postData.Add("params", string.Format("{{\"mtlTreeNode\":{{\"mtlLevel\":\"{0}\",\"mtlId\":\"{1}\"}}}}", tmplevel, id));
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);

                /// GET/accounttree/childrennodes
                string requestURl = string.Format("{0}?{1}", "https://fengchao.baidu.com/nirvana/request.ajax", "path=GET/accounttree/childrennodes");
                // A new HttpWebUtility is made for each call from the inherited userId and
                // requestedCookie. The path goes both in the query string and in the "path" form
                // field.
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);

                // DoRetryFunction wraps only the HTTP send, so the check and parsing below run
                // once, on the string it finally returns.
                string requestString = this.DoRetryFunction<string>(() =>
                {
                    return webUtility.SendHttpRequest(requestURl, postData);
                });

                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                // Unlike the material calls, the nodes are the direct children of data, not of
                // data.listData.
                IList<JToken> items = dynamicResult["data"].Children().ToList();
                foreach (JToken item in items)
                {

                    AccountTreeProperty accountInfo = JsonConvert.DeserializeObject<AccountTreeProperty>(item.ToString());
                    accountInfo.ParentId = id;
                    accountInfos.Add(accountInfo);
                    if (level == TreeNodeLevel.Account)
                    {
                        if (getSubNode)
                        {
                            // The nested call uses the Campaign level with getSubNode left false,
                            // so recursion stops after one level. Its failures are handled by
                            // HandleException inside that call, so the outer loop carries on with
                            // the next account node.
                            List<AccountTreeProperty> sublist = GetAccountTree(TreeNodeLevel.Campaign, accountInfo.Id);
                            accountInfos.AddRange(sublist);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return accountInfos;
        }

        /// <summary>
        /// Lists monitor folders with their id, name and word count, and attaches each folder's
        /// keyword ids using one extra request per folder.
        /// </summary>
        public List<MonitorFolderProperty> GetMonitorFolder()
        {
            List<MonitorFolderProperty> monitorFolders = new List<MonitorFolderProperty>();

            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "GET/avatar/monifolders");
                // The request body is fixed: the three folder fields and an empty condition.
                postData.Add("params", "{\"fields\":[\"folderid\",\"foldername\",\"moniwordcount\"],\"condition\":{}}");
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);

                /// GET/avatar/monifolders
                string requestURl = string.Format("{0}?{1}", "https://fengchao.baidu.com/nirvana/request.ajax", "path=GET/avatar/monifolders");
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);

                string requestString = this.DoRetryFunction<string>(() =>
                {
                    return webUtility.SendHttpRequest(requestURl, postData);
                });

                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();
                foreach (JToken item in items)
                {
                    MonitorFolderProperty folder = JsonConvert.DeserializeObject<MonitorFolderProperty>(item.ToString());
                    // A failure while fetching one folder's keywords is logged here, and the
                    // folder is still added with KeywordIds as deserialized. Without this inner
                    // catch, such an error would reach the outer catch and stop the loop, dropping
                    // the remaining folders.
                    try
                    {
                      folder.KeywordIds = GetMonitorFolderKeyword(folder.Id);
                    }
                    catch(Exception ex)
                    {
                      Logger.Instance.WriteLog(string.Format("获取监控文件夹-{0}下关键词失败：", folder.Name), ex);
                    }
                    monitorFolders.Add(folder);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return monitorFolders;
        }

        /// <summary>
        /// Returns the winfoid of each monitored word in one folder. The folder id is written
        /// unquoted inside the condition array; for example, folder 7 gives
        /// {"fields":["winfoid"],"condition":{"folderid":[7]}}.
        /// </summary>
        public List<long> GetMonitorFolderKeyword(long folderId)
        {
            List<long> keywordIds = new List<long>();

            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "GET/avatar/moniwords");
                postData.Add("params", string.Format("{{\"fields\":[\"winfoid\"],\"condition\":{{\"folderid\":[{0}]}}}}", folderId));
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);

                /// GET/avatar/moniwords
                string requestURl = string.Format("{0}?{1}", "https://fengchao.baidu.com/nirvana/request.ajax", "path=GET/avatar/moniwords");
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);

                string requestString = this.DoRetryFunction<string>(() =>
                {
                    return webUtility.SendHttpRequest(requestURl, postData);
                });

                base.CheckResponseResult(requestString);

                JObject dynamicResult = JObject.Parse(requestString);
                IList<JToken> items = dynamicResult["data"]["listData"].Children().ToList();
                foreach (JToken item in items)
                {
                    // Each entry's winfoid token is cast directly to long.
                    keywordIds.Add((long)item["winfoid"]);
                }
            }
            catch (Exception exception)
            {
                this.HandleException(exception);
            }

            return keywordIds;
        }
    }
}
