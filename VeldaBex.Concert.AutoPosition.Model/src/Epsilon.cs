/*
 * Holds three process-wide decimal error margins: Exact 0.25, Normal 0.5 and MaxError 1.0.
 */
namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 迎合误差
    /// </summary>
    public struct Epsilon
    {
        public static decimal Exact = (decimal)0.25;
        public static decimal Normal = (decimal)0.5;
        /// <summary>
        /// 最大误差
        /// </summary>
        public static decimal MaxError = (decimal)1.0;
    }
}
