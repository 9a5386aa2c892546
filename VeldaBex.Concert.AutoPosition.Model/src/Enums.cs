namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 任务运行状态
    /// </summary>
    public enum TaskRunStatus
    {
        Ready = 0,
        Running,
        Waiting,
        Starting,
        Stopped,
        Stoped,
        Completed,
        Finished,
        FinishedWithException,
        Aborted,
        Paused,
        Pausing,
        Syncing,
        SyncNow,
        Refreshing,
        Editing,
        Busy,
        Maintance,
        Auto,
        OneClickTask,
        RemovingDuplicateKeywords,
        IsStartingRunning,
        IsStartingDelete,
        Initializing,
        Sleep,
        Unknow,
        NotStart,
        // The state the window's controller gives a task it hands to the task manager to start.
        Ctrl_Ready = Syncing,
        Crawling = 28,
        ExcuteBid,
        TaskFinish,
        FAILED,
        FINISHED,
        SEARCHING,
        SCHEDULED,
        FINDING,
        正在获取排名,
        正常
    }

    /// <summary>
    /// 关键词竞价状态
    /// </summary>
    public enum AutoPositionStatus
    {
        None = 0,
        Create,
        // A keyword at rest (a new one, or one reset after a run) is the one a run takes up: the
        // window looks for Pending keywords, the task manager builds its run from Runing ones.
        Pending = None,
        Runing = None,
        Running = 4,
        Wait,
        Crawling,
        NotStartd,
        NotGetResultYet,
        NeedAdjust,
        NoNeedAdjust,
        NeedBid,
        NeedLog,
        NeedWatcher,
        FinishAdjust,
        FinishAdjustError,
        ErrorFinish,
        Completed,
        Success,
        Failed,
        Error,
        Skipped,
        Paused,
        Active,
        InValid,
        Set,
        Update,
        ReachedUpperLimit,
        ReachedLowerLimit,
        ReachCost,
        CrawlingDataError,
        NoHaveTakePosition,
        UnAutoposition,
        UnavailableWord,
        SuggestBid,
        SuggestRank,
        NoOptimization,
        AdCreate,
        Published,
        Sending,
        WaitForPublish,
        WaitForEffectiveBid,
        SyncPosition,
        IndexUpdate,
        PositonFail,
        SetMobileBidRatioFailed,
        Moved2BlackListKeyword,
        Moved2TargetUrlKeyword,
        Moved2AdPageKeyword,
        ModifyKeywordStatus,
        RefreshingDefaultPrice
    }

    /// <summary>
    /// 竞价设备
    /// </summary>
    public enum BidDevice
    {
        None = 0,
        All = 1,
        PC = 2,
        Mobile = 3,
        Pc,
        Computer,
        Phone,
        App,
        Both,
        BothBidDevice,
        PCBidDevice,
        PC_LEFT,
        PC_TOP,
        BidAll,
        BidPC,
        BidPCOnly,
        BidMobileOnly,
        Search,
        MSearch,
        BaiduMobile
    }

    /// <summary>
    /// 任务触发方式
    /// </summary>
    public enum TiggerType
    {
        Auto = 0,
        Manual = 1,
        // The run button, the default task and the scheduler name the two triggers under names of
        // their own.
        ManualTrigger = Manual,
        HandleRun = Manual,
        Schedule = Auto,
        Default = Auto
    }

    /// <summary>
    /// 任务运行结果
    /// </summary>
    public enum TaskRunResult
    {
        Success = 0,
        Failed,
        Canceled,
        CookieInvalid,
        SyncCanceled,
        SyncFailed
    }

    /// <summary>
    /// 高于限价时的处理方式
    /// </summary>
    public enum SpillModel
    {
        NoSpill = 0,
        Maximum = 1,
        Optimal = 2,
        CareCost = 4,
        SideTaskFirst,
        InParallel,
        DontSpill,
        // The ribbon, the display texts and the default task name the three models the strategies
        // run (keep bidding at the limit, optimal, roll back) under names of their own.
        RankBased = Optimal,
        Adapter = Maximum,
        BidRollBack = NoSpill,
        OptimalBid = Optimal,
        OutputPrice = Maximum,
        BestPrice = Optimal,
        RollbackPrice = NoSpill
    }

    /// <summary>
    /// 到达目标排名时的处理方式
    /// </summary>
    public enum ReachedPositionHandleType
    {
        /// <summary>
        /// 不跳过
        /// </summary>
        NoSkip = 0,
        /// <summary>
        /// 当前排名==目标排名
        /// </summary>
        EqualRank = 1,
        /// <summary>
        /// 当前排名>目标排名
        /// </summary>
        GreaterRank = 2,
        /// <summary>
        /// 当前排名>=目标排名
        /// </summary>
        GreaterAndEqualRank = 3,
        // The ribbon's name for GreaterAndEqualRank; the default task's InnerFolder is the ribbon's
        // first choice.
        GreaterEqualRank = GreaterAndEqualRank,
        InnerFolder = NoSkip,
        第一步不出价 = 5,
        第一步或第二步不出价,
        不限制,
        到达目标位置
    }

    public enum MobileOSType
    {
        IPhone = 1,
        Android = 2,
        Symbian = 3
    }

    public enum DisplayDevice
    {
        PC = 0,
        Mobile = 1
    }

    /// <summary>
    /// 网页请求结果
    /// </summary>
    public enum AjaxError
    {
        Success = 0,
        Successful,
        Failed,
        InvalidCookie,
        InvalidUserPassword
    }

    /// <summary>
    /// 竞价模式
    /// </summary>
    public enum AutoBidModel
    {
        AutoBid = 0,
        AdjustmentAndReview = 1
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TaskStatus
    {
        Pause = 0,
        Active = 1,
        Running,
        Normal,
        Enable,
        // 禁用定时 stores the paused value, the one the schedule's task queries leave out
        // (TaskStatus<>0).
        Disable = Pause,
        Inactived = 6,
        SchedualEnd
    }
}
