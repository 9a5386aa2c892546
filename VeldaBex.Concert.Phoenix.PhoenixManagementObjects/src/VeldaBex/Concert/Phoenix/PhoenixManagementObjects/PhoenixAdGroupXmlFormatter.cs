/*
 * Converts a PhoenixAdGroup to and from XML attributes. OnSerialize always writes LocalStatus,
 * LocalState, LastUpdateTime, Id and ParentId, and writes TrackingId and each ad-group property
 * only when it has a value. OnDeserialize walks the attributes by name, skips empty values and
 * unknown names, and rebuilds the object. The date pattern and enum numbering must match on both
 * sides for a round trip to hold.
 */
using System;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    //XML与adgroup对象互转
    public class PhoenixAdGroupXmlFormatter : SEMObjectXmlFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }

        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer)
        {
            // Both statuses are written as integers, and the time uses the pattern
            // "yyyy-MM-ddTHH:mm:ss.fff", which OnDeserialize reads with ParseExact. Changing the
            // pattern on one side alone stops the other side from reading it.
            writer.AddAttribute("LocalStatus", ((int)(semObject.LocalStatus)).ToString())
                   .AddAttribute("LocalState", ((int)(semObject.LocalState)).ToString())
                   .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                   .AddAttribute("Id", semObject.ID.ToString())
                   .AddAttribute("ParentId", semObject.ParentID.ToString());
            if (semObject.TrackingId != null)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }
            PhoenixAdGroup adGroup = semObject as PhoenixAdGroup;
            if (adGroup.Name != null)
            {
                writer.AddAttribute("Name", XmlEncodingUtility.GetDBXml(adGroup.Name));
            }
            if (adGroup.MaxPrice != null)
            {
                writer.AddAttribute("MaxPrice", adGroup.MaxPrice.Value.ToString());//最大出价
            }
            if (adGroup.ExcludeWord != null)
            {
                writer.AddAttribute("ExcludeWord", XmlEncodingUtility.GetDBXml(adGroup.ExcludeWord));//广泛否定关键字
            }
            if (adGroup.ExactNegativeWord != null)
            {
                writer.AddAttribute("ExactNegativeWord", XmlEncodingUtility.GetDBXml(adGroup.ExactNegativeWord));//精确否定关键字
            }
            // Pause is written only when it has a value. On reading, a missing Pause is set to
            // false, so a null Pause does not survive a round trip.
            if (adGroup.Pause.HasValue)
            {
                writer.AddAttribute("Pause", XmlEncodingUtility.ConvertNullableBooleanToString(adGroup.Pause));//暂停状态
            }
            // Status is written through GetDBXml and read back with Enum.Parse for PAdgroupStatus,
            // which accepts either a member name or a numeric string.
            if (adGroup.Status != null)
            {
                writer.AddAttribute("Status", XmlEncodingUtility.GetDBXml(adGroup.Status));//推广组状态
            }
        }


        protected override SEMObjectBase OnDeserialize(SEMObjectXmlReader reader)
        {
            PhoenixAdGroup adGroup = new PhoenixAdGroup();
            while (reader.MoveToNextAttribute())
            {
                string temp = reader.Value;
                // Empty attribute values are skipped, so they leave the property at its default
                // instead of failing to parse.
                if (string.IsNullOrEmpty(temp))
                    continue;

                switch (reader.Name)
                {
                    case "LocalStatus":
                        // The value is parsed as int and narrowed to byte before the enum cast.
                        adGroup.LocalStatus = (SEMObjectStatus)(byte)int.Parse(temp);
                        break;
                    case "LocalState":
                        adGroup.LocalState = (SEMObjectState)(byte)int.Parse(temp);
                        break;
                    case "LastUpdateTime":
                        // A null provider means the current culture is used. The pattern must
                        // match the one in OnSerialize exactly.
                        adGroup.LastUpdateTime = DateTime.ParseExact(temp, "yyyy-MM-ddTHH:mm:ss.fff", null);
                        break;
                    case "Id":
                        adGroup.ID = long.Parse(temp);
                        break;
                    case "ParentId":
                        adGroup.ParentID = long.Parse(temp);
                        break;
                    case "TrackingId":
                        adGroup.TrackingId = long.Parse(temp);
                        break;

                    // This attribute is read when present, but OnSerialize never writes it, so
                    // this formatter does not carry AccountId through a round trip.
                    case "PhoenixAccountId":
                        adGroup.AccountId = System.Convert.ToInt64(temp);
                        break;
                    case "Name":
                        adGroup.Name = temp;
                        break;
                    case "MaxPrice":
                        // float.Parse uses the current culture, and so does
                        // MaxPrice.Value.ToString() when writing. The text is therefore read
                        // correctly only under a culture with the same decimal separator as the
                        // writer's.
                        adGroup.MaxPrice = float.Parse(temp);
                        break;
                    case "ExcludeWord":
                        adGroup.ExcludeWord = XmlEncodingUtility.GetStringArray(temp);
                        break;
                    case "ExactNegativeWord":
                        adGroup.ExactNegativeWord = XmlEncodingUtility.GetStringArray(temp);
                        break;
                    case "Pause":
                        adGroup.Pause = XmlEncodingUtility.ConvertToBoolean(temp);
                        break;
                    case "Status":
                        adGroup.Status = Convert.ToInt32((PAdgroupStatus)Enum.Parse(typeof(PAdgroupStatus), temp));
                        break;
                    default:
                        break;
                }
            }
            if (adGroup.Pause == null)
                adGroup.Pause = false;
            return adGroup;
        }

    }
}
