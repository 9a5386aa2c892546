using System.Data.SqlClient;

using veldaBex.Search.Presentation;
using veldaBex.Search.Presentation.Google.AdWords;
using veldaBex.Search.Presentation.Microsoft.AdCenter;

using VeldaBex.Common;
using VeldaBex.Common.IO;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.SEMObjectOperation;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Handlers receive the sender plus an ObjectDownloadFileStatus for each status change.
    /// </summary>
    public delegate void UpdateObjDownloaderStatusHandler(object sender, ObjectDownloadFileStatus status);

}
