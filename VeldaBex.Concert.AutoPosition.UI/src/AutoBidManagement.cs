/*
 * Runs the client's automatic bidding. Initialize or Reload copies bid settings into ConfigInit,
 * may schedule a log cleanup, clears the running caches and starts a background loop. Each minute
 * that loop starts due scheduled tasks through TaskManagement, up to the configured cap, and
 * stores new next run times. Initialize also starts the crawl engine and sends task completed,
 * failed, canceled and warning events to TaskManagement. QuitAutoBid undoes this in order: it
 * stops the loop, quits all tasks, detaches those events, then drops BaseForm and the
 * TaskManagement instance. The loop works only on tasks listed in BaseForm.CurrentAllTasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Configuration;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Threading;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Shell;
using VeldaBex.Concert.Fenvitor.DradaLia;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 管理出价程序，客户端关闭时释放资源
    /// </summary>
    public static class AutoBidManagement
    { 
        /// <summary>
        /// 备用账户ID
        /// </summary>
        internal const int BackupAccountId = -1;
        /// <summary>
        /// 出价线程运行间隔
        /// </summary>
        private const int AutorunInterval = 60000;

        /// <summary>
        /// 出价线程
        /// </summary>
        private static Thread _runScheduleThread = null;

        /// <summary>
        /// 运行线程
        /// </summary>
        private static void RunSchedule()
        {
            // Both Initialize and Reload call this method and share the one static field, so the
            // previous loop is aborted first and only one schedule thread stays alive.
            if(_runScheduleThread != null && _runScheduleThread.IsAlive)
            {
                _runScheduleThread.Abort();
            }
            _runScheduleThread = new Thread(() =>
                {
                    // Each pass sleeps first, so the first check comes one AutorunInterval (60000
                    // ms, one minute) after start; every `continue` below jumps back to this
                    // sleep.
                    while (true)
                    {
                        #region 出价线程,在循环开始前整眠
                        Logger.WriteLog("autorun start");
                        Thread.Sleep(AutorunInterval);

                        //核对是否需要出价
                        Logger.WriteLog(AutoPositionBusiness.Default.isLimit.ToString());
                        AutoPositionBusiness bll = new AutoPositionBusiness();

                        //检验是否开机，如果处于开机，则除去自动开启的任务
                        if (AutoPositionBusiness.Default.isLimit)
                        {
                            // While isLimit is set, each form task that has an AutoRunTime becomes
                            // a manual task in normal status with no schedule, zero runs left and
                            // a next run time of DateTime.MaxValue, and each change is written
                            // through the business layer; exceptions are swallowed.
                            try
                            {
                            //跟新数据库
                            List<AutoPositionTask> currentAllTasks = BaseForm.CurrentAllTasks.Where(i => i.AutoRunTime != null).ToList();
                            if (currentAllTasks != null)
                            {
                                if (currentAllTasks.Any())
                                {
                                    currentAllTasks.ForEach(task =>
                                    {
                                        task.TriggerType = TiggerType.Manual;
                                        task.AutoRunTime = null;
                                        task.TimesToRun = 0;
                                        task.TaskStatus = TaskStatus.Normal;
                                        // A next run time of DateTime.MaxValue means the stored
                                        // schedule never comes due.
                                        bll.UpdateNextRunTime(task.ID, DateTime.MaxValue);
                                        bll.UpdateTaskRun(task);
                                    });
                                }
                            }

                            }
                            catch
                            {
                            }

                            // In the isLimit case no scheduled task is started in this pass, and
                            // the loop goes straight back to sleep.
                            continue;
                        }

                        //正在运行的总任务数量
                        int runningTaskCount = TaskManagement.Instance.GetRunningTaskCount();
                        Logger.WriteLog(runningTaskCount.ToString());
                      
                        // Tasks start only below the cap. With MAX_RUNNING_TASK_COUNT 5 and 3
                        // tasks running, at most 2 can start in this pass, because the count rises
                        // after each successful start.
                        if (runningTaskCount < MAX_RUNNING_TASK_COUNT)
                        {
                            try
                            {
                                //1.获取百度账户
                                IEnumerable<SEMAccountInfo> users = SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos;
                                foreach (var account in users)
                                {
                                    Logger.WriteLog(account.AccountName + "&" + account.AccountId);

                                }
                                // With no accounts there is nothing to supply tasks for; continue
                                // leaves the try block and returns to the sleep.
                                if (!users.Any())
                                {
                                    continue;
                                }

                                //2.识别可以自动运行的任务
                                IEnumerable<AutoPositionTask> autoTasks = bll.SupplyTasks(users.Select(user => user.AccountId));//从当前登录了的用户中获取自动出价任务
                                foreach (var vv in autoTasks)
                                {
                                    Logger.WriteLog(vv.Name + "/" + "/" + vv.ID + "$" + vv.AccountId);
                                }
                                // Keeps only the auto tasks that also appear in the form's task
                                // list, matched by ID, so a task not loaded in the UI is neither
                                // run nor rescheduled here.
                                IEnumerable<AutoPositionTask> needToBackupTasks = BaseForm.CurrentAllTasks.Where(i => autoTasks.Select(autoTask => autoTask.ID).ToArray().Contains(i.ID));//运行界面中的自动任务
                                foreach (var ver in autoTasks)
                                {
                                    Logger.WriteLog(ver.Name + "@" + ver.ID + "#" + ver.AccountId);
                                }
                                if (needToBackupTasks != null && needToBackupTasks.Any())
                                {
                                    //从自动出价任务中识别可运行任务
                                    IList<AutoPositionTask> needToRunTasks, needToRecalculateRunTimeTasks;
                                    // Splits those tasks into ones due to run now and ones whose
                                    // next run time must be recalculated; the code guards both
                                    // lists against null and empty.
                                    CalculateTaskRunTime.CheckWhetherOperation(needToBackupTasks, out needToRunTasks, out needToRecalculateRunTimeTasks);

                                    //3.计算运行自动任务的下次运行时间并更新
                                    if (needToRunTasks != null && needToRunTasks.Any()&&!AutoPositionBusiness.Default.isLimit)
                                    {
                                        // Collects the IDs of tasks that really started, so only
                                        // those get their last run start recorded; the list may be
                                        // empty when every task was skipped or refused.
                                        List<int> taskIds = new List<int>(needToRunTasks.Count);
                                        foreach (var task in needToRunTasks)
                                        {
                                            // A task that would exceed the cap, or whose base
                                            // entity has both desired positions at 0, is skipped
                                            // in this pass.
                                            if (runningTaskCount >= MAX_RUNNING_TASK_COUNT || (task.BaseEntity != null && task.BaseEntity.PromotionDesiredPosition == 0 && task.BaseEntity.RightDesiredPosition == 0))
                                            {
                                                continue;
                                            }
                                            // When RunTask returns false, the count and the ID
                                            // list stay unchanged, so a refused task does not use
                                            // up a slot.
                                            if (TaskManagement.Instance.RunTask(task, TiggerType.Schedule))
                                            {
                                                runningTaskCount++;
                                                taskIds.Add(task.ID);
                                            }
                                        }
                                        //更改数据库记录
                                        bll.UpdateLastRunStart(taskIds);
                                    }
                                    if (needToRecalculateRunTimeTasks != null && needToRecalculateRunTimeTasks.Any())
                                    {
                                        // Taking now once gives every task in this batch the same
                                        // reference time.
                                        DateTime now = DateTime.Now;
                                        foreach (var taskRun in needToRecalculateRunTimeTasks)
                                        {
                                            // The next time is derived from the task's AutoRunTime
                                            // relative to now and is stored as that task's next
                                            // run time.
                                            DateTime nextRunTime = CalculateTaskRunTime.GetNextRunTime(taskRun.AutoRunTime, now);
                                            //更改数据库记录
                                            bll.UpdateNextRunTime(taskRun.ID, nextRunTime);
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        #endregion
                    }
                });
            // As a background thread, the loop does not keep the process alive after the main form
            // closes.
            _runScheduleThread.IsBackground = true;
            _runScheduleThread.Start();
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        private static void InitializeDatabase()
        {
            try
            {
                AutoPositionBusiness bll = new AutoPositionBusiness();
                DateTime now = DateTime.Now;
                // Log cleanup runs only on days 7, 14, 21 and 28 of a month, and
                // AppConfig.LastLogCleanDate (yyyyMMdd) limits it to one run on such a day.
                if (now.Day % 7 == 0)// 日期为7的倍数时，自动清理
                {
                    //每天只清理一次日志
                    if (DateTime.Now.ToString("yyyyMMdd") != AppConfig.LastLogCleanDate)
                    {
                        // The cleanup runs on a worker thread. The clean date is written only
                        // after CleanTaskLog returns without throwing, so a failed cleanup is
                        // tried again on a later call that day.
                        ThreadWorker.Start(() =>
                        {
                            bll.CleanTaskLog(AppConfig.RemainLogDays);
                            AppConfig.LastLogCleanDate = DateTime.Now.ToString("yyyyMMdd");
                        });
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 进入出价功能的初始化
        /// </summary>
        internal static void Initialize()
        {
            // Order matters: settings reach ConfigInit before the schedule loop can start any
            // task, and the caches are cleared before new tasks can fill them.
            InitBidParameters();
            InitializeDatabase();
            ClearAllRunningMessage();
            //读取出价设置的出价线程
            RunSchedule();
            //抓取引擎初始化
            VeldaBex.Conert.Fenvitor.PlatformAPI.FenvitorCrawlEngine.Initialize();
            //监听出价结果的事件处理程序
            LogEventHandler.Task_Completed += new LogEventHandler.TaskCompletedEvent(TaskManagement.Instance.OnTaskFinished);
            // With the line above, this hooks all four task outcomes to the handlers of the
            // current TaskManagement.Instance; DetachEvents and BeforeReload remove the same
            // handlers.
            LogEventHandler.Task_Failed += new LogEventHandler.TaskFailedEvent(TaskManagement.Instance.OnTaskFailed);
            LogEventHandler.Task_Caneled += new LogEventHandler.TaskCaneledEvent(TaskManagement.Instance.OnTaskCanceled);
            LogEventHandler.Task_Warning += new LogEventHandler.TaskWarningEvent(TaskManagement.Instance.OnTaskWarning);
        }

        /// <summary>
        /// 当客户端重新加载后的出价初始化
        /// </summary>
        internal static void Reload()
        {
            // Repeats the settings, cleanup, cache clearing and schedule restart, but neither
            // initializes the crawl engine nor subscribes the task events again.
            InitBidParameters();
            InitializeDatabase();
            ClearAllRunningMessage();
            RunSchedule();
        }

        /// <summary>
        /// 清理备份数据
        /// </summary>
        private static void CleanBackUps()
        {
            DateTime lastCleanTime = UserUsageLog.Instance.LastCleanLogTime;
            // Only the date parts are compared, so this cleanup runs at most once per calendar
            // day.
            if (lastCleanTime.Date != DateTime.Today.Date)
            {
                ThreadWorker.Start(() =>
                    {
                        try
                        {
                            //清除过期的出价结果
                            AutoPositionUIHelper.CleanAutoBidBackupFiles(AppConfig.RemainLogDays);
                            AutoPositionUIHelper.CleanCrawlErrorLogFiles(AppConfig.RemainCrawlerLogDays);
                            AutoPositionBusiness bll = new AutoPositionBusiness();
                            bll.CleanTaskLog(AppConfig.RemainLogDays);
                            // The clean time is saved only after all three cleanups succeed, so a
                            // failure leaves it unchanged and the next call tries again.
                            UserUsageLog.Instance.LastCleanLogTime = DateTime.Now;
                        }
                        catch
                        {
                        }
                    });
            }
        }

        /// <summary>
        /// 初始化抓取引擎
        /// </summary>
        private static void InitCrawlSettings()
        {
            ThreadWorker.Start(() =>
            {
                #region 线程工作体

                try
                {
                    string currentVersion = AppConfig.CrawlerConfigVersion;

                    AutoPositionBusiness bll = new AutoPositionBusiness();
                    IDictionary<string, string> config = bll.GetCrawlerEngineConfigInfo(currentVersion);
                    // A null or empty result falls back to the config file on disk, and the stored
                    // version stays as it was.
                    if (config == null || !config.Any())
                    {
                        config = CrawlerConfig.GetConfigFromFile();
                    }
                    else
                    {
                        // A returned Version entry becomes the new stored version and is then
                        // removed, so it is neither saved with the settings nor passed to the
                        // hot-upgrade components.
                        if (config.TryGetValue("Version", out currentVersion))
                        {
                            AppConfig.CrawlerConfigVersion = currentVersion;
                            config.Remove("Version");
                        }
                        // Saved whether or not a Version entry was present.
                        CrawlerConfig.SaveConfig(config);
                    }
                    BaiduCrawlerConfig.Update();

                    // The same config, whether it came from the business layer or from the file,
                    // goes to the crawler, parser and service hot-upgrade components.
                    VeldaBex.Concert.CrawlEngine.Crawler.HotUpgrade.UpdateConfigInfo(config);
                    VeldaBex.Concert.CrawlEngine.Parser.HotUpgrade.UpdateConfigInfo(config);
                    VeldaBex.Concert.CrawlEngine.Service.HotUpgrade<VeldaBex.Concert.CrawlEngine.Crawler.HotUpgradeInfo>.UpdateConfigInfo(config);
                }
                catch
                {
                }

                #endregion
            }, (args) =>
            {
            });
        }
        //初始化出价信息
        private static void InitBidParameters()
        {
            //最大线程数
            MaxThreadPool.Set(AppConfig.BidEngineMaxThreadCount);
            //登录重试次数
            ConfigInit.LoginRetryTimes = LoginRetryTimes();
            //出价过程中的是否显示记录
            ConfigInit.DisplayRecord = SelectToDisplayRecord();
            //延迟时间
            ConfigInit.DelayTime = AppConfig.CpcDelayedSeconds;
            //查看是否有排名的时间
            ConfigInit.RetryTime = AppConfig.NoImpressionRetryTime;
            //出价错误数
            ConfigInit.AbnormalNum = AppConfig.AbnormalAdNummer;
            //连续延迟出价不超过倍数
            ConfigInit.DelayedMulriple = AppConfig.CPCDelayedMulriple;
            //无展现出价时间间隔
            ConfigInit.NoImpressionTime = AppConfig.NoImpressionDelayedSeconds;
            //等待百度拉词等时间
            ConfigInit.NoChangeDelayedTime = AppConfig.NoChangeDelayedSeconds;
            //提交修改时快速获取状态时间
            ConfigInit.InstantReviewTime = AppConfig.InstantReviewTime;

            ConfigInit.InstantReviewTime = AppConfig.InstantReviewTime;
            // These values are copied as they are. RefreshBidParameters later updates only
            // DelayTime, PriceProtectionStatus and PriceProtection, so the others keep the values
            // set here.
            ConfigInit.PriceProtectionStatus = AppConfig.PriceProtectionStatus;
            ConfigInit.PriceProtection = AppConfig.PriceProtection;
            ConfigInit.DefaultPriceProtection = AppConfig.DefaultPriceProtection;
            ConfigInit.RollBackPercentage = AppConfig.RollBackPercentage;

            ConfigInit.CPCDelayedSecondsLevel1 = AppConfig.CPCDelayedSecondsLevel1;
            ConfigInit.CPCDelayedSecondsVariable1 = AppConfig.CPCDelayedSecondsVariable1;
            ConfigInit.CPCDelayedSecondsLevel2 = AppConfig.CPCDelayedSecondsLevel2;
            ConfigInit.CPCDelayedSecondsVariable2 = AppConfig.CPCDelayedSecondsVariable2;

            
        }

        /// <summary>
        /// 出价过程是否反馈消息
        /// </summary>
        public static bool SelectToDisplayRecord()
        {
            // The result defaults to false. It is also false when the DisplayRecord key is missing
            // or its value cannot be converted, because the exception is swallowed.
            bool result = false;
            try
            {
               System.Reflection.Assembly assemblyReflection = System.Reflection.Assembly.GetExecutingAssembly();
               System.IO.FileInfo fileInfo = new System.IO.FileInfo(assemblyReflection.Location);
               // Opens the .config file that belongs to the executing assembly's location; the
               // file is opened again on each call.
               System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(fileInfo.FullName);

               AppSettingsSection appSectionGroup = config.AppSettings;

               KeyValueConfigurationElement tempDisplayRecord = appSectionGroup.Settings["DisplayRecord"];
               result = tempDisplayRecord != null && Convert.ToBoolean(tempDisplayRecord.Value);

            }
            catch (Exception)
            {
            }
            return result;
        }

        public static int LoginRetryTimes()
        {
            // The result defaults to 10. A missing LoginRetryTimes key also gives 10, and a value
            // such as "ten" makes Convert.ToInt32 throw before the assignment, so 10 is returned
            // then as well.
            int result = 10;
            try
            {
                System.Reflection.Assembly assemblyReflection = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(assemblyReflection.Location);
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(fileInfo.FullName);

                AppSettingsSection appSectionGroup = config.AppSettings;

                KeyValueConfigurationElement tempLoginRetryTimes = appSectionGroup.Settings["LoginRetryTimes"];
                result = tempLoginRetryTimes == null ? 10 : Convert.ToInt32(tempLoginRetryTimes.Value);
            }
            catch (Exception)
            {
            }
            return result;
        }

        //修改界面参数，只修改发生修改变动的参数
        public static void RefreshBidParameters()
        {
            //延迟时间
            ConfigInit.DelayTime = AppConfig.CpcDelayedSeconds;
            //保价状态
            ConfigInit.PriceProtectionStatus = AppConfig.PriceProtectionStatus;
            //保价安全系数
            ConfigInit.PriceProtection = AppConfig.PriceProtection;
        }

        /// <summary>
        /// 解除事件监控
        /// </summary>
        internal static void BeforeReload()
        {
            //解除事件监控,解除pr事件
            LogEventHandler.Task_Completed -= new LogEventHandler.TaskCompletedEvent(TaskManagement.Instance.OnTaskFinished);
            // Removal works with new delegate instances because delegates compare equal by target
            // and method; the target is whatever TaskManagement.Instance is at the moment of the
            // call.
            LogEventHandler.Task_Failed -= new LogEventHandler.TaskFailedEvent(TaskManagement.Instance.OnTaskFailed);
            LogEventHandler.Task_Caneled -= new LogEventHandler.TaskCaneledEvent(TaskManagement.Instance.OnTaskCanceled);
            LogEventHandler.Task_Warning -= new LogEventHandler.TaskWarningEvent(TaskManagement.Instance.OnTaskWarning);
        }

        /// <summary>
        /// 退出自动出价时释放出价程序占用资源
        /// </summary>
        internal static void QuitAutoBid()
        {
            //Kill旧的自动出价线程
            KillAutoThreads();
            //退出所有任务
            TaskManagement.Instance.QuitAllTasks();
            //解除事件绑定
            DetachEvents();

            //释放资源等
            ClearAllRunningMessage();
            // BaseForm and the TaskManagement instance are dropped only after DetachEvents, which
            // reads TaskManagement.Instance to build the handlers it removes. BackupAutoBidTask
            // needs BaseForm set again after this.
            BaseForm = null;
            TaskManagement.ClearInstance();

            //保存退出时间
            UserUsageLog.Instance.SaveConfig();
        }

        /// <summary>
        /// 结束出价相关线程
        /// </summary>
        private static void KillAutoThreads()
        {
            // QuitAutoBid calls this first, so the schedule loop cannot start new tasks while the
            // running ones are being quit.
            if (_runScheduleThread != null && _runScheduleThread.IsAlive)
            {
                _runScheduleThread.Abort();
            }
        }

        /// <summary>
        /// 清除静态类信息
        /// </summary>
        private static void ClearAllRunningMessage()
        {
            // All three calls share one try block, so if one cache fails to clear, the caches
            // after it are not cleared.
            try
            {
                //已抓取的关键词
                RunningCacheKeywords.ClearAll();
                //待刷词的积压量
                HandleMessage.ClearAll();
                //正在工作的线程数
                CacheKeywordCount.ClearAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放事件绑定
        /// </summary>
        private static void DetachEvents()
        {
            // Removes the same four handlers as BeforeReload; QuitAutoBid uses this one.
            LogEventHandler.Task_Completed -= new LogEventHandler.TaskCompletedEvent(TaskManagement.Instance.OnTaskFinished);
            LogEventHandler.Task_Failed -= new LogEventHandler.TaskFailedEvent(TaskManagement.Instance.OnTaskFailed);
            LogEventHandler.Task_Caneled -= new LogEventHandler.TaskCaneledEvent(TaskManagement.Instance.OnTaskCanceled);
            LogEventHandler.Task_Warning -= new LogEventHandler.TaskWarningEvent(TaskManagement.Instance.OnTaskWarning);
        }

        #region 私有变量
        /// <summary>
        /// 最大同时运行的任务数
        /// </summary>
        internal static readonly int MAX_RUNNING_TASK_COUNT = AppConfig.MaxTaskCount;
        /// <summary>
        /// 同时运行的最大出价线程
        /// </summary>
        internal static readonly int MAX_THREAD_GETTINGPOSITION = AppConfig.GetPositionMaxCount;
        #endregion

        #region 对象属性
        /// <summary>
        /// 自动出价界面
        /// </summary>
        internal static AutoPositionMainForm BaseForm { get; set; }

        /// <summary>
        /// 搜索推广用户名
        /// </summary>
        internal static string VeldabexUserName
        {
            get
            {
                return SecurityService.Default.CurrentUser.UserName;
            }
        }
        #endregion


        //备份自动出价任务
        public static bool BackupAutoBidTask(AutoPositionTask task)
        {
            // Delegates to the form, so BaseForm must be set; QuitAutoBid sets it to null.
            return BaseForm.BackupAutoBidTask(task);
        }
    }
}
