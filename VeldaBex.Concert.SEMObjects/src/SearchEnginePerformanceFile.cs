/*
 * Declares a callback signature for reporting an object download file's status to listeners.
 */
using System.Data.SqlClient;

using VeldaBex.Search.Presentation;

using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Follows the sender-plus-argument event shape, passing the status object in place of an
    /// EventArgs.
    /// </summary>
    public delegate void UpdateObjDownloaderStatusHandler(object sender, ObjectDownloadFileStatus status);

}
