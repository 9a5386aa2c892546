/*
 * Pushes locally edited search-engine objects (accounts, campaigns, ad groups, keywords and ads)
 * to the Phoenix online service. For each object it sends only the fields that differ from its
 * original copy, or every handled field when the original's ID is negative. UpdateObjects reads
 * the detail type of the first object and builds native request objects through the Phoenix
 * wrapper classes. It sends them through DoProcedureCall with the service returned by the matching
 * Get...Service call. Response-header errors go through CollectErrorMessage, and call failures are
 * recorded per object; all of them share one StringBuilder, one failure dictionary and one
 * SearchEngineException, and any collected message ends in a single
 * SEMObjectOnlineServiceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects {
    /// <summary>
    /// 百度系统信息服务类型
    /// </summary>
    public sealed partial class PhoenixOnlineService : ISEMOnlineService {
        /// <summary>
        /// objects and originalObjects are read as parallel sequences: index i of originalObjects
        /// must be the pre-edit copy of the i-th object, castable to the same Phoenix type. Null or
        /// empty input returns without any call. The method throws at most once, after every batch
        /// has been tried, so a failing batch does not stop the batches after it.
        /// </summary>
        public void UpdateObjects(SEMAccountBase account, SEMObjectBase parent,
            IEnumerable<SEMObjectBase> objects, SEMObjectBase[] originalObjects) {
            if (objects == null) {
                return;
            }

            // Copies the sequence so it is enumerated once and can be indexed in step with
            // originalObjects.
            var objList = new List<SEMObjectBase>(objects);
            if (objList.Count == 0) {
                return;
            }

            // Only the first object's detail type picks the branch; the cast to that branch's
            // Phoenix type is then applied to every element.
            var vType = objList[0].ObjectDetailType;
            // Dictionary.Add throws on a key that is already present, so each object may be
            // recorded as failed only once; the keys become the failed-object list of the final
            // exception.
            var exDict = new Dictionary<SEMObjectBase, List<Failure>>(objList.Count);
            // Gathers error text, each message written here prefixed by \r\n; a non-empty builder
            // after sending is what triggers the final exception.
            var sb = new StringBuilder(1024);
            // Receives one SearchEngineError per failed object across all batches and is handed to
            // the thrown exception.
            var ex = new SearchEngineException();

            switch (vType) {
                case SEMObjectDetailType.Account: {
                        var g = 0;
                        var types = new List<AccountInfoType[]>(objList.Count);
                        // as yields null when ParentUser is not a PhoenixUser; one service
                        // instance is built and reused for every account.
                        var cert = (account.ParentUser as PhoenixUser);
                        var accountService = GetAccountService(cert);
                        while (g < objList.Count) {
                            // Batches hold one account each because n is g + 1; e.g. three
                            // accounts give the ranges 0–1, 1–2 and 2–3, each sent in its own
                            // call.
                            var n = Math.Min(g + 1, objList.Count);
                            for (var i = g; i < n; i++) {
                                var exAc = (originalObjects[i] as PhoenixAccount);
                                var ac = (objList[i] as PhoenixAccount);
                                var ait = new AccountInfoType();
                                // A negative original ID counts every field as changed. Budget and
                                // budget type are sent as a pair when either differs, with null
                                // mapped to 0, and the Specified flags make the XML serializer
                                // emit these value-type fields.
                                if (exAc.ID < 0L ||
                                    exAc.Budget != ac.Budget ||
                                    exAc.BudgetType != ac.BudgetType) {
                                    ait.budget = ac.Budget ?? 0;
                                    ait.budgetSpecified = true;

                                    ait.budgetType = ac.BudgetType ?? 0;
                                    ait.budgetTypeSpecified = true;
                                }

                                // Region lists are compared element by element in order, so a
                                // reordered list is also resent.
                                if (exAc.ID < 0L ||
                                    !ObjectListUtility.CompareIntArrayWithOrder(exAc.RegionTarget, ac.RegionTarget)) {
                                    ait.regionTarget = ac.RegionTarget;
                                }

                                if (exAc.ID < 0L ||
                                    !ObjectListUtility.CompareStringArrayWithOrder(exAc.ExcludeIp, ac.ExcludeIp, true)) {
                                    ait.excludeIp = ac.ExcludeIp;

                                    // A changed list that is now null is sent as the one-element
                                    // array {"$"} instead of null.
                                    if (ait.excludeIp == null) {
                                        ait.excludeIp = new[] { "$" };
                                    }
                                }

                                // Each account is wrapped in its own one-element array and
                                // appended, so types grows by exactly one entry per batch.
                                types.Add(new[] { ait });
                            }

                            try {
                                // Only the most recently built entry is sent. Because types is
                                // never cleared, this is the entry from the object of the
                                // current batch.
                                var ait = types.SelectMany(obj => obj).
                                    LastOrDefault();
                                // updateAccountInfo takes the entry by ref, so the proxy may
                                // replace the captured local ait.
                                DoProcedureCall(new Action(() => { accountService.updateAccountInfo(ref ait); }));
                                // The whole objList, not only the current batch, is handed to
                                // CollectErrorMessage.
                                CollectErrorMessage(accountService.ResHeaderValue, exDict, ex, sb, objList);
                            } catch (SoapException se) {
                                // The SOAP fault code name is parsed as an integer error code, and
                                // a non-numeric name gives -1. Each object in the range g..n (one
                                // account here) is recorded with its name, ID, status and detail
                                // type.
                                int eCode;
                                sb.Append("\r\n").Append(se.Message);
                                var objFailures = objList.GetRange(g, n - g);
                                foreach (var objFailure in objFailures) {
                                    exDict.Add(objFailure, null);
                                    ex.AddError(
                                        new SearchEngineError { Message = se.Message, ErrorCode = int.TryParse(se.Code.Name, out eCode) ? eCode : -1 },
                                        new SearchEngineErrorObject { Name = objFailure.Name, Id = objFailure.ID, ObjectStatus = (int)objFailure.LocalStatus, DetailType = (int)objFailure.ObjectDetailType });
                                }
                            } catch (Exception e) {
                                // Any other failure gets the fixed code 447702 and no error
                                // object.
                                sb.Append("\r\n").Append(e.Message);
                                var objFailures = objList.GetRange(g, n - g);
                                foreach (var objFailure in objFailures) {
                                    exDict.Add(objFailure, null);
                                    ex.AddError(
                                        new SearchEngineError { Message = e.Message, ErrorCode = 447702 },
                                        null);
                                }
                            }

                            // Moving to n advances to the next batch even after a failure, so
                            // later accounts are still sent.
                            g = n;
                        }

                        if (sb.Length > 0) {
                            // Drops the \r\n written in front of the first message, so the text
                            // starts with the message itself.
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(exDict.Select(obj => obj.Key), sb.ToString(), ex);
                        }

                        break;
                    }
                // Campaigns are built in one-object batches, but all of them go out together in
                // one updateCampaign call after the loop, so a failed call marks every campaign as
                // failed.
                case SEMObjectDetailType.Campaign: {
                        var g = 0;
                        var types = new List<CampaignType>(objList.Count);
                        var cert = (account.ParentUser as PhoenixUser);
                        var planService = GetCampaignService(cert);
                        while (g < objList.Count) {
                            var n = Math.Min(g + 1, objList.Count);
                            for (var i = g; i < n; i++) {
                                var exPlan = (originalObjects[i] as PhoenixCampaign);
                                var plan = (objList[i] as PhoenixCampaign);
                                // nat starts with only the ID; each field below is assigned only
                                // when it changed or the original is new.
                                var nat = new PhoenixCampaign(plan.ID);

                                if (exPlan.ID < 0L ||
                                    exPlan.Name != plan.Name) {
                                    nat.Name = plan.Name;
                                }

                                if (exPlan.ID < 0L ||
                                    exPlan.Budget != plan.Budget) {
                                    // A null budget is sent as 0.
                                    nat.Budget = plan.Budget ?? 0;
                                }

                                if (exPlan.ID < 0L ||
                                    !ObjectListUtility.CompareIntArrayWithOrder(exPlan.RegionTarget, plan.RegionTarget)) {
                                    // A null region list becomes a one-element int array holding
                                    // 0.
                                    nat.RegionTarget = plan.RegionTarget ?? new int[1];
                                }

                                if (exPlan.ID < 0L ||
                                    exPlan.PriceRatio != plan.PriceRatio) {
                                    // A null price ratio is sent as 1.
                                    nat.PriceRatio = plan.PriceRatio ?? 1;
                                }

                                if (exPlan.ID < 0L ||
                                    !ObjectListUtility.CompareStringArrayWithOrder(exPlan.ExcludeIp, plan.ExcludeIp, true)) {
                                    nat.ExcludeIp = plan.ExcludeIp;

                                    // As with accounts, a changed list that is now null is
                                    // replaced by {"$"}; the same applies to the two word lists
                                    // below.
                                    if (nat.ExcludeIp == null) {
                                        nat.ExcludeIp = new[] { "$" };
                                    }
                                }

                                if (exPlan.ID < 0L ||
                                    !ObjectListUtility.CompareStringArrayWithOrder(exPlan.ExcludeWord, plan.ExcludeWord, true)) {
                                    nat.ExcludeWord = plan.ExcludeWord;

                                    if (nat.ExcludeWord == null) {
                                        nat.ExcludeWord = new[] { "$" };
                                    }
                                }

                                if (exPlan.ID < 0L ||
                                    !ObjectListUtility.CompareStringArrayWithOrder(exPlan.ExactNegativeWords, plan.ExactNegativeWords, true)) {
                                    nat.ExactNegativeWords = plan.ExactNegativeWords;

                                    if (nat.ExactNegativeWords == null) {
                                        nat.ExactNegativeWords = new[] { "$" };
                                    }
                                }

                                if (exPlan.ID < 0L ||
                                    !CompareScheduleWithOrder(exPlan.Schedule, plan.Schedule)) {
                                    nat.Schedule = plan.Schedule;

                                    if (nat.Schedule == null) {
                                        nat.Schedule = new[] { new ScheduleType { weekDay = 0, startHour = 0, endHour = 1 } };
                                    }
                                }

                                if (exPlan.ID < 0L ||
                                    exPlan.ShowProb != plan.ShowProb) {
                                    nat.ShowProb = plan.ShowProb;
                                }

                                if (exPlan.ID < 0L ||
                                    exPlan.Pause != plan.Pause) {
                                    nat.Pause = plan.Pause;
                                }

                                // types stays in the same order as objList, one native campaign
                                // per object.
                                types.Add(nat.NativeCampaign);
                            }

                            g = n;
                        }

                        try {
                            var nat = types.ToArray();
                            DoProcedureCall(new Action(() => { planService.updateCampaign(ref nat); }));
                            CollectErrorMessage(planService.ResHeaderValue, exDict, ex, sb, objList);
                        } catch (SoapException se) {
                            int eCode;
                            sb.Append("\r\n").Append(se.Message);
                            // One call covers every campaign, so a call failure records each
                            // object in objList.
                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = se.Message, ErrorCode = int.TryParse(se.Code.Name, out eCode) ? eCode : -1 },
                                    new SearchEngineErrorObject { Name = objFailure.Name, Id = objFailure.ID, ObjectStatus = (int)objFailure.LocalStatus, DetailType = (int)objFailure.ObjectDetailType });
                            }
                        } catch (Exception e) {
                            sb.Append("\r\n").Append(e.Message);
                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = e.Message, ErrorCode = 447702 },
                                    null);
                            }
                        }

                        if (sb.Length > 0) {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(exDict.Select(obj => obj.Key), sb.ToString(), ex);
                        }

                        break;
                    }
                case SEMObjectDetailType.AdGroup: {
                        var g = 0;
                        var types = new List<AdgroupType>(objList.Count);
                        var cert = (account.ParentUser as PhoenixUser);
                        var unitService = GetAdgroupService(cert);
                        while (g < objList.Count) {
                            // MaxNumberOfUnitsInBatch only shapes the build loop; every ad group
                            // is still sent in the single updateAdgroup call below.
                            var n = Math.Min(g + MaxNumberOfUnitsInBatch, objList.Count);
                            for (var i = g; i < n; i++) {
                                var exUnit = (originalObjects[i] as PhoenixAdGroup);
                                var unit = (objList[i] as PhoenixAdGroup);
                                var nat = new PhoenixAdGroup(unit.ID);

                                if (exUnit.ID < 0L ||
                                    exUnit.Name != unit.Name) {
                                    nat.Name = unit.Name;
                                }

                                if (exUnit.ID < 0L ||
                                    exUnit.MaxPrice != unit.MaxPrice) {
                                    nat.MaxPrice = unit.MaxPrice;
                                }

                                // ExcludeWord is sent on every update, changed or not, with null
                                // replaced by {"$"}.
                                nat.ExcludeWord = unit.ExcludeWord;
                                if (nat.ExcludeWord == null) {
                                    nat.ExcludeWord = new[] { "$" };
                                }

                                if (exUnit.ID < 0L ||
                                    exUnit.Pause != unit.Pause) {
                                    nat.Pause = unit.Pause;
                                }

                                types.Add(nat.NativeAdGroup);
                            }

                            g = n;
                        }

                        try {
                            var nt = types.ToArray();
                            // Failures of this one call are recorded against every ad group in
                            // objList.
                            DoProcedureCall(new Action(() => { unitService.updateAdgroup(ref nt); }));
                            CollectErrorMessage(unitService.ResHeaderValue, exDict, ex, sb, objList);
                        } catch (SoapException se) {
                            int eCode;
                            sb.Append("\r\n").Append(se.Message);
                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = se.Message, ErrorCode = int.TryParse(se.Code.Name, out eCode) ? eCode : -1 },
                                    new SearchEngineErrorObject { Name = objFailure.Name, Id = objFailure.ID, ObjectStatus = (int)objFailure.LocalStatus, DetailType = (int)objFailure.ObjectDetailType });
                            }
                        } catch (Exception e) {
                            sb.Append("\r\n").Append(e.Message);
                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = e.Message, ErrorCode = 447702 },
                                    null);
                            }
                        }

                        if (sb.Length > 0) {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(exDict.Select(obj => obj.Key), sb.ToString(), ex);
                        }

                        break;
                    }
                case SEMObjectDetailType.Keyword: {
                        var g = 0;
                        var types = new List<KeywordType>(objList.Count);
                        var cert = (account.ParentUser as PhoenixUser);
                        var keywordService = GetKeywordService(cert);
                        // 30 * 1000 * 2 sets the keyword service timeout to 60,000 ms, which
                        // applies to every chunk sent below.
                        keywordService.Timeout = 30 * 1000 * 2;
                        while (g < objList.Count) {
                            var n = Math.Min(g + MaxNumberOfKeywordsInBatch, objList.Count);
                            for (var i = g; i < n; i++) {
                                // A cancel while building returns before any keyword is sent and
                                // without throwing.
                                if (this.IsCancel)
                                    return;
                                var exKw = (originalObjects[i] as PhoenixOrderItem);
                                var kw = (objList[i] as PhoenixOrderItem);
                                var nat = new PhoenixOrderItem(kw.ID);

                                if (exKw.ID < 0L ||
                                    exKw.Price != kw.Price) {
                                    nat.Price = kw.Price;

                                    // A null price is sent as an explicit 0 with priceSpecified
                                    // set, not left unspecified.
                                    if (kw.Price == null) {
                                        nat.NativeKeyword.price = 0;
                                        nat.NativeKeyword.priceSpecified = true;
                                    }
                                }

                                // Link URLs are resent when either the URL itself or IsTracking
                                // changed; the mobile URL below follows the same rule.
                                if (exKw.ID < 0L ||
                                    exKw.PcLinkUrl != kw.PcLinkUrl ||
                                    exKw.IsTracking != kw.IsTracking) {
                                    nat.PcLinkUrl = kw.PcLinkUrl;
                                }

                                if (exKw.ID < 0L ||
                                    exKw.MobileLinkUrl != kw.MobileLinkUrl ||
                                    exKw.IsTracking != kw.IsTracking) {
                                    nat.MobileLinkUrl = kw.MobileLinkUrl;
                                }

                                // Match type and pause state are sent only when they changed or
                                // the original is new.
                                if (exKw.ID < 0L ||
                                    exKw.MatchType != kw.MatchType) {
                                    nat.MatchType = kw.MatchType;
                                }

                                if (exKw.ID < 0L ||
                                    exKw.Pause != kw.Pause) {
                                    nat.Pause = kw.Pause;
                                }

                                types.Add(nat.NativeKeyword);
                            }

                            g = n;
                        }

                        var bno = 0;
                        int bnEnd;
                        // Keywords go out in chunks of 500, with bno tracking the same start as
                        // bn; e.g. 1203 keywords give the ranges 0–500, 500–1000 and 1000–1203.
                        // Because types holds one entry per object in objList order,
                        // objList.GetRange(bno, bnEnd - bno) names the same objects as the chunk.
                        for (var bn = 0; bn < types.Count; bn = bnEnd) {
                            // Leaving the loop on cancel still reports the errors of earlier
                            // chunks below.
                            if (this.IsCancel)
                                break;
                            bnEnd = Math.Min(bn + 500, types.Count);
                            var nt = types.GetRange(bno, bnEnd - bno).ToArray();
                            try {
                                DoProcedureCall(new Action(() => { keywordService.updateKeyword(ref nt); }));
                                // Only this chunk's objects are handed to CollectErrorMessage, so
                                // response errors map to the keywords actually sent.
                                CollectErrorMessage(keywordService.ResHeaderValue, exDict, ex, sb, objList.GetRange(bno, bnEnd - bno));
                            } catch (SoapException se) {
                                int eCode;
                                sb.Append("\r\n").Append(se.Message);
                                // Only the objects of the failing chunk are recorded; other chunks
                                // keep their own results.
                                foreach (var objFailure in objList.GetRange(bno, bnEnd - bno)) {
                                    exDict.Add(objFailure, null);
                                    ex.AddError(
                                        new SearchEngineError { Message = se.Message, ErrorCode = int.TryParse(se.Code.Name, out eCode) ? eCode : -1 },
                                        new SearchEngineErrorObject { Name = objFailure.Name, Id = objFailure.ID, ObjectStatus = (int)objFailure.LocalStatus, DetailType = (int)objFailure.ObjectDetailType });
                                }
                            } catch (Exception e) {
                                sb.Append("\r\n").Append(e.Message);
                                foreach (var objFailure in objList.GetRange(bno, bnEnd - bno)) {
                                    exDict.Add(objFailure, null);
                                    ex.AddError(
                                        new SearchEngineError { Message = e.Message, ErrorCode = 447702 },
                                        null);
                                }
                            }
                            // bno and the loop's bn both advance to bnEnd.
                            bno = bnEnd;
                        }

                        if (sb.Length > 0) {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(exDict.Select(obj => obj.Key), sb.ToString(), ex);
                        }

                        break;
                    }
                // Ads are built in batches of MaxNumberOfAdsInBatch, but all of them are sent in
                // one updateCreative call.
                case SEMObjectDetailType.Ad: {
                        var g = 0;
                        var types = new List<CreativeType>(objList.Count);
                        var cert = (account.ParentUser as PhoenixUser);
                        var ideaService = GetCreativeService(cert);
                        while (g < objList.Count) {
                            var n = Math.Min(g + MaxNumberOfAdsInBatch, objList.Count);
                            for (var i = g; i < n; i++) {
                                var exIdea = (originalObjects[i] as PhoenixAd);
                                var idea = (objList[i] as PhoenixAd);
                                var nat = new PhoenixAd(idea.ID);

                                // Title, descriptions and all four URLs are copied on every update
                                // whether or not they changed; only Pause depends on the
                                // comparison.
                                nat.Title = idea.Title;
                                nat.Description1 = idea.Description1;
                                nat.Description2 = idea.Description2;

                                nat.PcLinkUrl = idea.PcLinkUrl;
                                nat.PcShowUrl = idea.PcShowUrl;
                                nat.MobileLinkUrl = idea.MobileLinkUrl;
                                nat.MobileShowUrl = idea.MobileShowUrl;

                                if (exIdea.ID < 0L ||
                                    exIdea.Pause != idea.Pause) {
                                    nat.Pause = idea.Pause;
                                }

                                types.Add(nat.NativeAd);
                            }

                            g = n;
                        }

                        try {
                            var nt = types.ToArray();
                            DoProcedureCall(new Action(() => { ideaService.updateCreative(ref nt); }));
                            // Response-header errors are matched against the full objList because
                            // every ad went out in this one call.
                            CollectErrorMessage(ideaService.ResHeaderValue, exDict, ex, sb, objList);
                        } catch (SoapException se) {
                            sb.Append("\r\n").Append(se.Message);

                            int eCode;
                            // A call failure records each ad in objList with the parsed fault
                            // code, or -1.
                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = se.Message, ErrorCode = int.TryParse(se.Code.Name, out eCode) ? eCode : -1 },
                                    new SearchEngineErrorObject { Name = objFailure.Name, Id = objFailure.ID, ObjectStatus = (int)objFailure.LocalStatus, DetailType = (int)objFailure.ObjectDetailType });
                            }
                        } catch (Exception e) {
                            sb.Append("\r\n").Append(e.Message);

                            foreach (var objFailure in objList) {
                                exDict.Add(objFailure, null);
                                ex.AddError(
                                    new SearchEngineError { Message = e.Message, ErrorCode = 447702 },
                                    null);
                            }
                        }

                        if (sb.Length > 0) {
                            sb.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(exDict.Select(obj => obj.Key), sb.ToString(), ex);
                        }

                        break;
                    }
                // Any other detail type throws NotSupportedException before any service is created
                // or called.
                default:
                    throw new NotSupportedException();
            }
        }


    }
}
