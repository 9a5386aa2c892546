/*
 * Buffers trace records in memory and appends them to a log file on a timer. TraceData encodes
 * selected fields of each record as UTF-16 into a MemoryStream. Every three seconds the timer
 * calls WriteLog, which decodes the buffer, appends it to the file and drops the buffer. Both
 * paths lock the same static object, so a flush never sees a half-written record. Two lazily
 * created instances exist, one for events and one for errors.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Timers;

namespace VeldaBex.Shared.MessageManage
{
    public class FileLogListener : TextWriterTraceListener
    {
        private static FileLogListener eventListener;
        private static FileLogListener errorListener;
        private string path;
        private static object lockEventObj = new object();
        private static object lockErrorObj = new object();
        /// <summary>
        /// This lock is static and shared by both instances, so the event and error listeners also
        /// wait on each other.
        /// </summary>
        private static object syncObj = new object();

        public static FileLogListener EventListener
        {
            get
            {
                // The outer null test skips locking once the listener exists; the inner test keeps
                // two racing threads from creating two listeners.
                if (eventListener == null)
                {
                    lock (lockEventObj)
                    {
                        if (eventListener == null)
                            eventListener = new FileLogListener("VeldaBexEventLog", "EventLog");
                    }
                }
                return eventListener;
            }
        }

        public static FileLogListener ErrorListener
        {
            get
            {
                if (errorListener == null)
                {
                    lock (lockErrorObj)
                    {
                        // The date is read at first access, so this instance keeps that day's file
                        // name for the rest of the process.
                        if (errorListener == null)
                            errorListener = new FileLogListener("VeldaBexErrorLog", string.Format("ErrorLog{0}", DateTime.Today.ToString("yyyyMMdd")));
                    }
                }
                return errorListener;
            }
        }

        private FileLogListener(string folder, string fileName)
        {
            // The timer runs for the object's lifetime, so buffered records reach disk roughly
            // three seconds after being traced.
            timer = new System.Timers.Timer(3000);
            timer.Elapsed += timer_Elapsed;
            timer.Enabled = true;
            string fileNameString = fileName;
            path = CreateWriter(folder, fileNameString);
            Filter = new EventTypeFilter(SourceLevels.All);
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            WriteLog();
        }

        [Browsable(false)]
        public void WriteLog()
        {
            lock (syncObj)
            {

                if (reportCache != null) // there is something to do.
                {
                    try
                    {

                        // Assigning the inherited Writer makes WriteLine and Flush target this
                        // file. The using block closes the file after each flush, so it is not
                        // held open between ticks.
                        using (Writer = new StreamWriter(path, true)) // new set of data.
                        {
                            UnicodeEncoding uniEncoding = new UnicodeEncoding();
                            byte[] writeByteCache = reportCache.ToArray();

                            WriteLine(uniEncoding.GetString(writeByteCache));
                            Flush();
                        }
                    }
                    catch (IOException ioe)
                    {
                        throw ioe;
                    }
                    finally
                    {
                        // The buffer is dropped whether or not the write succeeded, so records
                        // from a failed write are not retried.
                        if (reportCache != null)
                        {
                            reportCache.Close();
                            reportCache = null;
                        }
                    }
                }
            }
        }
        volatile MemoryStream reportCache;
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            lock (syncObj)
            {
                if (Filter == null || Filter.ShouldTrace(eventCache, source, eventType, id, null, null, null, data))
                {
                    if (reportCache == null)
                        reportCache = new MemoryStream();
                    UnicodeEncoding uniEncoding = new UnicodeEncoding();
                    // Only entries 0, 2 and 3 of data are written, joined by colons, so the array
                    // needs at least four entries. UTF-16 here matches the UnicodeEncoding that
                    // WriteLog decodes with.
                    byte[] writeByteCache = uniEncoding.GetBytes(data[0].ToString() + ":" + data[2].ToString() + ":" + data[3].ToString() + Environment.NewLine);

                    int i = 0;
                    while (i < writeByteCache.Length)
                        reportCache.WriteByte(writeByteCache[i++]);
                }
            }
        }

        private System.Timers.Timer timer;
        private static string CreateWriter(string folder, string fileName)
        {
            return Path.Combine(VeldaBexConstants.GetGenericPath(folder), fileName);
        }

    }
}
