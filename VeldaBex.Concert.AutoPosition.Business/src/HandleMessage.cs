using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using VeldaBex.Logging;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// Running messages of the bidding tasks: the texts of the message codes (30806xxx, kept in
    /// the model's Message resources), each task's message list and its log file.
    /// </summary>
    public static class HandleMessage
    {
        private static readonly ResourceManager messages =
            new ResourceManager("VeldaBex.Concert.AutoPosition.Model.Message", typeof(AutoPositionTask).Assembly);

        private static readonly Dictionary<int, List<string>> taskMessages = new Dictionary<int, List<string>>();

        private static readonly Dictionary<int, string> taskFiles = new Dictionary<int, string>();

        private static readonly object locker = new object();

        /// <summary>
        /// Text of a message code, or the code itself when the resources have no text for it.
        /// </summary>
        public static string GetMessage(int code)
        {
            var text = messages.GetString("A" + code);
            return text ?? code.ToString();
        }

        public static void Add(int taskId, string message)
        {
            Add(taskId, message, true);
        }

        /// <summary>
        /// Adds a line to the task's messages; with writeToFile it also goes to the task's log
        /// file, when one is set.
        /// </summary>
        public static void Add(int taskId, string message, bool writeToFile)
        {
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
            lock (locker)
            {
                List<string> list;
                if (!taskMessages.TryGetValue(taskId, out list))
                {
                    list = new List<string>();
                    taskMessages.Add(taskId, list);
                }
                list.Add(line);
                string file;
                if (writeToFile && taskFiles.TryGetValue(taskId, out file))
                {
                    File.AppendAllText(file, line + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Detail lines go to the task's log file only.
        /// </summary>
        public static void DebugAdd(int taskId, string message)
        {
            lock (locker)
            {
                string file;
                if (taskFiles.TryGetValue(taskId, out file))
                {
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
        }

        public static void SetTaskFile(int taskId, string path)
        {
            lock (locker)
            {
                taskFiles[taskId] = path;
            }
        }

        public static void ClearLog(int taskId)
        {
            lock (locker)
            {
                taskMessages.Remove(taskId);
            }
        }

        public static void ClearAll()
        {
            lock (locker)
            {
                taskMessages.Clear();
                taskFiles.Clear();
            }
        }

        /// <summary>
        /// Folder of a task's bid logs and backups (AutoBidBackup beside the program), created
        /// when missing.
        /// </summary>
        public static string GetAutoBidBackupPath(string taskName, int taskId)
        {
            var path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoBidBackup"), taskName + "_" + taskId);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Writes an unexpected case to the program log with its title and details.
        /// </summary>
        public static void SpecialExceptionTracking(Exception exception, string title, params string[] details)
        {
            Logger.WriterLog(title + " " + string.Join(" ", details) + Environment.NewLine + Logger.GetException(exception), Level.Error);
        }
    }
}
