/*
 * Builds a FenvitorAccount from one data-reader row. Column names are matched case-insensitively,
 * DBNull columns are skipped and unknown columns are ignored, so any property without a matching
 * column keeps its default. The finished object is passed to the base class's
 * BandingSerivceProvider before it is returned.
 */
using System;
using System.Text;
using System.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorAccountDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorAccount; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            FenvitorAccount acc = new FenvitorAccount();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object field = reader[i];
                // DBNull columns are skipped here because Convert.ToByte and Convert.ToDecimal
                // cannot convert DBNull.
                if (field != DBNull.Value)
                {
                    string fieldName = reader.GetName(i);
                    switch (fieldName.ToLowerInvariant())
                    {
                        case "localstatus":
                            // Convert is used instead of typed getters, so any numeric column type
                            // whose value fits works; for example, a stored Int32 of 3 becomes
                            // (SEMObjectStatus)3.
                            acc.LocalStatus = (SEMObjectStatus)Convert.ToByte(field);
                            break;
                        case "localstate":
                            acc.LocalState = (SEMObjectState)Convert.ToInt64(field);
                            break;
                        case "lastupdatetime":
                            // The value is parsed from the field's text, so the column can be a
                            // date or a string that DateTime.Parse accepts under the current
                            // culture.
                            acc.LastUpdateTime = DateTime.Parse(field.ToString());
                            break;
                        case "id":
                            acc.ID = Convert.ToInt64(field);
                            // The account's own id also serves as its AccountId, so both are equal
                            // for every account loaded here.
                            acc.AccountId = acc.ID;
                            break;
                        case "parentid":
                            acc.ParentID = Convert.ToInt64(field);
                            break;
                        case "budget":
                            // The value is read through decimal before narrowing to double, so a
                            // decimal money column converts without going through text.
                            acc.Budget = (double)Convert.ToDecimal(field);
                            break;
                        case "excludeips":
                            // This column is read with GetString, so it must hold text;
                            // XmlEncodingUtility.GetStringArray turns that text into the
                            // ExcludeIpList array.
                            string excludeIps = reader.GetString(i);
                            acc.ExcludeIpList = XmlEncodingUtility.GetStringArray(excludeIps);
                            break;
                        case "balance":
                            acc.Balance = (double)Convert.ToDecimal(field);
                            break;
                        case "domains":
                            acc.AllowDomain = field.ToString();
                            break;
                        
                        default:
                            break;
                    }
                }
            }

            BandingSerivceProvider(acc);

            return acc;
        }
    }
}
