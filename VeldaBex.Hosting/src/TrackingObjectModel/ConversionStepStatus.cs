using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// The values start at 1 and are data contract members. 0 is not a defined state, so a
    /// default-initialized value matches no member.
    /// </summary>
    [DataContract]
    public enum ConversionStepStatus
    {
        /// <summary>
        /// 未检查
        /// </summary>
        [EnumMember]
        NotVerified = 1,
        /// <summary>
        /// 检查通过
        /// </summary>
        [EnumMember]
        VerifyPassed = 2,
        /// <summary>
        /// 没有检查通过
        /// </summary>
        [EnumMember]
        VerifyFailed = 3,
        // Further names the conversion controls use.
        UnVerified = NotVerified,
        Unverified = NotVerified,
        Verified = VerifyPassed,
        VerifiedPass = VerifyPassed,
        VerifiedError = VerifyFailed,
        Done = 4
    }
}
