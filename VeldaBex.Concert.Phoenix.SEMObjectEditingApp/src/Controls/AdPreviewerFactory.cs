/*
 * Maps an AdPreviewStyle value to a new previewer control, with one concrete
 * PhoenixAdPreviewerBase subclass for each supported style, so callers can switch ad layouts
 * without naming the concrete types.
 */
using System;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public static class AdPreviewerFactory
    {
        public static PhoenixAdPreviewerBase CreatePreviewer(AdPreviewStyle style)
        {
            switch (style)
            {
                case AdPreviewStyle.SponsoredAd:
                    return new SponsoredAdPreviewer();
                case AdPreviewStyle.SponsoredLink:
                    return new SponsoredLinkPreviewer();
                case AdPreviewStyle.SponsoredOnRight:
                    return new SponsoredOnRightPreviewer();
                case AdPreviewStyle.SponsoredMAd:
                    return new SponsoredMAdPreviewer();
                // Any other value, such as an integer cast to the enum, throws here instead of
                // returning null.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
