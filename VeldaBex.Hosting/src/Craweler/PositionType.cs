/*
 * Same values as ACIModel's PositionType, with Promotion where that one has Left.
 */
namespace VeldaBex.Hosting.Craweler
{
    public enum PositionType
    {
        /// <summary>
        /// 优化后推广结果
        /// </summary>
        Nature = -1,

        Top = 2,
        Promotion = 1,
        Right = 3,
        BrandPromotion = 4
    }
    
}
