/*
 * Writes timestamped error records to a per-day log file in a backup folder under the local
 * application data folder, through one shared instance. Instance creates the logger lazily under a
 * lock. The constructor builds the directory path, names the file by the current date and installs
 * the trace listener that every write goes to. The exception overloads format message and stack
 * trace and forward to the three-argument WriteLog, which flushes after each record and sends its
 * own failures to Trace instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
   internal class Logger
    {
       private static readonly object lockObj = new object();
       private readonly string _logFile;
       private readonly string _logDirectory;
       /// <summary>
       /// Static, so constructing another Logger replaces the listener that all instances write to;
       /// the file name is fixed at construction, so a long-lived instance keeps writing to the
       /// file dated on the day it was created.
       /// </summary>
       private static TextWriterTraceListener _logListeners;
       private static Logger _instance = null;
       internal Logger()
       {
           _logDirectory = string.Format("{0}/OnlineRequestLog/", GetBackupPath());
           _logFile = string.Format("{0}/ErrorLog_{1:yyyyMMdd}.log", _logDirectory, DateTime.Now);
           if (!Directory.Exists(_logDirectory))
           {
               Directory.CreateDirectory(_logDirectory);
           }
           _logListeners = new TextWriterTraceListener(_logFile);
       }

       public static Logger Instance
       {
           get
           {
               if (_instance == null)
               {
                   lock (lockObj)
                   {
                       if (_instance == null)
                       {
                           _instance = new Logger();
                       }
                   }
               }
               return _instance;
           }
       }

       /// <summary>
       /// Only drops the reference; the next Instance call builds a new Logger, which picks a file
       /// name from the current date.
       /// </summary>
       public static void ClearInstance()
       {
           _instance = null;
       }

       public void WriteLog(Exception ex)
       {
           WriteLog("VeldaBex.Concert.Phoenix.OnlineProvider","Message:\r\n" + ex.Message + "StackTrace:\r\n" + ex.StackTrace, EventLogEntryType.Error);
       }
       public void WriteLog(string title, Exception ex)
       {
           WriteLog(title, "Message:\r\n" + ex.Message + "StackTrace:\r\n" + ex.StackTrace, EventLogEntryType.Error);
       }
       public void WriteLog(string title, string message, EventLogEntryType logtype)
       {
           try
           {
               StringBuilder logContent = new StringBuilder();
               logContent.AppendLine(string.Format("DateTime:{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
               logContent.AppendLine(string.Format("ErrorType:{0}", logtype));
               logContent.AppendLine(string.Format("Message:{0}", message));

               _logListeners.WriteLine(logContent.ToString());
               // 持久化Listener的缓存
               _logListeners.Flush();
           }
           catch (Exception e)
           {
               Trace.WriteLine(e.Message);
               Trace.WriteLine(e.StackTrace);
           }
       }

       private string GetBackupPath()
       {
           var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                      @"AFS Desktop\backup");
           if (!Directory.Exists(path))
           {
               Directory.CreateDirectory(path);
           }
           return path;
       }
    }
}
