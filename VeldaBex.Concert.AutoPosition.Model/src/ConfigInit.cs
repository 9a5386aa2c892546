namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// All settings are static and default to 0 or false until something assigns them; none of the
    /// defaults mentioned below are set in this class.
    /// </summary>
    public static class ConfigInit
    {
        /// <summary>
        /// 登录或初始化超时后，重试登录的次数
        /// </summary>
        public static int LoginRetryTimes { get; set; }

        /// <summary>
        /// 是否上报出价日志，如果出价频繁，可关闭日志上报
        /// </summary>
        public static bool DisplayRecord { get; set; }

        /// <summary>
        /// 获取排名成功后相应的延时时间,默认延时3秒
        /// </summary>
        public static int DelayTime { get; set; }

        /// <summary>
        /// 获取排名失败之后的重试时间，默认延时1秒后重试
        /// </summary>
        public static int RetryTime { get; set; }

        /// <summary>
        /// 获取顶部真实广告数，是从1开始的，默认为0
        /// </summary>
        public static int AbnormalNum { get; set; }

        /// <summary>
        /// 延时出一次价格保持不变时，每次延时增加的时间
        /// 三种情况会触发：
        /// 1、上涨成功，但是没有达到想要的排名前提下，次数加1，延时增加 （变量*次数秒）
        /// 5、保持时，当前时间是延时时间总和。------市场部普通次数
        /// 2、小于出价下限时延时持不变，次数加1，延时增加 （变量*次数秒）
        /// 6、保持时，当前时间是延时时间总和。------市场部小于出价下限次数
        /// 3、属于安全出价范围内保持不变时，次数加1，延时增加 （变量*次数秒）
        /// 7、保持时，当前时间是延时时间总和。------市场部在安全出价范围内次数
        /// 4、属于大于安全出价，直接延时。没有次数
        /// 默认15秒
        /// </summary>
        public static int DelayedMulriple { get; set; }

        /// <summary>
        /// 没有域名，暂时没有展现，网络异常关键词，可以继续出价的延时时间：
        /// 从1开始，没抓到关键词展示一次加一次时间
        /// 单位/s
        /// </summary>
        public static int NoImpressionTime { get; set; }

        /// <summary>
        /// 延时出价时，如果连续3次保持不变但时间过长时，将延时时间改为以下时间
        /// 单位/s
        /// </summary>
        public static int NoChangeDelayedTime { get; set; }

        /// <summary>
        /// 上涨后马上反馈的时间，获取上涨范围内排名后用于计算缓收缓涨
        /// 大于0.1元情况下时
        /// </summary>
        public static int InstantReviewTime { get; set; }

        /// <summary>
        /// 是否开启出价保护机制，1启动，0未启动。
        /// </summary>
        public static int PriceProtectionStatus { get; set; }

        /// <summary>
        /// 出价保护机制，出价前的保护时间。低于保护时间出价将不生效
        /// </summary>
        public static int PriceProtection { get; set; }

        /// <summary>
        /// 默认出价保护时间，防止配置文件中未配置
        /// </summary>
        public static int DefaultPriceProtection { get; set; }

        /// <summary>
        /// 降价出价回退比率（取配置文件降价回退比率的后两位相加之和），
        /// 当前关键词出价保护时间*配置文件比率/降价回退比率之和*100，小于出价保护最小比率，取配置文件出价保护最小比率
        /// </summary>
        public static int RollBackPercentage { get; set; }

        /// <summary>
        /// 第一轮，延时时间，如果没达到就进行第二轮延时
        /// </summary>
        public static int CPCDelayedSecondsLevel1 { get; set; }

        /// <summary>
        /// 第二轮循环延时时间变量,如果没有达到排名将继续上调时间直到达到最高延时时间
        /// </summary>
        public static int CPCDelayedSecondsVariable1 { get; set; }

        /// <summary>
        /// 第二轮，最高延时时间
        /// </summary>
        public static int CPCDelayedSecondsLevel2 { get; set; }

        /// <summary>
        /// 第三轮，延时时间变量和
        /// </summary>
        public static int CPCDelayedSecondsVariable2 { get; set; }

        /// <summary>
        /// Steps of the dynamic bid precision when the original rank reached the target.
        /// </summary>
        public static int TheOriginalIsTargetSteps { get; set; }

        /// <summary>
        /// Steps of the dynamic bid precision when the original rank missed the target.
        /// </summary>
        public static int TheOriginalNotToTargetSteps { get; set; }

        /// <summary>
        /// Upper bound of the dynamic bid precision.
        /// </summary>
        public static decimal MaxDynamicAccuracy { get; set; }

        /// <summary>
        /// 1 turns the dynamic bid precision on.
        /// </summary>
        public static int SwitchDynamicAccuracy { get; set; }

        /// <summary>
        /// 1 turns the reverse step on.
        /// </summary>
        public static int TheReverse { get; set; }

        /// <summary>
        /// 1 makes the first step bid the highest price.
        /// </summary>
        public static int SwichTheHighestPriceStep { get; set; }
    }
}
