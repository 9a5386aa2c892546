/*
 * Maps a sublink preview style to a new previewer instance; only SponsoredAd is supported, and any
 * other style throws NotSupportedException.
 */
using System;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public static class SublinkPreviewerFactory
    {
        public static FenvitorSubLinkPreviewerBase CreatePreviewer(SubLinkPreviewStyle style)
        {
            switch (style)
            {
                case SubLinkPreviewStyle.SponsoredAd:
                    // Each call returns a fresh instance.
                    return new SponsoredSubLinkPreviewer();

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
