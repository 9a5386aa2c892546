/*
 * Compresses and restores WCF message bodies. Compress gzips the body's UTF-8 XML, stores it as
 * Base64 text in a CompressedData element, and keeps that form only when it is shorter, marking it
 * with an empty-namespace "Compressed" header. Decompress returns unmarked messages unchanged and
 * otherwise reverses these steps. Both build a new message from the chosen XML and copy headers
 * and properties onto it, because reading the source body consumes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using VeldaBex.Logging;
using ICSharpCode.SharpZipLib.GZip;

namespace VeldaBex.Hosting.Services
{
    internal static class MessageHelper
    {
        public static Message Compress(Message message)
        {
            if (message == null)
                return null;

            // Timing and size logging happen only when debug logging is enabled; otherwise timer
            // stays null.
            var writeLog = Logger.IncludeLevel(Level.Debug);

            Stopwatch timer = null;
            if (writeLog)
            {
                timer = new Stopwatch();
                timer.Start();
            }

            XmlDictionaryReader reader = message.GetReaderAtBodyContents();
            reader.MoveToContent();
            // ReadOuterXml keeps the body's root element, so the uncompressed path can rebuild the
            // same body.
            var readerStr = reader.ReadOuterXml();

            var sw = new StringBuilder();
            using (var xtw = new XmlTextWriter(new StringWriter(sw)))
            {
                var ms = new MemoryStream();
                // The gzip stream must close before ms.ToArray so its trailer is written;
                // MemoryStream.ToArray still works on a closed stream.
                using (var gzip = new GZipOutputStream(ms))
                {
                    var bytes = Encoding.UTF8.GetBytes(readerStr);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                xtw.WriteStartElement("CompressedData");
                xtw.WriteString(Convert.ToBase64String(ms.ToArray()));
                xtw.WriteEndElement();

                ms.Dispose();
            }

            // Compares character counts of the wrapped Base64 text and the raw XML, e.g. 300
            // characters compressing to a 400-character wrapper keeps the raw XML.
            bool isCompressed = sw.Length < readerStr.Length;
            var xr = new XmlTextReader(new StringReader(
                 isCompressed ? sw.ToString() : readerStr.ToString()));

            var result = Message.CreateMessage(message.Version, null, xr);
            result.Headers.CopyHeadersFrom(message);
            foreach (string key in message.Properties.Keys)
            {
                result.Properties.Add(key, message.Properties[key]);
            }

            if (isCompressed)
            {
                // The header is named "Compressed" in the empty namespace with the value
                // "CompressedData"; Decompress matches by name and namespace only.
                var header = new MessageHeader<string>("CompressedData");
                result.Headers.Add(header.GetUntypedHeader("Compressed", string.Empty));
            }

            if (writeLog)
            {
                if (isCompressed)
                {
                    Logger.WriterLog(string.Format("Message Size: {0} [Compressed from {1}] Elapsed: {2}",
                        sw.Length, readerStr.Length, timer.Elapsed.ToString()), Level.Debug);
                }
                else
                {
                    Logger.WriterLog(string.Format("Message Size: {0} Elapsed: {1}",
                        readerStr.Length, timer.Elapsed.ToString()), Level.Debug);
                }

                timer.Stop();
                timer = null;
            }

            return result;
        }
        public static Message Decompress(Message message)
        {
            if (message == null)
                return null;

            // FindHeader returns -1 when no such header exists.
            int index = message.Headers.FindHeader("Compressed", string.Empty);
            if (index == -1)  //元のメッセージ
                return message;

            var writeLog = Logger.IncludeLevel(Level.Debug);

            Stopwatch timer = null;
            if (writeLog)
            {
                timer = new Stopwatch();
                timer.Start();

            }


            XmlReader reader = message.GetReaderAtBodyContents();
            reader.MoveToContent();
            // ReadInnerXml returns only the Base64 text inside the CompressedData wrapper.
            var readerStr = reader.ReadInnerXml();

            var bytes = Convert.FromBase64String(readerStr);

            var ms = new MemoryStream(bytes);
            var ms2 = new MemoryStream();

            using (var gzip = new GZipInputStream(ms))
            {
                byte[] buffer = new byte[8192];
                // Copies in 8192-byte chunks until Read returns 0 at the end of the gzip data.
                for (; ; )
                {
                    int len = gzip.Read(buffer, 0, 8192);
                    if (len == 0)
                    {
                        break;
                    }
                    ms2.Write(buffer, 0, len);
                }
            }

            var decodeStr = Encoding.UTF8.GetString(ms2.ToArray());

            // The decompressed size is captured here, before ms2 is disposed.
            long fullMessageSize = writeLog ? ms2.Length : 0;

            ms.Dispose();
            ms2.Dispose();

            // Removing the marker before copying headers keeps the result from looking compressed
            // again.
            message.Headers.RemoveAt(index);
            var xr = new XmlTextReader(new StringReader(decodeStr));
            // With no resolver, external references in the decompressed XML are not fetched.
            xr.XmlResolver = null;
            var result = Message.CreateMessage(message.Version, null, xr);
            result.Headers.CopyHeadersFrom(message);
            foreach (string key in message.Properties.Keys)
            {
                result.Properties.Add(key, message.Properties[key]);
            }

            if (writeLog)
            {
                Logger.WriterLog(string.Format("Decompressed Message Size: {0} ({1}) Elapsed: {2}",fullMessageSize, bytes.Length, timer.Elapsed.ToString()), Level.Debug);
                timer.Stop();
                timer = null;
            }

            return result;
        }

    }
}
