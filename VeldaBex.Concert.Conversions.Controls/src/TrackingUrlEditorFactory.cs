/*
 * Picks the tracking URL editor for a mode: TrackingByUrlsEditor for Urls, TrackingByRegularEditor
 * for Regular.
 */
using System.ComponentModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    public static class TrackingUrlEditorFactory
    {
        public static TrackingUrlEditor Factory(TrackingUrlModes trackingMode)
        {
            switch (trackingMode)
            {
                case TrackingUrlModes.Urls:
                    return new TrackingByUrlsEditor();
                case TrackingUrlModes.Regular:
                    return new TrackingByRegularEditor();
                default:
                    // Any other mode, including an undefined cast value, throws instead of
                    // returning null.
                    throw new InvalidEnumArgumentException("trackingMode", (int)trackingMode, typeof(TrackingUrlModes));
            }
        }
    }
}
