/*
 * Maps a monitor type to its extension editor: two types get their own editor subclasses, three
 * other types share the base MonitorExtensionEditor, and any other value throws.
 */
using VeldaBex.Hosting.TrackingObjectModel;
using System.ComponentModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    public static class MonitorExtensionEditorFactory
    {
        public static MonitorExtensionEditor Factory(MonitorType monitorType)
        {
            switch (monitorType)
            {
                case MonitorType.AreaConversionMonitor:
                    return new CVExtensionEditor();
                case MonitorType.TrafficSourceMonitor:
                    return new CLExtensionEditor();
                case MonitorType.EnterpriseAreaMonitor:
                case MonitorType.KeywordMonitor:
                case MonitorType.ReferrerMonitor:
                    return new MonitorExtensionEditor();
                default:
                    // Values outside the listed cases, including undefined casts, fail here
                    // instead of returning null.
                    throw new InvalidEnumArgumentException("monitorType", (int)monitorType, typeof(MonitorType));
            }
        }
    }
}
