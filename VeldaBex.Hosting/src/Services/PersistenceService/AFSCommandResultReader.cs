using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.Services.PersistenceService
{
    /// <summary>
    /// A data reader over result sets copied into memory, so it can be cached, copied or sent
    /// over WCF. Reset moves back before the first row of the first result set.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/PersistenceService")]
    [KnownType(typeof(AFSCommandResultNullField))]
    public class AFSCommandResultReader : IDataReader
    {
        [DataMember]
        private List<string[]> fieldNames = new List<string[]>();

        [DataMember]
        private List<List<AFSCommandResultRow>> resultSets = new List<List<AFSCommandResultRow>>();

        /// <summary>
        /// Index of the current result set, and number of its rows read so far.
        /// </summary>
        private int resultIndex;
        private int position;
        private bool closed;

        public AFSCommandResultReader()
        {
        }

        /// <summary>
        /// Copies every remaining row of every result set of the reader.
        /// </summary>
        public AFSCommandResultReader(IDataReader reader)
        {
            do
            {
                string[] names = new string[reader.FieldCount];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = reader.GetName(i);
                }
                List<AFSCommandResultRow> rows = new List<AFSCommandResultRow>();
                while (reader.Read())
                {
                    object[] values = new object[names.Length];
                    reader.GetValues(values);
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (values[i] == null || values[i] is DBNull)
                        {
                            values[i] = new AFSCommandResultNullField();
                        }
                    }
                    rows.Add(new AFSCommandResultRow(values));
                }
                fieldNames.Add(names);
                resultSets.Add(rows);
            }
            while (reader.NextResult());
        }

        public void Reset()
        {
            resultIndex = 0;
            position = 0;
            closed = false;
        }

        private string[] CurrentNames
        {
            get { return resultIndex < fieldNames.Count ? fieldNames[resultIndex] : new string[0]; }
        }

        private object[] CurrentValues
        {
            get
            {
                if (resultIndex >= resultSets.Count || position == 0 || position > resultSets[resultIndex].Count)
                {
                    throw new InvalidOperationException();
                }
                return resultSets[resultIndex][position - 1].Values;
            }
        }

        #region IDataReader Members

        public bool Read()
        {
            if (closed || resultIndex >= resultSets.Count || position >= resultSets[resultIndex].Count)
            {
                return false;
            }
            position++;
            return true;
        }

        public bool NextResult()
        {
            if (closed || resultIndex + 1 >= resultSets.Count)
            {
                return false;
            }
            resultIndex++;
            position = 0;
            return true;
        }

        public void Close()
        {
            closed = true;
        }

        public int Depth
        {
            get { return 0; }
        }

        public bool IsClosed
        {
            get { return closed; }
        }

        public int RecordsAffected
        {
            get { return -1; }
        }

        public DataTable GetSchemaTable()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            Close();
        }

        #endregion

        #region IDataRecord Members

        public int FieldCount
        {
            get { return CurrentNames.Length; }
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public string GetName(int i)
        {
            return CurrentNames[i];
        }

        public int GetOrdinal(string name)
        {
            string[] names = CurrentNames;
            for (int i = 0; i < names.Length; i++)
            {
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public object GetValue(int i)
        {
            object value = CurrentValues[i];
            return value is AFSCommandResultNullField ? DBNull.Value : value;
        }

        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public bool IsDBNull(int i)
        {
            return GetValue(i) is DBNull;
        }

        public Type GetFieldType(int i)
        {
            if (resultIndex < resultSets.Count)
            {
                foreach (AFSCommandResultRow row in resultSets[resultIndex])
                {
                    if (!(row.Values[i] is AFSCommandResultNullField))
                    {
                        return row.Values[i].GetType();
                    }
                }
            }
            return typeof(object);
        }

        public string GetDataTypeName(int i)
        {
            return GetFieldType(i).Name;
        }

        public bool GetBoolean(int i)
        {
            return Convert.ToBoolean(GetValue(i));
        }

        public byte GetByte(int i)
        {
            return Convert.ToByte(GetValue(i));
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            byte[] data = (byte[])GetValue(i);
            if (buffer == null)
            {
                return data.Length;
            }
            int count = (int)Math.Max(0, Math.Min(length, data.Length - fieldOffset));
            Array.Copy(data, fieldOffset, buffer, bufferoffset, count);
            return count;
        }

        public char GetChar(int i)
        {
            return Convert.ToChar(GetValue(i));
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            string data = GetString(i);
            if (buffer == null)
            {
                return data.Length;
            }
            int count = (int)Math.Max(0, Math.Min(length, data.Length - fieldoffset));
            data.CopyTo((int)fieldoffset, buffer, bufferoffset, count);
            return count;
        }

        public IDataReader GetData(int i)
        {
            throw new NotSupportedException();
        }

        public DateTime GetDateTime(int i)
        {
            return Convert.ToDateTime(GetValue(i));
        }

        public decimal GetDecimal(int i)
        {
            return Convert.ToDecimal(GetValue(i));
        }

        public double GetDouble(int i)
        {
            return Convert.ToDouble(GetValue(i));
        }

        public float GetFloat(int i)
        {
            return Convert.ToSingle(GetValue(i));
        }

        public Guid GetGuid(int i)
        {
            object value = GetValue(i);
            return value is Guid ? (Guid)value : new Guid(Convert.ToString(value));
        }

        public short GetInt16(int i)
        {
            return Convert.ToInt16(GetValue(i));
        }

        public int GetInt32(int i)
        {
            return Convert.ToInt32(GetValue(i));
        }

        public long GetInt64(int i)
        {
            return Convert.ToInt64(GetValue(i));
        }

        public string GetString(int i)
        {
            return Convert.ToString(GetValue(i));
        }

        #endregion
    }
}
