/*
 * Holds fixed numbers as public static fields of structs: decimal tolerances, quality-score codes,
 * and rank-status codes. These fields are static but neither readonly nor const, so any code can
 * reassign them for the whole process.
 */
namespace veldaBex.Search.RankHelper.Entity
{
    public struct Epsilon
    {
        public static decimal Exact = 0.25m;
        public static decimal Normal = 0.5m;
        public static decimal MaxError = 1.0m;
    }

    public struct QualityScore
    {
        public static int QualityScore1Hard = 11;
        public static int QualityScore1 = 12;
        public static int QualityScore1Good = 13;

        public static int QualityScore2Hard = 21;
        public static int QualityScore2Good = 22;

        public static int QualityScore3 = 30;
    }

   

    /// <summary>
    /// 排名获取状态
    /// </summary>
    public struct PostitonStatus
    {
        /// <summary>
        /// The status codes run from 99 down to 91, and each value is used only once.
        /// </summary>
        public static int NoImpressions = 99;
        public static int GettingCurrentPosition = 98;
        public static int GetFailed = 97;
        public static int InvalidArea = 96;
        public static int VisitBusy = 95;
        public static int NotAdPosition = 94;
        public static int NetWorkError = 93;
        //没有可以分析的域名
        public static int NoDomains = 92;
        //baidu密钥失效
        public static int TokenInvalid = 91;
    }

}
