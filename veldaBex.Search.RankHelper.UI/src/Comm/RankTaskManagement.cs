/*
 * Coordinates keyword rank-position runs: a lazily created single instance holds the currently
 * shown task with its area, region and device settings, and keeps one TaskManager per running task
 * in a dictionary. A run goes from RunTask (account cookie validation) to StartRunTask, which
 * calls CheckTask, syncs keyword materials, resets old results through ClearLastResult, gets a
 * fresh manager from GetTaskManager and starts crawling. Each AfterPositionGot event passes
 * through KeywordStatusChanged to CompleteTask, which writes hourly reports for scheduled runs and
 * removes the manager once no keyword is waiting. RunScheduleTask starts a background loop that
 * every two minutes auto-runs the due scheduled tasks in DataTempQueue.TaskList. ChangeTask has to
 * be called before the instance methods that read _task.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.Business;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.UI.Controls;
using Veldabex.Net.SharedService;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.RankHelper.Management;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    public class RankTaskManagement
    {
        /// <summary>
        /// Private, so instances come only from the Instance property.
        /// </summary>
        private RankTaskManagement() { }

        /// <summary>
        /// Backing field for Instance, created on its first read.
        /// </summary>
        public static RankTaskManagement _instance;
        /// <summary>
        /// Task currently shown in the keyword grid, set by ChangeTask; RunTask and StartRunTask
        /// compare against it by ID and AccountID to choose the foreground or background path.
        /// </summary>
        private TaskEntity _task;
        /// <summary>
        /// Most recently fetched or created manager, shared by both StartRunTask overloads and
        /// overwritten on each start.
        /// </summary>
        private TaskManager manager;
        /// <summary>
        /// Raised by SetTaskEntityStatus after RunStatus is set; the int is 0 except on Completed,
        /// where it is the manager's TotalKeywordCount.
        /// </summary>
        public event Action<TaskEntity, int> TaskRunStatesChange;
        /// <summary>
        /// Forwarded by KeywordStatusChanged for each position result, before CompleteTask checks
        /// for completion.
        /// </summary>
        public Action<KeywordEntity, TaskEntity, int> KeywordStatusChangeEvent;
        /// <summary>
        /// These three properties feed new TaskManager instances, so a manager uses the settings
        /// last copied from the shown task, not those of the task it is built for.
        /// </summary>
        private string Region { get { return _region; } }
        private DisplayDevice Device { get { return _device; } }
        private int AreaCode { get { return _areaCode; } }
        private string _region;
        /// <summary>
        /// Stays Pc until SyncTask or ChangeDevice casts the task's Device value into it.
        /// </summary>
        private DisplayDevice _device = DisplayDevice.Pc;
        /// <summary>
        /// Becomes -1 when the task's data source TaskLocal is 1; otherwise it holds the task's
        /// area code.
        /// </summary>
        private int _areaCode;
        /// <summary>
        /// 120000 ms, that is two minutes, is the pause before each scan of scheduled tasks.
        /// </summary>
        private const int AutorunInterval = 120000;
        /// <summary>
        /// Owner for the prompt boxes and the grid refreshed by ClearLastResult.
        /// </summary>
        private KeywordDataControl _keywordDataControl;
        /// <summary>
        /// One entry per started task whose run hasn't completed, keyed by the task object;
        /// CheckTask limits its size and CompleteTask removes the entry.
        /// </summary>
        private readonly IDictionary<TaskEntity, TaskManager> _positionManagers = new Dictionary<TaskEntity, TaskManager>();

        public static RankTaskManagement Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (_instance == null)
                {
                    // lockObj is a static field, so it is initialized before this getter first
                    // runs, even though it is declared at the end of the class.
                    lock (lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new RankTaskManagement();
                        }
                    }
                }
                return _instance;
            }

        }

        //描述：检查遵守任务是否符合条件
        //参数：task 任务实体
        //返回：bool 是否可以运行
        public bool CheckTask(TaskEntity task)
        {
            // Validates the task against its own full keyword list.
            return CheckTask(task.Keywords, task);
        }

        //描述：检查遵守任务是否符合条件
        //参数：task 任务实体
        //返回：bool 是否可以运行
        public bool CheckTask(List<KeywordEntity> listKeyword, TaskEntity task)
        {
            // With no keywords a scheduled run (IsCount) fails silently, while an interactive run
            // first shows a prompt.
            if (listKeyword == null || listKeyword.Count == 0)
            {
                if (task.IsCount)
                {
                    return false;
                }
                VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(_keywordDataControl, "请先导入关键词！", "提示", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Asterisk);
                return false;
            }

            // When no domain of Type 0 is present, the list is rebuilt from stored or main domains
            // and written back onto the task.
            if (task.Domains == null || task.Domains.Count(d => d.Type == 0) == 0)
            {
                task.Domains = BuildGetPositionDomains(task.AccountID);
            }

            // Still none after the rebuild, so the run can't proceed.
            if (task.Domains == null || task.Domains.Count(d => d.Type == 0) == 0)
            {
                if (task.IsCount)
                {
                    return false;
                }
                // Only used to put the account user name into the prompt, or an empty name when no
                // account cookie exists.
                VeldaBex.Concert.RankHelper.Management.PhoenixAccountCookie account = PhoenixAccountCookie.GetSingleAccountCookie();

                VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(_keywordDataControl, string.Format("请先设置【{0}】账户自身域名！(若您未同步数据,请先同步账户数据)", account == null ? string.Empty : account.BaiduAccount.UserName ), "提示",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //正在运行的任务最大数50
            if (_positionManagers.Count >= 50)
            {
                // This limit counts dictionary entries, i.e. tasks started and not yet completed:
                // with 50 entries the next start is refused, and unlike the checks above the
                // prompt is shown for scheduled runs too.
                VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(_keywordDataControl, "正在运行的任务数大于最大任务数50，任务不能运行。", "提示",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the status, notifies listeners with totalCount, and returns the status it just set.
        /// </summary>
        private TaskRunStatus SetTaskEntityStatus(TaskEntity task, TaskRunStatus state, int totalCount = 0)
        {
            task.RunStatus = state;
            if (TaskRunStatesChange != null)
                TaskRunStatesChange(task, totalCount);
            return task.RunStatus;
        }

        //描述：开始启动任务
        //参数：task 任务实体
        public void RunTask(TaskEntity task)
        {
            //此方法 执行时 通知 任务管理器中任务 状态改变
            if (task.ID == _task.ID && task.AccountID == _task.AccountID && !task.IsCount)
            {
                // The shown, interactive task runs in the foreground: RunStatus is set directly
                // without raising TaskRunStatesChange, and result is read right after RunAction,
                // relying on the validation having run by then.
                task.RunStatus = TaskRunStatus.Runing;

                bool result = false;

                TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在验证账户信息...";
                TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                {
                    result = AccountManagement.ValidCurAccountCookie(task.AccountID);

                });

                if (result)
                {
                    StartRunTask(task);
                }
                else
                {
                    // A failed validation leaves the task Stoped without raising
                    // TaskRunStatesChange.
                    task.RunStatus = task.RunStatus = TaskRunStatus.Stoped;   
                }
            }
            else
            {
                // Other tasks and every scheduled run validate on a worker thread; the completion
                // delegate starts the run only on success, and on failure the status isn't
                // changed.
                bool autoLoginResult = false;
                VeldaBex.Threading.ThreadWorker.Start(() =>
                {
                    autoLoginResult = AccountManagement.ValidCurAccountCookie(task.AccountID);
                }, args =>
                {
                    if (autoLoginResult)
                    {
                        StartRunTask(task);
                    }
                });
            }
        }

        //描述：开始启动任务(单词运行)
        public void RunTask(List<KeywordEntity> listEntity)
        {
            // Runs only the given keywords of the shown task _task.
            bool result = false;

            // A task that is already Started keeps that status, so StartRunTask(list) feeds the
            // keywords to the running manager instead of starting over.
            if (_task.RunStatus != TaskRunStatus.Started)
            {
                _task.RunStatus = TaskRunStatus.Runing;
            }

            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在验证账户信息...";
            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
            {
                result = AccountManagement.ValidCurAccountCookie(_task.AccountID);

            });
            
            if (result)
            {
                StartRunTask(listEntity);
            }
            else
            {
                _task.RunStatus = TaskRunStatus.Stoped;
            }
        }
        
        /// <summary>
        /// Full run: on success the task passes Runing, then Started, and a new manager crawls
        /// every keyword; if CheckTask fails it ends Stoped.
        /// </summary>
        public void StartRunTask(TaskEntity task)
        {
            if (CheckTask(task))
            {
                //此方法 执行时 通知 任务管理器中任务 状态改变
                if (task.ID == _task.ID && task.AccountID == _task.AccountID && !task.IsCount)
                {
                    // The shown interactive task syncs under the mask; any other task syncs on the
                    // caller's thread in the else branch.
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在同步数据...";
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        SetTaskEntityStatus(task, TaskRunStatus.Runing);
                        // Sync uses the cookie stored for the task's account; its result isn't
                        // checked here, and the run continues either way.
                        SyncKeywordsMaterials(task, task.Keywords, PhoenixAccountCookie.Collection[task.AccountID].Cookie);
                    });
                }
                else
                {
                    SetTaskEntityStatus(task, TaskRunStatus.Runing);
                    SyncKeywordsMaterials(task, task.Keywords, PhoenixAccountCookie.Collection[task.AccountID].Cookie);
                }

                //开始启动定时器轮循
                if (task.IsCount)
                {
                    // Scheduled runs push NextRunTime one hour ahead, e.g. 09:00 becomes 10:00, so
                    // the two-minute scan doesn't pick the task again before then; CompleteTask
                    // dates its reports back at 09:00.
                    task.NextRunTime = task.NextRunTime.AddHours(1);
                }

                // Started is set before the old results are cleared and the manager is created;
                // AutoRunTask relies on this status to skip the task while it runs.
                SetTaskEntityStatus(task, TaskRunStatus.Started);
                //开始清除数据
                ClearLastResult(task, task.Keywords);
                //开始运行任务
                manager = GetTaskManager(task);
                // GetTaskManager always returns a newly built manager, so the handler is attached
                // once per manager.
                manager.AfterPositionGot += KeywordStatusChanged;
                // The keywords are handed to the crawler before TaskStart is called with the same
                // list.
                manager.AddKeywordsToCrawler(task.Keywords);
                manager.TaskStart(task.Keywords);
            }
            else
            {
                // A failed check leaves the task Stoped without raising TaskRunStatesChange.
                task.RunStatus = task.RunStatus = TaskRunStatus.Stoped;   
            }
        }
        /// <summary>
        /// 单独关键词搜索
        /// </summary>
        /// <param name="listKeyword"></param>
        public void StartRunTask(List<KeywordEntity> listKeyword)
        {
            // Checks the given keywords but uses _task for the domain check, and the 50-task limit
            // applies even when _task is already running.
            if (CheckTask(listKeyword, _task))
            {
                bool result = false;
                TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在同步数据...";
                TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                {

                    // An already Started task keeps its status, and that is what the branch below
                    // tests after the sync.
                    if (_task.RunStatus != TaskRunStatus.Started)
                    {
                        SetTaskEntityStatus(_task, TaskRunStatus.Runing);
                    }
                    // Syncs materials for all of _task's keywords, not only the listed ones.
                    result = SyncKeywordsMaterials(_task, _task.Keywords,
                                                   PhoenixAccountCookie.Collection[_task.AccountID].Cookie);
                });

                // Started means _task was already running before this call; otherwise the status
                // is now Runing and the else branch starts a fresh run.
                if (_task.RunStatus == TaskRunStatus.Started)
                {
                    // Raises TaskRunStatesChange again with the same Started status so listeners
                    // refresh.
                    SetTaskEntityStatus(_task, TaskRunStatus.Started);
                    //开始清除数据
                    ClearLastResult(_task, listKeyword);
                    //开始运行任务
                    if (_positionManagers.TryGetValue(_task, out manager))
                        manager.AddKeywordsToCrawler(listKeyword);
                    // Same rule as GetTaskManager: data source 1 gives area code -1.
                    if (_task.TaskLocal == 1)
                        _areaCode = -1;
                    else
                        _areaCode = _task.TaskAreaCode;
                    // A new manager is built with the current area code (-1 for data source 1),
                    // region and device, and the listed keywords are crawled with it. It is
                    // registered only when no manager is stored, so CompleteTask finds one.
                    manager = new TaskManager(_task, AreaCode, Region, Device);
                    if (!_positionManagers.ContainsKey(_task))
                        _positionManagers.Add(_task, manager);
                    manager.AddKeywordsToCrawler(listKeyword);
                    manager.TaskStart(listKeyword);
                    manager.AfterPositionGot += KeywordStatusChanged;
                }
                else
                {
                    // The task wasn't running, so GetTaskManager replaces any stored manager and
                    // crawls only the listed keywords.
                    SetTaskEntityStatus(_task, TaskRunStatus.Started);
                    ClearLastResult(_task, listKeyword);

                    manager = GetTaskManager(_task);
                    manager.AddKeywordsToCrawler(listKeyword);
                    manager.TaskStart(listKeyword);
                    manager.AfterPositionGot += KeywordStatusChanged;
                }
            }
        }
        
        //描述：开始启动 定时器启动 任务
        //参数：task 任务实体
        public void AutoRunTask(TaskEntity task)
        {
            // Entry point for the schedule loop, which runs on a background thread.
            try
            {
                // A task that is in progress is skipped, so the next scan doesn't restart it while
                // its hourly run is still going.
                if (task.RunStatus == TaskRunStatus.Started || task.RunStatus == TaskRunStatus.Runing)
                {

                    return;
                }
                // IsCount marks a scheduled run: CheckTask then shows no keyword or domain
                // prompts, RunTask takes the background path, NextRunTime advances and
                // CompleteTask writes reports; this class never sets it back to false.
                task.IsCount = true;
                RunTask(task);
            }
            catch (Exception ex)
            {
                // Any exception is reported in a message box and the scan loop goes on with the
                // next task.
                MessageBox.Show(ex.Message);
            }

        }

        //描述：设置任务信息
        //参数：task 任务实体
        private void SyncTask(TaskEntity task, KeywordDataControl control)
        {
            // Copies the shown task's location and device into the fields that new managers are
            // built from.
            _task = task;
            _areaCode = task.TaskAreaCode;
            _region = task.TaskCity;
            _device = (DisplayDevice)task.Device;
            _keywordDataControl = control;
        }

        /// <summary>
        /// This is called after every keyword position event, and it does nothing until no keyword
        /// is left in WaitPosition. A late event for a task whose manager was already removed is
        /// ignored, so the task is finalized only once, on the last keyword.
        /// </summary>
        public void CompleteTask(TaskEntity task)
        {
            // Updated on every call, so EndTime ends up as the time of the last position event.
            task.EndTime = DateTime.Now;
            // Completion needs no keyword left in WaitPosition and a manager still registered for
            // the task.
            if (task.Keywords.Find(d => d.KeywordStatus == KeywordRunStatus.WaitPosition) == null && _positionManagers.ContainsKey(task))
            {
                //完成计划任务（排名趋势小时级）--排名快照时间——时间点前一个小时
                if (task.IsCount)
                {
                    // Only keywords that reached WaitFinish are reported.
                    var keywordStatusWaitFinish = task.Keywords.Where(word => word.KeywordStatus == KeywordRunStatus.WaitFinish);

                    List<RankTaskReport> listRankTaskReport = new List<RankTaskReport>();
                    RankTaskReport report = null;
                    keywordStatusWaitFinish.ToList<KeywordEntity>().ForEach(word =>
                    {
                        if (word.DicDomainPosition != null)
                        {
                            // Reports cover Normal domains only; the list is rebuilt for each
                            // keyword.
                            List<DomainEntity> listDomain = task.Domains.FindAll(d => d.Type == (int)DomainType.Normal);
                            foreach (KeyValuePair<string, string> domian in word.DicDomainPosition)
                            {
                                // Domain names are compared ignoring case, so a position recorded
                                // under an upper-case spelling still matches the configured
                                // domain.
                                if (listDomain.Exists(d => String.Compare(d.Domain, domian.Key, true) == 0))
                                {
                                    report = new RankTaskReport();
                                    // Reports are dated one hour before NextRunTime, which
                                    // StartRunTask already advanced by an hour, so they carry the
                                    // scheduled start time.
                                    report.Date = task.NextRunTime.AddHours(-1);
                                    report.Domain = domian.Key;
                                    report.KeywordId = word.ID;
                                    // Position is the stored string, which is "-" where
                                    // ClearLastResult set a placeholder and no position replaced
                                    // it.
                                    report.Position = domian.Value;
                                    report.Device = task.Device;
                                    report.Price = word.CurrentBid;
                                    report.MPrice = word.MCurrentBid;
                                    report.MPriceFactor = word.MPriceFactor;
                                    report.TaskID = task.ID;
                                    listRankTaskReport.Add(report);
                                }
                            }
                        }
                    }
                    );
                    // The business layer is called only when at least one report was built.
                    if (listRankTaskReport.Count > 0)
                    {
                        RankHelperBusiness bll = new RankHelperBusiness();
                        bll.NewTaskKeywordReport(listRankTaskReport, task.AccountID);
                    }
                }

                //如果完成则从任务字典中销毁
                int totalCount = _positionManagers[task].TotalKeywordCount;
                _positionManagers.Remove(task);
                SetTaskEntityStatus(task, TaskRunStatus.Completed, totalCount);
                // The keywords are marked PositionEnd after the Completed event.
                task.Keywords.ForEach(word => word.KeywordStatus = KeywordRunStatus.PositionEnd);
            }
        }
        
        /// <summary>
        /// Subscribed to every manager's AfterPositionGot; listeners see each keyword result before
        /// the completion check runs.
        /// </summary>
        public void KeywordStatusChanged(KeywordEntity keywordEntity, TaskEntity task, int totalCount)
        {
            if (KeywordStatusChangeEvent != null)
            {
                KeywordStatusChangeEvent(keywordEntity, task, totalCount);
            }
            CompleteTask(task);
        }

        public static void Stop()
        {
        }

        //参数：task 任务实体
        //返回：引擎管理器
        private TaskManager GetTaskManager(TaskEntity task)
        {
            //判断该任务是否已经存在 任务管理器 中，若存再直接返回
            TaskManager iTaskManager;
            // Data source 1 gives area code -1; any other source uses the task's own area code.
            int areaCode = 0;
            if (task.TaskLocal == 1)
                areaCode = -1;
            else
                areaCode = task.TaskAreaCode;

            // An existing manager is never reused: it is removed and replaced by a new one built
            // with the current area code and the class's Region and Device, so each run starts
            // from a fresh manager.
            if (_positionManagers.TryGetValue(task, out iTaskManager))
            {
                _positionManagers.Remove(task);
                iTaskManager = new TaskManager(task, areaCode, Region, Device);//这时候传递地域参数
                _positionManagers.Add(task, iTaskManager);
                task.StartTime = DateTime.Now; //此处修改时间，不然定时排名第二次任务结束后的话，这里获取的时间还是第一次的初始启动时间
            }
            else
            {
                //不存在可以创建
                iTaskManager = new TaskManager(task, areaCode, Region, Device);//这时候传递地域参数
                _positionManagers.Add(task, iTaskManager);
                task.StartTime = DateTime.Now;
            }

            return iTaskManager;
        }

        //描述：清楚排名任务关键词上次用词结果
        //参数：task 任务实体
        public void ClearLastResult(TaskEntity task, List<KeywordEntity> listEntity)
        {
            // Nothing is reset when either the keyword list or the task's domains are null.
            if (listEntity != null && task.Domains != null)
            {
                foreach (KeywordEntity keyword in listEntity)
                {
                    // One "-" placeholder per task domain, e.g. three domains give ["-", "-",
                    // "-"].
                    keyword.Domains = new string[task.Domains.Count];
                    for (int i = 0; i < task.Domains.Count; i++)
                    {
                        keyword.Domains[i] = "-";
                    }
                    //清掉关键词 获取位置失败原因
                    keyword.KeywordGetPosStatus = "正在获取中...";

                    // The map is rebuilt in domain order, keyed by domain name, with the same
                    // placeholders.
                    keyword.DicDomainPosition.Clear();
                    for (int i = 0; i < task.Domains.Count; i++)
                    {
                        keyword.DicDomainPosition.Add(task.Domains[i].Domain, keyword.Domains[i]);
                    }

                    // Writes the reset values onto the matching entry in task.Keywords, which is
                    // the same object when the list passed in is task.Keywords itself.
                    task.Keywords.Find(word => word.ID == keyword.ID).Domains = keyword.Domains;
                    task.Keywords.Find(word => word.ID == keyword.ID).DicDomainPosition = keyword.DicDomainPosition;
                }
                //刷新界面
                if (task == _task)
                {
                    // Only the grid showing _task is refreshed.
                    _keywordDataControl.RefreshKeywordsSource(_task);
                }
            }
        }

        //描述：更改任务
        //参数：task 任务实体
        public void ChangeTask(TaskEntity task, KeywordDataControl control)
        {
            // Makes task the shown task and copies its settings into the fields used for new
            // managers.
            SyncTask(task, control);
        }
     
        //描述：修改搜索平台
        //参数：task 任务实体
        public void ChangePlatform(TaskEntity task)
        {
            // Copies only the engine type onto the shown task and doesn't save it.
            _task.SearchEngineType = task.SearchEngineType;
        }

        //描述：修改当前位置终端
        public void ChangeDevice(TaskEntity task)
        {
            // Updates both the shown task and the device field used for new managers, then saves
            // the passed task's settings.
            _task.Device = task.Device;
            _device = (DisplayDevice)task.Device;
            //保存进数据库
            RankHelperBusiness.Default.SaveTaskCurrentSetting(task);
        }

        //描述：更改数据源
        public void ChangeDataSource(TaskEntity task)
        {
            // The area code isn't changed here; -1 for source 1 is applied when a manager is built
            // or when ChangeTaskCity runs.
            _task.TaskLocal = task.TaskLocal;
            //保存进数据库
            RankHelperBusiness.Default.SaveTaskCurrentSetting(task);
        }
        //描述：更改地域位置
        public void ChangeTaskRegion(TaskEntity task)
        {
            // Region changes reach the shown task and the Region field, and aren't saved here.
            _task.TaskRegion = task.TaskRegion;
            _region = task.TaskRegion;
        }
        //描述：更改地域城市
        public void ChangeTaskCity(TaskEntity task)
        {
            _task.TaskCity = task.TaskCity;
            // With data source 1 the city change stores area code -1 on _task; the save below
            // writes the passed task's settings.
            if (_task.TaskLocal == 1)
            {
                _task.TaskAreaCode = -1;
                _areaCode = -1;
            }
            else
            {
                _task.TaskAreaCode = task.TaskAreaCode;
                _areaCode = task.TaskAreaCode;
            }
            //保存进数据库
            RankHelperBusiness.Default.SaveTaskCurrentSetting(task);
        }

        //描述：运行调度任务
        Thread _runScheduleThread;
        /// <summary>
        /// Starts the schedule scan that calls AutoRunTask for each due auto-run task.
        /// </summary>
        public void RunScheduleTask()
        {
            // An earlier scan thread is aborted first, so repeated calls don't stack loops.
            if (_runScheduleThread != null && _runScheduleThread.IsAlive)
            {
                _runScheduleThread.Abort();
            }
            _runScheduleThread = new Thread(() =>
            {
                while (true)
                {
                    // The sleep comes first, so the first scan happens two minutes after the
                    // start.
                    Thread.Sleep(AutorunInterval);
                    List<TaskEntity> scheduleTasks = DataTempQueue.TaskList.FindAll(t => t.IsAutoRunTask).ToList<TaskEntity>();
                    if (scheduleTasks == null)
                    {
                        continue;
                    }
                    // No auto-run tasks: wait for the next cycle.
                    if (scheduleTasks.Count < 1)
                    {
                        continue;
                    }
                    
                    scheduleTasks.ForEach(scheduleTask =>
                    {
                        // Without an end date a task runs whenever NextRunTime has passed.
                        if (!scheduleTask.RankSchedule.EndDate.HasValue)
                        {
                            if (scheduleTask.NextRunTime <= DateTime.Now)//开始时间未到，则不运行
                            {
                                // Due tasks are started half a second apart, one after another on
                                // this thread.
                                Thread.Sleep(500);
                                Instance.AutoRunTask(scheduleTask);
                            }
                        }
                        else
                        {
                            // With an end date the task must also not have expired, e.g. an end
                            // date of yesterday stops it from ever running again.
                            if (scheduleTask.RankSchedule.EndDate > DateTime.Now && scheduleTask.NextRunTime <= DateTime.Now)//开始时间未到，则不运行
                            {
                                Thread.Sleep(500);
                                Instance.AutoRunTask(scheduleTask);
                            }
                        }
                    });
                }
            });
            // Background, so the loop doesn't keep the process alive when the UI exits.
            _runScheduleThread.IsBackground = true;
            _runScheduleThread.Start();
        }
        public void AddKeywords()
        {

        }
        public void RemoveKeywords()
        {

        }

        //描述：将当前账户下的关键词数据等信息同步到表格中显示
        public bool SyncMaterials(long accountId, int taskId, IEnumerable<KeywordEntity> listKeyword, string cookie, out TaskEntity task)
        {

            // Returns the sync result when the cookie is valid, otherwise true without syncing;
            // task is set to the queued entry either way, or null if no entry matches.
            var result = false;
            bool isCookieValid = false;

            isCookieValid = AccountManagement.ValidCurAccountCookie(accountId);

            //构造 实体时间 使其 找到数据正确
            var curtask = DataTempQueue.TaskList.Find(t => t.ID == taskId && t.AccountID == accountId);

            if (isCookieValid)
            {
                SetTaskEntityStatus(curtask, TaskRunStatus.Runing);
                result = SyncKeywordsMaterials(curtask, listKeyword, cookie);

                task = curtask;
                return result;
            }

            task = curtask;

            return true;

        }

        public bool SyncKeywordsMaterials(TaskEntity task, IEnumerable<KeywordEntity> listKeyword, string cookie)
        {
            var result = false;

            // Sends the keywords to the server sync with the cookie stored for the task's account.
            result = SynchSEMObjectsFromServer(task.AccountID, listKeyword, PhoenixAccountCookie.Collection[task.AccountID].Cookie);

            if (result)
            {
                var business = new RankHelperBusiness();
                // Loads the stored keywords of the task and keeps those whose ID is in
                // listKeyword.
                var needUpdateKeywords = business.GetKeywords(task.ID, task.AccountID).ToList().Where(word => listKeyword.ToList().Exists(entity => entity.ID == word.ID)).ToList();

                //更新关键词
                task.Keywords.Where(key => needUpdateKeywords.Exists(w => w.ID == key.ID)).ToList<KeywordEntity>().ForEach(word =>
                {
                    // Copies the synced campaign, group, bid, status, match and quality fields
                    // onto the in-memory keyword, leaving its position data untouched.
                    var storedKeyword = needUpdateKeywords.Find(d => d.ID == word.ID);
                    if (storedKeyword != null)
                    {
                        word.AccountId = storedKeyword.AccountId;
                        word.AccountName = storedKeyword.AccountName;
                        word.CampaignId = storedKeyword.CampaignId;
                        word.CampaignName = storedKeyword.CampaignName;
                        word.CampaignStatus = storedKeyword.CampaignStatus;
                        word.AdGroupId = storedKeyword.AdGroupId;
                        word.AdGroupName = storedKeyword.AdGroupName;
                        word.AdgroupStatus = storedKeyword.AdgroupStatus;
                        word.CurrentBid = storedKeyword.CurrentBid;
                        word.Status = storedKeyword.Status;
                        word.Pause = storedKeyword.Pause;
                        word.MatchType = storedKeyword.MatchType;
                        word.QualityScore = storedKeyword.QualityScore;
                        word.IsExactMatch = storedKeyword.IsExactMatch;
                        word.MQualityScore = storedKeyword.MQualityScore;
                        word.MPriceFactor = storedKeyword.MPriceFactor;
                        

                    }
                });
                // Writes the updated keyword list back onto the queued task with the same ID and
                // AccountID.
                DataTempQueue.TaskList.Find(t => t.ID == task.ID && t.AccountID == task.AccountID).Keywords = task.Keywords;
            }

            return result;
        }

        public bool SynchSEMObjectsFromServer(long accountId, IEnumerable<KeywordEntity> keywords, string cookie)
        {
            // Delegates the sync to the shared business instance; its bool result decides whether
            // SyncKeywordsMaterials refreshes keywords.
            return RankHelperBusiness.Default.SEMSyncObject(accountId, keywords, cookie);
        }

        /// <summary>
        ///初始化 sqlite数据库里面的task任务列表 
        /// </summary>
        public static void InitalizeTaskList(long accountID)
        {
            // Builds one TaskEntity per stored task of the account and appends it to
            // DataTempQueue.TaskList; calling it twice for an account adds the tasks twice.
            var taskList = RankHelperBusiness.Default.GetTasks(accountID);
            TaskEntity task = null;
            if (taskList != null)
            {
                // Loaded once, so every task of the account starts with the same domain list
                // object until CheckTask replaces one.
                List<DomainEntity> listDomain=BuildGetPositionDomains(accountID);
                foreach (var modelTask in taskList)
                {
                    task = new TaskEntity();
                    //任务信息

                    task.ID = modelTask.ID;
                    task.TaskName = modelTask.TaskName;
                    task.Keywords = RankHelperBusiness.Default.GetKeywords(modelTask.ID, modelTask.AccountID).ToList();
                    task.Domains = listDomain;
                    //任务类型 默认 单点排名

                    task.Type = TaskEntityType.Normal;

                    //数据源

                    task.TaskLocal = modelTask.TaskLocal;

                    //终端（pc，wap，ipad）
                    task.Device = modelTask.Device;

                    //默认位置 地域 城市

                    task.TaskRegion = modelTask.TaskRegion;

                    task.TaskCity = modelTask.TaskCity;

                    task.TaskAreaCode = modelTask.TaskAreaCode;

                    //保存设置
                    task.IsAutoSave = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.isAutoSave;
                    task.AutoSavePath = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.FilePath;
                    task.AutoSaveType = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.SaveType;

                    //搜索引擎

                    task.SearchEngineType = EngineType.Local;


                    //账户

                    task.AccountID = modelTask.AccountID;

                    // The schedule may be null, in which case the task isn't auto-run.
                    task.RankSchedule = RankHelperBusiness.Default.GetTaskSchedule(modelTask.ID, modelTask.AccountID);

                    task.IsAutoRunTask = false;

                    //定时任务
                    if (task.RankSchedule != null)
                        task.IsAutoRunTask = task.RankSchedule.IsUseTimer;

                    // Auto-run tasks are Active and get NextRunTime set to now, so the first scan
                    // runs them; all others get DateTime.MaxValue and are never due.
                    task.TaskStatus = task.IsAutoRunTask ? TaskStatus.Active : TaskStatus.Deactived;

                    //获取当前时间的时间点
                    //定时调度任务
                    task.NextRunTime = task.IsAutoRunTask ? DateTime.Now : DateTime.MaxValue;

                    // The schedule loop and SyncMaterials find tasks through this shared list.
                    DataTempQueue.TaskList.Add(task);

                }
            }
        }


        /// <summary>
        /// Creates a task with fixed defaults (network source, PC, area code 1, no schedule), saves
        /// it and queues it.
        /// </summary>
        public static TaskEntity NewTask(string taskName, long accountId, TaskEntityType taskType)
        {
            //构造任务实体

            var business = new RankHelperBusiness();

            // Created with an empty keyword ID list.
            var task = business.CreateDefaultTask(taskName, accountId, new List<long>());

            task.Type = taskType;

            //数据源 默认是 网络
            task.TaskLocal = 0;
            //终端类型 默认是 pc
            task.Device = 1;
            //默认位置 
            task.TaskRegion = "北京";

            task.TaskCity = "北京";

            // Default area code for the default city.
            task.TaskAreaCode = 1;

            task.Domains = BuildGetPositionDomains(accountId);
            //保存设置
            task.IsAutoSave = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.isAutoSave;
            task.AutoSavePath = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.FilePath;
            task.AutoSaveType = VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance.GetRankGlobalSetting().RankSaveFolderProperty.SaveType;
            //引擎类型

            task.SearchEngineType = EngineType.Local;

            //是否定时

            task.IsAutoRunTask = false;
            //保存进数据库

            RankHelperBusiness.Default.SaveTaskCurrentSetting(task);
            //添加到列表中

            DataTempQueue.AddTask(task);

            return task;
        }

        /// <summary>
        /// Saves the settings of every queued task.
        /// </summary>
        public static void SaveTaskSetting()
        {
            RankHelperBusiness business = new RankHelperBusiness();
            business.SaveTaskSetting(DataTempQueue.TaskList);
        }
        /// <summary>
        /// Returns the account's stored domains and, when none is of Normal type, appends the
        /// server's main domains as Normal prefix-matching entries named after the account user;
        /// e.g. one stored non-Normal domain plus two main domains gives three entries, two of them
        /// Normal.
        /// </summary>
        public static List<DomainEntity> BuildGetPositionDomains(long accountID)
        {
            List<DomainEntity> result = RankHelperBusiness.Default.GetDomains(accountID).ToList();
            if (result == null || result.Count(a => a.Type == (int)DomainType.Normal) == 0)
            {
                var account = PhoenixAccountCookie.GetSingleAccountCookie();

                string[] mainDomains = RankHelperBusiness.Default.GetMainDomains(accountID);
                List<DomainEntity> listDamin = new List<DomainEntity>();
                if (mainDomains != null)
                    listDamin = mainDomains.Select(d =>
                                                   new DomainEntity()
                                                   {
                                                       Domain = d,
                                                       AccountID = accountID,
                                                       Type = (int)DomainType.Normal,
                                                       MatchType = (int)DomainMatchType.Prefix,
                                                       DomainAlias = account == null ? string.Empty : account.BaiduAccount.UserName
                                                   }).ToList();
                if (listDamin.Count > 0)
                {
                    if (result == null)
                    {
                        result = listDamin;
                    }
                    else
                    {
                        result.AddRange(listDamin);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Guards creation of the single instance in Instance.
        /// </summary>
        private static object lockObj = new object();
    }
}
