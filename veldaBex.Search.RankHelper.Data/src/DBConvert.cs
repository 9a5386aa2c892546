using System;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace veldaBex.Search.RankHelper.Data
{
	public static class DBConvert
	{
		/// <summary>
		/// Null and DBNull both become DateTime.MinValue, which ToDBValue(DateTime) maps back to
		/// DBNull, so a NULL survives a read-then-write round trip.
		/// </summary>
		public static System.DateTime ToDateTime(object dbValue)
		{
			if (dbValue == null || dbValue == DBNull.Value)
			{
				return System.DateTime.MinValue;
			}
			return Convert.ToDateTime(dbValue);
		}

		public static object ToDBValue(DateTime time)
		{
			if (time == DateTime.MinValue)
			{
				return System.DBNull.Value;
			}
			return time;
		}

		/// <summary>
		/// Empty text is stored as NULL just like null, and GetString reads NULL back as "", so
		/// null and "" cannot be told apart after a round trip.
		/// </summary>
		public static object ToDBValue(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return DBNull.Value;
			}
			return value;
		}
		/// <summary>
		/// Both a null array and a zero-length array are written as NULL.
		/// </summary>
		public static object ToDBValue(byte[] value)
		{
			if (value == null)
			{
				return DBNull.Value;
			}
			if (value.Length <= 0)
			{
				return DBNull.Value;
			}
			return value;
		}
		/// <summary>
		/// Int32.MinValue is the same sentinel that ToInt32 and GetInt32 return for NULL, so that
		/// exact number is always stored as NULL.
		/// </summary>
		public static object ToDBValue(int d)
		{
			if (d == Int32.MinValue)
			{
				return System.DBNull.Value;
			}
			return d;
		}

		public static object ToDBValue(long ld)
		{
			if (ld == Int64.MinValue)
			{
				return System.DBNull.Value;
			}
			return ld;
		}

		public static object ToDBValue(decimal d)
		{
			if (d == System.Decimal.MinValue)
			{
				return System.DBNull.Value;
			}
			return d;
		}
		public static object ToDBValue(double d)
		{
			if (d == System.Double.MinValue)
			{
				return System.DBNull.Value;
			}
			return d;

		}

		/// <summary>
		/// Convert.ToInt32 accepts any convertible value, e.g. a boxed long 42 from SQLite or the
		/// string "42".
		/// </summary>
		public static int ToInt32(object dbValue)
		{
			if (dbValue == null || dbValue == DBNull.Value)
			{
				return Int32.MinValue;
			}
			return Convert.ToInt32(dbValue);
		}

		public static long ToInt64(object dbValue)
		{
			if (dbValue == null || dbValue == DBNull.Value)
			{
				return Int64.MinValue;
			}
			return Convert.ToInt64(dbValue);
		}

		/// <summary>
		/// Null or empty text gives 0, not a sentinel; other text is parsed with the current
		/// culture.
		/// </summary>
		public static double ToDouble(string dbValue)
		{
			if (string.IsNullOrEmpty(dbValue))
			{
				return 0;
			}
			return Convert.ToDouble(dbValue);
		}
		/// <summary>
		/// Only DBNull is mapped to 0 here; the by-name GetDouble relies on this.
		/// </summary>
		public static double ToDouble(object dbValue)
		{
			if (dbValue == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToDouble(dbValue);
		}

		public static decimal ToDecimal(string dbValue)
		{
			if (string.IsNullOrEmpty(dbValue))
			{
				return 0;
			}
			return Convert.ToDecimal(dbValue);
		}
		public static decimal ToDecimal(object dbValue)
		{
			if (dbValue == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToDecimal(dbValue);
		}
		/// <summary>
		/// IsDBNull is checked first so the typed getter is never called on a NULL column.
		/// </summary>
		public static System.DateTime GetDateTime(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
			{
				return System.DateTime.MinValue;
			}
			return dataReader.GetDateTime(i);
		}

		/// <summary>
		/// Reads through the indexer as an object and reuses ToDateTime's null handling.
		/// </summary>
		public static System.DateTime GetDateTime(System.Data.IDataReader dataReader, string name)
		{
			return DBConvert.ToDateTime(dataReader[name]);
		}


		public static int GetInt32(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
			{
				return Int32.MinValue;
			}
			return dataReader.GetInt32(i);
		}

		public static long GetInt64(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
			{
				return Int64.MinValue;
			}
			return dataReader.GetInt64(i);
		}

		public static int GetInt32(System.Data.IDataReader dataReader, string name)
		{
			return DBConvert.ToInt32(dataReader[name]);
		}

		public static string GetString(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
				return "";
			return dataReader.GetString(i);
		}

		/// <summary>
		/// Any non-NULL value, whatever its column type, is returned as its ToString text.
		/// </summary>
		public static string GetString(System.Data.IDataReader dataReader, string name)
		{
			if (dataReader[name] == DBNull.Value)
			{
				return string.Empty;
			}
			return dataReader[name].ToString();
		}
		public static decimal GetDecimal(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
			{
				return System.Decimal.MinValue;
			}
			return dataReader.GetDecimal(i);
		}
		public static decimal GetDecimal(System.Data.IDataReader dataReader, string name)
		{
			return DBConvert.ToDecimal(dataReader[name]);
		}

		public static double GetDouble(System.Data.IDataReader dataReader, int i)
		{
			if (dataReader.IsDBNull(i))
			{
				return Double.MinValue;
			}
			return dataReader.GetDouble(i);
		}

		public static double GetDouble(System.Data.IDataReader dataReader, string name)
		{
			return DBConvert.ToDouble(dataReader[name]);
		}

		public static byte[] GetByte(System.Data.IDataReader dataReader, int i)
		{
			byte[] result = new byte[i];
			if (dataReader.IsDBNull(i))
				return result;
			return new byte[] { dataReader.GetByte(i) };
		}

		public static string GetShortDateTime(DateTime date)
		{
			return "";
		}
	}
}
