/*
 * Rebuilds a PhoenixAd from one database row by walking every column and matching its lower-cased
 * name, so column order and casing in the query do not matter. Columns holding DBNull and columns
 * with unrecognized names are skipped, leaving the ad's constructor defaults in place. After all
 * columns are applied, the ad is passed to the provider binding and returned.
 */
using System;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// phoenix广告对象序列化/反序列化类
    /// </summary>
    public class PhoenixAdDataReaderFormatter : PhoenixDataReaderFormatter
    {

        #region Overrides of SEMObjectDataReaderFormatter

        /// <summary>
        /// Identifies this formatter as the one for PhoenixAd rows.
        /// </summary>
        public override VeldaBex.Concert.SEMObjects.SEMObjectDetailType BindingObjectType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAd;
            }
        }

        /// <summary>
        /// Reads only the current row of the reader and does not advance it, so the caller must
        /// position the reader first.
        /// </summary>
        protected override VeldaBex.Concert.SEMObjects.SEMObjectBase OnDeserialize(IDataReader reader)
        {
            PhoenixAd ad = new PhoenixAd();
            for (int i = 0; i < reader.FieldCount; ++i)
            {
                object value = reader[i];
                // A null column leaves the matching property at its default instead of failing on
                // a cast or conversion.
                if (value == DBNull.Value)
                    continue;
                // ToLowerInvariant makes "CampaignId" and "campaignid" both reach the same case,
                // independent of the current culture.
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "localstatus":
                        // Direct unboxing cast: the column must already box the enum's exact
                        // underlying type, or this throws InvalidCastException.
                        ad.LocalStatus = (VeldaBex.Concert.SEMObjects.SEMObjectStatus)value;
                        break;
                    case "localstate":
                        // Unlike localstatus, this goes through Convert.ToInt64, so any numeric
                        // column type is accepted.
                        ad.LocalState = (VeldaBex.Concert.SEMObjects.SEMObjectState)Convert.ToInt64(value);
                        break;
                    case "lastupdatetime":
                        // The value is parsed from its text form with the current culture, so a
                        // DateTime column round-trips through ToString and Parse.
                        ad.LastUpdateTime = DateTime.Parse(value.ToString());
                        break;
                    case "id":
                        // Unboxing casts require the column to be exactly bigint; an int column
                        // throws InvalidCastException here.
                        ad.ID = (long)value;
                        break;
                    case "parentid":
                        ad.ParentID = (long)value;
                        break;
                    case "campaignid":
                        ad.CampaignId = (long)value;
                        break;
                    case "trackingid":
                        ad.TrackingId = (long)value;
                        break;
                    case "description1":
                        // The "as string" casts give null for any non-string column rather than
                        // throwing.
                        ad.Description1 = value as string;
                        break;
                    case "description2":
                        ad.Description2 = value as string;
                        break;
                    case "linkurl":
                        // The "linkurl" and "showurl" columns fill the PC URL properties; the
                        // mobile URLs have their own columns.
                        ad.PcLinkUrl = value as string;
                        break;
                    case "showurl":
                        ad.PcShowUrl = value as string;
                        break;
                    case "mobilelinkurl":
                        ad.MobileLinkUrl = value as string;
                        break;
                    case "mobileshowurl":
                        ad.MobileShowUrl = value as string;
                        break;
                    case "title":
                        ad.Title = value as string;
                        break;
                    case "pause":
                        // Convert.ToBoolean accepts a bit or numeric column, where nonzero becomes
                        // true.
                        ad.Pause = Convert.ToBoolean(value);
                        break;
                    case "status":
                        // The column must box the enum's exact underlying type for this unboxing
                        // cast to succeed.
                        ad.Status = (int)(PAdStatus)value;
                        break;
                    case "phoenixaccountid":
                        // The ad's AccountId comes from the "phoenixaccountid" column, not from a
                        // column named "accountid".
                        ad.AccountId = (long)value;
                        break;
                    default:
                        break;
                }
            }

            // Runs after all columns are applied, so the provider binding sees the complete ad.
            BandingSerivceProvider(ad);
            return ad;
        }

        #endregion
    }
}
