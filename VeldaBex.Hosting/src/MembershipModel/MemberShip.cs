/*
 * Permission-failure exception built on the error-code exception base, plus a contract that pairs
 * an advertiser account ID with that advertiser's details.
 */
using System;
using System.Runtime.Serialization;

using VeldaBex.Hosting.Privilege;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Hosting.MembershipModel
{
    [Serializable]
    public class PermissionException : VeldaBex.Hosting.ErrorHandling.AFSExceptionBase
    {
        public PermissionException() : base() { }
        public PermissionException(string message) : base(message) { }
        public PermissionException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Passes the code to the base constructor, which stores it in ErrorCode.
        /// </summary>
        public PermissionException(String message, int errorCode) : base(message, errorCode) { }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class AccountAdvertiser
    {
        [DataMember]
        public AdvertiserAccountId AccountId { get; set; }
        [DataMember]
        public AdvertiserInfo Advertiser { get; set; }
    }
}
