using System.Runtime.Serialization;

namespace VeldaBex.Hosting.TrackingPublisher
{
    /// <summary>
    /// An object with the tracking id the publisher gave it and its parent's id.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/TrackingPublisher")]
    public class SimpleObjectPlusTrackingIDParentID
    {
        [DataMember]
        public long ObjectID { get; set; }

        [DataMember]
        public long TrackingID { get; set; }

        [DataMember]
        public long ParentID { get; set; }
    }
}
