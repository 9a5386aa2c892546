/*
 * Writes a PhoenixOrderItem to XML attributes and reads it back from them. OnSerialize always
 * writes the common fields, Keyword, LinkUrl and Status, and writes the optional fields only when
 * they have values. OnDeserialize goes through the attributes in any order, skips empty values,
 * and matches names case-sensitively, so they must be spelled exactly as the serializer writes
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixOrderItemXmlFormatter : SEMObjectXmlFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get
            {
                return SEMObjectDetailType.PhoenixOrderItem;
            }
        }

        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer)
        {

            #region
            // LastUpdateTime is written with millisecond precision, in the same pattern that
            // ParseExact expects when the item is read back.
            writer.AddAttribute("LocalStatus", ((int)semObject.LocalStatus).ToString())
                .AddAttribute("LocalState", ((int)semObject.LocalState).ToString())
                .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                .AddAttribute("Id", semObject.ID.ToString())
                .AddAttribute("ParentId", semObject.ParentID.ToString());

            if (semObject.TrackingId.HasValue)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }
            // semObject must be a PhoenixOrderItem, because the fields of "keyword" are used below
            // without a null check.
            var keyword = semObject as PhoenixOrderItem;
            #region
            if (keyword.MatchType != null)
            {
                writer.AddAttribute("MatchType", keyword.MatchType.Value.ToString());
            }
            writer.AddAttribute("Keyword", keyword.Keyword.GetDBXml());
            writer.AddAttribute("LinkUrl", keyword.PcLinkUrl.GetDBXml());
            if (!string.IsNullOrEmpty(keyword.MobileLinkUrl))
            {
                writer.AddAttribute("MobileLinkUrl", keyword.MobileLinkUrl.GetDBXml());
            }
            if (keyword.Pause != null)
            {
                writer.AddAttribute("Pause", XmlEncodingUtility.ConvertNullableBooleanToString(keyword.Pause));
            }
            writer.AddAttribute("Status", keyword.Status.GetDBXml());
            if (keyword.Price != null)
            {
                // The number is formatted with the current culture and read back below with
                // float.Parse in the current culture, so a round trip relies on both sides using
                // the same culture.
                writer.AddAttribute("Price", keyword.Price.Value.ToString());
            }
            if (keyword.QualityScore != null)
            {
                // GetValueOrDefault(0) sits inside a non-null check, so the real score is always
                // what gets written.
                writer.AddAttribute("QualityScore", (keyword.QualityScore.GetValueOrDefault(0)).ToString());
            }
            if (keyword.MobileQualityScore != null)
            {
                writer.AddAttribute("MobileQualityScore", (keyword.MobileQualityScore.GetValueOrDefault(0)).ToString());
            }
            #endregion
            #endregion            
        }

        protected override SEMObjectBase OnDeserialize(SEMObjectXmlReader reader)
        {
            var result = new PhoenixOrderItem();
            while (reader.MoveToNextAttribute())
            {
                string valueString = reader.Value;

                // An empty attribute is ignored, so its property keeps the default of a new
                // PhoenixOrderItem.
                if (string.IsNullOrEmpty(valueString))
                {
                    continue;
                }

                switch (reader.Name)
                {
                    case "LocalStatus":
                        result.LocalStatus = (SEMObjectStatus)(int.Parse(valueString));
                        break;
                    case "LocalState":
                        result.LocalState = (SEMObjectState)(int.Parse(valueString));
                        break;
                    case "LastUpdateTime":
                        // The null provider means the current culture is used. The text must match
                        // the serialized pattern exactly, including the three digits of
                        // milliseconds.
                        result.LastUpdateTime = DateTime.ParseExact(valueString, "yyyy-MM-ddTHH:mm:ss.fff", null);
                        break;
                    case "Id":
                        result.ID = long.Parse(valueString);
                        break;
                    case "ParentId":
                        result.ParentID = long.Parse(valueString);
                        break;
                    case "TrackingId":
                        result.TrackingId = long.Parse(valueString);
                        break;
                    case "MatchType":
                        result.MatchType = int.Parse(valueString);
                        break;
                    case "Keyword":
                        result.Keyword = valueString;
                        break;
                    case "LinkUrl":
                        result.PcLinkUrl = valueString;
                        break;
                    case "MobileLinkUrl":
                        result.MobileLinkUrl = valueString;
                        break;
                    case "Pause":
                        // This pairs with ConvertNullableBooleanToString, which OnSerialize uses
                        // to write Pause.
                        result.Pause = XmlEncodingUtility.ConvertToBoolean(valueString);
                        break;
                    case "Status":
                        // Enum.Parse accepts either a PKeywordStatus member name or a numeric
                        // string. The parsed value is then stored as an int.
                        result.Status = (int)(PKeywordStatus)Enum.Parse(typeof(PKeywordStatus), valueString);
                        break;
                    case "Price":
                        result.Price = float.Parse(valueString);
                        break;
                    case "QualityScore":
                        result.QualityScore = int.Parse(valueString);
                        break;
                    case "MobileQualityScore":
                        result.MobileQualityScore = int.Parse(valueString);
                        break;
                    case "PhoenixAccountId":
                        // PhoenixAccountId is read when it is present, but OnSerialize never
                        // writes it.
                        result.AccountId = Convert.ToInt64(valueString);
                        break;
                }
            }
            return result;
        }        
    }
}
