/*
 * Builds a PhoenixAdGroup from the current row of an IDataReader, matching column names
 * case-insensitively and ignoring unknown columns. DBNull values are skipped, so those properties
 * keep their defaults. A missing Pause becomes false, and the finished object goes through
 * BandingSerivceProvider before it is returned.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using System.Data;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAdGroupDataReaderFormatter : PhoenixDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }

        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            PhoenixAdGroup adgroup = new PhoenixAdGroup();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object obj = reader[i];
                if (obj == DBNull.Value)
                    continue;
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "localstatus":
                        // This is a direct unboxing cast, so the column must hold the enum or its
                        // exact underlying type. LocalState instead goes through Convert.ToInt64
                        // and accepts any numeric type.
                        adgroup.LocalStatus = (SEMObjectStatus)obj;
                        break;
                    case "localstate":
                        adgroup.LocalState = (SEMObjectState)Convert.ToInt64(obj);
                        break;
                    case "lastupdatetime":
                        adgroup.LastUpdateTime = DateTime.Parse(obj.ToString());
                        break;
                    case "id":
                        // Unboxing to long needs a boxed Int64. A column returned as Int32 throws
                        // InvalidCastException here.
                        adgroup.ID = (long)obj;
                        break;
                    case "parentid":
                        adgroup.ParentID = (long)obj;
                        break;
                    case "name":
                        adgroup.Name = obj as string;
                        break;
                    case "excludeword":
                        adgroup.ExcludeWord = XmlEncodingUtility.GetStringArray(obj as string);
                        break;
                    case "exactnegativeword":
                        adgroup.ExactNegativeWord = XmlEncodingUtility.GetStringArray(obj as string);
                        break;
                    case "pause":
                        adgroup.Pause = Convert.ToBoolean(obj);
                        break;
                    case "status":
                        // The value is unboxed to PAdgroupStatus and then stored as an int, so the
                        // column must carry that enum's underlying type.
                        adgroup.Status = (int)(PAdgroupStatus)obj;
                        break;
                    case "maxprice":
                        adgroup.MaxPrice = Convert.ToSingle(obj);
                        break;
                    case "phoenixaccountid":
                        adgroup.AccountId = System.Convert.ToInt64(obj);
                        break;
                }
            }
            // This runs after the loop, so a pause column that is DBNull or absent still yields
            // false.
            if (adgroup.Pause == null)
                adgroup.Pause = false;
            BandingSerivceProvider(adgroup);
            return adgroup;

        }
    }
}
