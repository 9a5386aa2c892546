/*
 * Holds two serializable data contracts: a domain paired with its impression percentage as a
 * float, and a date range with a start and an end date.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class DomainImpression
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public float Percentage { get; set; }
    }

    /// <summary>
    /// Nothing here checks that StartDate comes on or before EndDate.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class DateRange
    {
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
