/*
 * Turns the current row of an IDataReader into SEM objects. GetSEMSimpleObject reads an id and,
 * when more columns exist, a detail type. GetValidationResult chooses an XML deserialization
 * target from a type code in the second column. GetSEMObjectFromDataReader switches on
 * SEMObjectDetailType and hands the reader to a per-type converter, and each converter forwards to
 * a static method on the matching object class. The _AllowNullRows variant returns null for a row
 * whose Id is DBNull before any converter is called.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Text;
    using System.Data;
    using System.Xml.Serialization;
    using VeldaBex.SEMObjects;
    using VeldaBex.PhoenixManagementObjects;

    static class DataReaderToObjectUtility
    {
        public static SEMSimpleObject GetSEMSimpleObject(IDataReader reader)
        {
            // The id is parsed from the column's string form, so a DBNull value becomes an empty
            // string and Int64.Parse throws FormatException.
            Int64 id = Int64.Parse(reader["id"].ToString());
            // Any result set with more than one column must contain "ObjectDetailType". A
            // single-column result yields an object that carries only the id.
            if (reader.FieldCount > 1)
            {
                string objectTypeString = reader["ObjectDetailType"] as String;
                // Enum.Parse needs the column text to name an enum member or hold a numeric
                // string. A null value throws ArgumentNullException and an unknown name throws
                // ArgumentException.
                SEMObjectDetailType objectType = (SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType), objectTypeString);
                return new SEMSimpleObject(id, objectType);
            }

            return new SEMSimpleObject(id);
        }

        public static SEMObjectValidationResult GetValidationResult(IDataReader reader)
        {
            // Column 0 holds the serialized result and column 1 a byte type code. Casting the byte
            // to the enum succeeds even when the value is not defined.
            string resultXml = reader.GetString(0);
            ValidationResultType type = (ValidationResultType)reader.GetByte(1);
            switch (type)
            {
                case ValidationResultType.Error:
                    return XmlEncodingUtility.GetObjectFromXml<SEMObjectValidationError>(resultXml);

                case ValidationResultType.Warning:
                    return XmlEncodingUtility.GetObjectFromXml<SEMObjectValidationWarning>(resultXml);

                case ValidationResultType.DownloadError:
                    return XmlEncodingUtility.GetObjectFromXml<DownloadError>(resultXml);

                // Any type code other than Error, Warning and DownloadError, including undefined
                // values, is deserialized as UploadError.
                default:
                    return XmlEncodingUtility.GetObjectFromXml<UploadError>(resultXml);

            }
        }

        public static SEMObjectBase GetSEMObjectFromDataReader_AllowNullRows(IDataReader reader, SEMObjectDetailType type, bool hasPerformanceData)
        {
            // A DBNull Id stops the row here, so the type converters are never handed an empty
            // row.
            if (reader["Id"] == DBNull.Value)
            {
                return null;
            }

            return DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, type, hasPerformanceData);
        }

        /// <summary>
        /// Only the six Phoenix types listed below are supported. Any other detail type throws
        /// NotImplementedException with the type's name.
        /// </summary>
        public static SEMObjectBase GetSEMObjectFromDataReader(IDataReader reader, SEMObjectDetailType type, bool hasPerformanceData)
        {
            SEMObjectBase retVal = null;
            switch (type)
            {
                case SEMObjectDetailType.PhoenixUser:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixUser(reader);
                    break;

                case SEMObjectDetailType.PhoenixAccount:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixAccount(reader);
                    break;

                case SEMObjectDetailType.PhoenixCampaign:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixCampaign(reader);
                    break;

                case SEMObjectDetailType.PhoenixAdGroup:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixAdGroup(reader);
                    break;

                case SEMObjectDetailType.PhoenixOrderItem:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixOrderItem(reader);
                    break;

                case SEMObjectDetailType.PhoenixAd:
                    retVal = DataReaderToObjectUtility.ConvertReaderToPhoenixAd(reader);
                    break;

                default:
                    throw new NotImplementedException(type.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// This and the following converters add no logic of their own: each one passes the reader
        /// unchanged to the static converter on its object class.
        /// </summary>
        public static PhoenixUser ConvertReaderToPhoenixUser(IDataReader reader)
        {
            return PhoenixUser.ConvertReaderToPhoenixUser(reader);
        }

        public static PhoenixAccount ConvertReaderToPhoenixAccount(IDataReader reader)
        {
            return PhoenixAccount.ConvertReaderToPhoenixAccount(reader);
        }

        public static PhoenixCampaign ConvertReaderToPhoenixCampaign(IDataReader reader)
        {
            return PhoenixCampaign.ConvertReaderToPhoenixCampaign(reader);
        }

        public static PhoenixAdGroup ConvertReaderToPhoenixAdGroup(IDataReader reader)
        {
            return PhoenixAdGroup.ConvertReaderToPhoenixAdGroup(reader);
        }

        public static PhoenixOrderItem ConvertReaderToPhoenixOrderItem(IDataReader reader)
        {
            return PhoenixOrderItem.ConvertReaderToPhoenixOrderItem(reader);
        }

        public static PhoenixAd ConvertReaderToPhoenixAd(IDataReader reader)
        {
            return PhoenixAd.ConvertReaderToPhoenixAd(reader);
        }
    }
}
