/*
 * Provides the business layer for automatic position bidding, reached through the lazily created
 * Default instance. It handles tasks and their keywords, pushes bids and match types to the search
 * engine, and turns upload failures into per-keyword error states. Most methods create a fresh
 * FenvitorAutoPositionDal or AutoPositionDal per call and hand the work to it. Online work goes
 * through the static PhoenixOnlineService, or through Online*Provider objects built per call from
 * a cookie string. Shared state is that static service, a static per-account user cache, and the
 * instance's worker-thread list and wait handles. DownloadBaiduSEMMaterial fills the worker list
 * that CancelDownloadBaiduTuiguangMaterial aborts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Shared.MessageTranslator;
using VeldaBex.Concert.AutoPosition.Model;
using System.Data;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Hosting.APOModel;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;
using VeldaBex.Logging;
using VeldaBex.Hosting;
using System.Net.Sockets;
using System.Net;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.AutoPosition.Business
{
    public sealed partial class AutoPositionBusiness
    {
        /// <summary>
        /// Static, so every instance shares one online service. Each run of the public constructor
        /// replaces it, so Default ends up using whichever instance was built last.
        /// ProcessBaiduData, UploadKeyword, SyncAccountInfo, GetAllCampaign and
        /// DownloadBaiduSEMMaterial all call through it.
        /// </summary>
        private static PhoenixOnlineService _onlineService;

        /// <summary>
        /// Lazily creates the shared instance with double-checked locking on the type object.
        /// Concurrent first callers get the same object, and later calls skip the lock once the
        /// field is set. The constructor is still public, so callers can also create separate
        /// instances.
        /// </summary>
        public static AutoPositionBusiness Default
        {
            get
            {
                if(_bll == null)
                {
                    lock(typeof(AutoPositionBusiness))
                    {
                        if(_bll == null)
                        {
                            _bll = new AutoPositionBusiness();
                        }
                    }
                }

                return _bll;
            }
        }

        private static AutoPositionBusiness _bll;

        /// <summary>
        /// Each construction builds a new online service, sets its OnlineTimeOut to 30000, and
        /// stores it in the static field shared by all instances.
        /// </summary>
        public AutoPositionBusiness()
        {
            _onlineService = new PhoenixOnlineService();
            _onlineService.OnlineTimeOut = 30000;
        }

        #region Task

        /// <summary>
        /// 创建自动竞价任务
        /// </summary>
        /// <param name="entity">array that task content</param>
        /// <param name="keywordIds">array that keyword Id</param>
        /// <returns></returns>
        public int CreateTask(AutoPositionTask entity, IEnumerable<long> keywordIds)
        {
            // Both checks run before any database write, so a bad entity never leaves a
            // half-created task behind.
            if(entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            if(entity.BaseEntity == null)
            {
                throw new ArgumentNullException("entity.BaseEntity");
            }

            // Runs in three steps: insert the task row to get its id, load the stored keyword
            // records for the given ids under the task's account, then attach those records to the
            // task. The order matters, because CreateKeywords needs entity.ID set.
            var dal = new FenvitorAutoPositionDal();
            int taskId = dal.CreateTask(entity);
            entity.ID = taskId;
            Dictionary<long, IList<long>> afsKeywordParam = new Dictionary<long, IList<long>>(10);
            // The dictionary holds a single entry for the task's account. If keywordIds is null,
            // LINQ's ToList throws ArgumentNullException here, after the task row at the previous
            // step has already been stored.
            afsKeywordParam.Add(entity.AccountId, keywordIds.ToList());
            // The task stores the keyword records returned by this lookup, not the raw ids. Ids
            // that the lookup does not return are simply left out.
            IEnumerable<AutoPositionKeyword> afsKeywords = dal.GetAfsKeywords(afsKeywordParam, false);
            dal.CreateKeywords(entity, afsKeywords);
            return taskId;
        }

        /// <summary>
        /// 创建自动竞价任务
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="accoutId"></param>
        /// <param name="keywordIds">array that keyword Id</param>
        /// <returns></returns>
        public AutoPositionTask CreateDefaultTask(string taskName, long accoutId, IEnumerable<long> keywordIds)
        {
            // A null or empty name is replaced by a fixed default name, so every created task has
            // a non-empty Name.
            taskName = string.IsNullOrEmpty(taskName) ? "新竞价" : taskName;
            // Builds a manual-trigger task in AutoBid mode, marked Ready and Running, with
            // rank-based spill, Epsilon 2.0, PC device and no local bid. It sets
            // PromotionDesiredPosition 1 with PromotionMaxBid 20, Right and Top positions 0 with
            // max bids 10 and 20, MinBid 1, AreaId 1 and SearchEngineId 4.
            AutoPositionTask entity = new AutoPositionTask
            {
                CreateTime = DateTime.Now,
                LastRun = DateTime.Now,
                AccountId = accoutId,
                AutoBidModel = AutoBidModel.AutoBid,
                RunStatus = TaskRunStatus.Ready,
                TriggerType = TiggerType.ManualTrigger,
                TaskStatus = Model.TaskStatus.Running,
                BaseEntity = new AutoPositionAreaPrice
                {
                    PromotionDesiredPosition = 1,
                    PromotionMaxBid = 20,
                    RightDesiredPosition = 0,
                    RightMaxBid = 10,
                    TopDesiredPosition = 0,
                    TopMaxBid = 20,
                    AreaId = 1,
                    MinBid = 1,
                    SearchEngineId = 4
                },
                Name = taskName,
                SpillModel = SpillModel.RankBased,
                Epsilon = 2.0m,
                IsLocalBid = false,
                ReachedPositionHandleType = ReachedPositionHandleType.InnerFolder,
                BidDevice = BidDevice.PC
            };
            // CreateTask already writes the new id into entity.ID; the returned entity is the same
            // object, now carrying that id.
            int taskId = CreateTask(entity, keywordIds);
            entity.ID = taskId;
            return entity;
        }


        /// <summary>
        /// Identical to the other CreateDefaultTask overload except that AreaId comes from region
        /// instead of the fixed 1.
        /// </summary>
        public AutoPositionTask CreateDefaultTask(string taskName, long accoutId, int region, IEnumerable<long> keywordIds)
        {
            taskName = string.IsNullOrEmpty(taskName) ? "新竞价" : taskName;
            AutoPositionTask entity = new AutoPositionTask
            {
                CreateTime = DateTime.Now,
                LastRun = DateTime.Now,
                AccountId = accoutId,
                AutoBidModel = AutoBidModel.AutoBid,
                RunStatus = TaskRunStatus.Ready,
                TriggerType = TiggerType.ManualTrigger,
                TaskStatus = Model.TaskStatus.Running,
                BaseEntity = new AutoPositionAreaPrice
                {
                    PromotionDesiredPosition = 1,
                    PromotionMaxBid = 20,
                    RightDesiredPosition = 0,
                    RightMaxBid = 10,
                    TopDesiredPosition = 0,
                    TopMaxBid = 20,
                    AreaId = region,
                    MinBid = 1,
                    SearchEngineId = 4
                },
                Name = taskName,
                SpillModel = SpillModel.RankBased,
                Epsilon = 2.0m,
                IsLocalBid = false,
                ReachedPositionHandleType = ReachedPositionHandleType.InnerFolder,
                BidDevice = BidDevice.PC
            };
            int taskId = CreateTask(entity, keywordIds);
            entity.ID = taskId;
            return entity;
        }

        /// <summary>
        /// 删除自动竞价任务
        /// </summary>
        /// <param name="taskId"></param>
        public void DeleteTask(int taskId)
        {
            var dal = new FenvitorAutoPositionDal();
            dal.DeleteTask(taskId);
        }

        /// <summary>
        /// 更新自动竞价任务状态
        /// </summary>
        /// <param name="taskId">任务id</param>
        /// <param name="status">状态</param>
        public void UpdateTaskStatus(int taskId, Model.TaskStatus status)
        {
            var dal = new FenvitorAutoPositionDal();
            // Writes the enum as its integer value into the column named "TaskStatus" through the
            // generic single-property update.
            dal.UpdateTaskSingleProperty(taskId, "TaskStatus", (int)status);
        }
        /// <summary>
        /// 获取自动竞价任务
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <returns>任务 <see cref="AutoPositionTask"/></returns>
        public AutoPositionTask GetTaskById(int taskId)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            return dal.GetTaskById(taskId);
        }
        /// <summary>
        /// 更新自动竞价任务运行状态
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="status">运行状态</param>
        public void UpdateTaskRunStatus(int taskId, TaskRunStatus status)
        {
            var dal = new FenvitorAutoPositionDal();
            // Same single-property path as UpdateTaskStatus, targeting the "RunStatus" column with
            // the enum's integer value.
            dal.UpdateTaskSingleProperty(taskId, "RunStatus", (int)status);
        }
        /// <summary>
        /// 更新是否已显示其他设备列
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="value"></param>
        public void UpdateIsOtherDeviceShowed(int taskId, bool value)
        {
            // Uses AutoPositionDal rather than FenvitorAutoPositionDal; this class spreads its
            // storage calls across both.
            var dal = new AutoPositionDal();
            dal.UpdateIsOtherDeviceShowed(taskId, value);
        }
        /// <summary>
        /// 更新单个属性
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void UpdateTaskSingleProperty(long taskId, string propertyName, object propertyValue)
        {
            // propertyName and propertyValue are passed through unchanged. Callers in this class
            // use names such as "TaskStatus", "RunStatus", "PromotionMaxBid" and
            // "IsNegativeKeywordFilterEnabled".
            var dal = new FenvitorAutoPositionDal();
            dal.UpdateTaskSingleProperty(taskId, propertyName, propertyValue);
        }
        /// <summary>
        /// 更新复杂的属性
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void UpdateTaskComplexProperty(long taskId, string propertyName, object propertyValue)
        {
            var dal = new FenvitorAutoPositionDal();
            // Non-scalar values such as arrays are first turned into a string by
            // SerializerHelper.Serialize, then written through the same single-property update.
            dal.UpdateTaskSingleProperty(taskId, propertyName, SerializerHelper.Serialize(propertyValue));
        }

        /// <summary>
        /// 更新任务的否定关键词相关属性
        /// </summary>
        public void UpdateTaskNegativeKeywords(long taskId, string[] negativeKeywords, bool isNegativeKeywordFilterEnabled, bool isNegativeKeywordShowed, bool isNegativeKeywordRankShowed)
        {
            var dal = new FenvitorAutoPositionDal();
            // Makes four separate writes in this order. The keyword array goes through the
            // serializing path; the three flags are stored as plain booleans.
            UpdateTaskComplexProperty(taskId, "NegativeKeywords", negativeKeywords);
            dal.UpdateTaskSingleProperty(taskId, "IsNegativeKeywordFilterEnabled", isNegativeKeywordFilterEnabled);
            dal.UpdateTaskSingleProperty(taskId, "IsNegativeKeywordShowed", isNegativeKeywordShowed);
            dal.UpdateTaskSingleProperty(taskId, "IsNegativeKeywordRankShowed", isNegativeKeywordRankShowed);
        }
        #endregion

        #region Keyword
        /// <summary>
        /// Stores the keywords under the task, in the task's area, and adds them to the task's own
        /// keyword list, which the window reloads its grid from.
        /// </summary>
        public void AddKeywords(AutoPositionTask task, IEnumerable<AutoPositionKeyword> keywords)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // The display name is taken once from the task's AreaId, so every added keyword gets
            // the same Area text.
            var area = new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName;
            // Materializes the input once so the objects stamped here are the same objects stored
            // and appended. Re-enumerating a lazy source could yield different objects.
            var added = keywords.ToList();
            added.ForEach(keyword => { keyword.TaskId = task.ID; keyword.Area = area; });
            // After storing, task.Keywords is created when it is null and then receives the added
            // keywords. The in-memory task then matches the stored rows without a reload.
            dal.CreateKeywords(task, added);
            (task.Keywords ?? (task.Keywords = new List<AutoPositionKeyword>())).AddRange(added);
        }
        public void DeleteKeywords(int taskId, IEnumerable<long> keywordIds)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Removes only the given keyword ids, scoped to the given task.
            dal.DeleteKeywords(taskId, keywordIds);
        }

        #endregion

        /// <summary>
        /// 初始化AutoBid.AutoBidTask表的LastRunStart和NextRunTime字段
        /// </summary>
        public void InitializeTasks()
        {
            AutoPositionDal dal = new AutoPositionDal();
            // Resets the task-level LastRunStart and NextRunTime fields named in the summary,
            // through AutoPositionDal.
            dal.InitializeTasks();
        }
        /// <summary>
        /// 初始化AutoBid.AutoBidTask表和AutoBid.AutoBidKeyword表的LastRunStart和NextRunTime字段
        /// </summary>
        public void InitializeTasksAndKeywords()
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.InitializeTasksAndKeywords();
        }
        /// <summary>
        /// 获取竞价任务列表
        /// </summary>
        /// <param name="accountId">帐户ID</param>
        /// <returns></returns>
        public IEnumerable<AutoPositionTask> GetAllTasks(long accountId)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // The result may be null or empty; in both cases it is returned as is, without the
            // mobile adjustment.
            var tasks = dal.GetAllTasks(accountId);
            if(tasks != null && tasks.Count() > 0)
            {
                foreach(var item in tasks)
                {
                    // Mobile tasks always have their promotion position and max bid forced to 0,
                    // both on the returned object and in storage. This store write happens on
                    // every read, even when the values are already 0.
                    if(item.BidDevice == BidDevice.Mobile)
                    {
                        item.BaseEntity.PromotionDesiredPosition = 0;
                        item.BaseEntity.PromotionMaxBid = 0;
                        UpdateTaskSingleProperty(item.ID, "PromotionDesiredPosition", 0);
                        // The position is written as int 0 and the bid as float 0f, following the
                        // value types each column is given here.
                        UpdateTaskSingleProperty(item.ID, "PromotionMaxBid", 0f);
                    }

                }

            }
            return tasks;
        }

        /// <summary>
        /// 更新到手动竞价上次手动操作时间
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void UpdateManualRunTime(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.UpdateManualRunTime(taskId);
        }
        /// <summary>
        /// 初始化关键词
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void InitilizeKeywords(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            // Passes null for both id lists, letting the data layer apply its whole-task
            // behaviour.
            dal.InitilizeKeywords(taskId, null, null);
        }
        /// <summary>
        /// 初始化关键词
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="keywordId">关键词ID</param>
        public void InitilizeKeywords(int taskId, IEnumerable<long> keywordId, IEnumerable<long> sotpKeywordIds)
        {
            AutoPositionDal dal = new AutoPositionDal();
            // Forwards both id lists unchanged; the second list's name is spelled as it appears in
            // the code.
            dal.InitilizeKeywords(taskId, keywordId, sotpKeywordIds);
        }

        /// <summary>
        /// 更新关键词价格
        /// </summary>
        /// <param name="keywords">更新价格</param>
        public void UpdateKeywordPrice(IEnumerable<AutoPositionKeyword> keywords)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateKeywordPrice(keywords);
        }

        /// <summary>
        /// 获取单个任务关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public IEnumerable<AutoPositionKeyword> GetKeywordsByTaskId(long accountId, int taskId)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Passes null as the third filter argument, so all keywords of the task under that
            // account are requested.
            return dal.GetKeywords(accountId, taskId, null);
        }
        /// <summary>
        /// 检查导入关键词是否在系统中已存在
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public IEnumerable<AutoPositionKeyword> CheckImportedKeywords(long accountId,
            IDictionary<string, IDictionary<string, IList<string>>> keywords)
        {
            FenvitorAutoPositionDal dao = new FenvitorAutoPositionDal();
            return dao.CheckImportedKeywords(accountId, keywords);
        }

        /// <summary>
        /// 获取最佳展现关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywordTexts"></param>
        /// <returns></returns>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // The two flags are passed straight through and decide ordering preferences inside the
            // data layer.
            return dal.GetAfsKeywords(accountId, keywordTexts, optimalQualityFirst, optimalExactFirst);
        }
        /// <summary>
        /// 获取最佳展现关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="campaignIds"></param>
        /// <param name="keywordTexts"></param>
        /// <returns></returns>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            return dal.GetAfsKeywords(accountId, campaignIds, keywordTexts, optimalQualityFirst, optimalExactFirst);
        }

        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(IDictionary<long, IList<long>> keywordIdsMapping)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // The keyword lookup is driven by an account-to-keyword-id map, with the same false
            // flag that CreateTask uses.
            return dal.GetAfsKeywords(keywordIdsMapping, false);
        }

        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<long> parentIds, SEMObjectDetailType parentDetailType)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Selects keywords under the given parent objects of the given detail type; the
            // trailing null is a filter left unset.
            return dal.GetAfsKeywords(accountId, parentIds, parentDetailType, null);
        }
        /// <summary>
        /// 保存关键词竞价设置
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="positionKeywords"></param>
        public void UpdateKeywordsAutoBidSetting(int taskId, IEnumerable<AutoPositionKeyword> positionKeywords)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Shares the same DAL update as UpdateKeywords; the two methods differ only in name.
            dal.UpdateKeywords(taskId, positionKeywords);
        }
        /// <summary>
        /// 更新关键词当前排名
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="keywordIds"></param>
        /// <param name="currentPosition"></param>
        public void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<long> keywordIds, int currentPosition, int positionType, BidDevice deviceType)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Writes one position value for all given ids, qualified by position type and device.
            dal.UpdateKeywordsCurrentPosition(taskId, keywordIds, currentPosition, positionType, deviceType);
        }

        /// <summary>
        /// 更新PC排名
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="positions"></param>
        public void UpdateKeywordsPcCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions, bool saveDistribution)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // Per-keyword positions are stored under BidDevice.Computer; the mobile variant below
            // uses BidDevice.Phone.
            dal.UpdateKeywordsCurrentPosition(taskId, positions, BidDevice.Computer);
        }
        /// <summary>
        /// 更新Mobile排名
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="positions"></param>
        public void UpdateKeywordsMobileCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions, bool saveDistribution)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateKeywordsCurrentPosition(taskId, positions, BidDevice.Phone);
        }

        /// <summary>
        /// 恢复正常模式
        /// </summary>
        /// <param name="taskId"></param>
        public void RevertTask(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.RevertTask(taskId);
        }

        /// <summary>
        /// 将任务的公司域名(VeldaBex.AutoBid.AutoBidTask.Doamins)置空
        /// </summary>
        /// <param name="taskId"></param>
        public void SetCompetitorDomainsEmpty(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.SetCompetitorDomainsEmpty(taskId);
        }

        /// <summary>
        /// 恢复关键词的默认状态值
        /// </summary>
        /// <param name="taskId"></param>
        public void RevertKeywordStatus(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.RevertKeywordStatus(taskId);
        }

        /// <summary>
        /// 从竞价中断中恢复服务，更新自动竞价详情信息
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="keywords"></param>
        public void UpdateKeywords(int taskId, IEnumerable<AutoPositionKeyword> keywords)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateKeywords(taskId, keywords);
        }

        /// <summary>
        /// 更新替换词
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="keywordsMapping"></param>
        public void UpdeReplaceKeywords(int taskId, IDictionary<long, string> keywordsMapping)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdeReplaceKeywords(taskId, keywordsMapping);
        }

        public IEnumerable<AutoPositionTask> SupplyTasks(IEnumerable<long> accountIds)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            return dal.SupplyTasks(accountIds);
        }

        public void UpdateLastRunStart(IEnumerable<int> keywordIds)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateLastRunStart(keywordIds);
        }

        public void UpdateNextRunTime(int taskId, DateTime nextRunAt)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateNextRunTime(taskId, nextRunAt);
        }

        public void UpdateRunTimes(int taskId)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateRunTimes(taskId);
        }

        public int GetRunTimeStatus(int taskId)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            return dal.GetRunTimeStatus(taskId);
        }

        public void UpdateLastRunEnd(int taskId, DateTime? nextRunAt)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.UpdateLastRunEnd(taskId, nextRunAt);
        }
        /// <summary>
        /// 线上报告服务.获取所有fk_Phoenix数据库中的账户
        /// </summary>
        /// <returns>PhoenixUser <see cref="PhoenixUser"/></returns>
        public IEnumerable<PhoenixUser> GetPhoenixUser(IDictionary<int, IEnumerable<long>> searchEngineAccountIds)
        {
            AutoPositionDal dal = new AutoPositionDal();
            // Any exception from the account query is swallowed and an empty list returned.
            // Callers therefore cannot tell a failed query from having no accounts.
            try
            {
                return dal.GetPhoenixAllUser(searchEngineAccountIds);
            }
            catch
            {
                return new List<PhoenixUser>();
            }
        }

        public IEnumerable<SEMObjectBase> GetPhoenixChildrenObjects(long accountId, IEnumerable<long> parentIds, SEMObjectDetailType parentDetailType, SEMObjectDetailType childrenDetailType)
        {
            var dal = new AutoPositionDal();
            return dal.GetPhoenixChildrenObjects(accountId, parentIds, parentDetailType, childrenDetailType);
        }

        public IDictionary<long, int> GetKeywordsCountWithinGroups(long accountId)
        {
            var dal = new AutoPositionDal();
            return dal.GetSEMKeywordCount(accountId);
        }

        public IDictionary<long, SEMObjectPerformance> GetKeywordsPerformance(long accountId, IEnumerable<long> keywordIds, DateTime startDate, DateTime endDate)
        {
            var dal = new AutoPositionDal();
            // This overload reads date-bounded performance from the Phoenix source through
            // AutoPositionDal.
            return dal.GetPhoenixKeywordsPerformance(accountId, keywordIds, startDate, endDate);
        }

        public IDictionary<long, SEMObjectPerformance> GetKeywordsPerformance(long accountId, IEnumerable<long> keywordIds)
        {
            var dal = new FenvitorAutoPositionDal();
            // The overload without dates reads from FenvitorAutoPositionDal instead, so the two
            // overloads use different stores.
            return dal.GetFenvitorKeywordsPerformance(accountId, keywordIds);
        }
        public SEMUserBase GetUsers(long accountId)
        {
            var dal = new AutoPositionDal();
            return dal.GetUsers(accountId);
        }

        /// <summary>
        /// 直接从数据库同步SEMTables.SEMObject表的关键词数据到AutoBid.AutoBidKeyword表
        /// </summary>
        /// <returns></returns>
        public bool SEMSyncObject(int taskId, IEnumerable<AutoPositionKeyword> autoPositionKeywords, string cookie)
        {
            var dal = new AutoPositionDal();
            try
            {
                // Posts a numbered start message to the task's message list before syncing and a
                // numbered finish message after. Both texts are looked up through
                // HandleMessage.GetMessage.
                HandleMessage.Add(taskId, HandleMessage.GetMessage(30806998), false);
                dal.SyncSEMObject(taskId, autoPositionKeywords, cookie);
                HandleMessage.Add(taskId, HandleMessage.GetMessage(30806999), false);
            }
            catch
            {
                // On any sync failure a fixed message is posted and the exception is dropped; the
                // method returns true either way.
                HandleMessage.Add(taskId, "关键词数据同步结束", false);
            }
            return true;
        }

        public IEnumerable<AutoPositionKeyword> SEMSyncKeyword(int taskId, IEnumerable<AutoPositionKeyword> autoPositionKeywords, string cookie)
        {
            // Queries the online API with the caller's cookie, then copies the fetched values onto
            // the given keyword objects in place.
            var api = new OnlineKeywordProvider(cookie);
            var keywords = new List<KeywordProperty>();
            var keywordids = autoPositionKeywords.Select(p => p.KeywordId).ToList();

            // 一次性最多5000条
            int max = 5000;
            int fromIndex;
            int lastIndex = 0;
            // Fetches ids in batches of at most 5000. For 12000 ids the ranges are 0-4999,
            // 5000-9999 and 10000-11999. lastIndex always equals startIndex at the top of each
            // pass, so GetRange takes fromIndex - startIndex items.
            for(int startIndex = 0; startIndex < keywordids.Count; startIndex = fromIndex)
            {
                fromIndex = Math.Min(startIndex + max, keywordids.Count);
                var keywordidsPerTime = keywordids.GetRange(lastIndex, fromIndex - lastIndex);
                var perKeywords = api.GetKeywordBaseInfo(keywordidsPerTime);
                // A null batch result is skipped; keywords from that batch keep their previous
                // values.
                if(perKeywords != null)
                {
                    keywords.AddRange(perKeywords);
                }
                lastIndex = fromIndex;
            }

            // Keywords with no match in the fetched results are left unchanged but still included
            // in the store update below.
            foreach(var item in autoPositionKeywords)
            {
                var syncKeyWord = keywords.Find(p => p.KeywordId == item.KeywordId);
                if(syncKeyWord != null)
                {
                    item.UploadBid = Convert.ToDecimal(syncKeyWord.Bid);
                    item.KeywordStatus = syncKeyWord.Status;
                    item.Pause = Convert.ToBoolean(syncKeyWord.PauseStatus);
                    item.QualityScore = syncKeyWord.PCQualityScore;
                    item.MQualityScore = syncKeyWord.MobileQualityScore;
                    item.PQScore = syncKeyWord.PcQScore;
                    item.MQScore = syncKeyWord.MQScore;
                    item.IsExactMatch = Convert.ToBoolean(syncKeyWord.ExactPhrase);
                    item.MatchType = syncKeyWord.MatchType;
                }
            }
            var dal = new AutoPositionDal();
            // Writes every given keyword, updated or not, and returns the same sequence, whose
            // objects now carry the fetched values.
            dal.UpdateSEMKeyword(autoPositionKeywords);
            return autoPositionKeywords;
        }

        public void UpdateKeywordPrice(long accountId, IEnumerable<long> keywordIds, double newPrice)
        {
            var dal = new AutoPositionDal();
            // Writes the "Price" column of the local keyword rows only; nothing here sends the
            // price online.
            dal.UpdateSEMObjectSingleProperty(accountId, SEMObjectDetailType.P_SEMKEYWORD, keywordIds, "Price", newPrice);
        }

        public void UpdateKeywordPauseStatus(long accountId, IEnumerable<long> keywordIds, bool value)
        {
            var dal = new AutoPositionDal();
            dal.UpdateSEMObjectSingleProperty(accountId, SEMObjectDetailType.P_SEMKEYWORD, keywordIds, "Pause", value);
        }
        public void UpdateKeywordMatchType(long accountId, IEnumerable<long> keywordIds, int value)
        {
            var dal = new AutoPositionDal();
            dal.UpdateSEMObjectSingleProperty(accountId, SEMObjectDetailType.P_SEMKEYWORD, keywordIds, "MatchType", value);
        }

        /// <summary>
        /// The bool and int overloads both write the same "IsExact" column; only the value type
        /// differs.
        /// </summary>
        public void UpdateKeywordIsExactMatch(long accountId, IEnumerable<long> keywordIds, bool value)
        {
            var dal = new AutoPositionDal();
            dal.UpdateSEMObjectSingleProperty(accountId, SEMObjectDetailType.P_SEMKEYWORD, keywordIds, "IsExact", value);
        }

        public void UpdateKeywordIsExactMatch(long accountId, IEnumerable<long> keywordIds, int value)
        {
            var dal = new AutoPositionDal();
            dal.UpdateSEMObjectSingleProperty(accountId, SEMObjectDetailType.P_SEMKEYWORD, keywordIds, "IsExact", value);
        }

        public void UpdateSEMUserSecret(long semUserId, string question, string answer)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.UpdateSEMUserSecret(semUserId, question, answer);
        }

        public void UpdateSEMUserSecret(long semUserId, bool status)
        {
            AutoPositionDal dal = new AutoPositionDal();
            dal.UpdateSEMUserSecret(semUserId, status);
        }

        /// <summary>
        /// Stores the mobile price factor locally for the given campaigns. UpdateMPriceFactor
        /// further down sends a factor online for a single campaign.
        /// </summary>
        public void UpdateCampaignMPriceFactor(long accountId, IEnumerable<long> campaignIds, float mPriceFactor)
        {
            var dal = new AutoPositionDal();
            dal.UpdateCampaignMPriceFactor(accountId, campaignIds, mPriceFactor);
        }

        #region ip
        public string GetIP()
        {
            var dal = new AutoPositionDal();
            return dal.GetIP();
        }
        public void SaveIP(string ip)
        {
            var dal = new AutoPositionDal();
            dal.SaveIP(ip);
        }
        #endregion ip

        #region Domains

        /// <summary>
        /// Returns true when domains are missing. If the account is flagged for specified domains
        /// only, only the specified list counts. Otherwise either list is enough, so false is
        /// returned when main domains exist even if the specified list is null.
        /// </summary>
        public bool CheckDomains(long accountId)
        {
            bool domainsMissing = false;
            bool specifiedDomainsOnly = false;
            // The ref flag is filled by the data layer during this call, so it must be read after
            // GetDomains, not before. GetMainDomains is queried even when the flag makes its
            // result irrelevant.
            var domains = GetDomains(accountId, ref specifiedDomainsOnly);
            var mainDomains = GetMainDomains(accountId);
            if(specifiedDomainsOnly)
            {
                if(domains == null)
                    domainsMissing = true;
            }
            else if(mainDomains == null && domains == null)
            {
                domainsMissing = true;
            }
            return domainsMissing;
        }

        public void SaveDomains(long accountId, string[] domains, bool specifiedDomainsOnly)
        {
            var dal = new AutoPositionDal();
            dal.SaveDomains(accountId, domains, specifiedDomainsOnly);
        }

        public void SaveDomains(long accountId, string[] domains)
        {
            var dal = new AutoPositionDal();
            dal.SaveDomains(accountId, domains);
        }

        public string[] GetDomains(long accountId, ref bool specifiedDomainsOnly)
        {
            var dal = new AutoPositionDal();
            var json = dal.GetDomains(accountId, ref specifiedDomainsOnly);
            // The stored text is converted to a string array by XmlEncodingUtility; callers here
            // compare the result against null.
            return XmlEncodingUtility.GetStringArray(json);
        }

        public string[] GetDomains(long accountId)
        {
            var dal = new AutoPositionDal();
            var json = dal.GetDomains(accountId);
            return XmlEncodingUtility.GetStringArray(json);
        }

        public string[] GetMainDomains(long accountId)
        {
            var dal = new AutoPositionDal();
            var json = dal.GetMainDomains(accountId);
            return XmlEncodingUtility.GetStringArray(json);
        }

        #endregion
        /// <summary>
        /// 获取单个竞价任务统计信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetBiddingSummary(AutoPositionTask task)
        {
            AutoPositionDal dal = new AutoPositionDal();
            // One overload takes the whole task and the other only its id; both return the stats
            // as a DataTable from AutoPositionDal.
            return dal.GetBiddingStats(task);
        }
        public DataTable GetBiddingSummary(int taskId)
        {
            AutoPositionDal dal = new AutoPositionDal();
            return dal.GetBiddingStats(taskId);
        }
        /// <summary>
        /// 将真实的竞价统计数据写入到AutoBidStats表中
        /// </summary>
        /// <param name="dt"></param>
        public void SaveBiddingSummary(int taskId, DataTable dt)
        {
            var dal = new FenvitorAutoPositionDal();
            // Stores the computed statistics table against the task id through
            // FenvitorAutoPositionDal.
            dal.WriteBiddingStats(taskId, dt);
        }

        /// <summary>
        /// 获取自动竞价统计信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetHistorySummary(int taskId, int limitCount)
        {
            var dal = new FenvitorAutoPositionDal();
            // limitCount is passed through to cap how many historical rows are returned.
            return dal.GetHistoricalBiddingStats(taskId, limitCount);
        }

        /// <summary>
        /// 记录竞价的日志信息
        /// </summary>
        public void WriteLog(IEnumerable<AutoPositionLog> logs)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            dal.WriteLog(logs);
        }

        public void CleanTaskLog(int saveDays)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // saveDays is passed through to the data layer, which decides which log entries to
            // remove.
            dal.CleanTaskLog(saveDays);
        }

        /// <summary>
        /// Caches one user per account for the life of the process, guarded by userLock. Entries
        /// are never refreshed or removed, and whatever GetUsers returns, including null, is
        /// cached.
        /// </summary>
        static IDictionary<long, SEMUserBase> _phoenixUsers = new Dictionary<long, SEMUserBase>(10);
        static object userLock = new object();
        public void ProcessBaiduData(IEnumerable<AutoPositionKeyword> autoPositionKeywords)
        {
            // Null or empty input returns early, so the code below can assume at least one
            // keyword.
            if(autoPositionKeywords == null || !autoPositionKeywords.Any())
            {
                return;
            }

            // The account is taken from the first keyword only, so all keywords passed in are
            // treated as belonging to that account. An account id of 0 stops processing.
            long accountId = autoPositionKeywords.FirstOrDefault().AccountId;
            if(accountId == 0)
            {
                return;
            }
            SEMUserBase phoenixUser = null;
            lock(userLock)
            {
                if(!_phoenixUsers.TryGetValue(accountId, out phoenixUser))
                {
                    phoenixUser = GetUsers(accountId);
                    _phoenixUsers.Add(accountId, phoenixUser);
                }
            }
            // Only id, ad group and the upload bid, cast to float, are sent for each keyword.
            var objects = new List<SEMObjectBase>(10);
            foreach(AutoPositionKeyword apk in autoPositionKeywords)
            {
                PhoenixOrderItem item = new PhoenixOrderItem
               {
                   ID = apk.KeywordId,
                   AdGroupId = apk.AdGroupId,
                   Price = (float)apk.UploadBid
               };
                objects.Add(item);
            }
            // Builds an id lookup for matching engine errors back to keywords. Duplicate KeywordId
            // values throw here, outside the try, and escape the method before any upload.
            var matchedKeywords = autoPositionKeywords.ToDictionary(p => p.KeywordId);
            try
            {
                var taskIdList = new List<AutoPositionKeyword>(10);
                try
                {
                    // Sends the batch through the shared online service. Engine-level errors
                    // arrive wrapped in SEMObjectOnlineServiceException and are handled per
                    // keyword. Other exceptions go to the outer handlers, which fail the whole
                    // batch.
                    _onlineService.UploadOptimizationKeyword(phoenixUser, objects.ToArray());
                }
                catch(SEMObjectOnlineServiceException exp)
                {
                    Logger.WriterLog(exp, Level.Error);
                    if(exp.InnerException != null && exp.InnerException is SearchEngineException)
                    {
                        foreach(var item in ((SearchEngineException)exp.InnerException).Errors)
                        {
                            // Each error group starts with one numbered message template. If the
                            // code's text begins with "8" or "-" (for example 8123 or -5), a
                            // second numbered template is used instead.
                            string messageFormat = HandleMessage.GetMessage(30806003);
                            string error = item.Key.ErrorCode.ToString();
                            if(error.Length != 0)
                            {
                                if(error.Substring(0, 1) == "8" || error.Substring(0, 1) == "-")
                                {
                                    messageFormat = HandleMessage.GetMessage(30806005);
                                }
                            }
                            // This specific engine code is turned into a WebException. That
                            // exception escapes the inner catch and reaches the outer WebException
                            // handler, so the whole batch is marked as a type-2 network failure.
                            // This overrides messages already set for earlier keywords.
                            if(error == "447702")
                            {
                                throw new WebException();
                            }
                            foreach(var keyword in item.Value)
                            {
                                if(keyword != null)
                                {
                                    AutoPositionKeyword matchedKeyword = null;
                                    // Engine-reported ids with no matching keyword, or null
                                    // entries, are ignored. Matched keywords get a translated
                                    // message and a type-4 failure carrying the outer exception's
                                    // message.
                                    if(matchedKeywords.TryGetValue(keyword.Id, out matchedKeyword) && matchedKeyword != null)
                                    {
                                        // The engine's raw code is mapped through the
                                        // account-level search engine into an internal code, which
                                        // MessageTranslator turns into readable text.
                                        var searchEngine = SEMObjectUtils.GetSearchEngine(SEMObjectDetailType.P_SEMACCOUNT);
                                        int baiduError = SEMObjectUtils.GenerateErrorCode(searchEngine, item.Key.ErrorCode);
                                        HandleMessage.Add(matchedKeyword.TaskId, string.Format(messageFormat, matchedKeyword.KeywordName, MessageTranslator.TranslateMessage(baiduError)), false);
                                        HandleUploadFailure(matchedKeyword, 4, exp.Message);
                                        taskIdList.Add(matchedKeyword);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(SocketException exp)
            {
                Logger.WriterLog(exp, Level.Error);
                // The catch blocks map exception types to failure types: SocketException is 1,
                // WebException 2, InvalidOperationException 3, and anything else 4 with its
                // message. Every keyword in the batch is marked failed.
                HandleNetworkFailure(autoPositionKeywords, 1, null);
            }
            catch(WebException exp)
            {
                Logger.WriterLog(exp, Level.Error);
                HandleNetworkFailure(autoPositionKeywords, 2, null);
            }
            catch(InvalidOperationException exp)
            {
                Logger.WriterLog(exp, Level.Error);
                HandleNetworkFailure(autoPositionKeywords, 3, null);
            }
            catch(Exception exp)
            {
                Logger.WriterLog(exp, Level.Error);
                HandleNetworkFailure(autoPositionKeywords, 4, exp.Message);
            }
        }



        /// <summary>
        /// Marks every keyword failed, then posts one numbered message under the first keyword's
        /// task id. If that message post throws, the error is only logged.
        /// </summary>
        private static void HandleNetworkFailure(IEnumerable<AutoPositionKeyword> autoPositionKeywords, int type, string message)
        {
            foreach(var item in autoPositionKeywords)
            {
                HandleUploadFailure(item, type, message);
            }
            try
            {
                HandleMessage.Add(autoPositionKeywords.ElementAt(0).TaskId, HandleMessage.GetMessage(30806002), false);
            }
            catch(Exception exp)
            {
                Logger.WriterLog(exp, Level.Error);
            }
        }

        /// <summary>
        /// Reverts the keyword's pending bid by copying CurrentBid into both NewBid and UploadBid,
        /// and sets error status and code. Type picks the message: 1 to 3 name the exception type,
        /// 4 appends the given text, and any other value leaves ErrorMessage unchanged.
        /// </summary>
        private static void HandleUploadFailure(AutoPositionKeyword keyword, int type, string message)
        {
            keyword.Status = AutoPositionStatus.Error;
            keyword.UploadBid = keyword.NewBid = keyword.CurrentBid;
            keyword.ErrorCode = ErrorDetailInfo.UploadFailed;
            switch(type)
            {
                case 1:
                    keyword.ErrorMessage = "upload failed - SocketException";
                    break;
                case 2:
                    keyword.ErrorMessage = "upload failed - WebException";
                    break;
                case 3:
                    keyword.ErrorMessage = "upload failed - InvalidOperationException";
                    break;
                case 4:
                    keyword.ErrorMessage = "upload failed -" + message;
                    break;
                default:
                    break;

            }

        }

        /// <summary>
        /// 基于出价上传关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="positionKeywords"></param>
        public IDictionary<long, string> UploadKeyword(long accountId, IEnumerable<AutoPositionKeyword> positionKeywords)
        {
            // Null or empty input returns null, the same value returned on success, so null means
            // nothing to report.
            if(positionKeywords == null || !positionKeywords.Any())
            {
                return null;
            }
            // Unlike ProcessBaiduData, the user is fetched fresh on each call instead of from the
            // static cache.
            SEMUserBase phoenixUser = GetUsers(accountId);

            IList<PhoenixOrderItem> keywords = new List<PhoenixOrderItem>();

            foreach(AutoPositionKeyword item in positionKeywords)
            {
                var keyword = new PhoenixOrderItem
                {
                    ID = item.KeywordId,
                    AdGroupId = item.AdGroupId,
                    MatchType = item.MatchType,
                    Pause = item.Pause,
                    Price = (float)item.UploadBid,
                    Name = item.KeywordName
                };
                keywords.Add(keyword);
            }
            // On an engine error the result maps each reported keyword id to a formatted,
            // translated message. Any other exception yields a single entry under key -1.
            IDictionary<long, string> errorList = new Dictionary<long, string>(keywords.Count());
            try
            {
                _onlineService.UploadAutoPositionKeyword(phoenixUser, keywords.ToArray());
            }

            catch(SEMObjectOnlineServiceException exp)
            {
                //此处增加SearchEngineException之判断，是因百度在批量添加/删除关键词时，返回的错误只有account ID,只能得到account级别的错误信息。
                if(exp.InnerException != null && exp.InnerException is SearchEngineException)
                {
                    foreach(var item in ((SearchEngineException)exp.InnerException).Errors)
                    {
                        string messageFormat = HandleMessage.GetMessage(30806003);
                        var searchEngine = SEMObjectUtils.GetSearchEngine(SEMObjectDetailType.P_SEMACCOUNT);
                        int error = SEMObjectUtils.GenerateErrorCode(searchEngine, item.Key.ErrorCode);
                        item.Value.ForEach(obj => errorList.Add(obj.Id, string.Format(messageFormat, obj.Name, MessageTranslator.TranslateMessage(error))));
                    }
                }
                return errorList;
            }
            catch(Exception exp)
            {
                errorList.Add(-1, "上传时发生错误，信息如下：" + exp.Message);
                return errorList;
            }
            return null;
        }

        /// <summary>
        /// Returns Successful, Failed or InvalidUserPassword. Missing cookies or null keywords fail
        /// before any online call.
        /// </summary>
        public AjaxError BulkUploadKeywordBid(string cookies, IEnumerable<AutoPositionKeyword> keywords,
            AutoPositionTask task, out IList<long> errorId)
        {
            errorId = null;
            if(string.IsNullOrEmpty(cookies) || keywords == null)
            {
                return AjaxError.Failed;
            }
            try
            {
                var api = new OnlineKeywordProvider(cookies);
                // Duplicate KeywordId values make ToDictionary throw; the general catch turns that
                // into Failed before anything is uploaded.
                var suggestBids = keywords.ToDictionary(p => p.KeywordId, p => (float)p.UploadBid);
                IDictionary<long, string> error = null;
                var diagsList = api.BulkUploadKeywordBid(suggestBids, out error);
                // errorId receives the ids the provider reported as failed; it stays null if the
                // method exits before this line.
                errorId = error.Keys.ToList();

                foreach(var item in diagsList)
                {
                    var diag = item.Value;
                    var keyword = keywords.Where(c => c.KeywordId == item.Key).FirstOrDefault();
                    // Diagnostic 44 always triggers protection; 50 triggers it only on mobile
                    // tasks and 49 only on PC tasks. Any other value clears IsSearchInvalid.
                    if(diag == 44 ||
                        (diag == 50 && task.BidDevice == BidDevice.Mobile) ||
                        (diag == 49 && task.BidDevice == BidDevice.PC)
                        )
                    {
                        InvalidSearchHandle(keyword, task, api);
                    }
                    else
                    {
                        keyword.IsSearchInvalid = false;
                    }
                }
            }
            catch(OnlineRequestException exp)
            {
                // Only the "urn:network:003" provider code becomes InvalidUserPassword; other
                // provider errors, and any other exception, become Failed.
                if("urn:network:003" == exp.ErrorCode)
                {
                    return AjaxError.InvalidUserPassword;
                }
                return AjaxError.Failed;
            }
            catch
            {
                return AjaxError.Failed;
            }
            return AjaxError.Successful;
        }

        /// <summary>
        /// 关键词调价
        /// </summary>
        /// <param name="cookies"></param>
        /// <param name="keyword"></param>
        /// <param name="task"></param>
        /// <returns></returns>
        public AjaxError UploadKeywordBid(string cookies, AutoPositionKeyword keyword, AutoPositionTask task)
        {
            if(string.IsNullOrEmpty(cookies) || keyword == null)
            {
                return AjaxError.Failed;
            }
            try
            {
                var api = new OnlineKeywordProvider(cookies);
                // Single-keyword version of the bulk method: one upload, the same diagnostic rules
                // and the same error mapping.
                var diag = api.UploadKeywordBid(keyword.KeywordId, (float)keyword.UploadBid);
                if(diag == 44 ||
                    (diag == 50 && task.BidDevice == BidDevice.Mobile) ||
                    (diag == 49 && task.BidDevice == BidDevice.PC)
                    )
                {
                    InvalidSearchHandle(keyword, task, api);
                }
                else
                {
                    keyword.IsSearchInvalid = false;
                }
            }
            catch(OnlineRequestException exp)
            {
                if("urn:network:003" == exp.ErrorCode)
                {
                    return AjaxError.InvalidUserPassword;
                }
                return AjaxError.Failed;
            }
            catch
            {
                return AjaxError.Failed;
            }
            return AjaxError.Successful;
        }

        /// <summary>
        /// Acts only when the new bid is below the current bid; in every case it finally sets
        /// IsSearchInvalid to true. Example on a PC task: NewBid 3, CurrentBid 5, status neither
        /// Error nor limited. Status becomes UnavailableWord, NewBid and UploadBid become 5, and 5
        /// is uploaded again.
        /// </summary>
        private void InvalidSearchHandle(AutoPositionKeyword keyword, AutoPositionTask task, OnlineKeywordProvider provider)
        {
            if(keyword.NewBid < keyword.CurrentBid)
            {
                // Keywords in SuggestBid or SuggestRank status get the matching error code; any
                // other status keeps its existing code.
                keyword.ErrorCode =
                    keyword.Status == AutoPositionStatus.SuggestBid ? keyword.ErrorCode = ErrorDetailInfo.SuggestBid :
                    keyword.Status == AutoPositionStatus.SuggestRank ? keyword.ErrorCode = ErrorDetailInfo.SuggestRank :
                    keyword.ErrorCode;
                keyword.Status = keyword.Status == AutoPositionStatus.Error ? keyword.Status : AutoPositionStatus.UnavailableWord;
                // When the lowered bid equals the remembered max bid and the position is 99, the
                // keyword is marked as an Error with the limited code. In that case NewBid is kept
                // rather than reset.
                if(keyword.NewBid == keyword.MemoryMaxBid && keyword.CurrentPosition == 99)
                {
                    keyword.ErrorCode = ErrorDetailInfo.LimitedSeachInvild;
                    keyword.Status = AutoPositionStatus.Error;
                }
                keyword.NewBid = keyword.Status == AutoPositionStatus.Error ? keyword.NewBid : keyword.CurrentBid;
                keyword.ErrorMessage = "search invild protection";
                // Mobile tasks pass the bid through MyDivided with the keyword's MPriceFactor; a
                // null factor throws on .Value. PC tasks upload NewBid unchanged.
                keyword.UploadBid = task.BidDevice == BidDevice.Mobile ? AutoPositionCommon.MyDivided(keyword.NewBid, keyword.MPriceFactor.Value) : keyword.NewBid;
                // This second upload is not caught here. Its exceptions reach the calling method's
                // catch, which reports Failed even though the first upload went through.
                provider.UploadKeywordBid(keyword.KeywordId, (float)keyword.UploadBid);
            }
            keyword.IsSearchInvalid = true;
        }

        public IDictionary<long, string> UploadKeywordBid(string cookies, IDictionary<long, float> keywordBids)
        {
            // The result starts empty and is replaced by the provider's map on success. On a
            // provider error it stays empty, and a single -1 entry is added.
            IDictionary<long, string> result = new Dictionary<long, string>();
            try
            {
                var api = new OnlineKeywordProvider(cookies);
                result = api.UploadKeywordBid(keywordBids);
            }
            catch(OnlineRequestException exp)
            {
                string errorDesc = "上传关键词价格失败：{0}";
                // "urn:network:003" gets the token text; 001, 002 and 004 get the timeout text;
                // any other code uses the exception message. Exceptions other than
                // OnlineRequestException propagate.
                if("urn:network:003" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "Token无效");
                }
                else if("urn:network:001" == exp.ErrorCode ||
                    "urn:network:002" == exp.ErrorCode ||
                    "urn:network:004" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "网络超时，请重试。");
                }
                else
                {
                    errorDesc = string.Format(errorDesc, exp.Message);
                }
                result.Add(-1, errorDesc);
            }

            return result;
        }

        public IDictionary<long, string> UploadMatchType(string cookies, IList<string> keywordIds,
            PKeywordMatchType matchType, bool isExactPhrase)
        {
            IDictionary<long, string> result = new Dictionary<long, string>();
            try
            {
                var api = new OnlineKeywordProvider(cookies);
                // Same error mapping as the price upload; this overload passes the match type as
                // an int together with a bool phrase flag.
                result = api.UploadMatchType(keywordIds, (int)matchType, isExactPhrase);
            }
            catch(OnlineRequestException exp)
            {
                string errorDesc = "上传关键词匹配类型失败：{0}";
                if("urn:network:003" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "Token无效");
                }
                else if("urn:network:001" == exp.ErrorCode ||
                    "urn:network:002" == exp.ErrorCode ||
                    "urn:network:004" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "网络超时，请重试。");
                }
                else
                {
                    errorDesc = string.Format(errorDesc, exp.Message);
                }
                result.Add(-1, errorDesc);
            }

            return result;
        }

        public IDictionary<long, string> UploadMatchType(string cookies, IList<string> keywordIds,
            PKeywordMatchType matchType, int phraseType)
        {
            IDictionary<long, string> result = new Dictionary<long, string>();
            try
            {
                var api = new OnlineKeywordProvider(cookies);
                // Same as the overload above, but the phrase setting is an int, passed to the
                // provider's int overload.
                result = api.UploadMatchType(keywordIds, (int)matchType, phraseType);
            }
            catch(OnlineRequestException exp)
            {
                string errorDesc = "上传关键词匹配类型失败：{0}";
                if("urn:network:003" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "Token无效");
                }
                else if("urn:network:001" == exp.ErrorCode ||
                    "urn:network:002" == exp.ErrorCode ||
                    "urn:network:004" == exp.ErrorCode)
                {
                    errorDesc = string.Format(errorDesc, "网络超时，请重试。");
                }
                else
                {
                    errorDesc = string.Format(errorDesc, exp.Message);
                }
                result.Add(-1, errorDesc);
            }

            return result;
        }

        public void UpdateMPriceFactor(string cookies, long campaignId, float mPriceFactor)
        {
            var api = new OnlineCampaignProvider(cookies);
            // Sends the factor online for one campaign with no error handling, so provider
            // exceptions reach the caller.
            api.UpdateMPriceFactor(campaignId, mPriceFactor);
        }

        public IDictionary<long, PCampaignStatus> GetOnlineCampaignStatus(string cookies, IList<long> campaignIds)
        {
            IDictionary<long, PCampaignStatus> result = new Dictionary<long, PCampaignStatus>();
            // Any failure is swallowed. The result holds whatever entries were copied before it,
            // which may be none.
            try
            {
                var api = new OnlineCampaignProvider(cookies);
                var source = api.GetCampaignStatus(campaignIds.ToList());
                foreach(var item in source)
                {
                    PCampaignStatus pcs = item.Value;
                    result.Add(item.Key, pcs);
                }
            }
            catch
            {
            }
            return result;
        }

        public IDictionary<string, string> GetCrawlerEngineConfigInfo(string currentVersion)
        {
            // Borrows a pooled channel under the name "UpdatingService" for one call and returns
            // its result.
            return ChannelPoolWrapper<IUpdatingService>.Using<IDictionary<string, string>>(
                "UpdatingService",
                client => client.GetCrawlerEngineConfigInfo(currentVersion));
        }

        /// <summary>
        /// 保存分组竞价项
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public void SaveGroupBidding(long accountId, long taskId, AutoPositionGroup group)
        {
            var dao = new AutoPositionDal();
            // The group settings are stored per account and task; the get and delete methods below
            // use the same two keys.
            dao.SaveGroupBidding(accountId, taskId, group);
        }

        public AutoPositionGroup GetGroupBidding(long accountId, long taskId)
        {
            var dao = new AutoPositionDal();
            return dao.GetGroupBidding(accountId, taskId);
        }

        public void DeleteGroupBidding(long accountId, long taskId)
        {
            var dao = new AutoPositionDal();
            dao.DeleteGroupBidding(accountId, taskId);
        }


        /// <summary>
        /// 从线上接口下载并保存监控文件夹
        /// </summary>
        /// <param name="accountId">SEM account id</param>
        /// <param name="cookies">API caller cookie</param>
        /// <returns></returns>
        public MonitorFolderProperty[] SyncMonitorFolder(long accountId, string cookies)
        {
            // Downloads the folders online, replaces the local copy through SaveMonitorFolders,
            // and returns what was downloaded.
            var api = new OnlineAccountProvider(cookies);
            var monitors = api.GetMonitorFolder();
            var dao = new AutoPositionDal();
            dao.SaveMonitorFolders(accountId, monitors);
            return monitors.ToArray();
        }
        /// <summary>
        /// 获取账户的监控文件夹
        /// </summary>
        /// <param name="accountId">SEM account Id</param>
        /// <returns></returns>
        public MonitorFolderProperty[] GetMonitorFolder(long accountId)
        {
            var dao = new AutoPositionDal();
            return dao.GetMonitorFolders(accountId);
        }

        public void SyncAccountInfo(PhoenixUser user, out bool success)
        {
            success = true;
            ResHeader rh;
            // success is false only when no account info comes back; exceptions from the online
            // call propagate.
            var accountInfo = _onlineService.GetAccountInfo(user, out rh);

            if(accountInfo != null)
            {
                var dal = new AutoPositionDal();
                dal.SaveAccount(user.ID, accountInfo);
            }
            else
            {
                success = false;
            }
        }

        public List<CampaignProperty> GetAllCampaign(long accountId, string cookie,
            CommEnum.PerformanceTimeRange timeRange)
        {
            // Permissions are read for search engine 4. An account with full control gets every
            // online campaign; otherwise only campaigns whose ids are in the permitted set.
            IEnumerable<long> availableCampaignIds = SecurityService.Default.GetAccountCampaignIds(4, accountId);
            bool fullCtrl = SecurityService.Default.IsFullControl(4, accountId);

            var camps = _onlineService.GetAllCampaigns(accountId, cookie, timeRange);
            if(fullCtrl)
            {
                return camps;
            }
            else
            {
                // With no campaigns online or no permitted ids, an empty list is returned rather
                // than null.
                if(camps == null || !camps.Any() || availableCampaignIds == null || !availableCampaignIds.Any())
                {
                    return new List<CampaignProperty>(0);
                }
                else
                {
                    return camps.Where(c => availableCampaignIds.Contains(c.CampaignId)).ToList();
                }
            }
        }

        #region 下载百度账户素材数据

        /// <summary>
        /// Aborts every thread ever added to the worker list, including those from earlier finished
        /// downloads, since the list is never cleared.
        /// </summary>
        public void CancelDownloadBaiduTuiguangMaterial()
        {
            foreach(var item in dowloadhreadList)
                item.Abort();
        }

        /// <summary>
        /// One reset event per worker. The array is refilled with fresh events at the start of each
        /// download and is waited on as a set.
        /// </summary>
        private ManualResetEvent[] downloadHandles = new ManualResetEvent[10];
        private List<Thread> dowloadhreadList = new List<Thread>();

        /// <summary>
        /// Guards removal from the shared campaign id list so each id is taken by exactly one
        /// worker.
        /// </summary>
        private readonly object DownloadLockObj = new object();

        /// <summary>
        /// 多线程下载素材数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="cookie"></param>
        /// <param name="campaignIds"></param>
        /// <param name="timeRange"></param>
        /// <param name="CampaignCompleted"></param>
        /// <param name="CampaignFail"></param>
        public void DownloadBaiduSEMMaterial(long accountId, string cookie,
            List<long> campaignIds, CommEnum.PerformanceTimeRange timeRange,
            Action<CampaignProperty> CampaignCompleted, Action<long> CampaignFail)
        {
            try
            {
                var dal = new AutoPositionDal();

                //如果结构更新导致重新下载账户
                bool deleteCampaign = false;

                IEnumerable<SEMObjectBase> banks = null;
                //第二步时删除结构上没有的推广计划
                List<long> needToDeleteIds = null;

                // With no campaigns given, the locally stored campaigns and the online list are
                // both fetched first. After downloading, stored campaigns missing online are
                // deleted. A caller-supplied list skips that cleanup.
                if(campaignIds == null || !campaignIds.Any())
                {
                    banks = GetPhoenixChildrenObjects(accountId, new[] { accountId },
                    SEMObjectDetailType.P_SEMACCOUNT, SEMObjectDetailType.P_SEMCAMPAIGN);
                    campaignIds = GetAllCampaign(accountId, cookie, timeRange).Select(p => p.CampaignId).ToList();
                    deleteCampaign = true;
                }
                if(deleteCampaign && campaignIds != null && banks != null)
                {
                    // Example: stored 1, 2, 3 and online 2, 3, 4 give 1 as the id to delete; 4 is
                    // simply downloaded.
                    needToDeleteIds = banks.Select(c => c.ID).Where(c => !campaignIds.Contains(c)).ToList();
                }

                for(int i = 0; i < 10; i++)
                {
                    downloadHandles[i] = new ManualResetEvent(false);
                }

                // Starts ten background workers that pull campaign ids from the shared list until
                // it is empty. The caller's list is emptied as a side effect.
                for(int i = 0; i < 10; i++)
                {
                    ParameterizedThreadStart downloadWorker = id =>
                    {
                        try
                        {
                            bool campaignsLeft = true;
                            while(campaignsLeft)
                            {
                                long campaignId = 0;
                                lock(DownloadLockObj)
                                {
                                    if(campaignIds.Any())
                                    {
                                        // Takes the first remaining id and removes it while still
                                        // holding the lock, so two workers never take the same
                                        // campaign.
                                        campaignId = campaignIds[0];
                                        campaignIds.RemoveAt(0);
                                    }
                                    else
                                    {
                                        campaignsLeft = false;
                                    }
                                }

                                if(!campaignsLeft)
                                    break;

                                try
                                {
                                    var campaignsperf = new List<CampaignProperty>();
                                    var adgroups = new List<AdgroupProperty>();
                                    var keywords = new List<KeywordProperty>();
                                    // For each campaign: download its data, delete its old local
                                    // material, then save campaign, ad groups, keywords and
                                    // keyword performance in that order.
                                    _onlineService.DownloadBaiduSEMMaterial(accountId, cookie, campaignId,
                                        timeRange, ref campaignsperf, ref adgroups, ref keywords);
                                    new FenvitorAutoPositionDal().DelMaterialCampaign(accountId, campaignId);
                                    dal.SaveCampaign(accountId, campaignsperf);
                                    dal.SaveAdGroup(accountId, campaignId, adgroups);
                                    dal.SaveKeywords(accountId, keywords);
                                    dal.SaveKeywordPerfs(accountId, keywords);
                                    // Reports the first downloaded campaign. If none came back,
                                    // the index throws and the campaign is reported through
                                    // CampaignFail after its data was already written.
                                    CampaignCompleted(campaignsperf[0]);
                                }
                                catch(Exception)
                                {
                                    // A failing campaign is reported and the worker moves to the
                                    // next one. If CampaignFail itself throws, the outer catch
                                    // silently ends this worker.
                                    CampaignFail(campaignId);
                                }
                            }
                        }
                        catch(Exception)
                        { }
                        finally
                        {
                            // Set in finally so WaitAll below is released even if a worker stops
                            // early; the thread index passed to Start selects its own event.
                            downloadHandles[(int)id].Set();
                        }
                    };

                    var workerThread = new Thread(downloadWorker) { IsBackground = true };
                    dowloadhreadList.Add(workerThread);
                    workerThread.Start(i);
                }

                // Blocks until all ten workers have finished, so cleanup of stale campaigns only
                // runs after every download is done.
                WaitHandle.WaitAll(downloadHandles);
                if(deleteCampaign && needToDeleteIds != null)
                {
                    foreach(var item in needToDeleteIds)
                    {
                        new FenvitorAutoPositionDal().DelMaterialCampaign(accountId, item);
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        #endregion 下载百度账户素材数据

        public static void DeleteRedundantTaskFile()
        {
            // Static pass-through to the data layer, callable without the Default instance.
            AutoPositionDal.DeleteRedundantTaskFile();
        }

    }
}
