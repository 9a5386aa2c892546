/*
 * Reads and writes the primitives of the string file format. Integers are 32 bits in big-endian
 * byte order, and strings are a byte-count prefix followed by UTF-16 little-endian text.
 * StringItem, StringSection and StringManager build their save and load code on these.
 */
using System;
using System.Text;
using System.IO;

namespace VeldaBex.Concert.StringManager
{
	internal static class StreamExtension
	{
		private static Encoding Enc = Encoding.Unicode;

		internal static void WriteInt32(this Stream stream, int value)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream", SR.GetString(SR.StreamExtension_NullStream));
			}

			// Most significant byte first: 258 is written as 00 00 01 02.
			stream.WriteByte((byte)(((value & 0xFF000000L) >> 24)));
			stream.WriteByte((byte)(((value & 0xFF0000) >> 16)));
			stream.WriteByte((byte)(((value & 0xFF00) >> 8)));
			stream.WriteByte((byte)(value & 0xFF));
		}

		internal static int ReadInt32(this Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream", SR.GetString(SR.StreamExtension_NullStream));
			}

			return (stream.ReadByte() << 24) | (stream.ReadByte() << 16) | (stream.ReadByte() << 8) | stream.ReadByte();
		}

		internal static void WriteString(this Stream stream, string value)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream", SR.GetString(SR.StreamExtension_NullStream));
			}

			// Null is written as an empty string, so it reads back as empty, never null; "ab"
			// becomes the length 4 followed by 61 00 62 00.
			value = value ?? string.Empty;
			byte[] bs = Enc.GetBytes(value);
			stream.WriteInt32(bs.Length);
			stream.Write(bs, 0, bs.Length);
		}

		internal static string ReadString(this Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream", SR.GetString(SR.StreamExtension_NullStream));
			}

			int length = stream.ReadInt32();
			if (length < 0)
			{
				throw new InvalidDataException();
			}

			// On a seekable stream, a length beyond the remaining bytes fails before any buffer is
			// allocated.
			if (stream.CanSeek && length > stream.Length - stream.Position)
			{
				throw new EndOfStreamException();
			}

			using (MemoryStream data = new MemoryStream())
			{
				// Reads in chunks of at most 4096 bytes and loops, because Read may return fewer
				// bytes than requested.
				byte[] buffer = new byte[Math.Min(length, 4096)];
				for (int remaining = length, count; remaining > 0; remaining -= count)
				{
					count = stream.Read(buffer, 0, Math.Min(remaining, buffer.Length));
					if (count <= 0)
					{
						throw new EndOfStreamException();
					}
					data.Write(buffer, 0, count);
				}

				return Enc.GetString(data.GetBuffer(), 0, (int)data.Length);
			}
		}
	}
}
