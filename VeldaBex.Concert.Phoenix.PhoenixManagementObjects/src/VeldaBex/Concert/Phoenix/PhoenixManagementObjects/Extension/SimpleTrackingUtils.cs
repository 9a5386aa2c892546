/*
 * Carries the values the tracking-URL code needs from an ad object, with ObjectType derived on
 * every read from ObjectDetailType through SEMObjectStatusHelper.
 */
using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension
{
    public sealed class SimpleTrackingUtils
    {
        public int    SearchEngineId { get; set; }
        public long   AccountId { get; set; }
        public int    ObjectDetailType { get; set; }
        public long?  TrackingId { get; set; }
        public int    MatchType { get; set; }
        public string URL { get; set; }

        public SEMObjectType ObjectType
        {
            get { return SEMObjectStatusHelper.DetailObjectTypeToObjectType((SEMObjectDetailType)this.ObjectDetailType);
            }
        }
    }
}
