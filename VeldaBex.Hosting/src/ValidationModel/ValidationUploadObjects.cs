/*
 * Serializable carrier of a set of object IDs together with an integer detail type.
 */
using System;

using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ValidationModel
{
    [Serializable]
    public class ValidationUploadObjects
    {
        private long[] ids;
        private int objectDetailType;

        [DataMemberAttribute]
        public long[] Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        [DataMemberAttribute]
        public int ObjectDetailType
        {
            get { return objectDetailType; }
            set { objectDetailType = value; }
        }
        
        public ValidationUploadObjects() { }

        /// <summary>
        /// Stores the caller's array reference, not a copy, so later changes to that array show
        /// through Ids.
        /// </summary>
        public ValidationUploadObjects(long[] ids, int objectDetailType)
        {
            this.ids = ids;
            this.objectDetailType = objectDetailType;
        }
    }
}
