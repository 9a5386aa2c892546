/*
 * Builds a FenvitorAd from one data-reader row. Each non-null column is matched by its lower-cased
 * name and read with a typed getter, and unknown columns are ignored. The ad then gets the shared
 * service site from BandingSerivceProvider. Unlike the account formatter, no conversion is done,
 * so each column's stored type must match the getter used for it.
 */
using System;
using System.Text;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorAdDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorAd; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            FenvitorAd ad = new FenvitorAd();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                // IsDBNull is checked first because the typed getters cannot return a null value.
                if (!reader.IsDBNull(i))
                {
                    string fieldName = reader.GetName(i);
                    switch (fieldName.ToLowerInvariant())
                    {
                        case "localstatus":
                            ad.LocalStatus = (SEMObjectStatus)reader.GetByte(i);
                            break;
                        case "localstate":
                            // LocalState is read as a byte here, so the localstate column must be
                            // a byte-sized type for this formatter.
                            ad.LocalState = (SEMObjectState)reader.GetByte(i);
                            break;
                        case "lastupdatetime":
                            ad.LastUpdateTime = reader.GetDateTime(i);
                            break;
                        case "id":
                            ad.ID = reader.GetInt64(i);
                            break;
                        case "parentid":
                            ad.ParentID = reader.GetInt64(i);
                            break;
                        case "title":
                            ad.Title = reader.GetString(i);
                            break;
                        case "description1":
                            ad.Description1 = reader.GetString(i);
                            break;
                        case "description2":
                            ad.Description2 = reader.GetString(i);
                            break;
                        case "status":
                            // Status is read as a 32-bit integer and then cast to
                            // FenvitorAdStatus.
                            ad.Status = (FenvitorAdStatus)reader.GetInt32(i);
                            break;
                        case "desturl":
                            ad.DestinationUrl = reader.GetString(i);
                            break;
                        case "displayurl":
                            ad.DisplayUrl = reader.GetString(i);
                            break;
                        case "updatetime":
                            ad.UpdateTime = reader.GetDateTime(i);
                            break;
                        case "qihuaccountid":
                            // The account id comes from the qihuaccountid column, while parentid
                            // fills ParentID.
                            ad.AccountId = reader.GetInt64(i);
                            break;
                        case "pause":
                            ad.Pause = reader.GetBoolean(i);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Binding happens after all fields are set, so the ad is fully populated when it
            // receives its site.
            BandingSerivceProvider(ad);

            return ad;
        }
    }
}
