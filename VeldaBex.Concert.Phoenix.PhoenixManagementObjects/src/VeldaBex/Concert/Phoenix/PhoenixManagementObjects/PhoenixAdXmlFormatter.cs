/*
 * Converts PhoenixAd objects to and from XML attributes. BindingObjectType reports
 * SEMObjectDetailType.PhoenixAd as the type served. OnSerialize first writes the attributes common
 * to every SEM object and then the ad's own text fields, passing text through
 * XmlEncodingUtility.GetDBXml. Tracking id, mobile URLs, Pause and Status are written only when
 * they have a value, so after a round trip they keep their defaults when absent. OnDeserialize
 * walks the attributes of one element, matches each by exact name and parses it back. Both
 * directions use the same timestamp pattern, so milliseconds survive a round trip.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// 用以将phoenix广告对象按照特定的格式转化为xml格式数据文件的辅助类.
    /// </summary>
    public class PhoenixAdXmlFormatter: SEMObjectXmlFormatter
    {
        #region Overrides of SEMObjectXmlSerializer
        
        public override VeldaBex.Concert.SEMObjects.SEMObjectDetailType BindingObjectType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAd;
            }
        }
        
        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlFormatter.SEMObjectXmlWriter writer)
        {            
            // The time is written with millisecond precision in the exact pattern that
            // OnDeserialize parses with ParseExact.
            writer.AddAttribute("LocalStatus", ((int)semObject.LocalStatus).ToString())
                .AddAttribute("LocalState", ((int)semObject.LocalState).ToString())
                .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                .AddAttribute("Id", semObject.ID.ToString())
                .AddAttribute("ParentId", semObject.ParentID.ToString());

            // TrackingId is nullable and is omitted rather than written empty.
            if (semObject.TrackingId != null)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }
         
            // The rest of the method reads ad-specific members, so the object passed in is
            // expected to be a PhoenixAd.
            PhoenixAd ad = semObject as PhoenixAd;
            writer.AddAttribute("LinkUrl", XmlEncodingUtility.GetDBXml(ad.PcLinkUrl))
                .AddAttribute("Description1", XmlEncodingUtility.GetDBXml(ad.Description1))
                .AddAttribute("Description2", XmlEncodingUtility.GetDBXml(ad.Description2))
                .AddAttribute("ShowUrl", XmlEncodingUtility.GetDBXml(ad.PcShowUrl))
                .AddAttribute("Title", XmlEncodingUtility.GetDBXml(ad.Title));

            // An empty or null mobile URL writes no attribute at all.
            if (!string.IsNullOrEmpty(ad.MobileLinkUrl))
            {
                writer.AddAttribute("MobileLinkUrl", XmlEncodingUtility.GetDBXml(ad.MobileLinkUrl));
            }
            if (!string.IsNullOrEmpty(ad.MobileShowUrl))
            {
                writer.AddAttribute("MobileShowUrl", XmlEncodingUtility.GetDBXml(ad.MobileShowUrl));
            }
            // Pause is nullable, and XmlEncodingUtility turns it into its string form only when it
            // has a value.
            if (ad.Pause != null)
            {
                writer.AddAttribute("Pause", XmlEncodingUtility.ConvertNullableBooleanToString(ad.Pause));
            }
            if (ad.Status != null)
            {
                writer.AddAttribute("Status", XmlEncodingUtility.GetDBXml(ad.Status));
            }

        }        
        
        protected override SEMObjectBase OnDeserialize(SEMObjectXmlFormatter.SEMObjectXmlReader reader)
        {
            // Properties whose attributes are missing or empty keep the values a new PhoenixAd
            // starts with.
            PhoenixAd ad = new PhoenixAd();
            while (reader.MoveToNextAttribute())
            {         
                string value = reader.Value;
                // Empty attribute values are skipped before parsing, so an empty number never
                // reaches long.Parse.
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                // Names are matched case-sensitively, so "id" would fall through to default and be
                // ignored.
                switch (reader.Name)
                {
                    case "LocalStatus":
                        // The int is narrowed to byte before the enum cast, so "3" gives 3, while
                        // an unchecked value like "257" keeps only its low 8 bits and gives 1.
                        ad.LocalStatus = (VeldaBex.Concert.SEMObjects.SEMObjectStatus)(byte)int.Parse(value);
                        break;
                    case "LocalState":
                        ad.LocalState = (VeldaBex.Concert.SEMObjects.SEMObjectState)(byte)int.Parse(value);
                        break;
                    case "LastUpdateTime":
                        // ParseExact with a null provider uses the current culture, and the text
                        // must match the pattern exactly, including the three millisecond digits.
                        ad.LastUpdateTime = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", null);
                        break;
                    case "Id":
                        ad.ID = long.Parse(value);
                        break;
                    case "ParentId":
                        ad.ParentID = long.Parse(value);
                        break;
                    case "TrackingId":
                        ad.TrackingId = long.Parse(value);
                        break;
                    case "LinkUrl":
                        ad.PcLinkUrl = value;
                        break;
                    case "Description1":
                        ad.Description1 = value;
                        break;
                    case "Description2":
                        ad.Description2 = value;
                        break;
                    case "ShowUrl":
                        ad.PcShowUrl = value;
                        break;
                    case "MobileShowUrl":
                        ad.MobileShowUrl = value;
                        break;
                    case "MobileLinkUrl":
                        ad.MobileLinkUrl = value;
                        break;
                    case "Title":
                        ad.Title = value;
                        break;
                    case "Pause":
                        ad.Pause = XmlEncodingUtility.ConvertToBoolean(value);
                        break;
                    case "Status":
                        // Enum.Parse with ignoreCase false accepts a PAdStatus member name in
                        // exact case or a numeric string, and the result is stored as its int
                        // value.
                        ad.Status = (int)(PAdStatus)Enum.Parse(typeof(PAdStatus), value, false);
                        break;
                    case "PhoenixAccountId":
                        // This attribute is read here, but OnSerialize never writes it.
                        ad.AccountId = Convert.ToInt64(value);
                        break;
                    default:
                        // Unrecognised attributes are ignored.
                        break;
                }
            }
            return ad;
        }

        #endregion
    }
}
