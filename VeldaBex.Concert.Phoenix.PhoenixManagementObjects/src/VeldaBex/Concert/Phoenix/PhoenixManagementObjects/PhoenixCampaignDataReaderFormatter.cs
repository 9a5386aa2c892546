/*
 * Builds a PhoenixCampaign from the row the IDataReader is currently on, and does not move the
 * reader. Each column name is lower-cased and matched against a fixed set of names, and the
 * column's value is converted to the matching property. Null columns and columns with unknown
 * names are skipped. After the loop, Pause is set to false if no value was read, and the finished
 * object is passed to BandingSerivceProvider before it is returned.
 */
using System;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Formatter chosen by BindingObjectType. Its only work is the row-to-object mapping in
    /// OnDeserialize.
    /// </summary>
    public class PhoenixCampaignDataReaderFormatter : PhoenixDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixCampaign; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            var result = new PhoenixCampaign();

            // Every column is visited in reader order, so column order does not matter. If two
            // columns share a name when case is ignored, the later one wins.
            for (int fieldIndex = 0; fieldIndex < reader.FieldCount; fieldIndex++)
            {
                object fieldValue = reader[fieldIndex];
                // A DBNull column is skipped, so its property keeps whatever value a new
                // PhoenixCampaign has.
                if (fieldValue != DBNull.Value)
                {
                    // Lower-casing makes the match case-insensitive, so "LocalStatus" and
                    // "localstatus" both reach the same case.
                    switch (reader.GetName(fieldIndex).ToLowerInvariant())
                    {
                        case "localstatus":
                            // This is an unboxing cast, so the boxed value must already be of the
                            // enum's underlying type or an InvalidCastException is thrown.
                            // LocalState below goes through Convert.ToInt64 and accepts any
                            // numeric type.
                            result.LocalStatus = (SEMObjectStatus)fieldValue;
                            break;

                        case "localstate":
                            result.LocalState = (SEMObjectState)Convert.ToInt64(fieldValue);
                            break;
                        case "lastupdatetime":
                            // Going through ToString lets the column be either a DateTime or a
                            // string. Parsing uses the current culture.
                            result.LastUpdateTime = DateTime.Parse(fieldValue.ToString());
                            break;
                        case "id":
                            // The unboxing casts for id, parentid and budget need the boxed value
                            // to be exactly long or double. An int or decimal column throws here.
                            result.ID = (long)fieldValue;
                            break;
                        case "parentid":
                            result.ParentID = (long)fieldValue;
                            break;
                        case "name":
                            result.Name = fieldValue as string;
                            break;
                        case "budget":
                            result.Budget = (double)fieldValue;
                            break;
                        case "excludeip":
                            // When the value is not a string, "as string" gives null, and that
                            // null is passed to the helper.
                            result.ExcludeIp = XmlEncodingUtility.GetStringArray(fieldValue as string);
                            break;
                        case "excludeword":
                            result.ExcludeWord = XmlEncodingUtility.GetStringArray(fieldValue as string);
                            break;
                        case "exactnegativewords":
                            result.ExactNegativeWords = XmlEncodingUtility.GetStringArray(fieldValue as string);
                            break;
                        case "pause":
                            result.Pause = System.Convert.ToBoolean(fieldValue);
                            break;
                        case "regiontarget":
                            // An empty string, or a value that is not a string, leaves
                            // RegionTarget null instead of being parsed.
                            result.RegionTarget = string.IsNullOrEmpty(fieldValue as string) ? null : XmlEncodingUtility.GetObjectFromString<int[]>(fieldValue as string);
                            break;
                        case "schedule":
                            result.Schedule = string.IsNullOrEmpty(fieldValue as string) ? null : XmlEncodingUtility.GetObjectFromString<com.phoenix.vLatest.ScheduleType[]>(fieldValue as string);
                            break;
                        case "showprob":
                            result.ShowProb = System.Convert.ToInt32(fieldValue);
                            break;
                        case "devicetype":
                            // The column names here differ from the property names: devicetype
                            // fills Device, mpricefactor fills PriceRatio, and phoenixaccountid
                            // fills AccountId.
                            result.Device = System.Convert.ToInt32(fieldValue);
                            break;
                        case "mpricefactor":
                            result.PriceRatio = Convert.ToDouble(fieldValue);
                            break;
                        case "status":
                            // The value is unboxed to PCampaignStatus and then stored as an int,
                            // so it must be boxed as that enum's underlying type.
                            result.Status = (int)(PCampaignStatus)fieldValue;
                            break;
                        case "phoenixaccountid":
                            result.AccountId = Convert.ToInt64(fieldValue);
                            break;
                    }
                }
            }
            //默认设置pause==false;
            if (!result.Pause.HasValue)
            {
                // A campaign with no pause column, or with a null one, ends up with Pause = false
                // rather than null.
                result.Pause = false;
            }
            // This call comes after every field is assigned, so it sees the fully populated
            // object.
            BandingSerivceProvider(result);
            return result;
        }
    }
}
