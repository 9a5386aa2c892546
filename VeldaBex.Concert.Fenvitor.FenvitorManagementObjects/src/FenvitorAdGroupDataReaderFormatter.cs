/*
 * Turns one data reader row into a FenvitorAdGroup by matching each non-null column's lower-cased
 * name to a property and reading it with the getter for that column's type. Once all columns are
 * read, the ad group is passed to the inherited BandingSerivceProvider and returned.
 */
using System;
using System.Text;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorAdGroupDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorAdGroup; }
        }

        /// <summary>
        /// Builds an ad group from one row. Null and unknown columns are skipped. The typed getters
        /// require matching column types.
        /// </summary>
        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            FenvitorAdGroup adGroup = new FenvitorAdGroup();

            // Columns are read once each, in row order. If two columns map to the same case, such
            // as "ID" and "id", the later one wins.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    string fieldName = reader.GetName(i);
                    // Names are lowered with the invariant culture, so "MaxPrice", "MAXPRICE" and
                    // "maxprice" all reach the maxprice case.
                    switch (fieldName.ToLowerInvariant())
                    {
                        case "localstatus":
                            adGroup.LocalStatus = (SEMObjectStatus)reader.GetByte(i);
                            break;
                        case "localstate":
                            // LocalState is read with GetByte here, so this column must be a byte
                            // column even though the enum is also filled from wider values
                            // elsewhere.
                            adGroup.LocalState = (SEMObjectState)reader.GetByte(i);
                            break;
                        case "lastupdatetime":
                            adGroup.LastUpdateTime = reader.GetDateTime(i);
                            break;
                        case "id":
                            adGroup.ID = reader.GetInt64(i);
                            break;
                        case "parentid":
                            adGroup.ParentID = reader.GetInt64(i);
                            break;
                        case "name":
                            adGroup.Name = reader.GetString(i);
                            break;
                        case "negativewords":
                            // Negative words are stored as one encoded string and split by the
                            // Fenvitor helper.
                            adGroup.NegativeWords = XmlEncodingUtility.GetStringArray(reader.GetString(i));
                            break;
                        case "exactnegativewords":
                            adGroup.ExactNegativeWords = XmlEncodingUtility.GetStringArray(reader.GetString(i));
                            break;
                        case "status":
                            // The enum cast does no range check, so a status number with no named
                            // member is still stored.
                            adGroup.Status = (FenvitorAdGroupStatus)reader.GetInt32(i);
                            break;
                        case "maxprice":
                            // The maxprice column maps to Price and must be a double column.
                            adGroup.Price = reader.GetDouble(i);
                            break;
                        case "updatetime":
                            adGroup.UpdateTime = reader.GetDateTime(i);
                            break;
                        // AccountId comes from its own qihuaccountid column and is not copied from
                        // ID as in the account formatter.
                        case "qihuaccountid":
                            adGroup.AccountId = reader.GetInt64(i);
                            break;
                        case "pause":
                            adGroup.Pause = reader.GetBoolean(i);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The call comes after the loop, so it gets the ad group with every column already
            // applied.
            BandingSerivceProvider(adGroup);

            return adGroup;
        }
    }
}
