using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// Records where a tracking value came from. These are data contract members, so keep their
    /// names and values unchanged.
    /// </summary>
    [DataContract]
    public enum TrackingDataSourceType
    {
        /// <summary>
        /// AFS工具
        /// </summary>
        [EnumMember]
        AFS = 0,
        /// <summary>
        /// 第三方
        /// </summary>
        [EnumMember]
        ThirdPart = 1,
        /// <summary>
        /// 计算得出
        /// </summary>
        [EnumMember]
        Caculation = 2,
        // Further names the conversion controls use.
        ThirdParty = ThirdPart,
        Complex = Caculation,
        TrackingUrl = 3,
        JavaScriptTrackingCode = 4,
        JSTag = 5,
        ExcelImport = 6
    }
}
