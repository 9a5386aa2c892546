/*
 * Data contracts for automatic bid positioning. AutoPositionObject is a flat row for one keyword,
 * holding its account, campaign and ad group names, ids and statuses, its desired and current
 * positions, its current, new and maximum prices, and its step settings. AutoArea maps one area to
 * display names and per-engine codes. Both types carry Serializable as well as DataContract, so
 * runtime serialization works alongside data contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.AutoPositionModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/AutoPositionModel")]
    public class AutoPositionObject
    {

        #region Autoarea labels
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int KeywordStatus { get; set; }
        [DataMember]
        public long UserId { get; set; }
        [DataMember]
        public long AccountID { get; set; }
        [DataMember]
        public string AccountName { get; set; }
        [DataMember]
        public long CampaignID { get; set; }
        [DataMember]
        public string CampaignName { get; set; }
        [DataMember]
        public int CampaignStatus { get; set; }
        [DataMember]
        public long AdGroupId { get; set; }
        [DataMember]
        public string AdGroupName { get; set; }
        [DataMember]
        public int AdGroupStatus { get; set; }
        /// <summary>
        /// Backing field for AutoArea; the property only reads and writes it and adds no checks.
        /// </summary>
        private int _autoarea;
        /// <summary>
        /// Inside this class the name AutoArea resolves to this int property, so code here that
        /// means the AutoArea class below must qualify it with its namespace.
        /// </summary>
        [DataMember]
        public int AutoArea
        {
            get
            {
                return _autoarea;
            }
            set
            {
                _autoarea = value;
            }
        }
        [DataMember]
        public int DesiredPosition { get; set; }
        /// <summary>
        /// Nullable, like CurrentPrice, NewPrice and QualityScore, so a missing value stays
        /// distinct from zero.
        /// </summary>
        [DataMember]
        public int? CurrentPosition { get; set; }
        [DataMember]
        public int SearchEngineId { get; set; }
        [DataMember]
        public float? CurrentPrice { get; set; }
        [DataMember]
        public float? NewPrice { get; set; }
        /// <summary>
        /// Decimal, unlike the float prices beside it, so comparing MaxCpc with CurrentPrice or
        /// NewPrice needs an explicit conversion.
        /// </summary>
        [DataMember]
        public decimal? MaxCpc { get; set; }
        [DataMember]
        public int AutoStatus { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
        [DataMember]
        public int IsChanged { get; set; }
        #endregion

        [DataMember]
        public double Step { get; set; }
        [DataMember]
        public bool IsPercentage { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string Bid { get; set; }

        [DataMember]
        public bool IsReadOnly { get; set; }
        [DataMember]
        public int? QualityScore { get; set; }

        [DataMember]
        public int MatchType { get; set; }

        [DataMember]
        public int AutoStatusOrder { get; set; }
    }
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/AutoPositionModel")]
    public class AutoArea
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int AreaCode { get; set; }

        [DataMember]
        public string GoogleAreaCode { get; set; }

        [DataMember]
        public int PhoenixAreaCode { get; set; }

        [DataMember]
        public string EnglishName { get; set; }
    }
}
