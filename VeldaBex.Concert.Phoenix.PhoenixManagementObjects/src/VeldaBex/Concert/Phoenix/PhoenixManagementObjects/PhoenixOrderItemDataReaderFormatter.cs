/*
 * Builds a PhoenixOrderItem from the reader's current row. Each lower-cased column name is matched
 * and read with a typed getter such as GetByte, GetInt64 or GetFloat, so every column's stored
 * type must match that getter exactly. Null columns and unknown names are skipped. The object is
 * then passed to BandingSerivceProvider and returned, with no default filled in for Pause or any
 * other field.
 */
using System;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Formatter chosen by BindingObjectType for PhoenixOrderItem.
    /// </summary>
    public sealed class PhoenixOrderItemDataReaderFormatter : PhoenixDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixOrderItem; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            var result = new PhoenixOrderItem();
            for (int fieldIndex = 0; fieldIndex < reader.FieldCount; fieldIndex++)
            {
                // IsDBNull is checked before any typed getter, because those getters throw on null
                // columns.
                if (!reader.IsDBNull(fieldIndex))
                {
                    switch (reader.GetName(fieldIndex).ToLowerInvariant())
                    {
                        case "localstatus":
                            // The status columns are read as a single byte, so they must be stored
                            // as a byte-sized type.
                            result.LocalStatus = (SEMObjectStatus)reader.GetByte(fieldIndex);
                            break;
                        case "localstate":
                            result.LocalState = (SEMObjectState)reader.GetByte(fieldIndex);
                            break;
                        case "lastupdatetime":
                            result.LastUpdateTime = reader.GetDateTime(fieldIndex);
                            break;
                        case "id":
                            result.ID = reader.GetInt64(fieldIndex);
                            break;
                        case "parentid":
                            result.ParentID = reader.GetInt64(fieldIndex);
                            break;
                        case "campaignid":
                            result.CampaignId = reader.GetInt64(fieldIndex);
                            break;
                        case "trackingid":
                            result.TrackingId = reader.GetInt64(fieldIndex);
                            break;
                        case "pause":
                            result.Pause = reader.GetBoolean(fieldIndex);
                            break;
                        case "status":
                            result.Status = reader.GetInt32(fieldIndex);
                            break;
                        case "linkurl":
                            // The "linkurl" column fills PcLinkUrl, and "mobilelinkurl" fills
                            // MobileLinkUrl.
                            result.PcLinkUrl = reader.GetString(fieldIndex);
                            break;
                        case "mobilelinkurl":
                            result.MobileLinkUrl = reader.GetString(fieldIndex);
                            break;
                        case "keyword":
                            result.Keyword = reader.GetString(fieldIndex);
                            break;
                        case "price":
                            // GetFloat needs a single-precision column. A double column would make
                            // the getter throw.
                            result.Price = reader.GetFloat(fieldIndex);
                            break;
                        case "matchtype":
                            result.MatchType = reader.GetInt32(fieldIndex);
                            break;
                        case "qualityscore":
                            result.QualityScore = reader.GetInt32(fieldIndex);
                            break;
                        case "mobilequalityscore":
                            result.MobileQualityScore = reader.GetInt32(fieldIndex);
                            break;
                        case "phoenixaccountid":
                            result.AccountId = reader.GetInt64(fieldIndex);
                            break;
                    }
                }
            }
            // This call comes after every column is mapped, so it sees the fully populated item.
            BandingSerivceProvider(result);
            return result;
        }
    }
}
