/*
 * Builds a PhoenixUser from the current row of an IDataReader. Each non-null column is matched by
 * its lower-cased name, converted to the property's type, and the token and password are decrypted
 * with CryptoHelper. BandingSerivceProvider is then called on the filled user.
 */
#region using libraries

using System;
using System.Data;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Utils;

#endregion

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixUserDataReaderFormatter : PhoenixDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixUser; }
        }

        #region abstract methods implements

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            var user = new PhoenixUser();

            // Every column is visited; a column whose name has no case below is ignored.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var value = reader[i];

                // DBNull columns are skipped, so that property keeps its PhoenixUser default.
                if (value != DBNull.Value)
                {
                    // Lower-casing makes "UserName", "USERNAME" and "username" all match the same
                    // case.
                    switch (reader.GetName(i).ToLowerInvariant())
                    {
                        case "localstatus":
                            // Direct unboxing needs the boxed value to be the enum's underlying
                            // type, unlike LocalState below, where Convert.ToInt64 accepts any
                            // numeric column type.
                            user.LocalStatus = (SEMObjectStatus) value;
                            break;
                        case "localstate":
                            user.LocalState = (SEMObjectState)Convert.ToInt64(value);
                            break;
                        case "lastupdatetime":
                            user.LastUpdateTime = DateTime.Parse(value.ToString());
                            break;
                        case "id":
                            // Unboxing to long needs a 64-bit column; a boxed int throws
                            // InvalidCastException.
                            user.ID = (long) value;
                            break;
                        case "username":
                            // "as string" yields null rather than throwing when the column is not
                            // a string.
                            user.UserName = value as string;
                            break;
                        case "token":
                            user.Token = CryptoHelper.Decrypt(value as string);
                            break;
                           case "password":
                             user.Password = CryptoHelper.Decrypt(value as string);
                            break;
                        case "question":
                            user.Question = value as string;
                            break;
                        case "answer":
                            user.Answer = value as string;
                            break;
                        case "idcstatus":
                            // Unboxing needs a boxed bool, such as a bit column.
                            user.IDCStatus = (bool)value;
                            break;
                    }
                }
            }

            BandingSerivceProvider(user);

            return user;
        }

        #endregion
    }
}
