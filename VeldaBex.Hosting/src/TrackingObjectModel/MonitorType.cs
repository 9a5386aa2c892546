using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// The values start at 1, so 0 is not valid. These are data contract members, so renaming one
    /// breaks existing clients. CL counts clicks, CV conversions, PV page views, UV unique views
    /// and UI unique identities.
    /// </summary>
    [DataContract]
    public enum MonitorType
    {
        /// <summary>
        /// CLICK检测
        /// </summary>
        [EnumMember]
        CL = 1,
        /// <summary>
        /// CONVERSION检测
        /// </summary>
        [EnumMember]
        CV = 2,
        /// <summary>
        /// PAGE VIEW检测
        /// </summary>
        [EnumMember]
        PV = 3,
        /// <summary>
        /// UNIQUE VIEW检测
        /// </summary>
        [EnumMember]
        UV = 4,
        /// <summary>
        /// UNIQUE INDENTIFY检测
        /// </summary>
        [EnumMember]
        UI = 5,
        // Further names the conversion controls use.
        Click = CL,
        PageClick = CL,
        TrafficSourceMonitor = CL,
        AreaConversionMonitor = CV,
        PageView = PV,
        EnterpriseAreaMonitor = 6,
        KeywordMonitor = 7,
        ReferrerMonitor = 8
    }
}
