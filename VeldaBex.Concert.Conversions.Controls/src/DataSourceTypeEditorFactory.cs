/*
 * Maps a tracking data source type to a new editor. AFS and Complex each get their own editor
 * type, TrackingUrl gets null, and any other value throws InvalidEnumArgumentException.
 */
using System.ComponentModel;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls {
    /// <summary>
    /// Data source类型编辑器工厂
    /// </summary>
    public static class DataSourceTypeEditorFactory {
        /// <summary>
        /// 堆一个编辑器
        /// </summary>
        /// <param name="sourceType">数据源类型</param>
        /// <returns>堆出来的编辑器</returns>
        public static DataSourceTypeEditor Factory(TrackingDataSourceType sourceType) {
            switch(sourceType) {
                case TrackingDataSourceType.AFS:
                    return new AFSConversionEditor();
                case TrackingDataSourceType.TrackingUrl:
                    // Callers must handle null here, because this source type has no editor.
                    return null;
                case TrackingDataSourceType.Complex:
                    return new ComplexConversionEditor();
                default:
                    throw new InvalidEnumArgumentException("sourceType", (int)sourceType, typeof(TrackingDataSourceType));
            }
        }

    }
}
