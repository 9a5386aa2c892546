/*
 * Builds a FenvitorAgency from one data-reader row. Column names are matched case-insensitively
 * and DBNull columns are skipped. The password column is decrypted with CryptoHelper, and the
 * shared service site is bound before the agency is returned.
 */
using System;
using System.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Utils;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorAgencyDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorAgency; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            FenvitorAgency agency = new FenvitorAgency();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object field = reader[i];
                if (field != DBNull.Value)
                {
                    string fieldName = reader.GetName(i);
                    switch (fieldName.ToLowerInvariant())
                    {
                        case "localstatus":
                            agency.LocalStatus = (SEMObjectStatus)Convert.ToByte(field);
                            break;
                        case "localstate":
                            agency.LocalState = (SEMObjectState)Convert.ToInt64(field);
                            break;
                        case "lastupdatetime":
                            agency.LastUpdateTime = DateTime.Parse(field.ToString());
                            break;
                        case "id":
                            // The field is unboxed directly, so the id column must hold a 64-bit
                            // integer; any other type throws InvalidCastException.
                            agency.ID = (Int64)field;
                            break;
                        case "username":
                            // Column order interacts with the Name setter. If username is read
                            // before id, the setter first assigns a hash-derived ID, which the id
                            // column then overwrites. If id comes first and is positive, no hash
                            // is computed.
                            agency.Name = field as string;
                            break;
                        case "password":
                            // The stored value goes through CryptoHelper.Decrypt, so Password
                            // holds the decrypted text.
                            agency.Password = CryptoHelper.Decrypt(field as string);
                            break;
                        default:
                            break;
                    }
                }
            }

            BandingSerivceProvider(agency);

            return agency;
        }
    }
}
