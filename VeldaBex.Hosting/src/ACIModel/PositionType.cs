/*
 * Ad slot kinds; natural results sit at -1, paid slots count from 1.
 */
namespace VeldaBex.Hosting.ACIModel
{

    public enum PositionType
    {
        /// <summary>
        /// 自然搜索
        /// </summary>
        Nature = -1,
        Left = 1,
        Top = 2,
        Right = 3,
        BrandPromotion = 4

    }
}
