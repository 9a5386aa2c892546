using System;
using System.IO;

namespace VeldaBex.Concert
{
    /// <summary>
    /// Keeps one launcher per install folder. A named Mutex does not reach other processes under
    /// Mono, so the guard is a lock on the file ApplicationMutex.lock in the base folder; it goes
    /// with RemoveMutex or when the process ends.
    /// </summary>
    public static class ApplicationMutex
    {
        private const string LockFileName = "ApplicationMutex.lock";
        private static FileStream mutex;

        /// <summary>
        /// Returns false when another process holds the lock.
        /// </summary>
        public static bool CreateMutex()
        {
            FileStream stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LockFileName), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
            }
            catch (IOException)
            {
                stream.Dispose();
                return false;
            }
            mutex = stream;
            return true;
        }

        public static void RemoveMutex()
        {
            if (mutex != null)
            {
                mutex.Dispose();
                mutex = null;
            }
        }
    }
}
