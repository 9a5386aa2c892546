/*
 * Pushes locally edited campaigns, ads and keywords to the online service, then records the
 * outcome in the local store through objectsProvider and reports progress and errors through
 * OnUploadProgressChanged and OnJobException. Leaf objects are split by LocalStatus into delete,
 * create and change passes that run in that order, and IsCanceled is checked before each pass.
 * When an online call throws, the upload method splits its items into those named by ID in a
 * SearchEngineException and the rest. It finishes the local update for the rest and reports the
 * named ones as failed. The currentAccount field and objectsProvider are state shared across these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.DradaLia;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    public sealed partial  class ObjectSyncProvider : AppBase, IObjectsSyncProvider
    {
        #region Upload Local Change to Online

        /// <summary>
        /// Sends the edited campaigns together with the stored original copies fetched for the same
        /// IDs. On success every campaign becomes Enabled and Normal locally; on failure only the
        /// campaigns the service did not name get that update.
        /// </summary>
        private void UploadChangedCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
        {
            if (IsCanceled() || !campaigns.Any()) return;

            // Materialized once so the online call and the success path work on one fixed array,
            // while the catch block and UpdateLocalStatus still enumerate campaigns itself.
            SEMCampaignBase[] orginalCampaigns = campaigns.ToArray();
          

            try
            {
                // The cast needs objectsProvider to be a SEMObjectsProvider at run time; otherwise
                // InvalidCastException is thrown inside the try and is handled like any other
                // failed upload, where oe is null.
                SEMObjectBase[] orginalObjects = ((SEMObjectsProvider)objectsProvider).GetOriginalObjects(parentAccount.ID, campaigns.Select(obj => obj.ID), SEMObjectDetailType.Campaign);
                DradaLia.DradaLia.OnlineService.UpdateObjects(parentAccount, parentAccount, orginalCampaigns, orginalObjects);
               
            }
            catch (Exception e)
            {
                List<SEMObjectBase> errorList = new List<SEMObjectBase>();
                List<SEMObjectBase> noErrorList = new List<SEMObjectBase>(campaigns.Cast<SEMObjectBase>());
                // Only a SEMObjectOnlineServiceException can carry platform error details. Any
                // other exception type leaves oe null.
                var oe = e as SEMObjectOnlineServiceException;

                // Without platform error details, no single object can be blamed. All objects stay
                // in noErrorList, and only a login exception or an exception of another type moves
                // them to the error list.
                if (oe != null && oe.InnerException != null && oe.InnerException is SearchEngineException)
                {
                    // Example: campaigns A, B and C, with errors naming B in two pairs, give
                    // errorList [B] and noErrorList [A, C]. The second B adds nothing, and its
                    // removal finds no match, so Remove(null) leaves the list unchanged.
                    foreach (var pair in (oe.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in pair.Value)
                        {
                            if (!errorList.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                // First throws if an error names an ID that is not among
                                // campaigns, and that exception leaves the catch block unhandled.
                                errorList.Add(campaigns.Where(obj => obj.ID == errorObj.Id).First());
                            }

                            if (noErrorList.Count != 0)
                            {
                                noErrorList.Remove(noErrorList.Where(obj => obj.ID == errorObj.Id).FirstOrDefault());
                            }
                        }

                    }
                   
                }

                // A login failure, or an exception of another type, with no per-object errors means
                // no object was accepted, so every campaign moves to the error list.
                if (errorList.Count <= 0 && (e is SEMObjectOnlineServiceLoginException || oe == null))
                {
                    errorList = noErrorList.ToList<SEMObjectBase>();
                    noErrorList.Clear();
                }

                
                // Campaigns the service did not name are treated as uploaded and get the same
                // local state, status and progress updates as the success path.
                if (noErrorList.Any())
                {
                    objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.Campaign, noErrorList.Select(obj => obj.ID), SEMObjectState.Enabled, SEMObjectStatus.Normal);
                    UpdateLocalStatus(noErrorList, SEMObjectStatus.Normal);
                    OnUploadProgressChanged(SEMObjectDetailType.Campaign, noErrorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
                }
                // Reported even when errorList is empty, which happens when a non-login service
                // exception carries no per-object errors; the error progress count is then zero.
                OnJobException(parentAccount.ID, e, SEMObjectDetailType.Campaign, errorList.Cast<SEMObjectBase>());
                OnUploadProgressChanged(SEMObjectDetailType.Campaign, errorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
                return;
            }

            // Reached only when UpdateObjects returns without throwing.
            objectsProvider.UpdateObjectStateAndStatus(parentAccount.ID, SEMObjectDetailType.Campaign, orginalCampaigns.Select(obj => obj.ID), SEMObjectState.Enabled, SEMObjectStatus.Normal);
            OnUploadProgressChanged(SEMObjectDetailType.Campaign, orginalCampaigns.Length, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
            UpdateLocalStatus(campaigns.Cast<SEMObjectBase>(), SEMObjectStatus.Normal);
        }
        #endregion
        #region Account Set Specifical
        /// <summary>
        /// Parent must be a SEMAdGroupBase; otherwise the as casts yield null and reading Ads
        /// throws NullReferenceException. Ads are uploaded before keywords, and both are uploaded
        /// under currentAccount rather than an account taken from parent.
        /// </summary>
        public void UploadLeafObjectsByParent(SEMObjectBase parent)
        {
            UploadTextAds((parent as SEMAdGroupBase).Ads, currentAccount);
            UploadKeyword((parent as SEMAdGroupBase).Keywords, currentAccount);
        }
        #endregion

        #region  Private Methods
        #region Local Change to Online
        #region Keywords
        /// <summary>
        /// A cancel stops the work between passes but not inside one. The filters are deferred LINQ
        /// queries, so each callee re-evaluates them against the current LocalStatus whenever it
        /// enumerates them.
        /// </summary>
        private void UploadKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (orderItems == null || !orderItems.Any()) return;

            if (IsCanceled()) return;
            // Because && binds tighter than ||, Deleted keywords pass whatever IsInvalidObject
            // returns, while Invalid ones need IsInvalidObject to be false. The ad and sublink
            // filters put the status test in parentheses instead.
            UploadDeletedKeyword(orderItems.Where(o => o.LocalStatus == SEMObjectStatus.Deleted || o.LocalStatus == SEMObjectStatus.Invalid && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            // Invalid keywords that pass IsInvalidObject match both the delete filter and this
            // create filter, so they are deleted online first and then sent again as new.
            UploadCreatedKeyword(orderItems.Where(o => (o.LocalStatus == SEMObjectStatus.New || o.LocalStatus == SEMObjectStatus.Invalid) && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            UploadChangedKeyword(orderItems.Where(o => o.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(o)), account);
        }
        #endregion

        #region TextAd

        /// <summary>
        /// Runs the same three passes as the keyword upload, but the status test is grouped, so
        /// IsInvalidObject applies to Deleted and Invalid ads alike.
        /// </summary>
        private void UploadTextAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            if (ads == null || !ads.Any()) return;

            if (IsCanceled()) return;
            UploadDeletedAds(ads.Where(o => (o.LocalStatus == SEMObjectStatus.Invalid || o.LocalStatus == SEMObjectStatus.Deleted) && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            UploadCreatedAds(ads.Where(o => (o.LocalStatus == SEMObjectStatus.New || o.LocalStatus == SEMObjectStatus.Invalid) && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            UploadChangedAds(ads.Where(o => o.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(o)), account);
        }
        #endregion

        #region SublinkAd

        /// <summary>
        /// Runs the same delete, create and change sequence for sublink ads, and Invalid items go
        /// through both the delete pass and the create pass.
        /// </summary>
        private void UploadSublinkAds(IEnumerable<SEMObjectBase> sublinkAds, SEMAccountBase account)
        {
            if (sublinkAds == null || !sublinkAds.Any()) return;

            if (IsCanceled()) return;
            UploadDeletedSublinkAds(sublinkAds.Where(o => (o.LocalStatus == SEMObjectStatus.Invalid || o.LocalStatus == SEMObjectStatus.Deleted) && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            UploadCreatedSublinkAds(sublinkAds.Where(o => (o.LocalStatus == SEMObjectStatus.New || o.LocalStatus == SEMObjectStatus.Invalid) && !IsInvalidObject(o)), account);

            if (IsCanceled()) return;
            UploadChangedSublinkAds(sublinkAds.Where(o => o.LocalStatus == SEMObjectStatus.Changed && !IsInvalidObject(o)), account);
        }
        #endregion
        #endregion

        #region Take back Delet
        /// <summary>
        /// Deletes the keywords online and, on success, removes all of them from the local store;
        /// on failure only the keywords the service did not name are removed locally.
        /// </summary>
        private void UploadDeletedKeyword(IEnumerable<SEMObjectBase> orderItems, SEMAccountBase account)
        {
            if (IsCanceled() || !orderItems.Any()) return;

            try
            {
                DradaLia.DradaLia.OnlineService.DeleteObjects(account, null, orderItems);
            }
            catch (Exception e)
            {
                List<SEMObjectBase> errorList = new List<SEMObjectBase>();
                List<SEMObjectBase> noErrorList = new List<SEMObjectBase>(orderItems);
                var oe = e as SEMObjectOnlineServiceException;

                if (oe != null && oe.InnerException != null && oe.InnerException is SearchEngineException)
                {
                    foreach (var pair in (oe.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in pair.Value)
                        {
                            if (!errorList.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorList.Add(orderItems.Where(obj => obj.ID == errorObj.Id).First());
                            }

                            if (noErrorList.Count != 0)
                            {
                                noErrorList.Remove(noErrorList.Where(obj => obj.ID == errorObj.Id).FirstOrDefault());
                            }
                        }

                    }

                }


                // An exception that names no keyword, such as a timeout, leaves none counted as
                // deleted.
                if (errorList.Count <= 0)
                {
                    // Unlike the campaign path, this fallback applies to every exception type,
                    // whether or not it is a login failure.
                    errorList = noErrorList.ToList();
                    noErrorList.Clear();
                }

                // Keywords are removed locally only here or on success, so a keyword whose online
                // delete failed keeps its local copy.
                if (noErrorList.Any())
                {
                    objectsProvider.DeleteKeywords(account.ID, noErrorList.Select(obj => obj.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.Keyword, noErrorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }


                OnJobException(account.ID, e, SEMObjectDetailType.Keyword, errorList);
                OnUploadProgressChanged(SEMObjectDetailType.Keyword, errorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                return;
            }

            // orderItems is a deferred query, so DeleteKeywords and Count each re-run the status
            // filter, and Count runs after the local delete.
            objectsProvider.DeleteKeywords(account.ID, orderItems.Select(obj => obj.ID));
             OnUploadProgressChanged(SEMObjectDetailType.Keyword, orderItems.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }

        /// <summary>
        /// Uses the same partition as the keyword delete, applied to ads with DeleteAds and the Ad
        /// detail type.
        /// </summary>
        private void UploadDeletedAds(IEnumerable<SEMObjectBase> ads, SEMAccountBase account)
        {
            if (IsCanceled() || !ads.Any()) return;

            try
            {
                DradaLia.DradaLia.OnlineService.DeleteObjects(account, null, ads);
            }
            catch (Exception e)
            {
                List<SEMObjectBase> errorList = new List<SEMObjectBase>();
                List<SEMObjectBase> noErrorList = new List<SEMObjectBase>(ads);
                var oe = e as SEMObjectOnlineServiceException;


                if (oe != null && oe.InnerException != null && oe.InnerException is SearchEngineException)
                {
                    foreach (var pair in (oe.InnerException as SearchEngineException).Errors)
                    {
                        foreach (var errorObj in pair.Value)
                        {
                            if (!errorList.Select(obj => obj.ID).Contains(errorObj.Id))
                            {
                                errorList.Add(ads.Where(obj => obj.ID == errorObj.Id).First());
                            }

                            if (noErrorList.Count != 0)
                            {
                                noErrorList.Remove(noErrorList.Where(obj => obj.ID == errorObj.Id).FirstOrDefault());
                            }
                        }

                    }

                }

                // An exception that names no ad, such as a timeout, leaves none counted as deleted.
                if (errorList.Count <= 0)
                {
                    errorList = noErrorList.ToList();
                    noErrorList.Clear();
                }

                if (noErrorList.Any())
                {
                    objectsProvider.DeleteAds(account.ID, noErrorList.Select(obj => obj.ID));
                    OnUploadProgressChanged(SEMObjectDetailType.Ad, noErrorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
                }
                OnJobException(account.ID, e, SEMObjectDetailType.Ad, errorList);
                OnUploadProgressChanged(SEMObjectDetailType.Ad, errorList.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORDELETED);
                return;
            }

            // Counted before DeleteAds, so the reported number comes from evaluating the deferred
            // filter before the local delete runs.
            int orderItemsCount = ads.Count();
            objectsProvider.DeleteAds(account.ID, ads.Select(obj => obj.ID));
            OnUploadProgressChanged(SEMObjectDetailType.Ad, orderItemsCount, JOBDETAIL_PROGRESS_EXTERALTYPE_DELETED);
        }
        #endregion 
        #endregion
    }
}
