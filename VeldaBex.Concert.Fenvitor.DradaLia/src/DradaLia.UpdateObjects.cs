/*
 * Sends local edits of one kind of search-engine object (account, campaign, ad group, keyword, ad
 * or sublink ad) to the remote services, mostly as just the fields that differ from the original
 * at the same index, or every compared field when that original's ID is negative. The first
 * object's detail type picks one switch branch. That branch builds native service objects from the
 * edits and sends them through the matching ServiceFactory service, one object or one batch per
 * call. Service failures and caught exceptions are gathered into a shared dictionary of failed
 * objects, a message builder and a SearchEngineException, and a branch that ends with any message
 * throws them together as one SEMObjectOnlineServiceException. Every branch but the account one
 * checks IsCancel between sends, and a cancel marks the objects not yet sent with their own error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Hosting.ErrorHandling;


namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    public sealed partial class DradaLia : ISEMOnlineService
    {
         /// <summary>
         /// Expects objects and originalObjects to line up by index, with originalObjects[i]
         /// holding the earlier state of objects[i] as the same concrete type. Every object is
         /// handled as the type named by the first one's detail type. Returns normally when nothing
         /// was reported, and also when a cancel is seen while keywords are still being prepared.
         /// Otherwise it throws SEMObjectOnlineServiceException, whose inner SearchEngineException
         /// holds the per-object errors collected below.
         /// </summary>
         public void UpdateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects, SEMObjectBase[] originalObjects)
        {
            // Null or empty input returns before any access key is set or any service is called,
            // which also guarantees that objectsToUpload[0] below exists.
            if (objects == null || objects.Count() == 0)
            {
                return;
            }

            // Copied once into a list so objects can be read by index and sliced with GetRange,
            // which the batch and cancel handlers rely on; the indexes match those of
            // originalObjects.
            List<SEMObjectBase> objectsToUpload = new List<SEMObjectBase>(objects);
            // The first object decides the branch; the others are cast with a direct cast to that
            // branch's type, so an object of another kind throws InvalidCastException while the
            // native objects are being built, outside any try block.
            SEMObjectDetailType detailType = objectsToUpload[0].ObjectDetailType;
            // Keys are the objects reported as failed and become failedObjects of the thrown
            // exception; the code in this method only ever stores null values. Dictionary.Add
            // throws on a key already present, which is why most handlers check ContainsKey first:
            // CollectErrorMessage and CollectKeywordErrorMessage receive this same dictionary and
            // may have added the object already.
            Dictionary<SEMObjectBase, List<Failure>> objectWithErrors =new Dictionary<SEMObjectBase, List<Failure>>(objectsToUpload.Count);
            // Every message this method appends is preceded by a CR LF pair, so once the leading
            // pair is removed before throwing, the text holds one message per line.
            StringBuilder errorMessageBuilder = new StringBuilder(1024);
            // The handlers here add one SearchEngineError per affected object for each caught
            // exception or cancel; the whole collection becomes the inner exception when a branch
            // throws.
            SearchEngineException updateException = new SearchEngineException();

            // The access key comes from the account's parent, or from parent when account is null.
            // The "as" cast yields null when the object is not a FenvitorUser.
            UpdateServiceFactoryAccessKey((account == null ? parent : account.Parent) as FenvitorUser, false);

            // Start index of the current batch, shared by the branches; only one branch runs per
            // call, so it always starts at zero.
            int batchIndex = 0;
            switch (detailType)
            {
                #region SEMObjectDetailType.Account

                // Accounts are built and sent one at a time, each batch doing both its conversion
                // and its service calls before the next account is read.
                case SEMObjectDetailType.FenvitorAccount:
                    List<NativeAccount> nativeAccounts = new List<NativeAccount>(objectsToUpload.Count);
                    while (batchIndex < objectsToUpload.Count)
                    {
                        // A batch size of one: with three accounts the loop covers the ranges 0–1,
                        // 1–2 and 2–3, so each try block below handles exactly one account.
                        int batchUpperBound = Math.Min(batchIndex + 1, objectsToUpload.Count);

                        for (int i = batchIndex; i < batchUpperBound; i++)
                        {
                            // originalAccount is the state to compare against; when its ID is
                            // negative every field below counts as changed and is filled in.
                            var originalAccount = originalObjects[i] as FenvitorAccount;
                            var accountToUpload = (FenvitorAccount)objectsToUpload[i];
                            var nativeAccount = new NativeAccount();
                            // Budget is filled in when the account is new or the value changed;
                            // otherwise budget stays unset and the UpdateBudget call below is
                            // skipped for this account.
                            if (originalAccount.ID < 0 || originalAccount.Budget != accountToUpload.Budget)
                            {
                                // A null Budget on the edited account is sent as 0, which still
                                // counts as a value and so still triggers the budget call.
                                nativeAccount.budget = accountToUpload.Budget ?? 0;
                            }                            
                            // A new account sends its list as it stands; if that list is null,
                            // excludeIpList stays null and no exclude-IP call is made.
                            if (originalAccount.ID < 0)
                            {
                                nativeAccount.excludeIpList = accountToUpload.ExcludeIpList;
                            }
                            else
                            {
                                // With one side null: a list that existed and was removed is sent
                                // as an empty array, and when the original had no list the new one
                                // is sent as is, even if it is null too.
                                if (originalAccount.ExcludeIpList == null || accountToUpload.ExcludeIpList == null)
                                {
                                    if (originalAccount.ExcludeIpList != null)
                                    {
                                        // An empty array rather than null, because a null
                                        // excludeIpList means no UpdateExcludeIp call at all, so
                                        // clearing the list needs a non-null value.
                                        nativeAccount.excludeIpList = new string[0];
                                    }
                                    else
                                    {
                                        nativeAccount.excludeIpList = accountToUpload.ExcludeIpList;
                                    }
                                }
                                else
                                {
                                    // Both lists exist here; a different length alone is enough to
                                    // send the new list.
                                    if (originalAccount.ExcludeIpList.Count() !=
                                        accountToUpload.ExcludeIpList.Count())
                                    {
                                        nativeAccount.excludeIpList = accountToUpload.ExcludeIpList;
                                    }
                                    else
                                    {
                                        // Same length: the new list is sent when any of its items
                                        // is missing from the original, so a mere reordering sends
                                        // nothing. For example an original of {a, b} and a new
                                        // list of {b, a} leaves excludeIpList null, while {a, b}
                                        // against {a, c} sends {a, c}.
                                        foreach (var item in accountToUpload.ExcludeIpList)
                                        {
                                            if (!originalAccount.ExcludeIpList.Contains(item))
                                            {
                                                nativeAccount.excludeIpList = accountToUpload.ExcludeIpList;
                                            }
                                        }
                                    }
                                }
                            }
                            // Added even when nothing changed, so nativeAccounts stays one entry
                            // per object and nativeAccounts[i] pairs with objectsToUpload[i].
                            nativeAccounts.Add(nativeAccount);
                        }

                        try
                        {
                            // The account of this batch is sent with its own user's access key,
                            // as each user holds one account.
                            UpdateServiceFactoryAccessKey(objectsToUpload[batchIndex].Parent as FenvitorUser, false);
                            // With one account per batch and one native account added per object,
                            // index batchIndex is the account just built in this pass.
                            var firstAccount = nativeAccounts[batchIndex];
                            // Each changed part is its own service call, and Failures is read
                            // right after it; an account with neither a budget nor an exclude-IP
                            // change makes no call.
                            if (firstAccount.budget != null)
                            {
                                this.DoProcedureCall(() =>
                                    ServiceFactory.AccountService.UpdateBudget(firstAccount.budget));
                                // A failure is matched against the account of this batch only.
                                this.CollectErrorMessage(ServiceFactory.AccountService.Failures, objectWithErrors, updateException, errorMessageBuilder, objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex));
                            }
                            // Runs even when the budget call reported failures through
                            // CollectErrorMessage, since only an exception leaves the try block
                            // early.
                            if (firstAccount.excludeIpList != null)
                            {
                                this.DoProcedureCall(() =>
                                    ServiceFactory.AccountService.UpdateExcludeIp(firstAccount.excludeIpList));
                                this.CollectErrorMessage(ServiceFactory.AccountService.Failures, objectWithErrors, updateException, errorMessageBuilder, objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex));
                            }

                        }
                        catch (System.Web.Services.Protocols.SoapException e)
                        {
                            // The SOAP fault code's local name becomes the error code when it
                            // parses as an integer; otherwise -1 is used.
                            int errorCode = -1;
                            errorMessageBuilder.Append("\r\n").Append(e.Message);
                            var objectsInBatch = objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex);
                            // With batches of one this marks just the current account, with the
                            // fault message and parsed code.
                            foreach (SEMObjectBase obj in objectsInBatch)
                            {
                                objectWithErrors.Add(obj, null);
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                        }
                        catch (Exception e)
                        {
                            // Any other exception is recorded with its message and the fixed code
                            // 447702 for each object of the batch.
                            errorMessageBuilder.Append("\r\n").Append(e.Message);
                            var objectsInBatch = objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex);
                            foreach (SEMObjectBase obj in objectsInBatch)
                            {
                                objectWithErrors.Add(obj, null);
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = 447702
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                        }
                        // Moves on whether or not this account failed, so one failing account does
                        // not stop the remaining ones.
                        batchIndex = batchUpperBound;
                    }
                    // Errors are raised only after every account has been tried, so a caller sees
                    // all failures at once.
                    if (errorMessageBuilder.Length > 0)
                    {
                        // Drops the first two characters, the CR LF pair that the handlers here
                        // put before each message.
                        errorMessageBuilder.Remove(0, 2);
                        // failedObjects is a query over the dictionary keys, so each failed object
                        // is listed once however many errors it has.
                        throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                   select obj.Key,
                                                                  message: errorMessageBuilder.ToString(),
                                                                  inner: updateException);
                    }
                    break;

                #endregion

                #region SEMObjectDetailType.Campaign

                // Campaigns are first all converted to native campaigns and then sent with one
                // Update call each, checking for a cancel after every call.
                case SEMObjectDetailType.FenvitorCampaign:
                    {
                        List<NativeCampaign> campaigns = new List<NativeCampaign>(objectsToUpload.Count);

                        while (batchIndex < objectsToUpload.Count)
                        {
                            // Batch size one here only shapes the build loop; the sending loop
                            // below goes campaign by campaign regardless.
                            int batchUpperBound = Math.Min(batchIndex + 1, objectsToUpload.Count);
                            for (int i = batchIndex; i < batchUpperBound; i++)
                            {
                                FenvitorCampaign originalCampaign = originalObjects[i] as FenvitorCampaign;
                                FenvitorCampaign campaignToUpload = (FenvitorCampaign)objectsToUpload[i];
                                // A fresh campaign carrying only the ID; the fields assigned below
                                // are the ones taken over from the edited campaign.
                                FenvitorCampaign campaign = new FenvitorCampaign(campaignToUpload.ID);

                                if (originalCampaign.ID < 0 || originalCampaign.Name != campaignToUpload.Name)
                                {
                                    campaign.Name = campaignToUpload.Name;
                                }
                                // Budget is always set: the new value when the campaign is new or
                                // the value changed, otherwise the original value, which is then
                                // equal to it.
                                campaign.Budget = (originalCampaign.ID < 0 || originalCampaign.Budget != campaignToUpload.Budget) ? campaignToUpload.Budget : originalCampaign.Budget;
                                // Regions are sent only when the new list exists: for a new
                                // campaign, when the original had none, or when the two differ.
                                if (campaignToUpload.Regions != null)
                                {
                                    if (originalCampaign.ID < 0 || originalCampaign.Regions == null || !ObjectListUtility.CompareIntArrayWithOrder(originalCampaign.Regions.ToArray(), campaignToUpload.Regions.ToArray()))
                                    {
                                        campaign.Regions = campaignToUpload.Regions ?? null;
                                    }
                                }
                                // Schedules are filled in for a new campaign, or when
                                // CompareScheduleWithOrder reports the original and edited
                                // schedules as different.
                                if (originalCampaign.ID < 0 || !this.CompareScheduleWithOrder(originalCampaign.Schedules, campaignToUpload.Schedules))
                                {
                                    campaign.Schedules = campaignToUpload.Schedules;
                                }

                                if (originalCampaign.ID < 0 || originalCampaign.StartDate != campaignToUpload.StartDate)
                                {
                                    campaign.StartDate = campaignToUpload.StartDate;
                                }

                                if (originalCampaign.ID < 0 || originalCampaign.EndDate != campaignToUpload.EndDate)
                                {
                                    campaign.EndDate = campaignToUpload.EndDate;
                                }
                                if (originalCampaign.ID < 0 || originalCampaign.Pause != campaignToUpload.Pause)
                                {
                                    campaign.Pause = campaignToUpload.Pause;
                                }
                                // NativeCampaign is what goes to the service; the list keeps the
                                // order of objectsToUpload, which the cancel range below depends
                                // on.
                                campaigns.Add(campaign.NativeCampaign);
                            }
                            batchIndex = batchUpperBound;
                        }

                        // Counts campaigns already attempted and doubles as the index of the first
                        // object not yet sent.
                        int count = 0;
                        foreach (NativeCampaign campaign in campaigns)
                        {
                            try
                            {
                                // One service call per campaign, so an exception here affects only
                                // this campaign and the loop carries on with the next.
                                this.DoProcedureCall(() =>
                                    ServiceFactory.CampaignService.Update(campaign));
                                // Failures are matched by ID against the upload list, so
                                // CollectErrorMessage only sees the objects sharing this
                                // campaign's ID.
                                this.CollectErrorMessage(ServiceFactory.CampaignService.Failures, objectWithErrors, updateException, errorMessageBuilder, objectsToUpload.Where(a => a.ID == campaign.id).ToList());
                            }
                            catch (System.Web.Services.Protocols.SoapException e)
                            {
                                // The SOAP fault code's local name is used as the error code when
                                // it parses as an integer, otherwise -1.
                                int errorCode = -1;
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                // The failed object is found again through the native campaign's
                                // id; First takes the earliest match in the upload list.
                                var obj = objectsToUpload.Where(a => a.ID == campaign.id).First();
                                // CollectErrorMessage gets the same dictionary and may already
                                // have added this object, and Add would throw on a duplicate key.
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            catch (Exception e)
                            {
                                // Any exception other than a SOAP fault is recorded with its
                                // message and the fixed code 447702.
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                var obj = objectsToUpload.Where(a => a.ID == campaign.id).First();
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = 447702
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            // Counted before the cancel check, so the campaign just sent is not
                            // marked as cancelled.
                            count++;
                            if (this.IsCancel)
                            {
                                errorMessageBuilder.Append("\r\n").Append("The user cancel upload.");
                                // Marks the campaigns not yet sent. With five campaigns and a
                                // cancel seen after the second, count is 2 and GetRange(2, 3)
                                // marks the last three. A cancel seen after the last campaign
                                // gives an empty range but still appends the message, so the
                                // method throws anyway.
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(count, objectsToUpload.Count - count))
                                {
                                    if (!objectWithErrors.ContainsKey(obj))
                                    {
                                        objectWithErrors.Add(obj, null);
                                    }
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = "The user cancel upload",
                                        ErrorCode = 447703
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                                // Leaving the loop skips the remaining campaigns; the collected
                                // errors are thrown just below.
                                break;
                            }
                        }
                        // Thrown only after the loop, so an earlier failure never keeps later
                        // campaigns from being sent.
                        if (errorMessageBuilder.Length > 0)
                        {
                            errorMessageBuilder.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                       select obj.Key,
                                                                      message: errorMessageBuilder.ToString(),
                                                                      inner: updateException);
                        }
                        break;
                    }

                #endregion

                #region SEMObjectDetailType.AdGroup

                // Ad groups follow the campaign pattern: all converted first, then one Update call
                // per group with a cancel check after each.
                case SEMObjectDetailType.FenvitorAdGroup:
                    {
                        List<NativeAdGroup> groups = new List<NativeAdGroup>(objectsToUpload.Count);
                        while (batchIndex < objectsToUpload.Count)
                        {
                            // MaxNumberOfUnitsInBatch only groups the build loop; each ad group is
                            // still sent in its own call below.
                            int batchUpperBound = Math.Min(batchIndex + MaxNumberOfUnitsInBatch, objectsToUpload.Count);
                            for (int i = batchIndex; i < batchUpperBound; i++)
                            {
                                FenvitorAdGroup originalAdGroup = originalObjects[i] as FenvitorAdGroup;
                                FenvitorAdGroup adGroupToUpload = (FenvitorAdGroup)objectsToUpload[i];
                                // A fresh ad group carrying only the ID, filled with the fields
                                // that changed.
                                FenvitorAdGroup adGroup = new FenvitorAdGroup(adGroupToUpload.ID);
                                if (originalAdGroup.ID < 0 || originalAdGroup.Name != adGroupToUpload.Name)
                                {
                                    adGroup.Name = adGroupToUpload.Name;
                                }
                                if (originalAdGroup.ID < 0 || originalAdGroup.Price != adGroupToUpload.Price)
                                {
                                    adGroup.Price = adGroupToUpload.Price;
                                }
                                // Negative and exact negative words are copied without any
                                // comparison, so they are set on every ad group that is updated,
                                // changed or not.
                                adGroup.NegativeWords = adGroupToUpload.NegativeWords;
                                adGroup.ExactNegativeWords = adGroupToUpload.ExactNegativeWords;
                                if (originalAdGroup.ID < 0 || originalAdGroup.Pause != adGroupToUpload.Pause)
                                {
                                    adGroup.Pause = adGroupToUpload.Pause;
                                }
                                // NativeAdGroup holds what is sent; its id is used below to find
                                // the source object again.
                                groups.Add(adGroup.NativeAdGroup);
                            }
                            batchIndex = batchUpperBound;
                        }

                        int count = 0;
                        // Same per-object flow as for campaigns: call the service, collect its
                        // failures, record any exception for this group alone, then check for a
                        // cancel.
                        foreach (NativeAdGroup adGroup in groups)
                        {
                            try
                            {
                                this.DoProcedureCall(() =>
                                    ServiceFactory.GroupService.Update(adGroup));
                                // Failures are matched only to the ad group with this id.
                                this.CollectErrorMessage(ServiceFactory.GroupService.Failures, objectWithErrors, updateException, errorMessageBuilder, objectsToUpload.Where(a => a.ID == adGroup.id).ToList());
                            }
                            catch (System.Web.Services.Protocols.SoapException e)
                            {
                                int errorCode = -1;
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                // Looked up by ID, so if two objects share an ID the first one is
                                // the one recorded.
                                var obj = objectsToUpload.Where(a => a.ID == adGroup.id).First();
                                // Skips Add when CollectErrorMessage already recorded this object,
                                // since Add throws on a duplicate key.
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            catch (Exception e)
                            {
                                // Non-SOAP exceptions get the fixed code 447702 for this group.
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                var obj = objectsToUpload.Where(a => a.ID == adGroup.id).First();
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = 447702
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            // Counted before the cancel check so this group is not marked as
                            // cancelled.
                            count++;
                            if (this.IsCancel)
                            {
                                errorMessageBuilder.Append("\r\n").Append("The user cancel upload.");
                                // Marks groups from index count onward: with four groups and a
                                // cancel seen after the first, count is 1 and GetRange(1, 3) marks
                                // the other three.
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(count, objectsToUpload.Count - count))
                                {
                                    if (!objectWithErrors.ContainsKey(obj))
                                    {
                                        objectWithErrors.Add(obj, null);
                                    }
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = "The user cancel upload",
                                        ErrorCode = 447703
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                                break;
                            }
                        }
                        // Errors from all attempted groups and any cancel go out together in one
                        // exception.
                        if (errorMessageBuilder.Length > 0)
                        {
                            errorMessageBuilder.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                       select obj.Key,
                                                                      message: errorMessageBuilder.ToString(),
                                                                      inner: updateException);
                        }
                        break;
                    }
                #endregion

                #region SEMObjectDetailType.Keyword

                // Keywords are the only kind sent as arrays: all are converted first, then
                // uploaded in slices of up to MaxNumberOfKeywordsInBatch per UpdateKeywords call.
                case SEMObjectDetailType.FenvitorKeyword:
                    {
                        List<NativeKeyword> keywords = new List<NativeKeyword>(objectsToUpload.Count);
                        while (batchIndex < objectsToUpload.Count)
                        {
                            // Groups the build loop only; the cancel check inside runs once per
                            // keyword.
                            int batchUpperBound = Math.Min(batchIndex + MaxNumberOfKeywordsInBatch, objectsToUpload.Count);
                            for (int i = batchIndex; i < batchUpperBound; i++)
                            {
                                // A cancel while keywords are still being built leaves the method
                                // without sending anything and without throwing.
                                if (this.IsCancel)
                                {
                                    return;
                                }

                                FenvitorKeyword originalKeyword = originalObjects[i] as FenvitorKeyword;
                                FenvitorKeyword keywordToUpload = (FenvitorKeyword)objectsToUpload[i];
                                // A fresh keyword carrying only the ID, filled with the fields
                                // that changed.
                                FenvitorKeyword keyword = new FenvitorKeyword(keywordToUpload.ID);
                                if (originalKeyword.ID < 0 || originalKeyword.Price != keywordToUpload.Price)
                                {
                                    // A null Price on the edited keyword is sent as 0.
                                    keyword.Price = keywordToUpload.Price ?? 0;
                                }
                                // A change of IsTracking alone also resends the destination URL,
                                // even when the URL text is the same.
                                if(originalKeyword.ID < 0 || originalKeyword.DestinationUrl != keywordToUpload.DestinationUrl || originalKeyword.IsTracking != keywordToUpload.IsTracking)
                                {
                                    keyword.DestinationUrl = keywordToUpload.DestinationUrl;
                                }
                                if (originalKeyword.ID < 0 || originalKeyword.MatchType != keywordToUpload.MatchType)
                                {
                                    keyword.MatchType = keywordToUpload.MatchType;
                                }
                                if (originalKeyword.ID < 0 || originalKeyword.Pause != keywordToUpload.Pause)
                                {
                                    keyword.Pause = keywordToUpload.Pause;
                                }
                                // One native keyword per object in order, so keywords[i] matches
                                // objectsToUpload[i] for the ranges used below.
                                keywords.Add(keyword.NativeKeyword);
                            }
                            batchIndex = batchUpperBound;
                        }

                        // count is the start of the current slice, completedCount the end of the
                        // part whose call has returned, and uploadUpperBound the end of the
                        // current slice.
                        int count = 0;
                        int completedCount = 0;
                        int uploadUpperBound = 0;
                        // The loop jumps i to uploadUpperBound. With 2500 keywords and slices of
                        // 1000 the passes cover 0–1000, 1000–2000 and 2000–2500.
                        for (int i = 0; i < keywords.Count; i = uploadUpperBound)
                        {
                            uploadUpperBound = Math.Min(i + MaxNumberOfKeywordsInBatch, keywords.Count);
                            // count equals i here, since it is set to uploadUpperBound at the end
                            // of every pass, so this takes exactly the current slice.
                            var keywordsToUpdate = keywords.GetRange(count, uploadUpperBound - count).ToArray();
                            completedCount = count;
                            try
                            {
                                // Called directly rather than through DoProcedureCall; the
                                // response lists the IDs of keywords that failed.
                                var response = ServiceFactory.KeywordService.UpdateKeywords(keywordsToUpdate);
                                List<SEMObjectBase> failedObjects = new List<SEMObjectBase>();

                                // completedCount starts each pass at the batch start, even after an
                                // earlier batch threw, and grows only after UpdateKeywords returns.
                                // Inside the catch blocks it still holds the start index of the
                                // batch that threw, which is where the error range begins.
                                completedCount+=keywordsToUpdate.Count();
                                // Failures are collected only when a response came back and names
                                // at least one failed ID; otherwise the slice counts as done.
                                if (response != null && response.failKeywordIds.Count()>0)
                                {
                                    // The failed IDs are matched against the whole upload list,
                                    // not only the current slice.
                                    failedObjects = objectsToUpload.Where(p => response.failKeywordIds.ToList().Contains(p.ID)).ToList();
                                    this.CollectKeywordErrorMessage(ServiceFactory.KeywordService.Failures, objectWithErrors, updateException, errorMessageBuilder, failedObjects);
                                }

                            }
                            catch (System.Web.Services.Protocols.SoapException e)
                            {
                                int errorCode = -1;
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                // The range starts at completedCount and its length is uploadUpperBound -
                                // count. At this point count still holds the batch start. For the
                                // 1000–2000 batch that is GetRange(1000, 1000), the same objects
                                // that went into this call.
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(completedCount, uploadUpperBound - count))
                                {
                                    objectWithErrors.Add(obj, null);
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = e.Message,
                                        ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                            }
                            catch (Exception e)
                            {
                                // Any non-SOAP exception marks the same slice that was sent.
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(completedCount, uploadUpperBound - count))
                                {
                                    objectWithErrors.Add(obj, null);
                                    // This handler passes null for the error object, so each entry
                                    // carries only the message and code 447702.
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = e.Message,
                                        ErrorCode = 447702
                                    }, null);
                                }
                            }
                            // Advances count so the next pass starts where this slice ended.
                            count = uploadUpperBound;
                            // When the slice call returned, completedCount equals
                            // uploadUpperBound, so after a first slice of 1000 succeeds a cancel
                            // marks GetRange(1000, Count - 1000), the keywords never sent.
                            if (this.IsCancel)
                            {
                                errorMessageBuilder.Append("\r\n").Append("The user cancel upload.");
                                // After a cancel, every object from completedCount onward is marked as
                                // cancelled. This includes the batch just sent if that call threw.
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(completedCount, objectsToUpload.Count - completedCount))
                                {
                                    // Objects already recorded, by the catch blocks or by
                                    // CollectKeywordErrorMessage, are not added to the dictionary
                                    // again.
                                    if (!objectWithErrors.ContainsKey(obj))
                                    {
                                        objectWithErrors.Add(obj, null);
                                    }
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = "The user cancel upload",
                                        ErrorCode = 447703
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                                break;
                            }
                        }
                        // Errors from all slices and any cancel go out together in one exception.
                        if (errorMessageBuilder.Length > 0)
                        {
                            errorMessageBuilder.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                       select obj.Key,
                                                                      message: errorMessageBuilder.ToString(),
                                                                      inner: updateException);
                        }
                        break;
                    }

                #endregion

                #region SEMObjectDetailType.Ad

                // Ads are all converted first and then updated one at a time, with a cancel check
                // after each.
                case SEMObjectDetailType.FenvitorAd:
                    {
                        List<NativeCreative> ads = new List<NativeCreative>(objectsToUpload.Count);
                        while (batchIndex < objectsToUpload.Count)
                        {
                            // MaxNumberOfAdsInBatch only groups the build loop; each ad is sent in
                            // its own calls below.
                            int batchUpperBound = Math.Min(batchIndex + MaxNumberOfAdsInBatch, objectsToUpload.Count);
                            for (int i = batchIndex; i < batchUpperBound; i++)
                            {
                                FenvitorAd originalAd = originalObjects[i] as FenvitorAd;
                                FenvitorAd adToUpload = (FenvitorAd)objectsToUpload[i];
                                // A fresh ad carrying only the ID, filled with the fields that
                                // changed.
                                FenvitorAd ad = new FenvitorAd(adToUpload.ID);
                                if (originalAd.ID < 0 || originalAd.Title != adToUpload.Title)
                                {
                                    ad.Title = adToUpload.Title;
                                }
                                if (originalAd.ID < 0 || originalAd.Description1 != adToUpload.Description1)
                                {
                                    ad.Description1 = adToUpload.Description1;
                                }
                                if (originalAd.ID < 0 || originalAd.Description2 != adToUpload.Description2)
                                {
                                    ad.Description2 = adToUpload.Description2;
                                }
                                if (originalAd.ID < 0 || originalAd.DisplayUrl != adToUpload.DisplayUrl)
                                {
                                    ad.DisplayUrl = adToUpload.DisplayUrl;
                                }
                                if (originalAd.ID < 0 || originalAd.DestinationUrl != adToUpload.DestinationUrl)
                                {
                                    ad.DestinationUrl = adToUpload.DestinationUrl;
                                }
                                if (originalAd.ID < 0 || originalAd.Pause != adToUpload.Pause)
                                {
                                    ad.Pause = adToUpload.Pause;
                                }
                                // NativeAd is what is sent; the list order matches
                                // objectsToUpload, which the cancel range relies on.
                                ads.Add(ad.NativeAd);
                            }
                            batchIndex = batchUpperBound;
                        }

                        int count = 0;
                        foreach (NativeCreative ad in ads)
                        {
                            try
                            {
                                // The first call sends the native ad as built, with the changed
                                // fields.
                                this.DoProcedureCall(() =>
                                    ServiceFactory.CreativeService.Update(ad));
                                // When the native ad carries a status, a second Update sends just
                                // the id and that status.
                                if (!String.IsNullOrEmpty(ad.status))
                                {
                                    this.DoProcedureCall(() =>
                                        ServiceFactory.CreativeService.Update(new NativeCreative{id = ad.id, status = ad.status}));
                                }
                                // Failures is read once, after both calls, and matched to objects
                                // by this ad's ID.
                                this.CollectErrorMessage(ServiceFactory.CreativeService.Failures, objectWithErrors, updateException, errorMessageBuilder, objectsToUpload.Where(a => a.ID == ad.id).ToList());
                            }
                            catch (System.Web.Services.Protocols.SoapException e)
                            {
                                // SOAP faults from either call land here and are recorded against
                                // this ad.
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                int errorCode = -1;
                                // Looked up by ID; the first object with that ID is the one
                                // recorded.
                                var obj = objectsToUpload.Where(a => a.ID == ad.id).First();
                                // CollectErrorMessage shares the dictionary and may have added the
                                // ad already, and Add throws on duplicates.
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            catch (Exception e)
                            {
                                // Other exceptions are recorded with the fixed code 447702.
                                errorMessageBuilder.Append("\r\n").Append(e.Message);
                                var obj = objectsToUpload.Where(a => a.ID == ad.id).First();
                                if (!objectWithErrors.ContainsKey(obj))
                                {
                                    objectWithErrors.Add(obj, null);
                                }
                                updateException.AddError(new SearchEngineError
                                {
                                    Message = e.Message,
                                    ErrorCode = 447702
                                },
                                      new SearchEngineErrorObject
                                      {
                                          Name = obj.Name,
                                          Id = obj.ID,
                                          ObjectStatus = (int)obj.LocalStatus,
                                          DetailType = (int)obj.ObjectDetailType
                                      }
                                );
                            }
                            // Counted before the cancel check so the ad just sent is not marked as
                            // cancelled.
                            count++;
                            if (this.IsCancel)
                            {
                                errorMessageBuilder.Append("\r\n").Append("The user cancel upload.");
                                // Marks ads from index count onward, the ones not yet sent; with
                                // six ads and a cancel after the fourth, GetRange(4, 2).
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(count, objectsToUpload.Count - count))
                                {
                                    if (!objectWithErrors.ContainsKey(obj))
                                    {
                                        objectWithErrors.Add(obj, null);
                                    }
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = "The user cancel upload",
                                        ErrorCode = 447703
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                                break;
                            }
                        }

                        if (errorMessageBuilder.Length > 0)
                        {
                            errorMessageBuilder.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                       select obj.Key,
                                                                      message: errorMessageBuilder.ToString(),
                                                                      inner: updateException);
                        }
                        break;
                    }
                #endregion

                #region SEMObjectDetailType.SubLinkAd

                // Sublink ads are built and sent batch by batch, with content changes and pause
                // changes going in separate Update calls within each batch.
                case SEMObjectDetailType.FenvitorSublinkAd:
                    List<NativeSublinkAd> ads1 = new List<NativeSublinkAd>(objectsToUpload.Count);
                    List<SEMObjectBase> subKws = new List<SEMObjectBase>();
                    // Holds the pause-only updates of the current batch, each a separate native
                    // object carrying just the ID and Pause.
                    List<NativeSublinkAd> pauseSublinkAds = new List<NativeSublinkAd>();
                    // IDs returned by the most recent Update call, turned into objects for
                    // CollectKeywordErrorMessage.
                    ICollection<long> success = null;
                    // Set when Sublink or SublinkURL changed and cleared after each object, so it
                    // only reflects the ad being built.
                    bool contentChanged = false;
                    while (batchIndex < objectsToUpload.Count)
                    {
                        int batchUpperBound = Math.Min(batchIndex + MaxNumberOfAdsInBatch, objectsToUpload.Count);
                        ads1.Clear();
                        pauseSublinkAds.Clear();
                        subKws.Clear();
                        for (int i = batchIndex; i < batchUpperBound; i++)
                        {
                            FenvitorSublinkAd originalAd = originalObjects[i] as FenvitorSublinkAd;
                            FenvitorSublinkAd sublinkAdToUpload = (FenvitorSublinkAd)objectsToUpload[i];
                            // Two objects per sublink ad, one for content and one for pause,
                            // because the two kinds of change go in separate calls.
                            FenvitorSublinkAd sublinkAd = new FenvitorSublinkAd(sublinkAdToUpload.ID);
                            FenvitorSublinkAd pasusedSublinkad = new FenvitorSublinkAd(sublinkAdToUpload.ID);
                            if (originalAd.ID < 0 || originalAd.Sublink != sublinkAdToUpload.Sublink)
                            {
                                sublinkAd.Sublink = sublinkAdToUpload.Sublink;
                                contentChanged = true;
                            }
                            if (originalAd.ID < 0 || originalAd.SublinkURL != sublinkAdToUpload.SublinkURL)
                            {
                                sublinkAd.SublinkURL = sublinkAdToUpload.SublinkURL;
                                contentChanged = true;
                            }
                            // Only ads whose content changed join the content call; a new ad
                            // always does, since a negative ID fills both fields.
                            if(contentChanged)
                            {
                                ads1.Add(sublinkAd.NativeSublinkAd);
                            }
                            // A pause change, or a new ad, adds the pause-only object to the
                            // second call.
                            if (originalAd.ID < 0 || originalAd.Pause != sublinkAdToUpload.Pause)
                            {
                                pasusedSublinkad.Pause = sublinkAdToUpload.Pause;
                                pauseSublinkAds.Add(pasusedSublinkad.NativeSublinkAd);
                            }
                            // Reset so the next ad starts with no content change recorded.
                            contentChanged = false;
                        }

                        try
                        {
                            // ads1, pauseSublinkAds and subKws are emptied at the start of each
                            // batch, so each batch sends and reports on only its own entries.
                            if (ads1.Any())
                            {
                                // The service returns the ids it accepted. subKws is filled from
                                // them, and that list is what CollectKeywordErrorMessage reports on.
                                success = ServiceFactory.SublinkService.Update(ads1);
                                foreach (var id in success)
                                {
                                    subKws.AddRange(objectsToUpload.Where(a => a.ID == id));
                                 }
                                 this.CollectKeywordErrorMessage(ServiceFactory.SublinkService.Failures, objectWithErrors, updateException, errorMessageBuilder, subKws);
                            }
                            if (pauseSublinkAds.Any())
                            {
                                // Cleared again so the pause call reports only on its own returned
                                // IDs, not on those of the content call.
                                subKws.Clear();
                                // Sent after the content call in the same try, so an exception
                                // from the content call skips the pause call for the whole batch.
                                success = ServiceFactory.SublinkService.Update(pauseSublinkAds);
                                foreach (var id in success)
                                {
                                    subKws.AddRange(objectsToUpload.Where(a => a.ID == id));
                                 }
                                 this.CollectKeywordErrorMessage(ServiceFactory.SublinkService.Failures, objectWithErrors, updateException, errorMessageBuilder, subKws); 
                            }
                        }

                    catch (System.Web.Services.Protocols.SoapException e)
                    {
                        // The SOAP fault code's local name becomes the error code when it parses
                        // as an integer, otherwise -1.
                        int errorCode = -1;
                        errorMessageBuilder.Append("\r\n").Append(e.Message);
                        // Every object of the batch whose call threw is marked.
                        foreach (var obj in objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex))
                        {
                            // Objects already recorded by CollectKeywordErrorMessage are not added
                            // a second time, since Add throws on duplicates.
                            if (!objectWithErrors.ContainsKey(obj))
                            {
                                objectWithErrors.Add(obj, null);
                            }
                            updateException.AddError(new SearchEngineError
                            {
                                Message = e.Message,
                                ErrorCode = int.TryParse(e.Code.Name, out errorCode) ? errorCode : -1
                            },
                                  new SearchEngineErrorObject
                                  {
                                      Name = obj.Name,
                                      Id = obj.ID,
                                      ObjectStatus = (int)obj.LocalStatus,
                                      DetailType = (int)obj.ObjectDetailType
                                  }
                            );
                        }
                    }
                    catch (Exception e)
                    {
                        // Any other exception marks the whole batch with the fixed code 447702.
                        errorMessageBuilder.Append("\r\n").Append(e.Message);
                        foreach (var obj in objectsToUpload.GetRange(batchIndex, batchUpperBound - batchIndex))
                        {
                            if (!objectWithErrors.ContainsKey(obj))
                            {
                                objectWithErrors.Add(obj, null);
                            }
                            updateException.AddError(new SearchEngineError
                            {
                                Message = e.Message,
                                ErrorCode = 447702
                            },
                                  new SearchEngineErrorObject
                                  {
                                      Name = obj.Name,
                                      Id = obj.ID,
                                      ObjectStatus = (int)obj.LocalStatus,
                                      DetailType = (int)obj.ObjectDetailType
                                  }
                            );
                        }
                    }
                            // Checked once per batch, after both calls. With batches of 100 and a
                            // cancel seen after the first, batchUpperBound is 100 and objects from
                            // index 100 onward are marked.
                            if (this.IsCancel)
                            {
                                errorMessageBuilder.Append("\r\n").Append("The user cancel upload.");
                                // Every object after this batch is marked as never sent.
                                foreach (SEMObjectBase obj in objectsToUpload.GetRange(batchUpperBound, objectsToUpload.Count - batchUpperBound))
                                {
                                    if (!objectWithErrors.ContainsKey(obj))
                                    {
                                        objectWithErrors.Add(obj, null);
                                    }
                                    updateException.AddError(new SearchEngineError
                                    {
                                        Message = "The user cancel upload",
                                        ErrorCode = 447703
                                    },
                                          new SearchEngineErrorObject
                                          {
                                              Name = obj.Name,
                                              Id = obj.ID,
                                              ObjectStatus = (int)obj.LocalStatus,
                                              DetailType = (int)obj.ObjectDetailType
                                          }
                                    );
                                }
                                // Breaking skips the index update below, which no longer matters
                                // since the loop ends here.
                                break;
                            }
                            // Moves on whether or not this batch failed, so later batches are
                            // still sent.
                            batchIndex = batchUpperBound;
                        }
                        // All batches run before any error is thrown, so the caller gets every
                        // failure at once.
                        if (errorMessageBuilder.Length > 0)
                        {
                            errorMessageBuilder.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects: from obj in objectWithErrors
                                                                                       select obj.Key,
                                                                      message: errorMessageBuilder.ToString(),
                                                                      inner: updateException);
                        }
                        break;
                    #endregion
                // Any other detail type throws NotImplementedException; by then the access key
                // above has already been set.
                default:
                    throw new NotImplementedException();
            }

        }
    }
}
