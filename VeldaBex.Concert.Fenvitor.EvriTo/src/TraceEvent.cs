/*
 * Declares an internal enum of three event kinds with explicit values zero to two.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    enum TraceEvent
    {
        BaiduPromotionVCode = 0,
        Promotion = 1,
        Login = 2
    }
}
