/*
 * Fetches six kinds of tracking report for a uid and date range from a service client, each reply
 * being a gzip-compressed byte array, and turns it into a DataTable. Each public report method
 * opens a new client and makes one call. It disposes the client, then passes the bytes to
 * RetrieveDataSetDecompress. That method calls Decompress to unpack the gzip data, then
 * deserializes the result with BinaryFormatter. Its ReportTableBinder rejects any type outside a
 * fixed set. No state is shared between calls.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using VeldaBex.Concert.TrackingAnalysis.ServiceProxy;

namespace VeldaBex.Concert.TrackingAnalysis.Provider
{
	/// <summary>
	/// Retrieves tracking reports from the tracking report service and
	/// returns them as data tables.
	/// </summary>
	public class TrackingAnalysisProvider
	{
		private static string serviceName = "TrackingReportService";
		private static int retryTimes = 1;

		public TrackingAnalysisProvider()
		{
		}

		public DataTable GetHourlyReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			// The client is disposed at the end of this using block, before decompression starts;
			// every report method below follows the same pattern with a different service call.
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetHourlyReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		public DataTable GetLandingPageReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetLandingPageReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		public DataTable GetCityReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetCityReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		public DataTable GetSearchQueryReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetSearchQueryReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		public DataTable GetBrowserReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetBrowserReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		public DataTable GetOSReport(int uid, DateTime startDate, DateTime endDate)
		{
			byte[] binaryData;
			using (TrackingReportServiceClient client = new TrackingReportServiceClient())
			{
				binaryData = client.GetOSReport(uid, startDate, endDate);
			}
			return RetrieveDataSetDecompress(binaryData);
		}

		/// <summary>
		/// Decompresses the service reply and turns it back into a data table.
		/// </summary>
		private DataTable RetrieveDataSetDecompress(byte[] binaryData)
		{
			DataTable table = null;
			using (MemoryStream stream = new MemoryStream(Decompress(binaryData)))
			{
				IFormatter formatter = new BinaryFormatter();
				// The binder must be set before Deserialize runs, since it is asked to resolve
				// each type name in the stream; a type it rejects makes Deserialize throw
				// SerializationException out of this method.
				formatter.Binder = new ReportTableBinder();
				object result = formatter.Deserialize(stream);
				// The cast throws InvalidCastException if the root object in the stream is not a
				// DataTable.
				table = (DataTable)result;
				((DataTable)result).Dispose();
			}
			return table;
		}

		/// <summary>
		/// Unpacks gzip compressed data.
		/// </summary>
		private byte[] Decompress(byte[] data)
		{
			byte[] result;
			using (MemoryStream inputStream = new MemoryStream())
			{
				// The compressed bytes are copied into a stream and rewound to position 0 so
				// GZipStream reads from the start; a null array throws here.
				inputStream.Write(data, 0, data.Length);
				inputStream.Position = 0L;
				// leaveOpen is true, so inputStream stays open until its own using block closes
				// it.
				using (GZipStream zipStream = new GZipStream(inputStream, CompressionMode.Decompress, true))
				{
					byte[] buffer = new byte[1024];
					using (MemoryStream outputStream = new MemoryStream())
					{
						// Reads up to 1024 bytes at a time until Read returns 0 at the end of the
						// decompressed data; for example, 2500 decompressed bytes could arrive as
						// 1024, 1024 and 452.
						int bytesRead = zipStream.Read(buffer, 0, buffer.Length);
						while (bytesRead > 0)
						{
							outputStream.Write(buffer, 0, bytesRead);
							bytesRead = zipStream.Read(buffer, 0, buffer.Length);
						}
						result = outputStream.ToArray();
					}
					buffer = new byte[0];
				}
			}
			GC.Collect();
			return result;
		}

		/// <summary>
		/// Limits the types read from a report reply to those a data table is made of.
		/// </summary>
		private sealed class ReportTableBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The assembly-qualified name is rebuilt from both parts; with throwOnError false,
				// GetType returns null for a name it cannot resolve, and the check below turns
				// that into a SerializationException.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type))
				{
					throw new SerializationException("Unexpected type in report data: " + typeName);
				}
				return type;
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays are judged by their innermost element type, so int[][] is checked as int.
				while (type.IsArray)
				{
					type = type.GetElementType();
				}
				if (type.IsPrimitive || type.IsEnum || type == typeof(object) || type == typeof(string)
					|| type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan)
					|| type == typeof(DateTimeOffset) || type == typeof(Guid) || type == typeof(DBNull)
					|| type == typeof(Version))
				{
					return true;
				}
				// UnitySerializationHolder is matched by full name; BinaryFormatter uses it to
				// carry values such as Type and DBNull in the stream.
				if (type == typeof(System.Collections.Hashtable) || type == typeof(System.Collections.ArrayList)
					|| type == typeof(System.Collections.BitArray) || type.FullName == "System.UnitySerializationHolder")
				{
					return true;
				}
				// Any other type must be in System.Data or System.Data.SqlTypes, and DataSet
				// itself is excluded, so a reply holding a DataSet fails at binding.
				return type != typeof(DataSet) && (type.Namespace == "System.Data" || type.Namespace == "System.Data.SqlTypes");
			}
		}
	}
}
