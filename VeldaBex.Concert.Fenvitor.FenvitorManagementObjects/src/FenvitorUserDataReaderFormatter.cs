/*
 * Builds a FenvitorUser from the current row of an IDataReader by matching each column name to a
 * property and converting its value. Columns with other names have no effect. The apikey and
 * password columns are passed through CryptoHelper.Decrypt before they are set, and once all
 * columns are read the object goes to BandingSerivceProvider and is returned.
 */
using System;
using System.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Utils;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 针对<see cref="FenvitorUser"/>的格式化类。
    /// </summary>
    public class FenvitorUserDataReaderFormatter : FenvitorDataReaderFormatter
    {
        /// <summary>
        /// 获取类型。
        /// </summary>
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorUser; }
        }

        /// <summary>
        /// 反序列化。
        /// </summary>
        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            // Columns holding DBNull are skipped, so those properties keep the defaults of a new
            // FenvitorUser.
            FenvitorUser fenvitorUser = new FenvitorUser();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                object value = reader[i];

                if (value == DBNull.Value)
                    continue;

                // Lower-casing the column name lets "UserName", "USERNAME" and "username" reach
                // the same case.
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "localstatus":
                        // The status columns are converted; a numeric id column must come back as
                        // a 64-bit long, or its cast throws.
                        fenvitorUser.LocalStatus = (SEMObjectStatus)Convert.ToByte(value);
                        // Convert.ToByte throws OverflowException for a value above 255 or below
                        // 0.
                        break;
                    case "localstate":
                        fenvitorUser.LocalState = (SEMObjectState)Convert.ToInt64(value);
                        break;
                    case "lastupdatetime":
                        // The value is turned into a string and parsed with the current culture's
                        // date rules.
                        fenvitorUser.LastUpdateTime = DateTime.Parse(value.ToString());
                        break;
                    case "id":
                        fenvitorUser.ID = (long)value;
                        break;
                    case "parentid":
                        fenvitorUser.ParentID = (long)value;
                        break;
                    case "username":
                        // A non-string value leaves UserName null instead of throwing.
                        fenvitorUser.UserName = value as string;
                        break;
                    case "apikey":
                        // The apikey column is stored in DevToken.
                        fenvitorUser.DevToken = CryptoHelper.Decrypt(value as string);
                        break;
                    case "password":
                        fenvitorUser.Password = CryptoHelper.Decrypt(value as string);
                        break;
                }
            }

            // Runs after the loop, so it receives the object with every column already applied.
            BandingSerivceProvider(fenvitorUser);

            return fenvitorUser;
        }
    }
}
