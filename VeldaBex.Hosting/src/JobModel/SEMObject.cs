/*
 * Data contracts for the SEM object model. SEMMicroObject identifies an object by its ID plus
 * detail type, and bases equality and hashing on that pair so it can act as a dictionary or set
 * key. The other classes carry parent-and-children groups, position lookup results with an error
 * code and count, flat tree nodes linked by ParentId, and tag-to-virtual-node pairs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Globalization;

namespace VeldaBex.Hosting.JobModel
{
    [DataContract]
    public class SEMMicroObject
    {
        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public int ObjectDetailType { get; set; }
        [DataMember]
        public long ID { get; set; }

        public SEMMicroObject()
        {
        }

        public SEMMicroObject(long id, int objectDetailType)
        {
            ID = id;
            ObjectDetailType = objectDetailType;
        }

        public SEMMicroObject(long id, int objectDetailType, string fullName)
        {
            ID = id;
            ObjectDetailType = objectDetailType;
            FullName = fullName;
        }

        /// <summary>
        /// FullName is ignored, so two objects with the same ID and detail type are equal even when
        /// named differently; a null or non-SEMMicroObject argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            SEMMicroObject s = obj as SEMMicroObject;
            if (s != null && s.ID == ID && s.ObjectDetailType == ObjectDetailType)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, which keeps equal objects on equal hash codes.
            return GetSEMObjectHashCode(ID, ObjectDetailType);
        }

        public static int GetSEMObjectHashCode(long id, int type)
        {
            // Hashes the invariant-culture string type_id; for type 3 and ID 42 that is the hash
            // of "3_42". Because it is static, callers can compute a key's hash without creating
            // an object.
            return (type.ToString(CultureInfo.InvariantCulture) + "_" + id.ToString(CultureInfo.InvariantCulture)).GetHashCode();
        }
    }

    [DataContract]
    public class SEMMicroChildren
    {
        [DataMember]
        public SEMMicroObject Parent { get; set; }

        [DataMember]
        public List<SEMMicroObject> Children { get; set; }
    }

    [DataContract]
    public class SEMMicroPositionObject
    {
        [DataMember]
        public string AccountName { get; set; }
        [DataMember]
        public string CampaignName { get; set; }
        [DataMember]
        public string AdGroupName { get; set; }
        [DataMember]
        public string Keyword { get; set; }
        [DataMember]
        public long? KeywordId { get; set; }
        [DataMember]
        public long? AccountId { get; set; }
        [DataMember]
        public int? SearchEngineId { get; set; }
    }

    [DataContract]
    public class SEMMicroPositionObjects
    {
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public SEMMicroPositionObject[] Objects { get; set; }
        [DataMember]
        public int Count { get; set; }
    }

    [DataContract]
    public class SEMTreeObject
    {
        [DataMember]
        public long ObjectId { get; set; }
        [DataMember]
        public string ObjectName { get; set; }
        [DataMember]
        public int DetailType { get; set; }
        [DataMember]
        public long ParentId { get; set; }
    }

    [DataContract]
    public class SEMVirtualTree
    {
        [DataMember]
        public long TagId { get; set; }
        [DataMember]
        public string TagName { get; set; }
        [DataMember]
        public long VitrualId { get; set; }
        [DataMember]
        public string VitrualName { get; set; }
    }
}
