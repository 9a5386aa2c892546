/*
 * Adapts a remote advertising service's native objects and files to this program's SEM model: it
 * converts native accounts, campaigns, ad groups, keywords, creatives and sublinks into local
 * objects, and it maps per-object failures into a SearchEngineException. For bulk material,
 * GetAllObjects returns a file id of the kind WaitFileBuild polls once a second until the server
 * reports a path and MD5. DownloadObjectFiles then streams a URL into the performance working
 * folder and records it as the campaign file path. UnZipFile and GZipUnZipFile unpack downloaded
 * archives. DownloadPerformance pages through keyword or creative reports and writes them to CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using System.Data;
using System.IO;
using System.Threading;
using VeldaBex.Logging;
using ICSharpCode.SharpZipLib.Zip;

namespace VeldaBex.Concert.Fenvitor.DradaLia
{
    /// <summary>
    /// 360推改造的在线服务，通过调用360推原生SOAP服务，实现ISEMOnlineService定义的各种操作
    /// </summary>
    public sealed partial class DradaLia : ISEMOnlineService
    {
        /// <summary>
        /// Pairs failures with operated objects by position: the failure at position i is charged
        /// to operatedObject[i], so operatedObject needs at least as many entries as
        /// failureCollection or the indexer throws ArgumentOutOfRangeException. Each failure
        /// becomes one error on searchEngineException and adds text to errorMessage, so callers can
        /// treat a non-empty builder as "something failed".
        /// </summary>
        private void CollectKeywordErrorMessage(
            ICollection<Failure> failureCollection,
            Dictionary<SEMObjectBase, List<Failure>> failedObjects,
            SearchEngineException searchEngineException,
            StringBuilder errorMessage, List<SEMObjectBase> operatedObject)
        {
            // Null or empty failure input leaves all three accumulators untouched.
            if (failureCollection == null || failureCollection.Count == 0)
            {
                return;
            }

            var f = failureCollection.ToArray();
            int index = 0;
            SEMObjectBase o;
            SearchEngineError ex;
            SearchEngineErrorObject obj;
            string msg;
            foreach (var failure in f)
            {
                ex = new SearchEngineError()
                {
                    Message = failure.Message,
                    ErrorCode = failure.Code,
                    ErrorContent = failure.Description
                };
                obj = null;
                // Description is appended straight after Message with no separator when present,
                // e.g. "Invalid bid" + "max 999" gives "Invalid bidmax 999".
                msg = string.IsNullOrEmpty(failure.Description) ? failure.Message :
                    failure.Message + failure.Description;
                errorMessage.Append("\r\n").Append(msg);

                // The same object can appear at several positions; the failedObjects branch below
                // groups all its failures under one key.
                o = operatedObject[index];
                obj = new SearchEngineErrorObject()
                {
                    Name = o.Name,
                    Id = o.ID,
                    ObjectStatus = (int)o.LocalStatus,
                    DetailType = (int)o.ObjectDetailType
                };

                // An existing key keeps its list and gains this failure; a key mapped to null is
                // left as null, but its message is still appended.
                if (failedObjects.ContainsKey(o))
                {
                    if (failedObjects[o] != null)
                    {
                        failedObjects[o].Add(failure);
                    }
                    errorMessage.Append("\n").Append(failure.Message);
                }
                else
                {
                    failedObjects.Add(o, new List<Failure>() { failure });
                    errorMessage.Append("\r\n").Append(failure.Message);
                }

                searchEngineException.AddError(ex, obj);
                index++;
            }
        }

        /// <summary>
        /// A null native account yields a blank FenvitorAccount instead of null, so callers can
        /// read its properties without a null check.
        /// </summary>
        private static FenvitorAccount ConvertAccount(NativeAccount nativeAccount, string[] excludeIpList)
        {
            if (nativeAccount == null)
            {
                return new FenvitorAccount();
            }

            FenvitorAccount account = new FenvitorAccount();
            account.ID = nativeAccount.uid;
            account.Name = nativeAccount.userName;
            account.Budget = nativeAccount.budget;
            account.Balance = nativeAccount.balance;
            account.Resources = nativeAccount.resources;
            account.AllowDomain = nativeAccount.allowDomain;
            // The exclusion list is stored by reference, so later changes to the caller's array
            // show through the account.
            account.ExcludeIpList = excludeIpList;
            return account;
        }

        /// <summary>
        /// Every converted campaign is tagged RemoteObject and hung under the given parent. Unlike
        /// the other converters, it also copies the native id explicitly. Null or empty input
        /// returns an empty sequence, never null.
        /// </summary>
        private static IEnumerable<FenvitorCampaign> ConvertCampaign(SEMObjectBase parent,
            ICollection<NativeCampaign> results)
        {
            if (results == null || results.Count() == 0)
            {
                return Enumerable.Empty<FenvitorCampaign>();
            }

            List<FenvitorCampaign> campaigns = new List<FenvitorCampaign>(results.Count());
            FenvitorCampaign campaign;
            foreach (var r in results)
            {
                campaign = new FenvitorCampaign(r);
                campaign.ID = r.id;
                campaign.Parent = parent;
                campaign.LocalStatus = SEMObjectStatus.RemoteObject;
                campaigns.Add(campaign);
            }
            return campaigns;
        }

        /// <summary>
        /// Same shape as ConvertCampaign: wraps each native ad group, sets Parent and marks it
        /// RemoteObject; the id is whatever the FenvitorAdGroup constructor takes from the native
        /// object.
        /// </summary>
        private static IEnumerable<FenvitorAdGroup> ConvertAdGroups(SEMObjectBase parent,
            ICollection<NativeAdGroup> results)
        {
            if (results == null || results.Count() == 0)
            {
                return Enumerable.Empty<FenvitorAdGroup>();
            }

            List<FenvitorAdGroup> adgroups = new List<FenvitorAdGroup>(results.Count());
            FenvitorAdGroup adgroup;
            foreach (var r in results)
            {
                adgroup = new FenvitorAdGroup(r);
                adgroup.Parent = parent;
                adgroup.LocalStatus = SEMObjectStatus.RemoteObject;
                adgroups.Add(adgroup);
            }
            return adgroups;
        }

        /// <summary>
        /// Wraps native keywords under the parent and marks each RemoteObject; an empty or null
        /// collection gives an empty sequence.
        /// </summary>
        private static IEnumerable<FenvitorKeyword> ConvertKeywords(SEMObjectBase parent,
            ICollection<NativeKeyword> results)
        {
            if (results == null || results.Count() == 0)
            {
                return Enumerable.Empty<FenvitorKeyword>();
            }

            List<FenvitorKeyword> keywords = new List<FenvitorKeyword>(results.Count());
            FenvitorKeyword keyword;
            foreach (var r in results)
            {
                keyword = new FenvitorKeyword(r);
                keyword.Parent = parent;
                keyword.LocalStatus = SEMObjectStatus.RemoteObject;
                keywords.Add(keyword);
            }
            return keywords;
        }

        /// <summary>
        /// Wraps native creatives as FenvitorAd under the parent and marks each RemoteObject.
        /// </summary>
        private static IEnumerable<FenvitorAd> ConvertAds(SEMObjectBase parent,
            ICollection<NativeCreative> results)
        {
            if (results == null || results.Count() == 0)
            {
                return Enumerable.Empty<FenvitorAd>();
            }
            List<FenvitorAd> ads = new List<FenvitorAd>(results.Count());
            FenvitorAd ad;
            foreach (var r in results)
            {
                ad = new FenvitorAd(r);
                ad.Parent = parent;
                ad.LocalStatus = SEMObjectStatus.RemoteObject;
                ads.Add(ad);
            }
            return ads;
        }

        /// <summary>
        /// Builds sublink ads field by field rather than through a native-object constructor.
        /// Parent and LocalStatus are not set here; the link to the ad group is only AdGroupId
        /// taken from parent.ID, so parent must be non-null whenever results has items.
        /// </summary>
        private static IEnumerable<FenvitorSublinkAd> ConvertSublinkAds(SEMObjectBase parent, 
            ICollection<NativeSublinkAd> results)
        {
            if (results == null || results.Count() == 0)
            {
                return Enumerable.Empty<FenvitorSublinkAd>();
            }

            var sublinkAds = new List<FenvitorSublinkAd>(results.Count());
            FenvitorSublinkAd ad;
            foreach (var r in results)
            {
                ad = new FenvitorSublinkAd();
                ad.AdGroupId = parent.ID;
                ad.Sublink = r.text;
                ad.SublinkURL = r.link;
                ad.ID = r.id;
                sublinkAds.Add(ad);
            }
            return sublinkAds;
        }

        /// <summary>
        /// Asks the account service to start building a file of all objects for the given campaign
        /// ids. It returns the server's file id, or throws a download exception carrying the
        /// collected errors when the service reports failures.
        /// </summary>
        private String GetAllObjects(long[] campaginIds)
        {
            StringBuilder errorMessage = new StringBuilder();
            var exception = new SearchEngineException();
            string fileId = DoFunctionCall(() => ServiceFactory.AccountService.GetAllObjects
                (campaginIds));
            CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, errorMessage, exception);

            if (errorMessage.Length > 0)
            {
                throw new SEMObjectOnlineServiceDownloadException(null, exception);
            }
            return fileId;
        }

        /// <summary>
        /// Blocks until the server-side file leaves PENDING/PROCESS, polling GetFileState once a
        /// second; filePath and fileMd5 hold the values from the last poll. The loop has no attempt
        /// limit and ends only on another state or an exception.
        /// </summary>
        private void WaitFileBuild(string fileId, out string filePath, out string fileMd5)
        {
            string status = string.Empty;
            filePath = string.Empty;
            fileMd5 = string.Empty;

            StringBuilder errorMessage = new StringBuilder();
            var exception = new SearchEngineException();

            // Listeners are told the file is not ready before the first poll, so they see that
            // state even if the file is already built.
            this.OnUpdateDownloadStatus(this, ObjectDownloadFileStatus.CSVFileNotReady);

            FenvitorFileDownloadStatus st = FenvitorFileDownloadStatus.PENDING;

            while (st == FenvitorFileDownloadStatus.PENDING || st == FenvitorFileDownloadStatus.PROCESS)
            {
                ServiceFactory.AccountService.GetFileState(fileId, out status, out filePath,
                    out fileMd5);

                // errorMessage is shared across iterations, so any reported failure ends polling
                // at once by throwing.
                CheckResHeaderAndThrow(ServiceFactory.AccountService.Failures, errorMessage, exception);

                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }

                // Status text is matched to the enum ignoring case, e.g. "process" gives PROCESS;
                // a string with no matching member makes Enum.Parse throw ArgumentException.
                st = (FenvitorFileDownloadStatus)Enum.Parse(typeof(FenvitorFileDownloadStatus),
                    status, true);

                if (st == FenvitorFileDownloadStatus.FAIL)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, 
                        new Exception("文件生成失效"));
                }
                // The sleep also runs after the final status is seen, so a successful wait always
                // lasts at least one second.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// A fresh Guid in the name gives each download its own file, so repeated downloads for one
        /// account don't overwrite each other. CSVFileReady is raised only after ActualDownloadFile
        /// returns without throwing.
        /// </summary>
        private void DownloadObjectFiles(string accountId, string fileUrl)
        {
            string fileName = Path.Combine(this.PerformanceWorkingFolder,
                GenerateGzFileName("FenvitorMaterial", accountId, "v1", Guid.NewGuid().ToString()));
            ActualDownloadFile(fileUrl, fileName);
            this.allfilePath.CampaignFilePath = fileName;
            this.OnUpdateDownloadStatus(this, ObjectDownloadFileStatus.CSVFileReady);
        }

        /// <summary>
        /// Streams the HTTP response body to fullFilePath byte-for-byte. An empty URL or path is a
        /// silent no-op; an empty body is turned into an exception.
        /// </summary>
        public void ActualDownloadFile(String reportUrl, String fullFilePath)
        {
            if (string.IsNullOrEmpty(reportUrl) || string.IsNullOrEmpty(fullFilePath))
            {
                return;
            }

            try
            {
                // Despite its name, this flag becomes true as soon as any non-empty chunk is read;
                // it stays false only when the body was empty.
                bool fileTooSmall = false;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(reportUrl);
                // Timeout is in milliseconds: 999999 ms is about 16.7 minutes for the response to
                // start.
                webRequest.Timeout = 999999;
                webRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (BinaryReader reader = new BinaryReader(responseStream))
                        {
                            using (BinaryWriter writer = new BinaryWriter(new FileStream
                                (fullFilePath, FileMode.Create)))
                            {
                                byte[] buffer;
                                do
                                {
                                    // BinaryReader.ReadBytes returns fewer than the requested
                                    // count only at end of stream, so a short chunk marks the end.
                                    // For example, 120000 bytes arrive as 51200, 51200 and 17600
                                    // and the loop stops; for an exact multiple, one extra empty
                                    // read ends it.
                                    buffer = reader.ReadBytes(51200);
                                    if (buffer != null && buffer.Length > 0)
                                    {
                                        fileTooSmall = true;
                                    }
                                    writer.Write(buffer);
                                } while (buffer.Length == 51200);
                                writer.Close();
                            }
                            reader.Close();
                        }
                        responseStream.Close();
                    }
                    response.Close();
                }

                // This exception is thrown inside the try, so the general catch below logs it
                // before rethrowing.
                if (!fileTooSmall)
                {
                    throw new SEMObjectOnlineServiceException("下载整账户文件失败");
                }
            }
            catch (IOException ex)
            {
                // IO errors get the target path added to the log line, because the path is usually
                // the useful detail for disk or permission failures.
                Logger.WriterLog(ex.Message + "(fullFilePath=" + fullFilePath + ")", Level.Error);
                throw;
            }
            catch (Exception ex)
            {
                Logger.WriterLog(ex, Level.Error);
                throw;
            }
        }

        /// <summary>
        /// Extracts every entry of a zip file under outFilePath, creating the folder if needed;
        /// each target path goes through GetZipEntryPath, which throws for entries that would land
        /// outside that folder. A null or empty infile is a no-op.
        /// </summary>
        public static void UnZipFile(string infile, string outFilePath)
        {
            if (string.IsNullOrEmpty(infile))
            {
                return;
            }

            if (!Directory.Exists(outFilePath))
            {
                Directory.CreateDirectory(outFilePath);
            }

            using (FileStream fileStream = new FileStream(infile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (ZipInputStream zipInStream = new ZipInputStream(fileStream))
                {
                    ZipEntry entry;
                    while ((entry = zipInStream.GetNextEntry()) != null)
                    {
                        // Only entries that are files with a non-zero CRC are written as files;
                        // every other entry, including a file entry whose CRC is 0, is created as
                        // a directory at its path.
                        if (!entry.IsDirectory && entry.Crc != 0)
                        {
                            int size = 2048;
                            byte[] data = new byte[size];
                            using (FileStream fs = File.Create(GetZipEntryPath(outFilePath, entry.Name)))
                            {
                                while (true)
                                {
                                    // Copies in 2048-byte chunks; a read of 0 means this entry's
                                    // data is exhausted, and GetNextEntry then moves to the next
                                    // one.
                                    size = zipInStream.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        fs.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                fs.Close();
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(GetZipEntryPath(outFilePath, entry.Name));
                        }
                    }
                    zipInStream.Close();
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// Resolves an entry name against the output folder and refuses any result outside it. For
        /// example, with base C:\out\ the entry "..\x.txt" resolves to C:\x.txt, which fails the
        /// prefix test and throws IOException.
        /// </summary>
        private static string GetZipEntryPath(string outFilePath, string entryName)
        {
            string baseDir = Path.GetFullPath(outFilePath);
            // The trailing separator matters for the prefix test: without it, C:\out2\a.txt would
            // pass as inside C:\out.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            // The comparison ignores case, matching file systems where paths differ only by case.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("压缩包条目路径超出解压目录: " + entryName);
            }
            return fullPath;
        }

        /// <summary>
        /// Decompresses a gzip file into outFilePath under the input file's own name and returns
        /// that path. Input of 4 bytes or less is not decompressed, but the path is still returned
        /// even though nothing was written there.
        /// </summary>
        public static string GZipUnZipFile(string infile, string outFilePath)
        {
            FileInfo fi = new FileInfo(infile);
            if (!Directory.Exists(outFilePath))
            {
                Directory.CreateDirectory(outFilePath);
            }
            // Substring over the full length is the whole name, so the output keeps the input's
            // name, extension included.
            string gzFileName = Path.Combine(outFilePath, fi.Name.Substring(0, fi.Name.Length));
            using (FileStream fileStream = new FileStream(@infile, FileMode.Open))
            {
                if (fileStream.Length > 4)
                {
                    using (System.IO.Compression.GZipStream decompressedStream =
                        new System.IO.Compression.GZipStream(fileStream,
                        System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        //非常重要！如果源文件需要解压后才知道真正大小的话，最后4个字节是存放的解压后的文件大小
                        int MAX_BUFFER_BYTES = 100;
                        byte[] bytes = new byte[4];
                        // Per the gzip format, the last 4 bytes hold the uncompressed size modulo
                        // 2^32, little-endian. They are read here and the position is reset to 0
                        // before decompressing; leaveOpen=true in the GZipStream keeps this seek
                        // usable.
                        int intFileActualLength = (int)fileStream.Length - 4;
                        fileStream.Position = intFileActualLength;
                        fileStream.Read(bytes, 0, 4);
                        fileStream.Position = 0;
                        //由文件小大知道解压后需要多大的Buffer
                        int intBufferLen = System.BitConverter.ToInt32(bytes, 0);
                        // The buffer is sized from the trailer plus 100 spare bytes, e.g. a
                        // trailer of 5000 gives 5100 bytes. Each Read asks for up to 100 bytes at
                        // intPos, so the decompressed data must fit within trailer+100 bytes.
                        byte[] bytBuffer = new byte[intBufferLen + MAX_BUFFER_BYTES];
                        int intPos = 0;
                        int intActualTotalLen = 0;
                        while (true)
                        {
                            int intReadLen = decompressedStream.Read(bytBuffer, intPos, MAX_BUFFER_BYTES);
                            if (intReadLen == 0)
                            {
                                break;
                            }
                            intPos = intPos + intReadLen;
                            intActualTotalLen = intActualTotalLen + intReadLen;
                        }
                        using (FileStream stream = new FileStream(gzFileName, FileMode.Create))
                        {
                            // Only the bytes actually decompressed are written, not the whole
                            // buffer.
                            stream.Write(bytBuffer, 0, intActualTotalLen);
                            stream.Flush();
                            stream.Close();
                        }
                        decompressedStream.Close();
                    }
                }
                fileStream.Close();
            }
            return gzFileName;
        }

        /// <summary>
        /// Builds a keyword or creative performance table for one day's report at the given level
        /// and saves it to csvFileName. Both branches first read the page count, then fetch pages
        /// of 1000 rows; any other report type writes nothing. The return value is always an empty
        /// string.
        /// </summary>
        public string DownloadPerformance(string csvFileName,
            ReportType reportType, FenvitorAccount account, DateTime startDate,
            FenvitorReportLevel level, IEnumerable<long> ids)
        {
            // zh-CN formatting is used for the date column so the text stays the same whatever the
            // thread culture is.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("zh-CN");

            StringBuilder errorMessage = new StringBuilder();
            var exception = new SearchEngineException();

            // The service factory's access key is switched to the account's parent user before any
            // report call, since all later calls go through ServiceFactory.
            UpdateServiceFactoryAccessKey(account.ParentUser, false);

            if (ReportType.Keyword == reportType)
            {
                DataTable dataTable = new DataTable();
                DataColumn[] dataColumns = {
                        new DataColumn(ExportObjectColumns.Date),
                        new DataColumn(ExportObjectColumns.Id),
                        new DataColumn(ExportObjectColumns.AdGroupId),
                        new DataColumn(ExportObjectColumns.CampaignId),
                        new DataColumn(ExportObjectColumns.Impressions),
                        new DataColumn(ExportObjectColumns.Clicks),
                        new DataColumn(ExportObjectColumns.TotalCost)
                };
                dataTable.Columns.AddRange(dataColumns);
                NativeKeywordCountReport countReport =
                    ServiceFactory.ReportService.GetKeywordCount(startDate, level, null);

                CheckResHeaderAndThrow(ServiceFactory.ReportService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }

                // The lambda is built once but captures the loop variable page, which C# shares
                // across for-loop iterations, so each DoFunctionCall fetches the current page: 1,
                // 2, … totalPage. With totalPage 0 no page is fetched and an empty table is saved.
                Func<ICollection<NativeKeywordReport>> action = null;
                for (int page = 1; page < countReport.totalPage + 1; page++)
                {
                    if (action == null)
                    {
                        action = () => ServiceFactory.ReportService
                            .GetKeywordReport(startDate, level, null, page, 1000);
                    }
                    var reports = DoFunctionCall(action);

                    foreach (var r in reports)
                    {
                        if (string.IsNullOrEmpty(r.date.ToString()))
                        {
                            continue;
                        }
                        DataRow row = dataTable.NewRow();
                        // The format string leaves a trailing space after the date, e.g.
                        // "2020-01-31 ".
                        row[ExportObjectColumns.Date] = r.date.ToString("yyyy-MM-dd ", culture);
                        row[ExportObjectColumns.Id] = r.keywordId;
                        // Report rows give only the keyword id, so ad group and campaign columns
                        // get -1 as a placeholder.
                        row[ExportObjectColumns.AdGroupId] = -1;
                        row[ExportObjectColumns.CampaignId] = -1;
                        row[ExportObjectColumns.Impressions] = r.views;
                        row[ExportObjectColumns.Clicks] = r.clicks;
                        row[ExportObjectColumns.TotalCost] = r.totalCost;
                        dataTable.Rows.Add(row);
                    }
                }
                // Failures reported while paging are checked only once, after all pages, so a
                // failed page stops the save rather than the loop.
                CheckResHeaderAndThrow(ServiceFactory.ReportService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }
                SaveToCsvFile(dataTable, csvFileName);
            }

            if (ReportType.Ad == reportType)
            {
                DataTable dataTable = new DataTable();
                DataColumn[] dataColumns = {
                        new DataColumn(ExportObjectColumns.Date),
                        new DataColumn(ExportObjectColumns.Id),
                        new DataColumn(ExportObjectColumns.AdGroupId),
                        new DataColumn(ExportObjectColumns.CampaignId),
                        new DataColumn(ExportObjectColumns.Impressions),
                        new DataColumn(ExportObjectColumns.Clicks),
                        new DataColumn(ExportObjectColumns.TotalCost)
                };
                dataTable.Columns.AddRange(dataColumns);
                NativeCreativeCountReport countReport = ServiceFactory.ReportService.
                    GetCreativeCount(startDate, level, null);

                CheckResHeaderAndThrow(ServiceFactory.ReportService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }

                // The same captured-page pattern as the keyword branch, with creative report
                // calls.
                Func<ICollection<NativeCreativeReport>> action = null;
                for (int page = 1; page < countReport.totalPage + 1; page++)
                {
                    if (action == null)
                    {
                        action = () => ServiceFactory.ReportService.GetCreativeReport
                            (startDate, level, null, page, 1000);
                    }
                    var reports = DoFunctionCall(action);

                    foreach (var r in reports)
                    {
                        if (string.IsNullOrEmpty(r.date.ToString()))
                        {
                            continue;
                        }
                        DataRow row = dataTable.NewRow();
                        row[ExportObjectColumns.Date] = r.date.ToString("yyyy-MM-dd ", culture);
                        // Creative reports fill Id from creativeId; the other columns match the
                        // keyword layout, so both report kinds produce the same CSV shape.
                        row[ExportObjectColumns.Id] = r.creativeId;
                        row[ExportObjectColumns.AdGroupId] = -1;
                        row[ExportObjectColumns.CampaignId] = -1;
                        row[ExportObjectColumns.Impressions] = r.views;
                        row[ExportObjectColumns.Clicks] = r.clicks;
                        row[ExportObjectColumns.TotalCost] = r.totalCost;
                        dataTable.Rows.Add(row);
                    }
                }

                // The CSV is written only when no service failure was collected during count or
                // paging.
                CheckResHeaderAndThrow(ServiceFactory.ReportService.Failures, errorMessage, exception);
                if (errorMessage.Length > 0)
                {
                    throw new SEMObjectOnlineServiceDownloadException(null, exception);
                }
                SaveToCsvFile(dataTable, csvFileName);
            }

            return string.Empty;
        }
    }
}
