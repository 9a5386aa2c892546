using System.ComponentModel;

namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 登陆状态
    /// </summary>
    public enum BaiduLoginStatus
    {
        /// <summary>
        /// 令牌有效
        /// </summary>
        TokenValid = 0,
        /// <summary>
        /// 令牌失效
        /// </summary>
        TokenInvalid = 1,
        /// <summary>
        /// 网络不可用
        /// </summary>
        NetWorkInvalid = 2,
        /// <summary>
        /// 网络繁忙
        /// </summary>
        NetWorkBusy = 3,
        /// <summary>
        /// 未知错误
        /// </summary>
        UnknownError = 4
    }

    /// <summary>
    /// 排名步调
    /// </summary>
    public enum SpillModel
    {
        /// <summary>
        /// 还原排名，根据初始排名还原
        /// </summary>
        Rollback = 0,
        /// <summary>
        /// 保持排名：如果优化排名是保持排名,上次排名结果的排名就能用Keyword.Position取到
        /// </summary>
        Keep = 1,
        /// <summary>
        /// 还原排名和排名建议
        /// </summary>
        RollbackAndSuggestion = 3,
        /// <summary>
        /// Values are not in declaration order: Optimal is 2, while RollbackAndSuggestion, declared
        /// above it, is 3. Values are stored and cast by number, so members may be reordered but
        /// must never be renumbered. Optimal, DoubleOptimal and TripleOptimal take 2, 4 and 5.
        /// </summary>
        Optimal = 2,
        /// <summary>
        /// 双倍最优排名
        /// </summary>
        DoubleOptimal = 4,
        /// <summary>
        /// This is the highest member; the set covers 0 to 5 with no gaps, so a new member would
        /// take 6.
        /// </summary>
        TripleOptimal = 5
    }

    /// <summary>
    /// 排名步调
    /// </summary>
    public enum ReachedPositionHandleType
    {
        /// <summary>
        /// 不跳过，目标排名需要竞价
        /// </summary>
        NoSkip = 0,
        /// <summary>
        /// 当前排名==目标排名（如果当前排名已达目标排名，则跳过）
        /// </summary>
        EqualRank = 1,
        /// <summary>
        /// 当前排名>目标排名（如果当前排名已达或者优于目标排名，则跳过）
        /// </summary>
        GreaterRank = 2,

        /// <summary>
        /// 当前排名>=目标排名（比目标排名更劣，追加条件是限制在价格保护值之下）
        /// </summary>
        GreaterAndEqualRank = 3

    }

    /// <summary>
    /// 是否启用关键词行为
    /// </summary>
    public enum TagStatus
    {
        /// <summary>
        /// 失效
        /// </summary>
        Stop = 0,

        /// <summary>
        /// 启用
        /// </summary>
        Active = 1,
        /// <summary>
        /// 手动运行
        /// </summary>
        ManualRun = 2
    }

    /// <summary>
    /// 竞价设置
    /// </summary>
    public enum GroupSetting
    {
        /// <summary>
        /// 站在对手价格上出价
        /// </summary>
        Overtop = 0,

        /// <summary>
        /// 在对手价格的下面出价
        /// </summary>
        Under = 1,

        /// <summary>
        /// 原始出价
        /// </summary>
        Original = 2
    }

    /// <summary>
    /// 优化出价模式
    /// </summary>
    public enum AutoBidModel
    {
        /// <summary>
        /// 调价
        /// </summary>
        Adjustment = 0,

        /// <summary>
        /// 调价并延时复查
        /// </summary>
        AdjustmentAndReview = 1,
        /// <summary>
        /// 调价并立即复查
        /// </summary>
        AdjustmentAndImmediateReview = 2,

        /// <summary>
        /// 调价并持续性复查
        /// </summary>
        AdjustmentAndPersistentReview = 3,
    }

    /// <summary>
    /// Ajax请求错误码
    /// </summary>
    public enum AjaxError
    {
        /// <summary>
        /// 请求正常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Cookie失效
        /// </summary>
        InvalidCookie = 1,

        /// <summary>
        /// 其它Ajax异常
        /// </summary>
        OtherExpection = 2
    }

    /// <summary>
    /// 自动化出价状态
    /// </summary>
    public enum AutoPositionStatus
    {
        /// <summary>
        /// 已创建
        /// </summary>
        Created = 0,

        /// <summary>
        /// 已准备
        /// </summary>
        Ready = 1,

        /// <summary>
        /// 成功
        /// </summary>
        Succeeded = 3,

        /// <summary>
        /// 失败
        /// </summary>
        Failed = 4,

        /// <summary>
        /// 建议排名
        /// </summary>
        SuggestBid = 5,

        /// <summary>
        /// 建议行业排名
        /// </summary>
        SuggestRank = 6,

        /// <summary>
        /// 限价
        /// </summary>
        BidStop = 7,

        /// <summary>
        /// 价格保护生效
        /// </summary>
        PriceProtection = 8,

        /// <summary>
        /// 反转
        /// </summary>
        TheRevers = 9,

        /// <summary>
        /// 最低价
        /// </summary>
        MostLowPrice = 10
    }

    /// <summary>
    /// 星期几
    /// </summary>
    public enum WeekDay
    {
        /// <summary>
        /// 星期一
        /// </summary>
        [Description("星期一")]
        Monday = 1,
        /// <summary>
        /// 星期二
        /// </summary>
        [Description("星期二")]
        Thuesday = 2,
        /// <summary>
        /// 星期三
        /// </summary>
        [Description("星期三")]
        Wednesday = 3,
        /// <summary>
        /// 星期四
        /// </summary>
        [Description("星期四")]
        Thursday = 4,
        /// <summary>
        /// 星期五
        /// </summary>
        [Description("星期五")]
        Friday = 5,
        /// <summary>
        /// 星期六
        /// </summary>
        [Description("星期六")]
        Saturday = 6,
        /// <summary>
        /// 星期日
        /// </summary>
        [Description("星期日")]
        Sunday = 0,
        /// <summary>
        /// 每天
        /// </summary>
        Default = 7
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum BidDevice
    {
        /// <summary>
        /// 没有设置
        /// </summary>
        None = 0,
        /// <summary>
        /// 全部
        /// </summary>
        All = 1,
        /// <summary>
        /// PC百度设备类型
        /// </summary>
        PC = 2,
        /// <summary>
        /// 手机百度设备类型
        /// </summary>
        Mobile = 3
    }

    /// <summary>
    /// 搜索引擎
    /// </summary>
    public enum EngineType
    {
        /// <summary>
        /// 百度
        /// </summary>
        Baidu = 0,
        /// <summary>
        /// 搜狗
        /// </summary>
        Sogou = 1,
        /// <summary>
        /// 360
        /// </summary>
        Fenvitor = 2,
        /// <summary>
        /// 本地
        /// </summary>
        Local = 3

    }

    /// <summary>
    /// 规则模式
    /// </summary>
    public enum DuplicateFilterType
    {
        /// <summary>
        /// 有效词
        /// </summary>
        Valid = 0,
        /// <summary>
        /// 质量度
        /// </summary>
        QualityScore = 1,
        /// <summary>
        /// 移动质量度
        /// </summary>
        MQualityScore = 2,
        /// <summary>
        /// 当前出价
        /// </summary>
        CurrentPCPrice = 3,
        /// <summary>
        /// 匹配类型
        /// </summary>
        MatchType = 4,
        /// <summary>
        /// 点击量
        /// </summary>
        Clicks = 5,
        /// <summary>
        /// 展现量
        /// </summary>
        Impressions = 6,
        // Names used by the rank checker's remove-duplicates dialog, one per value above.
        VaildAndInValid = Valid,
        Status = Valid,
        PcQuality = QualityScore,
        PcQualityScore = QualityScore,
        MobileQuality = MQualityScore,
        MobileQualityScore = MQualityScore,
        PcPrice = CurrentPCPrice,
        Click = Clicks,
        Impression = Impressions
    }

    /// <summary>
    /// Members start at 1, so default(MobileOSType), which is 0, is not a named member; check for
    /// it before relying on the type.
    /// </summary>
    public enum MobileOSType
    {
        /// <summary>
        /// IOS系统类型
        /// </summary>
        IOS = 1,
        /// <summary>
        /// Android系统类型
        /// </summary>
        AndroidOS = 2,
        /// <summary>
        /// Symbian系统类型
        /// </summary>
        SymbianOS = 3
    }

    /// <summary>
    /// 单个任务的状态
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// 暂停
        /// </summary>
        Pause = 0,
        /// <summary>
        /// 启动
        /// </summary>
        Active = 1,
        Enable = Active,
        Deactived = Pause
    }

    /// <summary>
    /// 单个任务的状态
    /// </summary>
    public enum TaskRunStatus
    {
        /// <summary>
        /// 准备
        /// </summary>
        Ready = 0,
        /// <summary>
        /// 同步中
        /// </summary>
        Synchronizing = 1,
        /// <summary>
        /// 运行
        /// </summary>
        Running = 2,
        /// <summary>
        /// 结束
        /// </summary>
        Finished = 3,
        /// <summary>
        /// 失败
        /// </summary>
        Failure = 4,
        Sync = Synchronizing,
        Run = Running,
        Runing = Running,
        Completed = Finished,
        /// <summary>
        /// 等待
        /// </summary>
        Waiting = 5,
        /// <summary>
        /// 加载中
        /// </summary>
        Loading = 6,
        /// <summary>
        /// 已启动
        /// </summary>
        Started = 7,
        /// <summary>
        /// 已停止
        /// </summary>
        Stoped = 8

    }

    /// <summary>
    /// 单个的关键词的状态
    /// </summary>
    public enum KeywordRunStatus
    {
        /// <summary>
        /// 同步中
        /// </summary>
        Synchronizing = 0,
        /// <summary>
        /// 运行
        /// </summary>
        Running = 1,
        /// <summary>
        /// 结束
        /// </summary>
        Finished = 2,
        /// <summary>
        /// 失败
        /// </summary>
        Failure = 3,
        /// <summary>
        /// 准备中
        /// </summary>
        Ready = 4,
        /// <summary>
        /// 等待获取排名
        /// </summary>
        Waiting = 5,
        WaitPosition = Waiting,
        等待获取排名 = Waiting,
        // A keyword whose rank was fetched waits for the task to finish.
        Completed = Finished,
        WaitFinish = Finished,
        排名获取成功 = Finished,
        /// <summary>
        /// 排名结束
        /// </summary>
        PositionEnd = 6
    }

    /// <summary>
    /// 范围过滤运行结果
    /// </summary>
    public enum BidStatusDetails
    {
        /// <summary>
        /// 关键词(组)数量
        /// </summary>
        KeywordsCount = 0,
        /// <summary>
        /// 出价成功
        /// </summary>
        SucceededCount = 1,
        /// <summary>
        /// 出价失败
        /// </summary>
        FailedCount = 2,
        /// <summary>
        /// 初始排名
        /// </summary>
        OriginalBid = 3,
        /// <summary>
        /// 当前排名
        /// </summary>
        CurrentBid = 4,
        /// <summary>
        /// 排上升名
        /// </summary>
        AscendBid = 5,
        /// <summary>
        /// 排名下降
        /// </summary>
        DescendBid = 6,
        /// <summary>
        /// 出价损耗
        /// </summary>
        ChangedBid = 7,

        /// <summary>
        /// 排名上升数量
        /// </summary>
        Count_PositionAscend = 8,

        /// <summary>
        /// 排名下降数量
        /// </summary>
        Count_PositionDescend = 9,

        /// <summary>
        /// 排名不变数量
        /// </summary>
        Count_PositionUnchanged = 10,

        /// <summary>
        /// 出价上升数量
        /// </summary>
        Count_BidAscend = 11,

        /// <summary>
        /// 出价下降数量
        /// </summary>
        Count_BidDescend = 12,

        /// <summary>
        /// 出价不变数量
        /// </summary>
        Count_BidUnchanged = 13,
        /// <summary>
        /// 运行开始时间
        /// </summary>
        StartTime = 14,
        /// <summary>
        /// 运行结束时间
        /// </summary>
        EndTime = 15,
        /// <summary>
        /// 运行总时间
        /// </summary>
        ElapsedTime = 16,
        /// <summary>
        /// 平均时间
        /// </summary>
        AverageTime = 17,
        /// <summary>
        /// 运行结果
        /// </summary>
        Result = 18
    }

    /// <summary>
    /// 取消联闭情形
    /// </summary>
    public enum CancelType
    {
        /// <summary>
        /// 自定义选择
        /// </summary>
        Default = 0,
        /// <summary>
        /// 回滚
        /// </summary>
        Rollback = 1,
        /// <summary>
        /// 保持
        /// </summary>
        Keep = 2
    }

    /// <summary>
    /// 触发条件类型
    /// </summary>
    public enum TiggerType
    {
        /// <summary>
        /// 自动
        /// </summary>
        Automatic = 0,
        /// <summary>
        /// 手动
        /// </summary>
        Manual = 1
    }
    /// <summary>
    /// 保存类型
    /// </summary>
    public enum SaveType
    {
        /// <summary>
        /// 保存所有结果
        /// </summary>
        SaveAllResult = 0,
        /// <summary>
        /// 保存定时结果
        /// </summary>
        SaveTimingResult = 1
    }

    /// <summary>
    /// 任务实体类型
    /// </summary>
    public enum TaskEntityType
    {
        /// <summary>
        /// 排名版
        /// </summary>
        FengChao = 0,
        
        /// <summary>
        /// 健康度
        /// </summary>
        Health = 1,
        JKBRank = Health,
        Normal = 2,
        RankAndMonitor = 3,
        RobotRank = 4,
        业务 = 5,
        通用 = 6

    }

    /// <summary>
    /// 任务的排名结果
    /// </summary>
    public enum TaskRunResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Succeed = 0,
        /// <summary>
        /// 失败
        /// </summary>
        Failed = 1,
        /// <summary>
        /// 取消
        /// </summary>
        Canceled = 2,
        /// <summary>
        /// 离线取消
        /// </summary>
        SyncCanceled = 3,

        /// <summary>
        /// 离线失败
        /// </summary>
        SyncFailed = 4,

        ///<summary>
        /// Cookie获取失败
        /// </summary>
        CookieCheckFailed = 5
    }


}
