/*
 * Reads a tab-separated geo list from an embedded resource once and builds PhoenixGeoTargeting
 * items from it. Each line holds parent, value, type text and order. Results are kept both as a
 * flat list and as per-type queries in a dictionary. The engine is a lazily created singleton.
 * GetTargetings serves the per-type data that PhoenixGeoTargeting.Children relies on, and
 * GetRootTargetings returns the top-level entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public sealed class PhoenixGeoTargetingsEngine
    {
        // Fields
        static object syncObje = new object();

        Dictionary<PhoenixGeoType, IEnumerable<PhoenixGeoTargeting>> dicTargetings;
        List<PhoenixGeoTargeting> targetingList;
        private static PhoenixGeoTargetingsEngine engine;
        private static readonly char DefaultDelimiter = '\t';

        // Methods
        private PhoenixGeoTargetingsEngine()
        {
            if (dicTargetings == null)
            {
                lock (this)
                {
                    if (dicTargetings == null)
                    {
                        // Loading runs inside the constructor, so the first read of
                        // GeoTargetingsEngine pays for reading the whole resource.
                        LoadTargetings();
                    }
                }
            }
        } 

        private void LoadTargetings()
        {
            dicTargetings = new Dictionary<PhoenixGeoType, IEnumerable<PhoenixGeoTargeting>>();
            using (StreamReader sr = new StreamReader(
                System.Reflection.Assembly.GetExecutingAssembly().
                GetManifestResourceStream("VeldaBex.PhoenixManagementObjects.Design.GeoTargetingsList.txt")))
            {
                targetingList = new List<PhoenixGeoTargeting>();

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Blank lines are skipped. Every other line needs at least four tab-separated
                    // fields, or the indexing below throws IndexOutOfRangeException. int.Parse
                    // throws FormatException on a non-integer order.
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] values = line.Split(DefaultDelimiter);
                        var item = new PhoenixGeoTargeting();

                        item.ParentValue = values[0];
                        item.GeoValue = values[1];
                        // Only the exact lowercase texts "province" and "area" are recognised.
                        // Anything else, including "Area", becomes Country.
                        item.GeoType = GetGeoTypeByStr(values[2]);
                        item.Order = int.Parse(values[3]);

                        targetingList.Add(item);
                    }
                }

                // Where is deferred, so each dictionary entry is a query over targetingList that
                // re-filters on every enumeration rather than a stored copy.
                dicTargetings[PhoenixGeoType.Country] =
                    targetingList.Where<PhoenixGeoTargeting>(t => t.GeoType == PhoenixGeoType.Country);
                dicTargetings[PhoenixGeoType.Area] =
                    targetingList.Where<PhoenixGeoTargeting>(t => t.GeoType == PhoenixGeoType.Area);
                dicTargetings[PhoenixGeoType.Province] =
                    targetingList.Where<PhoenixGeoTargeting>(t => t.GeoType == PhoenixGeoType.Province);
            }
        }

        private PhoenixGeoType GetGeoTypeByStr(string typeStr)
        {
            switch (typeStr)
            {
                case "province":
                    return PhoenixGeoType.Province;
                case "area":
                    return PhoenixGeoType.Area;
                default:
                    return PhoenixGeoType.Country;
            }
        }

        public IEnumerable<PhoenixGeoTargeting> GetTargetings(PhoenixGeoType geoType)
        {
            // Only Country, Area and Province are stored as keys. Any other value throws
            // KeyNotFoundException.
            return dicTargetings[geoType];
        }

        public IEnumerable<PhoenixGeoTargeting> GetRootTargetings()
        {
            // A first column containing the literal text "null" marks a top-level entry. For
            // example, a line "null\tX\tcountry\t1" makes X a root with Order 1.
            return targetingList.Where<PhoenixGeoTargeting>(ta => ta.ParentValue.ToString() == "null").OrderBy(ta => ta.Order);
        }

        // Properties
        public static PhoenixGeoTargetingsEngine GeoTargetingsEngine
        {
            get
            {
                // Double-checked locking on syncObje ensures only one engine is built, and so the
                // resource is loaded only once.
                if (engine == null)
                {
                    lock (syncObje)
                    {
                        if (engine == null)
                        {
                            engine = new PhoenixGeoTargetingsEngine();
                        }
                    }
                }
                return engine;
            }
        }
    }
}
