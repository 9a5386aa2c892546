using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using VeldaBex;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting;
using VeldaBex.Threading;
using LumenWorks.Framework.IO.Csv;
namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
	public sealed partial class ObjectSyncProvider : AppBase, IObjectsSyncProvider
	{
		private void UploadCreatedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
		{
			//do nothing while process has been cancle,or adgroups did't exist.
			if (this.IsCanceled() || !adGroups.Any())
			{
				return;
			}
			IEnumerable<long> createdAdGroupIds = null;
			PhoenixAdGroupIdUpdater updater = new PhoenixAdGroupIdUpdater();
			try
			{

				this.onlineService.CreateObjects(parentCampaign.ParentAccount, parentCampaign,
												 adGroups.Cast<SEMObjectBase>(), out createdAdGroupIds);
			}
			catch (Exception exception)
			{
				//===Visit server suceess,but adgroups created fail for some reason====
				//not save invalid adgroups to database,search allowed adgroups

				IList<SEMAdGroupBase> failedAdGroups = new List<SEMAdGroupBase>();
				IList<SEMAdGroupBase> allowedAdGroups = new List<SEMAdGroupBase>(adGroups);
				// An exception that is not a SEMObjectOnlineServiceException carries no
				// per-adgroup errors.
				var searchEngineException = exception as SEMObjectOnlineServiceException;
				if (searchEngineException != null && searchEngineException.InnerException != null &&
					searchEngineException.InnerException is SearchEngineException)
				{
					foreach (
						KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> pair in
							((SearchEngineException)searchEngineException.InnerException).Errors)
					{
						foreach (
							SearchEngineErrorObject errorObj in
								pair.Value)
						{
							// The same adgroup can show up under several errors; the ID check adds
							// it to failedAdGroups only once. An error id that matches no adgroup
							// in this batch is skipped.
							if (failedAdGroups.Select(obj => obj.ID).Contains(errorObj.Id) == false &&
								adGroups.Any(obj => obj.ID == errorObj.Id))
							{
								failedAdGroups.Add(
									adGroups.Where(
										obj => obj.ID == errorObj.Id).First());
							}
							// Remove does nothing when the id is no longer in the list.
							if (allowedAdGroups.Count != 0)
							{
								allowedAdGroups.Remove(
									allowedAdGroups.Where(
										obj => obj.ID == errorObj.Id).FirstOrDefault());

							}
						}
					}
				}

				//1. set failed adgroups' status and state to 0 and 0
				//2. log error
				this.OnJobException(parentCampaign.ParentID, exception, SEMObjectDetailType.AdGroup,
									failedAdGroups.Cast<SEMObjectBase>());

				this.OnUploadProgressChanged(SEMObjectDetailType.AdGroup, failedAdGroups.Count,
											 JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
				//save adgroups and updated adgroupids to localstore
				if (createdAdGroupIds != null && createdAdGroupIds.Any())
				{

					updater.Update(parentCampaign.ParentID, allowedAdGroups.Cast<SEMObjectBase>(),
								   createdAdGroupIds);
					this.OnUploadProgressChanged(SEMObjectDetailType.AdGroup, allowedAdGroups.Count,
												 JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
				}
				return;
			}

			//save adgroups and updated adgroupids to localstore
			updater.Update(parentCampaign.ParentID, adGroups.Cast<SEMObjectBase>(), createdAdGroupIds);
			// On success each created adgroup is counted by the returned ids, not by the adgroups
			// passed in.
			OnUploadProgressChanged(SEMObjectDetailType.AdGroup, createdAdGroupIds.Count(),
									JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
		}


		private void UploadChangedAdGroups(SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups)
		{
			//do nothing if process has been cancled, or adgroups dosen't exist.
			if (this.IsCanceled() || !adGroups.Any())
			{
				return;
			}
			// The originals are read before the update so the online service can compare them with
			// the edited adgroups.
			var originalAdGroups = ((SEMObjectsProvider)this.objectsProvider).GetOriginalObjects(this.currentAccount.ID, adGroups.Select(obj => obj.ID).ToArray(), SEMObjectDetailType.AdGroup);
			try
			{
				this.onlineService.UpdateObjects(parentCampaign.ParentAccount, parentCampaign,
												 adGroups.Cast<SEMObjectBase>(), originalAdGroups);
			}
			catch (Exception exception)
			{
				IList<SEMObjectBase> failedAdGroups = new List<SEMObjectBase>();
				IList<SEMObjectBase> allowedAdGroups = new List<SEMObjectBase>(adGroups.Cast<SEMObjectBase>());
				var searchEngineException = exception as SEMObjectOnlineServiceException;
				if (searchEngineException != null && searchEngineException.InnerException != null &&
					searchEngineException.InnerException is SearchEngineException)
				{
					foreach (
						KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> pair in
							((SearchEngineException)searchEngineException.InnerException).Errors)
					{
						foreach (
							SearchEngineErrorObject errorObj in
								pair.Value)
						{
							if (failedAdGroups.Select(obj => obj.ID).Contains(errorObj.Id) == false &&
								adGroups.Any(obj => obj.ID == errorObj.Id))
							{
								failedAdGroups.Add(
									adGroups.Where(
										obj => obj.ID == errorObj.Id).First());
							}
							if (allowedAdGroups.Count != 0)
							{
								allowedAdGroups.Remove(
									allowedAdGroups.Where(
										obj => obj.ID == errorObj.Id).FirstOrDefault());

							}
						}
					}
				}
				else
				{
					// Without per-adgroup errors every adgroup of the batch counts as failed.
					failedAdGroups = allowedAdGroups;
					allowedAdGroups = new List<SEMObjectBase>();
				}

				//1. set failed adgroups' status and state to 0 and 0
				//2. log error
				this.OnJobException(parentCampaign.ParentID, exception, SEMObjectDetailType.AdGroup,
									failedAdGroups.Cast<SEMObjectBase>());

				this.OnUploadProgressChanged(SEMObjectDetailType.AdGroup, failedAdGroups.Count,
											 JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
				//save allowed adgroups' state and status to localstore
				if (allowedAdGroups.Any())
				{

					objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.AdGroup,
													   allowedAdGroups.Select(obj => obj.ID), SEMObjectState.None,
													   SEMObjectStatus.None);
					// This resets LocalStatus only on the allowed adgroups, matching the store.
					this.UpdateLocalStatus(allowedAdGroups, SEMObjectStatus.None);
					this.OnUploadProgressChanged(SEMObjectDetailType.AdGroup, allowedAdGroups.Count,
												 JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);

				}
				return;
			}
			//save adgroups' value to localstore,no need to update adgroup id for now
			objectsProvider.UpdateObjectStateAndStatus(currentAccount.ID, SEMObjectDetailType.AdGroup,
													   originalAdGroups.Select(obj => obj.ID), SEMObjectState.None,
													   SEMObjectStatus.None);
			this.OnUploadProgressChanged(SEMObjectDetailType.AdGroup, adGroups.Count(),
										 JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
			UpdateLocalStatus(adGroups.Cast<SEMObjectBase>(), SEMObjectStatus.None);
		}

		/// <summary>
		/// get all campaigns from search engine ignoring id change
		/// </summary>
		/// <param name="account"></param>
		/// <returns></returns>
		public IEnumerable<SEMCampaignBase> GetCampaignInfoFromSearchEngine(SEMAccountBase account)
		{
			return this.onlineService.GetChildObjects(account, account, SEMObjectDetailType.Campaign).Cast<SEMCampaignBase>();
		}


		/// <summary>
		/// pull campaigns from search engine
		/// </summary>
		/// <param name="account"></param>
		/// <param name="campaigns"></param>
		private void DownloadCampaigns(PhoenixAccount account, IEnumerable<SEMCampaignBase> campaigns)
		{
			long[] ids = campaigns.Select(obj => obj.ID).ToArray();

			// The handler is attached only for the download call and removed in finally, so it is
			// not attached again each time this method runs.
			this.onlineService.UpdateDownloadStatusEvent += new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);
			SEMObjectDownloaderFilePath file;
			try
			{
				file = this.onlineService.DownloadObjectsByFile(account.ParentUser, ids);
			}
			catch (Exception exception)
			{
				//mark data setup fail if there got any exception
				this.OnJobException(account.ID, exception, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());
				this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.InsertFail);
				this.OnJobFailed();
				return;
			}
			finally
			{
				this.onlineService.UpdateDownloadStatusEvent -= new UpdateObjDownloaderStatusHandler(this.OnDownloadProgressChanged);
			}
			// If the download succeeded, progress moves ProcessInsert, insert, InsertSuccess; an
			// insert failure throws out of this method with no InsertFail reported.
			this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.ProcessInsert);

			//insert the csv data to the sqlite database
			ProviderHelper.InsertObjectFileToDB(file, account.ID, ids);
			this.OnDownloadProgressChanged(this, ObjectDownloadFileStatus.InsertSuccess);
		}


		private bool CreateSimpleCampaigns(PhoenixAccount parentAccount, IEnumerable<PhoenixCampaign> campaigns)//$ upload Campiagns ignoring the the status
		{
			//do nothing while process has been cancle,or campaigns did't exist.
			if (this.IsCanceled() || !campaigns.Any())
			{
				return false;
			}
			List<PhoenixCampaign> allowedCampaigns = campaigns.ToList();
			IEnumerable<long> createdCampaignIds = null;
			try
			{
				this.onlineService.CreateObjects(parentAccount, null, allowedCampaigns.Cast<SEMObjectBase>(), out createdCampaignIds);
				// Local flags are cleared before the id updater and UpdateCampaigns run, so the
				// stored campaigns keep None state and status.
				allowedCampaigns.ForEach(c =>
											 {
												 c.LocalStatus = SEMObjectStatus.None;
												 c.LocalState = SEMObjectState.None;
											 });
				PhoenixCampaignIdUpdater updater = new PhoenixCampaignIdUpdater();
				updater.Update(parentAccount.ID, campaigns.Cast<SEMObjectBase>(), createdCampaignIds);
				objectsProvider.UpdateCampaigns(parentAccount.ID, allowedCampaigns.Cast<SEMCampaignBase>(), true, false);//$ update campaigns ignoring it's status  
				this.OnUploadProgressChanged(SEMObjectDetailType.Campaign, campaigns.Count(), JOBDETAIL_PROGRESS_EXTERALTYPE_NEW);
				return true;
			}

			catch (Exception exception)
			{
				this.OnJobException(parentAccount.ID, exception, SEMObjectDetailType.Campaign, campaigns.Cast<SEMObjectBase>());
				// On failure every campaign in the batch is counted as an error, because
				// allowedCampaigns is never reduced.
				this.OnUploadProgressChanged(SEMObjectDetailType.Campaign, allowedCampaigns.Count, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORNEW);
				return false;
			}


		}
		/// <summary>
		/// upload campaign information to search engine
		/// </summary>
		/// <param name="parentAccount">Parent account.</param>
		/// <param name="campaigns">Campaigns.</param>
		public void UploadCampaigns(SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns)
		{
			// The account itself is sent only when it is marked Updated and an original copy
			// exists locally, because UpdateObjects needs the original values to compare against.
			if (parentAccount.LocalStatus == SEMObjectStatus.Updated)
			{
				var oAccount = ((SEMObjectsProvider)this.objectsProvider).GetOriginalObjects(parentAccount.ID, new long[] { parentAccount.ID }, SEMObjectDetailType.Account);
				if (oAccount != null && oAccount.Any())
				{
					try
					{
						onlineService.UpdateObjects(parentAccount, parentAccount.ParentUser, new SEMObjectBase[] { parentAccount }, oAccount);

						// This reset and the CHANGED progress run only after a successful update.
						objectsProvider.UpdateObjectStateAndStatus(parentAccount.ID, SEMObjectDetailType.Account, new long[] { parentAccount.ID }, SEMObjectState.None,
										SEMObjectStatus.None);
						OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_CHANGED);
					}
					catch (Exception exception)
					{
						OnJobException(parentAccount.ID, exception, SEMObjectDetailType.Account, new SEMObjectBase[] { parentAccount });

						OnUploadProgressChanged(SEMObjectDetailType.Account, 1, JOBDETAIL_PROGRESS_EXTERALTYPE_ERRORCHANGED);
					}
				}

			}
			//campaign Deleting/Created/Changed must be done one by one

			//$ only Uploaded campaigns status that status==deleted, excluding campaigns itselfstatus
			UploadDeletedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.Deleted));

			//$ upload created{all adgroup,ad} campaigns excluding campaigns itself  status
			UploadCreatedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.Created && !IsInvalidObject(c)));
			//$ upload changed{all adgroup,ad} campaigns excluding campaigns itself  status
			UploadChangedCampaigns(parentAccount, campaigns.Where(c => c.LocalStatus == SEMObjectStatus.Updated && !IsInvalidObject(c)));

			//upload adgroups, ads and keywords of unchanged campaigns, a few campaigns at a time
			int runningWorkers = 0;
			int maxWorkerCount = 5;
			// Campaigns already handled above (any LocalStatus other than None) are skipped, so
			// only unchanged campaigns get their adgroups, ads and keywords uploaded here.
			for (int count = campaigns.Count(), i = 0; i < count; i++)
			{
				if (this.IsCanceled())
				{
					break;
				}
				if (campaigns.ElementAt(i).LocalStatus != SEMObjectStatus.None)
				{
					continue;
				}
				// runningWorkers can reach maxWorkerCount + 1 before this loop blocks, so up to six
				// campaign workers may run at once; the 100 ms pause below also spaces out how
				// fast workers start.
				while (runningWorkers > maxWorkerCount)
				{
					Thread.Sleep(200);
				}
				// The count is raised before the worker starts and lowered in its finally block,
				// so a worker that throws still frees its slot and the wait loop below can end.
				Interlocked.Increment(ref runningWorkers);
				// The campaign is copied into a local inside the loop so each lambda holds its own
				// campaign and not the loop index i.
				SEMCampaignBase campaign = campaigns.ElementAt(i);
				ThreadWorker.Start(new Action(() =>
				{
					try
					{
						UploadAdGroups(campaign, campaign.AdGroups.Cast<SEMAdGroupBase>());
						List<SEMObjectBase> ads = new List<SEMObjectBase>();
						List<SEMObjectBase> keywords = new List<SEMObjectBase>();
						foreach (SEMObjectBase adGroup in campaign.AdGroups)
						{
							// Ads and keywords are collected only from adgroups whose LocalStatus
							// is None after UploadAdGroups, so children of adgroups that are still
							// marked, or that failed, are not sent.
							if (adGroup.LocalStatus == SEMObjectStatus.None)
							{
								ads.AddRange((adGroup as SEMAdGroupBase).Ads);
								keywords.AddRange((adGroup as SEMAdGroupBase).Keywords);
							}
						}
						UploadTextAds(ads, currentAccount);
						UploadKeyword(keywords, currentAccount);
					}
					finally
					{
						Interlocked.Decrement(ref runningWorkers);
					}
				}));
				Thread.Sleep(100);
			}
			// The method waits until every worker has released its slot; on cancel it returns at
			// once and leaves any running workers to finish on their own.
			do
			{
				Thread.Sleep(200);
				if (this.IsCanceled())
				{
					return;
				}
			} while (runningWorkers != 0);

		}
	}
}
