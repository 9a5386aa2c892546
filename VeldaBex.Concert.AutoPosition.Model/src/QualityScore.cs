namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 质量度
    /// </summary>
    public struct QualityScore
    {
        /// <summary>
        /// 0 分
        /// </summary>
        public static int QualityScore0 = 0;
        /// <summary>
        /// 1分：特殊处理1
        /// </summary>
        public static int QualityScore1Hard = 1;
        /// <summary>
        /// 1 分
        /// </summary>
        public static int QualityScore1 = 2;
        /// <summary>
        /// 1分好词
        /// </summary>
        public static int QualityScore1Good = 3;
        /// <summary>
        /// 2分:好词
        /// </summary>
        public static int QualityScore2Good = 4;
        /// <summary>
        ///2分：特殊处理2 
        /// </summary>
        public static int QualityScore2Hard = 5;
        /// <summary>
        /// 3分
        /// </summary>
        public static int QualityScore3 = 6;
        /// <summary>
        /// 3分: 好词
        /// </summary>
        public static int QualityScore3Good = 7;
        /// <summary>
        /// 潜力关键词分值8.2-8.4
        /// </summary>
        public static int QualityScore8 = 8;
        /// <summary>
        ///潜力关键词分值 8.5-9.1
        /// </summary>
        public static int QualityScore9 = 9;
        /// <summary>
        ///潜力关键词分值9.5-10 
        /// </summary>
        public static int QualityScore10 = 10;
    }
}
