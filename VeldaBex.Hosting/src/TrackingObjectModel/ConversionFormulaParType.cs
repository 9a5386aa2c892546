/*
 * Data-contract choice of formula parameter source; both members carry EnumMember so they
 * serialize by name.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    [DataContract]
    public enum ConversionFormulaParType
    {
        /// <summary>
        /// 可用转化数
        /// </summary>
        [EnumMember]
        AvailableConversion = 0,
        /// <summary>
        /// 可用被监测的性能
        /// </summary>
        [EnumMember]
        AvailablePerformance = 1,
    }
}
