/*
 * Reads and edits keywords through OnlineProviderBase. Reads build a GetMaterialParameter at the
 * wordinfo level, send it with GetMaterial and parse each data.listData entry; ConvertKeyword or
 * GetKeywordStatus then turn raw ajax codes for status, match type and quality score into enum
 * values. Writes post JSON for the MOD/keyword or MOD/keyword/diffbid path with userId, userToken
 * and requestedCookie, sent through DoRetryFunction. Responses go through the base
 * CheckResponseResult or through the override here, which also throws on statuses 700 and 400, and
 * CheckKeywordError reads per-keyword failures into an id-to-message map. Exceptions go to
 * HandleException, after which most methods return what they have gathered.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using Newtonsoft.Json;
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class OnlineKeywordProvider : OnlineProviderBase
    {

        public OnlineKeywordProvider(string httpCookie)
            : base(httpCookie)
        {

        }

        /// <summary>
        /// Fetches the current settings of specific keywords, filtered by winfoid, and returns them
        /// normalized by ConvertKeyword. It calls base.CheckResponseResult directly, so the extra
        /// 700 and 400 checks of the override below are not applied to this response.
        /// </summary>
        public List<KeywordProperty> GetKeywordBaseInfo(IList<long> keywordIds)
        {
            List<KeywordProperty> keywordPropertyList = new List<KeywordProperty>();
            GetMaterialParameter parms = new GetMaterialParameter();
            parms.Fields = new List<string>();
            parms.Condition = new Dictionary<string, List<long>>();
            parms.Fields.Add("winfoid");
            parms.Fields.Add("bid");
            parms.Fields.Add("wordstat");
            parms.Fields.Add("pausestat");
            parms.Fields.Add("pcshowq");
            parms.Fields.Add("mshowq");
            parms.Fields.Add("wctrl");
            parms.Fields.Add("wmatch");
            parms.Fields.Add("unitbid");
            parms.Fields.Add("pcqscore");
            parms.Fields.Add("mqscore");
            // ToList copies the ids into the List<long> that Condition needs; a null keywordIds
            // throws here, before the try, so HandleException never receives that exception.
            parms.Condition.Add("winfoid", keywordIds.ToList());
            parms.Level = "wordinfo";
            try
            {
                string responseContent = GetMaterial(parms);
                base.CheckResponseResult(responseContent);
                JObject jObject = JObject.Parse(responseContent);
                IList<JToken> listData = jObject["data"]["listData"].Children().ToList();
                foreach (var item in listData)
                {
                    string keywordProperty = item.ToString();
                    KeywordProperty keyword = JsonConvert.DeserializeObject<KeywordProperty>(keywordProperty);
                    // ConvertKeyword rewrites the parsed object in place before it is stored, so
                    // every keyword in the returned list already carries converted status, match
                    // type and quality scores.
                    ConvertKeyword(keyword);
                    keywordPropertyList.Add(keyword);
                }

                CheckKeywordError(responseContent);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return keywordPropertyList;
        }

        /// <summary>
        /// Lists keywords with their settings and the clks, paysum, shows, trans and avgprice
        /// figures between startTime and endTime, which are passed on as given without any format
        /// check. The result is limited to the given plans or else units, and rows are converted
        /// exactly as in GetKeywordBaseInfo.
        /// </summary>
        public List<KeywordProperty> GetKeywordInfo(string startTime, string endTime, IList<long> planIds, IList<long> unitIds)
        {
            List<KeywordProperty> keywordPropertyList = new List<KeywordProperty>();
            GetMaterialParameter parms = new GetMaterialParameter();
            parms.Fields = new List<string>();
            parms.Condition = new Dictionary<string, List<long>>();

            parms.Fields.Add("showword");
            parms.Fields.Add("wordstat");
            parms.Fields.Add("bid");
            parms.Fields.Add("wmatch");
            parms.Fields.Add("pcshowq");
            parms.Fields.Add("mshowq");
            parms.Fields.Add("showqstat");
            parms.Fields.Add("clks");
            parms.Fields.Add("paysum");
            parms.Fields.Add("shows");
            parms.Fields.Add("trans");
            parms.Fields.Add("avgprice");
            parms.Fields.Add("winfoid");
            parms.Fields.Add("unitid");
            parms.Fields.Add("planid");
            parms.Fields.Add("unitbid");
            parms.Fields.Add("wordid");
            parms.Fields.Add("shadow_wurl");
            parms.Fields.Add("pausestat");
            parms.Fields.Add("activestat");
            parms.Fields.Add("wctrl");
            parms.Fields.Add("wurl");
            parms.Fields.Add("shadow_wurl");
            parms.Fields.Add("mwurl");
            parms.Fields.Add("shadow_mwurl");
            parms.Fields.Add("pcqscore");
            parms.Fields.Add("mqscore");

            parms.Level = "wordinfo";
            // Asks for at most 18000 rows in one request; nothing in this method pages beyond
            // that.
            parms.Limit = 18000;
            parms.StartTime = startTime;
            parms.EndTime = endTime;
           
            // planIds wins when both lists are given, and unitIds is used only when planIds is
            // null. An empty but non-null planIds still takes this branch and sends an empty
            // planid list; with both null the request carries an empty condition map.
            if (planIds != null)
            {
                parms.Condition.Add("planid", planIds.ToList());
            }
            else if (unitIds != null)
            {
                parms.Condition.Add("unitid", unitIds.ToList());
            }
            try
            {
                string responseContent = GetMaterial(parms);
                base.CheckResponseResult(responseContent);
                JObject jObject = JObject.Parse(responseContent);
                IList<JToken> listData = jObject["data"]["listData"].Children().ToList();
                foreach (var item in listData)
                {
                    string keywordProperty = item.ToString();
                    KeywordProperty keyword = JsonConvert.DeserializeObject<KeywordProperty>(keywordProperty);
                    ConvertKeyword(keyword);
                    keywordPropertyList.Add(keyword);
                }
                CheckKeywordError(responseContent);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return keywordPropertyList;
        }


        /// <summary>
        /// upload keyword's matchType
        /// </summary>
        /// <param name="matchType">api 'u' matchType</param>
        public IDictionary<long, string> UploadMatchType(IList<string> keywordIds, int matchType, bool isExactPhrase)
        {
            // Stays empty if anything fails before a response arrives; CheckKeywordError then
            // cannot parse it, swallows that error, and the method returns an empty map.
            string responseContent = string.Empty;
            
            try
            {
                // GetAjaxMatchType returns -1 for an unknown API type, and the request is still
                // sent with that value.
                int ajaxMatchType = this.GetAjaxMatchType(matchType);
                // wctrl is 1 for exact phrase and 0 otherwise; the overload below takes this value
                // directly as an int.
                int ajaxPhraseType = isExactPhrase ? 1 : 0;

                ModifyKeywordParameter parms = new ModifyKeywordParameter();
                parms.KeywordIds = keywordIds.ToList();
                parms.Items = new Dictionary<string, string>();
                parms.Items.Add("wctrl", ajaxPhraseType.ToString());
                parms.Items.Add("wmatch", ajaxMatchType.ToString());

                // NullValueHandling.Ignore leaves any null member of ModifyKeywordParameter out of
                // the JSON, so unset members are not sent as null.
                string dataToSend = JsonConvert.SerializeObject(
                    parms,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "MOD/keyword");
                postData.Add("params", dataToSend);
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);
                // The path goes both into the form body and into the query string of the request
                // URL.
                string requestURl = string.Format("{0}?{1}", "http://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/keyword");
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);
                // The send is handed to DoRetryFunction as a delegate; whatever string it returns
                // becomes responseContent and is then checked.
                responseContent = DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
                base.CheckResponseResult(responseContent);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            // Returns keyword id to message for each failed keyword; an empty map means either no
            // error entries or a response that could not be read.
            return CheckKeywordError(responseContent);
        }

        /// <summary>
        /// Same request as the bool overload, but phraseType is sent as wctrl unchanged, so callers
        /// can pass codes other than 0 and 1.
        /// </summary>
        public IDictionary<long, string> UploadMatchType(IList<string> keywordIds, int matchType, int phraseType)
        {
            string responseContent = string.Empty;
            try
            {
                int ajaxMatchType = this.GetAjaxMatchType(matchType);
                int ajaxPhraseType = phraseType;

                ModifyKeywordParameter parms = new ModifyKeywordParameter();
                parms.KeywordIds = keywordIds.ToList();
                parms.Items = new Dictionary<string, string>();
                parms.Items.Add("wctrl", ajaxPhraseType.ToString());
                parms.Items.Add("wmatch", ajaxMatchType.ToString());

                string dataToSend = JsonConvert.SerializeObject(
                    parms,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "MOD/keyword");
                postData.Add("params", dataToSend);
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);
                string requestURl = string.Format("{0}?{1}", "http://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/keyword");
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);
                responseContent = DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
                base.CheckResponseResult(responseContent);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return CheckKeywordError(responseContent);
        }

        /// <summary>
        /// Sets one keyword's bid and returns its resulting status read from the response and
        /// converted by GetKeywordStatus. It returns -1 when the response data is empty or when any
        /// exception reaches the catch.
        /// </summary>
        public int UploadKeywordBid(long keywordId, float newBid)
        {
            string responseContent;
            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("path", "MOD/keyword");
                // Builds the JSON by hand. For keyword 123 and bid 1.5 it gives
                // {"winfoid":["123"],"items":{"bid":"1.5"}}. The float is formatted with the
                // invariant culture, so the decimal separator is always a dot.
                postData.Add("params", string.Format("{{\"winfoid\":[\"{0}\"],\"items\":{{\"bid\":\"{1}\"}}}}", keywordId, newBid.ToString(CultureInfo.InvariantCulture)));
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);
                string requestURl = string.Format("{0}?{1}", "http://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/keyword");
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);
                responseContent = DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
                // This uses the overridden check, so a 700 or 400 status throws
                // OnlineRequestException, which the catch turns into -1 after HandleException.
                CheckResponseResult(responseContent);
                JObject jObject = JObject.Parse(responseContent);
                // First.First steps into the value of the first property under data. For data
                // {"123":{"wordstat":0}} this reads 0 and returns 41; a missing wordstat makes the
                // int cast throw, which also ends in -1.
                return jObject["data"].Count() > 0 ? this.GetKeywordStatus((int)jObject["data"].First.First["wordstat"])
                    : -1;
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Sends all bids in one MOD/keyword/diffbid request and returns errors only, keyed by
        /// keyword id; ids that succeeded do not appear. An empty dictionary still sends
        /// {"winfoid2bid":{}}.
        /// </summary>
        public IDictionary<long, string> UploadKeywordBid(IDictionary<long, float> keywordBids)
        {
            string responseContent = string.Empty;
            Dictionary<long, string> allErrors = new Dictionary<long, string>();
            try
            {
                ModifyKeywordParameter parms = new ModifyKeywordParameter();
                Dictionary<string, string> postData = new Dictionary<string, string>();
                parms.Items = new Dictionary<string, string>();
                parms.Items.Add("bid", keywordBids.ToString());

                postData.Add("path", "MOD/keyword/diffbid");
                // Placeholder only; the real JSON is stored under the same key once it has been
                // built below.
                postData.Add("params", string.Empty);
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);
                #region construct upload data
                StringBuilder sbParams = new StringBuilder();
                foreach (KeyValuePair<long, float> kvp in keywordBids)
                {
                    if (sbParams.Length > 0)
                    {
                        sbParams.Append(",");
                    }
                    // Each pair is written as "id":bid, so bids of 2.5 and 3 for ids 11 and 12
                    // give "11":2.5,"12":3. The bid is unquoted and invariant-formatted.
                    sbParams.Append("\"").Append(kvp.Key.ToString()).Append("\"").Append(":").Append(kvp.Value.ToString(CultureInfo.InvariantCulture));
                }

                // The doubled braces are format escapes for literal { and }, so the example pairs
                // give {"winfoid2bid":{"11":2.5,"12":3}}.
                string dataToSend = string.Format("{{\"winfoid2bid\":{{{0}}}}}", sbParams.ToString());

                #endregion

                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);
                // The indexer replaces the empty placeholder; calling Add here would throw because
                // the key already exists.
                postData["params"] = dataToSend;
                string requestURl = string.Format("{0}?{1}", "http://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/keyword/diffbid");
                responseContent = DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
                base.CheckResponseResult(responseContent);
                // If anything before this point throws, allErrors stays empty and is returned as
                // it is after HandleException.
                IDictionary<long, string> errors = CheckKeywordError(responseContent);
                foreach (KeyValuePair<long, string> error in errors)
                {
                    if (!allErrors.ContainsKey(error.Key))
                    {
                        allErrors.Add(error.Key, error.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return allErrors;
        }

        /// <summary>
        /// Same diffbid request as UploadKeywordBid, built the same way, but it also reads the
        /// response data. Keywords that report a wordstat go into the returned map with their
        /// converted status, and per-keyword failures go into errorList.
        /// </summary>
        public IDictionary<long, int> BulkUploadKeywordBid(IDictionary<long, float> keywordBids, out IDictionary<long, string> errorList)
        {
            Dictionary<long, int> successList = new Dictionary<long, int>();
            // Assigned before the try, so the out parameter is set even when the request throws.
            errorList = new Dictionary<long, string>();
            string responseContent;
            try
            {
                ModifyKeywordParameter parms = new ModifyKeywordParameter();
                Dictionary<string, string> postData = new Dictionary<string, string>();
                parms.Items = new Dictionary<string, string>();
                parms.Items.Add("bid", keywordBids.ToString());

                postData.Add("path", "MOD/keyword/diffbid");
                postData.Add("params", string.Empty);
                postData.Add("userid", this.userId);
                postData.Add("token", this.userToken);
                #region construct upload data

                StringBuilder sbParams = new StringBuilder();
                foreach (KeyValuePair<long, float> kvp in keywordBids)
                {
                    if (sbParams.Length > 0)
                    {
                        sbParams.Append(",");
                    }
                    sbParams.Append("\"").Append(kvp.Key.ToString()).Append("\"").Append(":").Append(kvp.Value.ToString(CultureInfo.InvariantCulture));
                }

                string dataToSend = string.Format("{{\"winfoid2bid\":{{{0}}}}}", sbParams.ToString());

                #endregion
                HttpWebUtility webUtility = new HttpWebUtility(this.userId, this.requestedCookie);
                postData["params"] = dataToSend;
                string requestURl = string.Format("{0}?{1}", "http://fengchao.baidu.com/nirvana/request.ajax", "path=MOD/keyword/diffbid");
                responseContent = DoRetryFunction(() => webUtility.SendHttpRequest(requestURl, postData));
                base.CheckResponseResult(responseContent);
                JObject jResponse = JObject.Parse(responseContent);
                // A response without a data key makes this loop throw; HandleException then
                // receives it and successList is returned empty.
                foreach (JToken jData in jResponse["data"])
                {
                    // Only properties of data are considered; jData.First is the property's value,
                    // so First["wordstat"] looks inside that value object.
                    if (jData.HasValues && jData is JProperty && jData.First["wordstat"] != null)
                    {
                        JProperty jDataItem = jData as JProperty;
                        long keywordId;
                        int keywrdStatus;
                        // Property names that do not parse as a long are skipped.
                        if (long.TryParse(jDataItem.Name, out keywordId) && !successList.ContainsKey(keywordId))
                        {
                            // For example a wordstat of 2 is stored as 43 (2 + 41), while 13 and
                            // 14 map to the named KeywordStatus values.
                            keywrdStatus = this.GetKeywordStatus((int)jDataItem.Value["wordstat"]);
                            successList.Add(keywordId, keywrdStatus);
                        }
                    }
                }
                IDictionary<long, string> errors = CheckKeywordError(responseContent);
                foreach (KeyValuePair<long, string> error in errors)
                {
                    if (!errorList.ContainsKey(error.Key))
                    {
                        errorList.Add(error.Key, error.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return successList;
        }

        /// <summary>
        /// Runs the base check first, then reads the top-level status string. Status 700 throws
        /// with a message that the keyword id does not exist, 400 throws with a message chosen by
        /// the test below, and any other status passes. Both throws use urn:argument:002 and
        /// TraceEventType.Error and append the full response after Result:.
        /// </summary>
        protected override void CheckResponseResult(string result)
        {
            base.CheckResponseResult(result);
            JObject jObject = JObject.Parse(result);
            // A response without a status key makes this line throw NullReferenceException before
            // the switch is reached.
            string status = jObject["status"].ToString();
            StringBuilder sbError = new StringBuilder();
            switch (status)
            {
                case "700":
                    sbError.AppendLine(@"Message:关键词ID 不存在");
                    sbError.AppendLine(string.Format("Result:{0}", result));
                    throw new OnlineRequestException(
                        "urn:argument:002",
                        sbError.ToString(),
                        TraceEventType.Error);
                case "400":
                    // A plain substring test on the raw text, so code 611 anywhere in the response
                    // selects the missing-id message; every other 400 gets the bid-too-low
                    // message.
                    if (result.Contains("\"code\":611"))
                    {
                        sbError.AppendLine(@"Message:关键词ID 不存在");
                    }
                    else
                    {
                        sbError.AppendLine(@"Message:关键词投放价格过低");
                    }
                    sbError.AppendLine(string.Format("Result:{0}", result));
                    throw new OnlineRequestException(
                        "urn:argument:002",
                        sbError.ToString(),
                        TraceEventType.Error);
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds keyword id to message from the error object of a response. Any parse or lookup
        /// failure is swallowed by the empty catch, and the entries added up to that point are
        /// returned.
        /// </summary>
        private IDictionary<long, string> CheckKeywordError(string result)
        {
            var errorCollection = new Dictionary<long, string>();
            try
            {
                var resultObject = JObject.Parse(result);
                int status = (int)resultObject["status"];
                // With status 200 any error content is ignored. If the status is not 200 and there
                // is no error key, the lookup throws and an empty map is returned.
                if (status != 200 && resultObject["error"].Children().Count() > 0)
                {
                    var errorList = resultObject["error"].Children().ToList();
                    foreach (var errorChild in errorList)
                    {
                        if (errorChild is JProperty)
                        {
                            var keywordId = ((JProperty)errorChild).Name;
                            var errorCode = string.Empty;
                            var errorMsg = string.Empty;
                            // Only the first of winfoid, bid and wmatch that carries a code is
                            // used, checked in that order; with none of them errorCode stays empty
                            // and the default case applies.
                            if (((JProperty)errorChild).Value.SelectToken("winfoid.code") != null)
                            {
                                errorCode = ((JProperty)errorChild).Value.SelectToken("winfoid.code").ToString();
                                errorMsg = ((JProperty)errorChild).Value.SelectToken("winfoid.message").ToString();
                            }
                            else if (((JProperty)errorChild).Value.SelectToken("bid.code") != null)
                            {
                                errorCode = ((JProperty)errorChild).Value.SelectToken("bid.code").ToString();
                                errorMsg = ((JProperty)errorChild).Value.SelectToken("bid.message").ToString();
                            }
                            else if (((JProperty)errorChild).Value.SelectToken("wmatch.code") != null)
                            {
                                errorCode = ((JProperty)errorChild).Value.SelectToken("wmatch.code").ToString();
                                errorMsg = ((JProperty)errorChild).Value.SelectToken("wmatch.message").ToString();
                            }
                            // The message read above is replaced in every case: codes 611, 5 and
                            // 644 get fixed texts, and any other code gets the whole error
                            // property's JSON. For example "123":{"bid":{"code":5,…}} gives key
                            // 123 with the bid-too-low text.
                            switch (errorCode)
                            {
                                case "611":
                                    errorMsg = "关键词已被删除！";
                                    break;
                                case "5":
                                    errorMsg = "关键词出价过低！";
                                    break;
                                case "644":
                                    errorMsg = "关键词修改失败，该关键词存在于计划和单元层级否定/精确否定关键词列表中！";
                                    break;
                                default:
                                    errorMsg = errorChild.ToString();
                                    break;
                            }

                            long keywordIdlong;
                            // An id that does not parse is stored under 0. A second entry with the
                            // same key makes Add throw, and the catch then returns only the
                            // entries added before it.
                            long.TryParse(keywordId, out keywordIdlong);
                            errorCollection.Add(keywordIdlong, errorMsg);
                        }
                    }
                }
            }
            catch { }
            return errorCollection;
        }

        /// <summary>
        /// Normalizes one parsed keyword in place; it is called once per row by both keyword list
        /// readers.
        /// </summary>
        private void ConvertKeyword(KeywordProperty keyword)
        {
            keyword.Status = this.GetKeywordStatus(keyword.Status);
            // Maps the same three ajax codes that GetAjaxMatchType produces; any other match code
            // is left unchanged.
            switch (keyword.MatchType)
            {
                case 15:
                    keyword.MatchType = (int)KeywordMatchType.Exact;
                    break;
                case 63:
                    keyword.MatchType = (int)KeywordMatchType.Modified;
                    break;
                case 31:
                    keyword.MatchType = (int)KeywordMatchType.Phrase;
                    break;
            }
            // A keyword without its own bid reports the ad group bid instead.
            if (string.IsNullOrEmpty(keyword.Bid))
            {
                keyword.Bid = keyword.AdgroupBid;
            }

            // A null raw score becomes KeywordQualityScore.Unknown; other values are remapped by
            // GetKeywordQualityScore.
            keyword.PCQualityScore = this.GetKeywordQualityScore(keyword.PCQualityScore);
            keyword.MobileQualityScore = this.GetKeywordQualityScore(keyword.MobileQualityScore);

            // The LinkUrlNew and MobileLinkUrlNew values, when present, take the place of the
            // plain link URLs.
            if (!string.IsNullOrEmpty(keyword.LinkUrlNew))
            {
                keyword.LinkUrl = keyword.LinkUrlNew;
            }

            if (!string.IsNullOrEmpty(keyword.MobileLinkUrlNew))
            {
                keyword.MobileLinkUrl = keyword.MobileLinkUrlNew;
            }
        }

        /// <summary>
        /// Fetches only winfoid and wordstat for the given ids and returns keyword id to converted
        /// status.
        /// </summary>
        public IDictionary<long, int> GetKeywordStatus(IList<long> keywordIds)
        {
            var resultDic = new Dictionary<long, int>();
            GetMaterialParameter parms = new GetMaterialParameter();
            parms.Fields = new List<string>();
            parms.Condition = new Dictionary<string, List<long>>();
            parms.Fields.Add("winfoid");
            parms.Fields.Add("wordstat");
            parms.Condition.Add("winfoid", keywordIds.ToList());
            parms.Level = "wordinfo";
            try
            {
                string responseContent = GetMaterial(parms);
                // Unlike GetKeywordBaseInfo, this goes through the override, so a 700 or 400
                // status throws, goes to HandleException, and an empty map is returned.
                CheckResponseResult(responseContent);
                JObject jObject = JObject.Parse(responseContent);
                IList<JToken> listData = jObject["data"]["listData"].Children().ToList();
                foreach (var item in listData)
                {
                    var keywordStatus = this.GetKeywordStatus((int)item["wordstat"]);
                    // A missing winfoid makes the long cast throw and ends the loop; entries added
                    // before that point are still returned.
                    var keywordId = (long)item["winfoid"];
                    if (!resultDic.ContainsKey(keywordId))
                    {
                        resultDic.Add(keywordId, keywordStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return resultDic;
        }



        /// <summary>
        /// Translates the API match type to the ajax wmatch code: 1 gives 63, 2 gives 31, 3 gives
        /// 15, and any other value gives -1.
        /// </summary>
        private int GetAjaxMatchType(int apiMatchType)
        {
            switch (apiMatchType)
            {
                case 1:
                    return 63;
                case 2:
                    return 31;
                case 3:
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Codes 13 and 14 have named KeywordStatus values, and every other code is shifted by 41,
        /// so 0 becomes 41 and 5 becomes 46.
        /// </summary>
        private int GetKeywordStatus(int ajaxStatusValue)
        {
            if (ajaxStatusValue == 13)
            {
                return (int)KeywordStatus.CreativePaused;
            }
            if (ajaxStatusValue == 14)
            {
                return (int)KeywordStatus.Suspend;
            }
            return ajaxStatusValue + 41;
        }

        /// <summary>
        /// Starts from the raw value, or from Unknown when it is null, then overrides known codes:
        /// 30 becomes 3, 11 Average, 13 Best, 21 AveragePerfect, 22 Unknown and 23 Perfect. Code 12
        /// and any code not listed pass through unchanged, so 12 stays 12.
        /// </summary>
        private int GetKeywordQualityScore(int? ajaxQualityScore)
        {
            int qualityScore = !ajaxQualityScore.HasValue ? (int)KeywordQualityScore.Unknown : ajaxQualityScore.Value;
            switch (ajaxQualityScore)
            {
                default:
                    break;
                case 30:
                    qualityScore = 3;
                    break;
                case 12:
                    break;
                case 11:
                    qualityScore = (int)KeywordQualityScore.Average;
                    break;
                case 13:
                    qualityScore = (int)KeywordQualityScore.Best;
                    break;
                case 21:
                    qualityScore = (int)KeywordQualityScore.AveragePerfect;
                    break;
                case 22:
                    qualityScore = (int)KeywordQualityScore.Unknown;
                    break;
                case 23:
                    qualityScore = (int)KeywordQualityScore.Perfect;
                    break;
            }
            return qualityScore;
        }
    }
}
