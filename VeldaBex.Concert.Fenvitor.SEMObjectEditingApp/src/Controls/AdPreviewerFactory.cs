/*
 * Maps each AdPreviewStyle to a new instance of its matching previewer subclass, returned through
 * the shared FenvitorAdPreviewerBase type.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    using System;

    /// <summary>提供创建广告预览控件的工厂方法。</summary>
    public static class AdPreviewerFactory
    {
        /// <summary>创建广告预览控件。</summary>
        public static FenvitorAdPreviewerBase CreatePreviewer(AdPreviewStyle style)
        {
            switch (style)
            {
                case AdPreviewStyle.SponsoredAd:
                    return new SponsoredAdPreviewer();

                case AdPreviewStyle.SponsoredLink:
                    return new SponsoredLinkPreviewer();

                case AdPreviewStyle.SponsoredOnRight:
                    return new SponsoredOnRightPreviewer();
            }
            // Any other style value, including an undefined integer cast to the enum, throws
            // NotSupportedException instead of returning null.
            throw new NotSupportedException();
        }
    }
}
