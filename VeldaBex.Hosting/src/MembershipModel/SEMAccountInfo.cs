using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// From using System.Runtime.Serialization;
    /// Serializable specification provides the functionality to take an object
    /// and save it to XML or another data store. Serializable specification provides
    /// the functionality to take an object and save it to XML or another data store.
    /// This allows the state of an object &ndash; it&rsquo;s properties and data, to be captured and
    /// reconstituted after being passed over the wire.
    /// </summary>

    [Serializable]
    [KnownType(typeof(SEMCampaignInfo))]
    [KnownType(typeof(SEMUserInfo))]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel",
         IsReference = true)]
    public class SEMAccountInfo
    {
        [DataMember]
        public long AdvertiserId { get; set; }

        [DataMember]
        public long ParentId { get; set; }

        [DataMember]
        public long AccountId { get; set; }

        [DataMember]
        public long CustomerId { get; set; }

        /// <summary>
        /// The backing field is a data member as well as the property, so DataContract
        /// serialization carries the name without running the setter that derives AccountId.
        /// </summary>
        [DataMember]
        private String _accountName;

        [DataMember]
        public String AccountName
        {
            get { return _accountName; }
            set
            {
                _accountName = value;

                // AccountId and ParentId are derived from the lower-cased name only while
                // AccountId is still zero, so assigning AccountId before AccountName keeps the
                // given id. A null name throws here when AccountId is zero.
                if (AccountId == 0)
                {
                    AccountId = SEMObjectInfoUtils.GetLargeLongHashCode(_accountName.ToLower());
                    ParentId = AccountId;
                }
            }
        }

        [DataMember]
        public DateTime LastUpdateTime { get; set; }

        [DataMember]
        public int SearchEngineId { get; set; }

        [DataMember]
        public SEMUserInfo ParentUserInfo { get; set; }

        [DataMember]
        public SEMCampaignInfo[] Campaigns { get; set; }

        [DataMember]
        public int Operation { get; set; }

        [DataMember]
        public bool IsEntirely { get; set; }

        /// <summary>
        /// Values are inserted without XML escaping, so a name containing a quote or an angle
        /// bracket produces malformed output.
        /// </summary>
        public string ToXmlString()
        {
            StringBuilder format = new StringBuilder();
            format.Append("<SEMAccountInfo ")
                .Append("AccountId=\"{0}\" ")
                .Append("AccountName=\"{1}\" ")
                .Append("SearchEngineId=\"{2}\" ")
                .Append("ParentId=\"{3}\" ")
                .Append("CustomerId=\"{4}\" ")
                .Append("AdvertiserId=\"{5}\" />");

            return String.Format(
                format.ToString(),
                AccountId,
                AccountName,
                SearchEngineId,
                ParentId,
                CustomerId,
                AdvertiserId);
        }

        public override string ToString()
        {
            return AccountName;
        }
    }

    /// <summary>
    /// From using System.Runtime.Serialization;
    /// Serializable specification provides the functionality to take an object
    /// and save it to XML or another data store. Serializable specification provides
    /// the functionality to take an object and save it to XML or another data store.
    /// This allows the state of an object &ndash; it&rsquo;s properties and data, to be captured and
    /// reconstituted after being passed over the wire.
    /// </summary>

    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel",
         IsReference = true)]
    public class SEMCampaignInfo
    {
        [DataMember]
        public long CampaignId { get; set; }

        [DataMember]
        public long AccountId { get; set; }

        [DataMember]
        public String CampaignName { get; set; }

        public override string ToString()
        {
            return CampaignName;
        }
    }

    public static class SEMObjectInfoUtils
    {
        /// <summary>
        /// The int hash is shifted up by 4294967294, so every result falls between 2147483646 and
        /// 6442450941 and stays positive.
        /// </summary>
        public static long GetLargeLongHashCode(string value)
        {
            long hash = GetConstantHashCode(value);
            return 4294967294 + hash;
        }

        /// <summary>
        /// The mapping table must exist before any hash is computed, because Mapping reads it on
        /// every call.
        /// </summary>
        static SEMObjectInfoUtils()
        {
            BuildConstantMapping();
        }

        static Dictionary<string, string> constantMappings;

        static void BuildConstantMapping()
        {
            // Keys are compared ignoring case, so a mapped address matches in any casing and
            // hashes the same as the address it maps to.
            constantMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            constantMappings.Add("account-one@mail.example", "account-two@mail.example");
            constantMappings.Add("account-three@shop.example", "account-four@shop.example");
            constantMappings.Add("account-five@mail.example", "account-six@shop.example");
        }

        /// <summary>
        /// Characters at even positions feed hash1 and characters at odd positions feed hash2, both
        /// starting at 5381. The arithmetic is unchecked, so it wraps instead of overflowing, and
        /// the result depends only on the text, never on the runtime's string hashing.
        /// </summary>
        public static int GetConstantHashCode(string value)
        {
            value = Mapping(value);

            int index = 0;
            int item;
            int hash1 = 5381;
            int hash2 = hash1;

            while (index < value.Length)
            {
                item = value[index];
                // Addition binds tighter than XOR, so this is (hash1 * 33) ^ item.
                hash1 = (hash1 << 5) + hash1 ^ item;

                if (index == value.Length - 1)
                {
                    break;
                }
                item = value[index + 1];
                // A NUL character at an odd position ends the loop, so any text after it does not
                // change the hash.
                if (item == 0)
                {
                    break;
                }
                hash2 = ((hash2 << 5) + hash2) ^ item;

                index += 2;
            }
            return hash1 + (hash2 * 1566083941);
        }

        private static string Mapping(string key)
        {
            if (constantMappings.ContainsKey(key))
            {
                return constantMappings[key];
            }
            return key;
        }
    }
}
