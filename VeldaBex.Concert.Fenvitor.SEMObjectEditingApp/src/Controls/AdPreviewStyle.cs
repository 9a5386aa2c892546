using System.ComponentModel;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 广告预览的样式
    /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public enum AdPreviewStyle
    {
        /// <summary>
        /// "推广链接/推广部分/丰富信息"左对齐
        /// </summary>
        SponsoredAd,
        /// <summary>
        /// "推广链接"居左
        /// </summary>
        SponsoredLink,
        /// <summary>
        /// "推广链接/推广部分/丰富信息"右对齐
        /// </summary>
        SponsoredOnRight,
    }
}
