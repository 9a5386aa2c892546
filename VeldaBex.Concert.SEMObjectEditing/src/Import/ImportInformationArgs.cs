using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    /// <summary>
    /// State of a running import: a message, the position reached and, at the end, the result or
    /// the table of ignored rows.
    /// </summary>
    public class ImportInformationArgs
    {
        public ImportInformationArgs(string message, int current, int total)
        {
            Message = message;
            Current = current;
            Total = total;
        }

        public string Message { get; private set; }

        public int Current { get; private set; }

        public int Total { get; private set; }

        public ImportObjectsResult Result { get; set; }

        public DataTable IgnoredTable { get; set; }
    }
}
