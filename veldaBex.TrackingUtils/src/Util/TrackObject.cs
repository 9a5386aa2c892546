/*
 * Base of all tracked items. Its public fields carry the ids, keyword and matchType that
 * subclasses format, plus url, which GenerateRedirectUrl overwrites with the tracking link.
 * GetValue gives the one-letter object code used in ids.
 */
using System;

namespace veldaBex.TrackingUtils.Util
{
    public abstract class TrackObject
    {
        public long id;
        public string trackingId;
        public string url;
        public string keyword;
        public string matchType;
        private string md = "1"; //页面参数md=1

        public string Md
        {
            // The value reads back with its key, e.g. setting "2" yields "md=2".
            get { return TrackConst.Md + md; }
            set { md = value; }
        }

        internal static string GetValue(ObjectType objectType)
        {
            switch (objectType)
            {
                case ObjectType.Keyword:
                    return "k";
                case ObjectType.Advertisement:
                    return "a";
                case ObjectType.Placement:
                    return "p";
                default:
                    throw new ArgumentOutOfRangeException("objectType");
            }
        }
    }
}
