using System.Threading;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// The locks shared by every user of the local object databases: commands that change objects
    /// take RWLock for writing, reads of stored objects take it for reading; temp tables are
    /// created and dropped under TempTableLock.
    /// </summary>
    public static class SEMObjectLockManager
    {
        public static readonly ReaderWriterLock RWLock = new ReaderWriterLock();

        public static readonly object TempTableLock = new object();
    }
}
