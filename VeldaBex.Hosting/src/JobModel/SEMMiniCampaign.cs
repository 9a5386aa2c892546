/*
 * Extends SEMMicroObject with a status and an optional end date, both fixed at construction
 * because their setters are private. Only the first constructor sets an end date; the other three
 * leave it null.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract]
    public class SEMMiniCampaign : SEMMicroObject
    {
        public SEMMiniCampaign(long id, int objectDetailType, string fullName, int status, DateTime endDate)
            : base(id, objectDetailType, fullName)
        {
            Status = status;
            this.EndDate = endDate;
        }

        public SEMMiniCampaign(long id, int objectDetailType, string fullName, int status)
            : base(id, objectDetailType, fullName)
        {
            Status = status;
            this.EndDate = null;
        }

        public SEMMiniCampaign(long id, int objectDetailType, int status)
            : base(id, objectDetailType)
        {
            Status = status;
            this.EndDate = null;
        }

        /// <summary>
        /// Copies ID, detail type and full name from an existing micro object and adds the given
        /// status.
        /// </summary>
        public SEMMiniCampaign(SEMMicroObject campaign, int status)
            : base(campaign.ID, campaign.ObjectDetailType, campaign.FullName)
        {
            Status = status;
            this.EndDate = null;
        }

        [DataMember]
        public DateTime? EndDate { get; private set; }

        [DataMember]
        public int Status { get; private set; }
   }
}
