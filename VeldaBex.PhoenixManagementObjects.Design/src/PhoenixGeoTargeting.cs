/*
 * Represents one node in a geographic tree. GeoValue identifies the node, ParentValue links it
 * upward, and Order sorts siblings. Children asks the engine for the next level down and keeps
 * entries whose ParentValue text equals this node's GeoValue text, ordered by Order.
 */
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class PhoenixGeoTargeting
    {
        // Properties
        public object GeoValue
        {
            get;
            set;
        }
        public int Order
        {
            get;
            set;
        }
        public object ParentValue
        {
            get;
            set;
        }
        public PhoenixGeoType GeoType { get; set; }

        public PhoenixGeoType ChildType
        {
            get
            {
                return GetChildType();
            }
        }
        public IEnumerable<PhoenixGeoTargeting> Children
        {
            get
            {
                // Values are compared through ToString. The query is deferred, so it is re-run on
                // every enumeration against the engine's shared list.
                return PhoenixGeoTargetingsEngine.GeoTargetingsEngine.GetTargetings(this.ChildType).
                    Where<PhoenixGeoTargeting>(ta => ta.ParentValue.ToString() == GeoValue.ToString()).
                    OrderBy(ta => ta.Order);
            }
        }

        // Methods
        private PhoenixGeoType GetChildType()
        {
            switch (GeoType)
            {
                case PhoenixGeoType.Country:
                    return PhoenixGeoType.Area;
                case PhoenixGeoType.Area:
                    return PhoenixGeoType.Province;
                default:
                    // Province, or any other type, maps to itself, so a province's children are
                    // provinces whose ParentValue matches its GeoValue.
                    return this.GeoType;
            }
        }
    }
}
