/*
 * Picks and builds the detail view content for a conversion step in two calls. GetContentType
 * derives a DetailViewContentTypes value from the step's data source, and Factory turns that value
 * into a new content instance. GetContentType returns null when the step or its data source is
 * missing, so callers need a value before calling Factory.
 */
using System.ComponentModel;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls {
    /// <summary>
    /// 用来堆DetailViewContent的工厂类
    /// </summary>
    public static class DetailViewContentFactory {
        /// <summary>
        /// 获取DetailViewContentType
        /// </summary>
        /// <param name="obj">转化点</param>
        /// <returns>转化点的数据源类型</returns>
        public static DetailViewContentTypes? GetContentType(TrackingConversionStepObject obj) {
            if(obj != null && obj.TrackingDataSource != null) {
                switch(obj.TrackingDataSource.Value) {
                    case TrackingDataSourceType.Complex:
                        return DetailViewContentTypes.Complex;
                    // Every source other than Complex, TrackingUrl included, falls back to AFS
                    // content; the editor factory instead returns null for TrackingUrl.
                    default:
                        return DetailViewContentTypes.AFS;
                }
            }

            return null;
        }

        /// <summary>
        /// 堆一个DetailViewContent
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>堆出来的对象</returns>
        public static DetailViewContentBase Factory(DetailViewContentTypes type) {
            switch(type) {
                case DetailViewContentTypes.AFS:
                    return new AFSConversionDetailViewContent();
                case DetailViewContentTypes.Complex:
                    return new ComplexConversionDetailViewContent();
                default:
                    // Only AFS and Complex have content classes; any other value, such as an
                    // undefined cast integer, throws.
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(DetailViewContentTypes));
            }
        }
    }
}
