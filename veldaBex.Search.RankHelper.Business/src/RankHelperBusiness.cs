/*
 * Provides the business layer for keyword ranking tasks, passing most calls straight to a
 * RankHelperDal instance and an online service client. It adds its own logic in a few places: a
 * lazily created shared instance, campaign filtering by the account's security permissions, JSON
 * storage of task schedules, and a pool of ten threads that downloads campaign material and saves
 * it. In the download path, campaign ids go into a list that the workers share and drain under a
 * lock. Each worker stores the results for its campaign and signals its own event, and the caller
 * waits on all ten events before it deletes campaigns that no longer exist online.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using veldaBex.Search.RankHelper.Data;
using veldaBex.Search.RankHelper.Entity;
using com.phoenix.vLatest;
using Newtonsoft.Json;

namespace veldaBex.Search.RankHelper.Business
{
	public sealed class RankHelperBusiness
	{
		#region private fields

		/// <summary>
		/// Guards the shared campaign id list that the download workers take items from; it is
		/// static, so the lock is shared across instances.
		/// </summary>
		private static readonly object DownloadLockObj = new object();
		/// <summary>
		/// Used by nearly every method here; SEMSyncObject creates its own RankHelperDal instead.
		/// </summary>
		private RankHelperDal dal = new RankHelperDal();

		/// <summary>
		/// Static, so each new RankHelperBusiness replaces the client that every instance uses,
		/// Default included.
		/// </summary>
		private static PhoenixOnlineService _onlineService = null;
		/// <summary>
		/// One event per worker thread, so the size must match the two ten-step loops in the
		/// download method; WaitAll returns only when every entry has been set.
		/// </summary>
		private ManualResetEvent[] downloadHandles = new ManualResetEvent[10];
		/// <summary>
		/// Every download thread is appended here, and the cancel method walks the whole list.
		/// </summary>
		private List<Thread> dowloadhreadList = new List<Thread>();
		#endregion

		#region public properties

		/// <summary>
		/// Backing field for Default, created on first access.
		/// </summary>
		private static RankHelperBusiness _bll = null;

		public static RankHelperBusiness Default
		{
			get
			{
				// Double-checked locking: the outer test skips the lock once the instance exists,
				// and the inner test stops two threads that both passed the outer test from each
				// building an instance.
				if (_bll == null)
				{
					lock (typeof(RankHelperBusiness))
					{
						if (_bll == null)
						{
							_bll = new RankHelperBusiness();
						}
					}

				}
				return _bll;
			}
		}

		#endregion

		/// <summary>
		/// Public, so instances other than Default can exist, and each construction replaces the
		/// static online client.
		/// </summary>
		public RankHelperBusiness()
		{
			_onlineService = new PhoenixOnlineService();
            _onlineService.OnlineTimeOut = 30000;
		}

		/// <summary>
		/// Aborting runs each worker's finally block, which sets its event, so a caller blocked in
		/// WaitAll is released.
		/// </summary>
		public void CancelDownloadBaiduTuiguangMaterial()
		{
			foreach (Thread thread in dowloadhreadList)
			{
				thread.Abort();
			}
		}

		#region 账户相关

		public IDictionary<long, int> GetKeywordsCountWithinGroups(long accountId)
		{
			return dal.GetSEMKeywordCount(accountId);
		}
		public void UpdateSEMUserSecret(long semUserId, string question, string answer)
		{
			dal.UpdateSEMUserSecret(semUserId, question, answer);
		}
        public IEnumerable<SEMObjectBase> GetPhoenixChildrenObjects(long accountId, IEnumerable<long> parentIds, SEMObjectDetailType parentDetailType, SEMObjectDetailType childrenDetailType)
        {
            return dal.GetPhoenixChildrenObjects(accountId, parentIds, parentDetailType, childrenDetailType);
        }

		/// <summary>
		/// The permission lookups run before the online call, even for full-control users. Full
		/// control returns the online list unfiltered. Otherwise the result keeps only the
		/// permitted campaigns, and an empty list comes back when either side is null or empty.
		/// Example: online campaigns {1,2,3} and permitted {2,5} give [2].
		/// </summary>
		public List<CampaignProperty> GetAllCampaign(long accountId, string cookie, CommEnum.PerformanceTimeRange timeRange)
		{
			var availableCampaignIds = VeldaBex.Concert.Security.SecurityService.Default.GetAccountCampaignIds(searchEngineId: (int)SearchEngineType.Phoenix, accountId: accountId);
			var isFullControl = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl(searchEngineId: (int)SearchEngineType.Phoenix, accountId: accountId);
			var camps = _onlineService.GetAllCampaigns(accountId, cookie, timeRange);
			if (isFullControl)
				return camps;
			if (camps == null || !camps.Any() || availableCampaignIds == null || !availableCampaignIds.Any())
				return new List<CampaignProperty>(0);
			return camps.Where(c => availableCampaignIds.Contains(c.CampaignId)).ToList();
		}

		/// <summary>
		/// success is false only when GetAccountInfo returns null; the response header it outputs
		/// is not read.
		/// </summary>
		public void SyncAccountInfo(PhoenixUser user, out bool success)
		{
			ResHeader rh = null;
			success = true;
			AccountInfoType accountInfo = _onlineService.GetAccountInfo(user, out rh);
			if (accountInfo != null)
				dal.SaveAccount(user.ID, accountInfo);//将所查询到的结果保存到数据库中
			else
				success = false;
		}

		#endregion

		#region 获取百度竞价的报表及推广内容等

		/// <summary>
		/// Blocks until every listed campaign has been processed. Callers should expect the
		/// callbacks to run on worker threads. Workers consume the passed list by removing ids, so
		/// the caller's list is empty afterwards. With a null or empty list, every campaign visible
		/// online is refreshed, and stored campaigns missing online are deleted at the end.
		/// </summary>
		public void DownloadBaiduSEMMaterial(long accountId, string cookie, List<long> campaignIds, CommEnum.PerformanceTimeRange timeRange, Action<CampaignProperty> CampaignCompleted, Action<long> CampaignFail)
		{
			try
			{
				/*	当 campaignIds 为 null 时，获取所有的推广计划的 campaignIds 
				 */
				bool needDelCampaigns = false;//标记是否存在需要删除的推广计划，当更新指定推广计划的数据时，应为 true
				IEnumerable<SEMObjectBase> allCampaignsInDB = null;
				List<long> needDelIds = null;
				if (campaignIds == null || !campaignIds.Any())//更新所有推广计划
				{
					// Stored campaigns are read before any worker runs, so the stale set reflects
					// the state before the refresh.
					allCampaignsInDB = GetPhoenixChildrenObjects(accountId, new long[]{accountId}, SEMObjectDetailType.Account, SEMObjectDetailType.Campaign);
					
					// The online list goes through GetAllCampaign, so without full control only
					// permitted campaigns are refreshed, and only those count as still existing.
					campaignIds = GetAllCampaign(accountId, cookie, timeRange).Select(p => p.CampaignId).ToList(); ;
					needDelCampaigns = true;
				}

				// Must run before the workers start, because they empty campaignIds; computed
				// afterwards, Contains would match nothing and every stored campaign would be
				// marked for deletion. Example: stored {10,11,12} and online {10,12} give [11].
				if (needDelCampaigns && campaignIds != null && allCampaignsInDB != null)
				{
					needDelIds = allCampaignsInDB.Select(ec => ec.ID).Where(c => !campaignIds.Contains(c)).ToList();
				}

				// Fresh events each call, so handles already set by an earlier download do not
				// release WaitAll early.
				for (int i = 0; i < 10; i++)
				{
					downloadHandles[i] = new ManualResetEvent(false);
				}
				for (int i = 0; i < 10; i++)
				{
					// The argument is the worker index, used only to choose which event to set.
					ParameterizedThreadStart pts = delegate(object id)
						{
							try
							{
								bool isContinue = true;
								while (isContinue)
								{
									long currCampaignId = 0;
									// Reading and removing the head inside one lock ensures each
									// id is taken by exactly one worker.
									lock (DownloadLockObj)
									{
										if (campaignIds.Any())
										{
											currCampaignId = campaignIds[0];
											campaignIds.RemoveAt(0);
										}
										else
										{
											isContinue = false;
										}
									}
									if (!isContinue)
										break;
									try
									{

										List<CampaignProperty> campaigns = new List<CampaignProperty>();
										List<AdgroupProperty> adgroups = new List<AdgroupProperty>();
										List<KeywordProperty> keywords = new List<KeywordProperty>();
										// Fills the three lists for this one campaign through ref
										// parameters.
										_onlineService.DownloadBaiduSEMMaterial(accountId, cookie, currCampaignId, timeRange, ref campaigns, ref adgroups, ref keywords);
										// clear and save campaigns data 
										dal.DelCampaign(accountId, currCampaignId);
										dal.SaveCampaign(accountId, campaigns);

										// clear and save adgroups data
										dal.SaveAdGroup(accountId, currCampaignId, adgroups);

										// clear and save keywords data
										dal.SaveKeywords(accountId, keywords);

										// clear and save keyword perf data
										dal.SaveKeywordPerfs(accountId, keywords);
										// The first downloaded campaign is reported. Any exception
										// from the download, the saves or this callback sends the
										// id to CampaignFail, and the worker moves on to the next
										// id.
										CampaignCompleted(campaigns[0]);
									}
									catch (Exception ex)
									{
										// If this callback throws, the outer catch ends this
										// worker quietly and the remaining ids are left to the
										// other workers.
										CampaignFail(currCampaignId);
									}
								}
							}
							catch (Exception ex)
							{

							}
							finally
							{
								// Set in finally so the event is signalled however the worker
								// ends: queue empty, an exception or an abort.
								downloadHandles[(int)id].Set();
							}
						};

					// Background threads do not keep the process alive; the thread is recorded so
					// the cancel method can reach it.
					Thread userThread = new Thread(pts);
					userThread.IsBackground = true;
					dowloadhreadList.Add(userThread);
					userThread.Start(i);
				}

				// Waits on all ten handles, which is within WaitAll's 64-handle limit.
				WaitHandle.WaitAll(downloadHandles);

				// Runs only in refresh-all mode and only after every worker has finished, so stale
				// campaigns are removed after the live ones are saved.
				if (needDelCampaigns && needDelIds != null)//删除不再存在的推广计划
				{
					foreach (long needDelId in needDelIds)
					{
						dal.DelCampaign(accountId, needDelId);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region 关键词排名相关
        #region 系列1：从推广数据中获取
        /// <summary>
        /// 将 KeywordEntity 列表中的关键词规格修改为 AFS 规定的格式（因为系统中所使用的关键词格式与 AFS 可能不同）
        /// </summary>
        /// <param name="keywordIdsMapping"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(IDictionary<long, IList<long>> keywordIdsMapping)
        {
            return dal.GetAfsKeywords(keywordIdsMapping, false);
        }
        /// <summary>
        /// 将 KeywordEntity 列表中的关键词规格修改为 AFS 规定的格式（因为系统中所使用的关键词格式与 AFS 可能不同）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywordTexts"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            return dal.GetAfsKeywords(accountId, keywordTexts, optimalQualityFirst, optimalExactFirst);
        }
        /// <summary>
        /// 将 KeywordEntity 列表中的关键词规格修改为 AFS 规定的格式（因为系统中所使用的关键词格式与 AFS 可能不同）
        /// </summary>
        /// <param name="campaignIds"></param>
        /// <param name="keywordTexts"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            return dal.GetAfsKeywords(accountId, campaignIds, keywordTexts, optimalQualityFirst, optimalExactFirst);
        }
        /// <summary>
        /// 检查是否存在所导入的关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords">reference: key is keyword content, value is a dictionary whose key is campaign name and value is adgroup name</param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> CheckImportedKeywords(long accountId, IDictionary<string, IDictionary<string, IList<string>>> keywords)
        {
            return dal.CheckImportedKeywords(accountId, keywords);
        }
        /// <summary>
        /// 将 KeywordEntity 列表中的关键词规格修改为 AFS 规定的格式（因为系统中所使用的关键词格式与 AFS 可能不同）
        /// 返回的结果中精确度和宽泛度均为 null
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="parentIds"></param>
        /// <param name="parentDetailType"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetAfsKeywords(long accountId, IEnumerable<long> parentIds, SEMObjectDetailType parentDetailType)
        {
            return dal.GetAfsKeywords(accountId, parentIds, parentDetailType, null);
        }
        #endregion
        #region 系列2：直接从数据库中获取关键词
        /// <summary>
        /// 此方法将测试系统中的关键词是否与所提供的关键词列表相同
        /// 最后会返回提供的关键词列表中存在但系统中不存在的关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> CheckManualImportedKeywords(long accountId, IEnumerable<string> keywords)
        {
            return dal.CheckManualImportedKeywords(accountId, keywords);
        }
        #endregion

        public bool SEMSyncObject(long accountId, IEnumerable<KeywordEntity> autoPositionKeywords, string cookie)
        {
            // Any exception becomes false, so false means either that the sync reported failure or
            // that it threw.
            var tempDAL = new RankHelperDal();
            try
            {
                return tempDAL.SyncSEMObject(accountId, autoPositionKeywords, cookie);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region 排名调度
        public void InsertOrUpdateTaskSchedule(long taskId, AutoRankSchedule schedule, long accountID)
        {
            string scheduleStr = string.Empty;
            try
            {
                // If serialization fails, the empty string is stored in place of the schedule.
                scheduleStr = JsonConvert.SerializeObject(schedule);
            }
            catch (Exception)
            {
            }

            dal.InsertOrUpdateTaskSchedule(taskId, scheduleStr, accountID);
        }
        public AutoRankSchedule GetTaskSchedule(long taskId, long accountID)
        {
            AutoRankSchedule autoRankSchedule = null;
            try
            {
                // Any failure in the DAL read or the deserialization returns null instead of
                // throwing.
                autoRankSchedule = JsonConvert.DeserializeObject<AutoRankSchedule>(dal.GetTaskSchedule(taskId, accountID));
            }
            catch (Exception)
            {
            }
            return autoRankSchedule;
        }
        public void SaveTaskSetting(List<TaskEntity> listTaskEntity)
        {
            dal.SaveAllTaskSetting(listTaskEntity);
        }
        #endregion
        #region 监控

        /// <summary>
        /// 监控文件夹
        /// </summary>
        /// <param name="accountId">a</param>
        /// <returns></returns>
        public VeldaBex.Concert.Phoenix.OnlineProvider.MonitorFolderProperty[] SyncMonitorFolder(long accountId, string cookies)
        {
            // The folders are read online with the given cookies; accountId is used only as the
            // key under which they are saved before being returned as an array.
            var monitor = new VeldaBex.Concert.Phoenix.OnlineProvider.OnlineAccountProvider(cookies);
            var list = monitor.GetMonitorFolder();
            dal.SaveMonitorFolders(accountId, list);
            return list.ToArray();
        }

        public VeldaBex.Concert.Phoenix.OnlineProvider.MonitorFolderProperty[] GetMonitorFolder(long accountId)
        {
            return dal.GetMonitorFolders(accountId);
        }

        #endregion

        #region 报表 和 域名

		public void NewTaskKeywordReport(List<RankTaskReport> keywords, long accountID)
		{
			dal.NewTaskKeywordReport(keywords, accountID);
		}

		public void DeleteTaskKeywordReportByTaskId(long taskId, long accountID)
		{
			dal.DeleteTaskKeywordReportByTaskId(taskId, accountID);
		}

        public List<RankTaskReport> GetTaskKeywordReports(long taskID, long keywordID,long accountID)
		{
            return dal.GetTaskKeywordReports(taskID, keywordID, accountID);
		}

        public string[] GetMainDomains(long accountId)
		{
			// The DAL returns all domains as one string, which XmlEncodingUtility splits into the
			// array.
			string r = dal.GetMainDomains(accountId);
			return XmlEncodingUtility.GetStringArray(r);
		}
        #endregion

        #region 设置 

        public void SaveTaskCurrentSetting(TaskEntity task)
        {
            dal.SaveTaskCurrentSetting(task);
        }

        #endregion


        #region 域名

        /// <summary>
        /// This overload is scoped to one task; the overloads below without taskId work across the
        /// whole account.
        /// </summary>
        public IEnumerable<DomainEntity> GetDomains(long taskId, long accountID)
        {
            return dal.GetDomains(taskId, accountID);
        }

        public void InsertDomains(long taskId, List<string> domainList, long accountID)
        {
            dal.InsertDomains(taskId, domainList, accountID);
        }
        public void DeleteDoamin(long taskId, long accountID)
        {
            dal.DeleteDoamin(taskId, accountID);
        }

        public void InsertDomains(List<DomainEntity> domainList, long accountID)
        {
            dal.InsertDomains(domainList, accountID);
        }
        public IEnumerable<DomainEntity> GetDomains(long accountID)
        {
            return dal.GetDomains(accountID);
        }
        public void DeleteDoamin(long accountID)
        {
            dal.DeleteDoamin(accountID);
        }

        /// <summary>
        ///删除类型信息
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="type"></param>
        public void DeleteDoamin(long accountID, int type)
        {
            dal.DeleteDoamin(accountID,type);
        }
        #endregion
        /// <summary>
        /// 添加新任务 只有任务名字
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="accountID"></param>
        /// <param name="keywordIds"></param>
        /// <returns></returns>
        public TaskEntity CreateDefaultTask(string taskName, long accountID, IEnumerable<long> keywordIds)
        {
            // A null or empty name is replaced with the fixed default name before the task is
            // created.
            taskName = string.IsNullOrEmpty(taskName) ? "新竞价" : taskName;
            TaskEntity task = new TaskEntity() 
            {
                TaskName = taskName,
                AccountID=accountID,
            };
            // CreateTask has already set task.ID; the returned id is the same value.
            int newTaskId = CreateTask(task, keywordIds);
            task.ID = newTaskId;
            return task;
        }



        /// <summary>
        /// 重命名任务名称
        /// </summary>
        /// <param name="task">实体</param>
        /// <returns></returns>
        public void RenameTask(TaskEntity task)
        {
            dal.RenameTask(task);
        }

        public void DelTask(int taksID, long accountID)
        {
            dal.DelTask(taksID, accountID);
        }

        public List<TaskEntity> GetTasks(long accountID)
        {
            return dal.GetTasks(accountID);
        }
        /// <summary>
        /// The DAL assigns the new id, which is written back to the entity as well as returned; a
        /// null entity throws before any database call.
        /// </summary>
        public int CreateTask(TaskEntity entity, IEnumerable<long> keywordIds)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            int taskId = dal.CreateTask(entity);
            entity.ID = taskId;
            return taskId;
        }

        /// <summary>
        /// 根据任务id获取关键词
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public IEnumerable<KeywordEntity> GetKeywords(long taskId, long accountID)
        {
            return dal.GetKeywords(taskId, accountID);
        }

        public void DeleteKeywords(int taskId, IEnumerable<string> keywordIds, long accountID)
        {
            dal.DeleteKeywords(taskId, keywordIds, accountID);
        }

        public void DeleteKeywords(long taskId, long accountID)
        {
            dal.DeleteKeywords(taskId, accountID);
        }

        public void InsertKeyword(long taskId, List<KeywordEntity> keywords, long accountID)
        {
            dal.InsertKeyword(taskId, keywords, accountID);
        }

        public System.Collections.Generic.IEnumerable<AccountEntity> SelectAccount()
        {
            return dal.SelectAccount();
        }

        public void InsertAccount(string Account, string Password)
        {
            dal.InsertAccount(Account, Password);
        }
	}
}
