using System.ComponentModel;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 子链预览样式
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public enum SubLinkPreviewStyle
    {
        /// <summary>
        /// "推广链接/推广部分/丰富信息"左对齐
        /// </summary>
        SponsoredAd,
    }
}
