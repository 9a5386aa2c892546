/*
 * Deletes search-marketing objects through remote services and gathers every failure into one
 * exception. DeleteObjects takes the detail type of the first object, sets the service factory's
 * access key, and then deletes in one of two ways. Campaigns and ad groups are deleted one id per
 * call. Ads, keywords and sublink ads are deleted in batches of fixed size. Each failure records
 * its object in a map, adds an error record and appends a message to a shared buffer, and a
 * non-empty buffer is thrown as a SEMObjectOnlineServiceException once the loop ends.
 * GetChildObject fetches a single child by id through GetChildObjects.
 */
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;

namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    public sealed partial class DradaLia : ISEMOnlineService
    {
        #region "Methods"

        #region "ISEMOnlineService Members"


        /// <summary>
        /// Returns without doing anything when the input is null or empty. The whole list is
        /// handled as the type of its first element, so a mixed list goes to a single service. A
        /// failed delete does not stop the loop: failures are collected and thrown together when
        /// the list is finished or cancelled. In the ad group, ad, keyword and sublink cases, a
        /// cancel seen at the top of an iteration returns without throwing, even if earlier items
        /// have already failed.
        /// </summary>
        public void DeleteObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            // Count() may enumerate the sequence, and it is enumerated again when it is copied
            // into objList. A lazy source must therefore yield the same items both times.
            if (objects == null || objects.Count() == 0)
            {
                //nothing to do.
                return;
            }
            // Shared by the batched cases, and each of them resets it to 0. It becomes the start
            // of the next batch and the start of the cancelled range.
            int batchEnd = 0;
            List<SEMObjectBase> objList = new List<SEMObjectBase>(objects);
            // Indexing element 0 is in range because an empty input has already returned.
            SEMObjectDetailType objDetailType = objList[0].ObjectDetailType;
            // Every value added in this method is null. Only the keys are passed to the thrown
            // exception, so the map works as the set of failed objects.
            Dictionary<SEMObjectBase, List<VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.Failure>> errorObjects = new Dictionary<SEMObjectBase, List<VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.Failure>>(objList.Count);
            // Each message appended in this method starts with "\r\n". The throw step removes
            // those first two characters.
            StringBuilder errMsgSb = new StringBuilder(1024);
            // Collects one error per failed or cancelled object and is handed to the thrown
            // exception as its detail.
            SearchEngineException errors = new SearchEngineException();

            // The access key comes from the account's parent. When account is null it comes from
            // parent instead. Either way it is cast with "as", so a value that is not a FenvitorUser
            // is passed on as null.
            UpdateServiceFactoryAccessKey((account == null ? parent : account.Parent) as FenvitorUser, false);

            // The branch is chosen only from the first object's type, and no other element is
            // checked.
            switch (objDetailType)
            {
                // Account deletion is not supported. The access key has already been updated by
                // the time this throws.
                case SEMObjectDetailType.FenvitorAccount:
                    throw new NotImplementedException();

                // This case has no cancel check at the top of the loop, so a cancel is only
                // noticed after each delete attempt.
                case SEMObjectDetailType.FenvitorCampaign:

                    //批量删除会很耗时，暂时做单个删除
                    for (int i = 0; i < objList.Count; i++)
                    {
                        try
                        {
                            // Each call sends a one-element id array. The lambda reads objList[i]
                            // when DoProcedureCall invokes it.
                            DoProcedureCall(() => { ServiceFactory.CampaignService.DeleteByIdList(new long[] { objList[i].ID }); });
                            // Failures that the service reports in its Failures list instead of
                            // throwing are recorded here against this campaign.
                            CollectErrorMessage(ServiceFactory.CampaignService.Failures, errorObjects, errors, errMsgSb, objList[i]);
                        }
                        catch (SoapException ex)
                        {
                            // Only needed as the out target of TryParse below.
                            int errCode = -1;
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            SEMObjectBase errObj = objList[i];
                            errorObjects.Add(errObj, null);
                            // The SOAP fault code's local name becomes the error code when it
                            // parses as an int. For example, "1001" gives 1001 and "Client" gives
                            // -1.
                            errors.AddError(new SearchEngineError()
                            {
                                Message = ex.Message,
                                ErrorCode = int.TryParse(ex.Code.Name, out errCode) ? errCode : -1
                            }, new SearchEngineErrorObject()
                            {
                                Name = errObj.Name,
                                Id = errObj.ID,
                                ObjectStatus = (int)errObj.LocalStatus,
                                DetailType = (int)errObj.ObjectDetailType
                            });
                        }
                        catch (Exception ex)
                        {
                            // Failures that are not SOAP faults get the fixed code 447702 and
                            // carry no error object.
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            SEMObjectBase errObj = objList[i];
                            errorObjects.Add(errObj, null);
                            errors.AddError(new SearchEngineError()
                            {
                                Message = ex.Message,
                                ErrorCode = 447702
                            }, null);
                        }
                        // The check runs after every attempt. Items after i are marked cancelled
                        // with code 447703; the current item is not, because it has already been
                        // attempted. With 5 items and a cancel after i = 1, GetRange(2, 3) marks
                        // items 2, 3 and 4.
                        if (IsCancel)
                        {
                            errMsgSb.Append("\r\n").Append("The user cancel upload.");
                            foreach (SEMObjectBase item in objList.GetRange(i + 1, objList.Count - i - 1))
                            {
                                // Dictionary.Add throws when a key is already present, so this
                                // guard keeps a repeated object in the list from raising an
                                // exception here.
                                if (!errorObjects.ContainsKey(item))
                                {
                                    errorObjects.Add(item, null);
                                }
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = "The user cancel upload",
                                    ErrorCode = 447703
                                }, new SearchEngineErrorObject()
                                {
                                    Name = item.Name,
                                    Id = item.ID,
                                    ObjectStatus = (int)item.LocalStatus,
                                    DetailType = (int)item.ObjectDetailType
                                });
                            }
                            // Leaves only the for loop, so the throw step below still reports
                            // everything gathered so far, including the cancellations.
                            break;
                        }
                    }

                    // Any message in the buffer causes a throw, including one that only records a
                    // cancel.
                    if (errMsgSb.Length > 0)
                    {
                        // Removes the leading separator. For example, "\r\nA\r\nB" becomes
                        // "A\r\nB".
                        errMsgSb.Remove(0, 2);
                        // The exception receives the failed objects, the joined messages and the
                        // error collection.
                        throw new SEMObjectOnlineServiceException(errorObjects.Select(obj => obj.Key), errMsgSb.ToString(), errors);
                    }


                    break;

                case SEMObjectDetailType.FenvitorAdGroup:
                    // Empties the group service's failure list before these deletes, so it starts
                    // this run with nothing in it.
                    if (ServiceFactory.GroupService.Failures != null && ServiceFactory.GroupService.Failures.Count > 0)
                    {
                        ServiceFactory.GroupService.Failures.Clear();
                    }
                    for (int i = 0; i < objList.Count; i++)
                    {
                        // A cancel seen here returns silently, and errors gathered in earlier
                        // iterations are not thrown.
                        if (IsCancel)
                        {
                            return;
                        }
                        try
                        {
                            // Ad groups are deleted one id per call, the same way as campaigns.
                            DoProcedureCall(() => { ServiceFactory.GroupService.DeleteByIdList(new long[] { objList[i].ID }); });
                            // Reads the group service's Failures list and records it against the
                            // current group.
                            CollectErrorMessage(ServiceFactory.GroupService.Failures, errorObjects, errors, errMsgSb, objList[i]);
                        }
                        catch (SoapException ex)
                        {
                            // Only needed as the out target of TryParse below.
                            int errCode = -1;
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            SEMObjectBase errObj = objList[i];
                            errorObjects.Add(errObj, null);
                            errors.AddError(new SearchEngineError()
                            {
                                Message = ex.Message,
                                ErrorCode = int.TryParse(ex.Code.Name, out errCode) ? errCode : -1
                            }, new SearchEngineErrorObject()
                            {
                                Name = errObj.Name,
                                Id = errObj.ID,
                                ObjectStatus = (int)errObj.LocalStatus,
                                DetailType = (int)errObj.ObjectDetailType
                            });
                        }
                        catch (Exception ex)
                        {
                            // Non-SOAP failures get code 447702 and no error object.
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            SEMObjectBase errObj = objList[i];
                            errorObjects.Add(errObj, null);
                            errors.AddError(new SearchEngineError()
                            {
                                Message = ex.Message,
                                ErrorCode = 447702
                            }, null);
                        }
                        // Marks the ad groups after i as cancelled and breaks, so the throw below
                        // still runs.
                        if (IsCancel)
                        {
                            errMsgSb.Append("\r\n").Append("The user cancel upload.");
                            foreach (SEMObjectBase item in objList.GetRange(i + 1, objList.Count - i - 1))
                            {
                                if (!errorObjects.ContainsKey(item))
                                {
                                    errorObjects.Add(item, null);
                                }
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = "The user cancel upload",
                                    ErrorCode = 447703
                                }, new SearchEngineErrorObject()
                                {
                                    Name = item.Name,
                                    Id = item.ID,
                                    ObjectStatus = (int)item.LocalStatus,
                                    DetailType = (int)item.ObjectDetailType
                                });
                            }
                            // Leaves only the for loop, not the switch.
                            break;
                        }
                    }
                    // Strips the leading "\r\n" and throws if any group failed or was cancelled.
                    if (errMsgSb.Length > 0)
                    {
                        errMsgSb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(errorObjects.Select(obj => obj.Key), errMsgSb.ToString(), errors);
                    }
                    break;

                case SEMObjectDetailType.FenvitorAd:
                    // Empties the creative service's failure list before the first batch is sent.
                    if (ServiceFactory.CreativeService.Failures != null && ServiceFactory.CreativeService.Failures.Count > 0)
                    {
                        ServiceFactory.CreativeService.Failures.Clear();
                    }
                    // Reset so this case does not depend on any earlier value.
                    batchEnd = 0;
                    // batchStart moves forward to the previous batch's end. With 250 ads and a
                    // batch size of 100, the batches are [0,100), [100,200) and [200,250). The
                    // loop only advances when MaxNumberOfAdsInBatch is positive.
                    for (int batchStart = 0; batchStart < objList.Count; batchStart = batchEnd)
                    {
                        if (IsCancel)
                        {
                            return;
                        }
                        // Math.Min clips the last batch to the end of the list.
                        batchEnd = Math.Min(batchStart + MaxNumberOfAdsInBatch, objList.Count);
                        List<SEMObjectBase> adTemps = objList.GetRange(batchStart, batchEnd - batchStart);
                        try
                        {
                            // The ids are passed as a lazy Select over adTemps.
                            DoProcedureCall(() => { ServiceFactory.CreativeService.DeleteByIdList(adTemps.Select(x => x.ID)); });
                            // This overload receives the whole batch so that reported failures can
                            // be matched against its objects.
                            CollectErrorMessage(ServiceFactory.CreativeService.Failures, errorObjects, errors, errMsgSb, adTemps);
                        }
                        catch (SoapException ex)
                        {
                            // A SOAP fault is charged to the whole batch. The message is appended
                            // once, but every object in the batch gets its own error record with
                            // the same code.
                            int errCode = -1;
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = int.TryParse(ex.Code.Name, out errCode) ? errCode : -1
                                }, new SearchEngineErrorObject()
                                {
                                    Name = errObj.Name,
                                    Id = errObj.ID,
                                    ObjectStatus = (int)errObj.LocalStatus,
                                    DetailType = (int)errObj.ObjectDetailType
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            // Each object in the batch gets code 447702 and no error object. The
                            // message is appended only once.
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = 447702
                                }, null);
                            }
                        }
                        // Cancelled items start at batchEnd, because the whole current batch has
                        // already been sent.
                        if (IsCancel)
                        {
                            errMsgSb.Append("\r\n").Append("The user cancel upload.");
                            foreach (SEMObjectBase item in objList.GetRange(batchEnd, objList.Count - batchEnd))
                            {
                                if (!errorObjects.ContainsKey(item))
                                {
                                    errorObjects.Add(item, null);
                                }
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = "The user cancel upload",
                                    ErrorCode = 447703
                                }, new SearchEngineErrorObject()
                                {
                                    Name = item.Name,
                                    Id = item.ID,
                                    ObjectStatus = (int)item.LocalStatus,
                                    DetailType = (int)item.ObjectDetailType
                                });
                            }
                            break;
                        }
                    }
                    // Strips the leading separator and throws if any ad failed or was cancelled.
                    if (errMsgSb.Length > 0)
                    {
                        errMsgSb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(errorObjects.Select(obj => obj.Key), errMsgSb.ToString(), errors);
                    }
                    break;
                case SEMObjectDetailType.FenvitorKeyword:
                    // Empties the keyword service's failure list before batching starts.
                    if (ServiceFactory.KeywordService.Failures != null && ServiceFactory.KeywordService.Failures.Count > 0)
                    {
                        ServiceFactory.KeywordService.Failures.Clear();
                    }
                    batchEnd = 0;
                    for (int batchStart = 0; batchStart < objList.Count; batchStart = batchEnd)
                    {
                        if (IsCancel)
                        {
                            return;
                        }
                        // Keywords use their own batch limit, MaxNumberOfKeywordsInBatch, which
                        // must be positive for the loop to advance.
                        batchEnd = Math.Min(batchStart + MaxNumberOfKeywordsInBatch, objList.Count);
                        List<SEMObjectBase> keywordList = objList.GetRange(batchStart, batchEnd - batchStart);
                        try
                        {
                            // Unlike the other cases, this call goes straight to the service and
                            // not through DoProcedureCall.
                            ServiceFactory.KeywordService.DeleteByIdList(keywordList.Select(x => x.ID));
                            // Records the service's reported failures against this batch of
                            // keywords.
                            CollectErrorMessage(ServiceFactory.KeywordService.Failures, errorObjects, errors, errMsgSb, keywordList);
                        }
                        catch (SoapException ex)
                        {
                            // Only needed as the out target of TryParse below.
                            int errCode = -1;
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = int.TryParse(ex.Code.Name, out errCode) ? errCode : -1
                                }, new SearchEngineErrorObject()
                                {
                                    Name = errObj.Name,
                                    Id = errObj.ID,
                                    ObjectStatus = (int)errObj.LocalStatus,
                                    DetailType = (int)errObj.ObjectDetailType
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A non-SOAP failure marks every keyword in the batch with code
                            // 447702.
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = 447702
                                }, null);
                            }
                        }
                        // Keywords from batchEnd onward are marked as cancelled, and the loop is
                        // left.
                        if (IsCancel)
                        {
                            errMsgSb.Append("\r\n").Append("The user cancel upload.");
                            foreach (SEMObjectBase item in objList.GetRange(batchEnd, objList.Count - batchEnd))
                            {
                                if (!errorObjects.ContainsKey(item))
                                {
                                    errorObjects.Add(item, null);
                                }
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = "The user cancel upload",
                                    ErrorCode = 447703
                                }, new SearchEngineErrorObject()
                                {
                                    Name = item.Name,
                                    Id = item.ID,
                                    ObjectStatus = (int)item.LocalStatus,
                                    DetailType = (int)item.ObjectDetailType
                                });
                            }
                            break;
                        }
                    }
                    // Strips the leading separator and throws if any keyword failed or was
                    // cancelled.
                    if (errMsgSb.Length > 0)
                    {
                        errMsgSb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(errorObjects.Select(obj => obj.Key), errMsgSb.ToString(), errors);
                    }


                    break;
                case SEMObjectDetailType.FenvitorSublinkAd:
                    // Empties the sublink service's failure list before batching starts.
                    if (ServiceFactory.SublinkService.Failures != null && ServiceFactory.SublinkService.Failures.Count > 0)
                    {
                        ServiceFactory.SublinkService.Failures.Clear();
                    }
                    batchEnd = 0;
                    for (int batchStart = 0; batchStart < objList.Count; batchStart = batchEnd)
                    {
                        // Declared inside the loop, so each iteration's lambda captures its own
                        // batch.
                        List<SEMObjectBase> sublinkAdTemps = null;
                        if (IsCancel)
                        {
                            // Returns silently, and errors from earlier batches are not thrown.
                            return;
                        }
                        // Sublink ads use the ad batch limit, not a limit of their own.
                        batchEnd = Math.Min(batchStart + MaxNumberOfAdsInBatch, objList.Count);
                        sublinkAdTemps = objList.GetRange(batchStart, batchEnd - batchStart);

                        try
                        {
                            // Unlike the ad and keyword cases, the ids are collected into an array
                            // before they are sent.
                            DoProcedureCall(() => { ServiceFactory.SublinkService.DeleteByIdList(sublinkAdTemps.Select(x => x.ID).ToArray()); });
                            CollectErrorMessage(ServiceFactory.SublinkService.Failures, errorObjects, errors, errMsgSb, sublinkAdTemps);
                        }
                        catch (SoapException ex)
                        {
                            int errCode = -1;
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            // A SOAP fault is charged to every sublink ad in the batch.
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = int.TryParse(ex.Code.Name, out errCode) ? errCode : -1
                                }, new SearchEngineErrorObject()
                                {
                                    Name = errObj.Name,
                                    Id = errObj.ID,
                                    ObjectStatus = (int)errObj.LocalStatus,
                                    DetailType = (int)errObj.ObjectDetailType
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // Each sublink ad in the batch gets code 447702 and no error object.
                            errMsgSb.Append("\r\n").Append(ex.Message);
                            foreach (SEMObjectBase errObj in objList.GetRange(batchStart, batchEnd - batchStart))
                            {
                                errorObjects.Add(errObj, null);
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = ex.Message,
                                    ErrorCode = 447702
                                }, null);
                            }
                        }

                        // Sublink ads from batchEnd onward are marked as cancelled before the loop
                        // is left.
                        if (IsCancel)
                        {
                            errMsgSb.Append("\r\n").Append("The user cancel upload.");
                            foreach (SEMObjectBase item in objList.GetRange(batchEnd, objList.Count - batchEnd))
                            {
                                if (!errorObjects.ContainsKey(item))
                                {
                                    errorObjects.Add(item, null);
                                }
                                errors.AddError(new SearchEngineError()
                                {
                                    Message = "The user cancel upload",
                                    ErrorCode = 447703
                                }, new SearchEngineErrorObject()
                                {
                                    Name = item.Name,
                                    Id = item.ID,
                                    ObjectStatus = (int)item.LocalStatus,
                                    DetailType = (int)item.ObjectDetailType
                                });
                            }
                            break;
                        }
                    }
                    // Strips the leading separator and throws if any sublink ad failed or was
                    // cancelled.
                    if (errMsgSb.Length > 0)
                    {
                        errMsgSb.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(errorObjects.Select(obj => obj.Key), errMsgSb.ToString(), errors);
                    }
                    break;
                default:
                    // Any detail type not listed above is rejected with NotImplementedException
                    // after the access key update.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fetches a single child by wrapping its id in a one-element array and calling
        /// GetChildObjects. Returns null when that call returns null or an empty sequence, and
        /// otherwise returns the first element.
        /// </summary>
        public SEMObjectBase GetChildObject(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType, long childObjectId)
        {
            IEnumerable<SEMObjectBase> objList = GetChildObjects(account, parent, childObjectType, new long[1] { childObjectId });
            // Count() and FirstOrDefault() below may each enumerate the returned sequence.
            if (objList == null || objList.Count() == 0)
            {
                return null;
            }
            return objList.FirstOrDefault();
        }
        #endregion

        #endregion
    }
}
