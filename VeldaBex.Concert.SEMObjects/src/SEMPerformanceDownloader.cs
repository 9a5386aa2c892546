/*
 * A base class for downloading one account's performance data for a date range.
 * DownloadPerformance runs four abstract steps in a fixed order: Download, Decompress,
 * UploadedToDB, Preprocess. After each step it reports a status through StatusChanged and then
 * through ProgressEventHandler. Cancel sets a flag that is checked only between steps, so a step
 * already running finishes first. The constructor builds the working file names in the temporary
 * folder. A failure is logged, reported as Failed and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VeldaBex.Hosting.DateModel;
using Microsoft.SqlServer.Server;
using ServiceStack.Text;
using VeldaBex.Logging;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// A superclass of all SEM performance downloaders.
    /// </summary>
    public abstract class SEMPerformanceDownloader
    {
        #region 私有变量
        /// <summary>
        /// Only Cancel sets this flag, and nothing resets it. A canceled instance therefore skips
        /// every step on any later DownloadPerformance call.
        /// </summary>
        private bool isCancel = false;//取消标记
        private string _csvFileName;
        /// <summary>
        /// Set once in the constructor, while the csv name can be replaced through CsvFileName.
        /// </summary>
        private string _gzFileName;
        #endregion


        #region 属性
        /// <summary>
        /// 下载业绩数据的账户。所有的Downloader 的操作都是以账户为单位的。
        /// </summary>
        protected readonly SEMAccountBase account;

        /// <summary>
        /// 下载得到的原始业绩数据的本地保存文件名
        /// </summary>
        protected readonly string rptFileName;

        /// <summary>
        /// 业绩统计日期
        /// </summary>
        private readonly DateTime endDate;

        /// <summary>
        /// 业绩开始日期
        /// </summary>
        private readonly DateTime startDate;

        /// <summary>
        /// Download, Preprocess时候使用的临时文件夹，供内部使用
        /// </summary>
        private readonly string _tempWorkFolder;

        /// <summary>
        /// 业绩统计开始日期
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
        }

        /// <summary>
        /// 业绩统计日期
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
        }

        /// <summary>
        /// 标记是否调用了Cancel（是否取消）
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return isCancel;
            }
        }


        protected string TempWorkFolder
        {
            get
            {
                return _tempWorkFolder;
            }
        }

        protected string GzFileName
        {
            get { return _gzFileName; }
        }

        protected string CsvFileName
        {
            get { return _csvFileName; }
            set { _csvFileName = value; }
        }


        #endregion

        #region 构造函数和方法
        /// <summary>
        /// 初始化下载器
        /// </summary>
        protected SEMPerformanceDownloader(SEMAccountBase account, DateTime startDate, DateTime endDate,string tempWorkFolder)
        {
            this.account = account;
            this.startDate = startDate;
            this.endDate = endDate;
            _tempWorkFolder = tempWorkFolder;

            // startDate and endDate must be assigned before this line, because GenerateGzFileName
            // reads them. A null folder makes Path.Combine throw ArgumentNullException. An empty
            // folder leaves a bare name relative to the current directory.
            _gzFileName = Path.Combine(_tempWorkFolder, GenerateGzFileName("v2"));
            // _gzFileName already holds the folder, so the result is the gz path plus ".tsv".
            _csvFileName = _gzFileName + ".tsv";

            // The folder is created, and rptFileName set, only for a non-empty folder. Otherwise
            // rptFileName stays null.
            if (!string.IsNullOrEmpty(tempWorkFolder))
            {
                if (!Directory.Exists(tempWorkFolder))
                {
                    Directory.CreateDirectory(tempWorkFolder);
                }

                rptFileName = Path.Combine(tempWorkFolder, this.GenerateReportFileName());
            }



        }
        #endregion

        #region 事件

        /// <summary>
        /// The backing delegate for the custom event below. It holds every subscribed handler.
        /// </summary>
        private EventHandler<SEMManagementProgressEventArgs> ProgressEvent;

        /// <summary>
        /// 下载进度的事件
        /// </summary>
        public event EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler
        {
            // Lock-free subscribe: combine the current list with the new handler and swap it in
            // with CompareExchange. If another thread changed the field in between, retry with the
            // value CompareExchange returned.
            add
            {
                EventHandler<SEMManagementProgressEventArgs> handler = this.ProgressEvent;
                EventHandler<SEMManagementProgressEventArgs> compHandler;
                do
                {
                    compHandler = handler;
                    EventHandler<SEMManagementProgressEventArgs> newValue =
                        (EventHandler<SEMManagementProgressEventArgs>)Delegate.Combine(compHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<SEMManagementProgressEventArgs>>(
                        ref this.ProgressEvent, newValue, compHandler);
                } while (handler != compHandler);
            }
            // The same retry loop as add. Removing a handler that was never added leaves the list
            // unchanged.
            remove
            {
                EventHandler<SEMManagementProgressEventArgs> handler = this.ProgressEvent;
                EventHandler<SEMManagementProgressEventArgs> compHandler;
                do
                {
                    compHandler = handler;
                    EventHandler<SEMManagementProgressEventArgs> newValue =
                        (EventHandler<SEMManagementProgressEventArgs>)Delegate.Remove(compHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<SEMManagementProgressEventArgs>>(
                        ref this.ProgressEvent, newValue, compHandler);
                } while (handler != compHandler);
            }
        }

        #endregion


        /// <summary>
        /// 开始下载Performance，该方法在ThreadPool上执行
        /// </summary>
        public void DownloadPerformance()
        {
            try
            {
                UpdateDownloaderStatus(PerformanceDownloadStatus.Start);
                // Each step has its own guard, so a Cancel between steps skips all the later ones.
                // A step's status is reported only when that step ran.
                if (!CheckCancel())
                {
                    Download();
                    UpdateDownloaderStatus(PerformanceDownloadStatus.Downloaded);
                }
                if (!CheckCancel())
                {
                    Decompress();
                    UpdateDownloaderStatus(PerformanceDownloadStatus.Decompressed);
                }

                if (!CheckCancel())
                {
                    UploadedToDB();
                    UpdateDownloaderStatus(PerformanceDownloadStatus.Uploaded);
                }
                if (!CheckCancel())
                {
                    Preprocess();
                    UpdateDownloaderStatus(PerformanceDownloadStatus.Preprocessed);
                }

                // This reports Canceled if the flag was set at any point. A canceled run therefore
                // reports Canceled twice: once from Cancel and once here.
                UpdateDownloaderStatus(CheckCancel() ? PerformanceDownloadStatus.Canceled : PerformanceDownloadStatus.Finish);
            }
            catch (Exception err)
            {
                Logger.WriterLog(err);
                UpdateDownloaderStatus(PerformanceDownloadStatus.Failed, err);
                // A bare throw keeps the original stack trace, so the caller still sees the
                // exception after it is logged and reported as Failed.
                throw;
            }
        }

        /// <summary>
        /// Called before the progress event on every status update. It receives the exception only
        /// for Failed.
        /// </summary>
        protected abstract void StatusChanged(PerformanceDownloadStatus status, Exception ex);

        private void UpdateDownloaderStatus(PerformanceDownloadStatus status)
        {
            this.StatusChanged(status, null);
            if (this.ProgressEvent != null)
            {
                // The event text is the converted progress type's ToString, paired with the
                // account.
                this.ProgressEvent(this, new SEMManagementProgressEventArgs(this.account, ConvertToPerformanceDownloadStatus(status).ToString()));
            }
        }

        private void UpdateDownloaderStatus(PerformanceDownloadStatus status, Exception ex)
        {
            this.StatusChanged(status, ex);
            if (this.ProgressEvent != null)
            {
                this.ProgressEvent(this, new SEMManagementProgressEventArgs(this.account, ConvertToPerformanceDownloadStatus(status).ToString()));
            }
        }


        private bool CheckCancel()
        {
            return isCancel;
        }

        /// <summary>
        /// 取消下载Performance（当前毕竟同步阻塞取消，如果下载的文件很大，是无法取消的）
        /// </summary>
        public virtual void Cancel()
        {
            // Cancel may run on a different thread from DownloadPerformance. It reports Canceled
            // at once, while the running step carries on.
            isCancel = true;
            UpdateDownloaderStatus(PerformanceDownloadStatus.Canceled);
        }

        /// <summary>
        /// 下载Performance，真实的实现在这里
        /// </summary>
        protected abstract void Download();




        /// <summary>
        /// 解压文件
        /// </summary>
        protected abstract void Decompress();



        /// <summary>
        /// 将下载的Performance导入到数据库
        /// </summary>
        protected abstract void UploadedToDB();

        /// <summary>
        /// 预处理下载的Performance
        /// </summary>
        protected abstract void Preprocess();

        #region 方法
        public static PerformanceDownloadStatus ConvertToSEMObjectProgressType(SEMObjectProgressType progressType)
        {
            // This reverses the mapping below. For example, 41000001 % 41000000 is 1, and 1 minus
            // 1 gives status 0.
            return (PerformanceDownloadStatus)((int)progressType % 41000000 - 1);
        }

        public static SEMObjectProgressType ConvertToPerformanceDownloadStatus(PerformanceDownloadStatus status)
        {
            // Status n maps to 41000000 + n + 1, so status 0 becomes 41000001.
            return (SEMObjectProgressType)(41000000 + (int)status + 1);
        }

        protected string GenerateReportFileName()
        {
            // GetRandomFileName returns a random name and creates no file.
            return System.IO.Path.GetRandomFileName();
        }

        protected string GenerateGzFileName(string version)
        {
            // The name joins the search engine id, account id, start and end day ids, the version
            // and a GUID in "N" form (32 hex digits, no dashes). The GUID keeps each instance's
            // path distinct.
            return string.Format("afst_{0}_{1}_{2}_{3}_{4}_{5}",
                (int)account.SearchEngineID,
                account.ID,
                StartDate.GetDayId(),
                EndDate.GetDayId(),
                version,
                Guid.NewGuid().ToString("N"));
        }
        #endregion
    }


    public class PerformanceDownloadEventArgs : EventArgs
    {
        public PerformanceDownloadEventArgs(PerformanceDownloadStatus status, string information)
        {
            this.Status = status;
            this.Information = information;
        }


        /// <summary>
        /// 业绩下载器的状态
        /// </summary>
        public PerformanceDownloadStatus Status { get; set; }

        /// <summary>
        /// 包含关于下载进度的信息描述
        /// </summary>
        public string Information { get; set; }
    }

    #region 从网上下载信息时的异常，以及因为这些异常而导致的客户要求重新下载的异常

    /// <summary>
    /// DataTooManyException derives from this, so catching NeedRetryException also catches it.
    /// UserCancelDataSyncException does not derive from it.
    /// </summary>
    public class NeedRetryException : SEMObjectOnlineServiceException
    {
        public NeedRetryException()
            : base()
        {

        }
    }


    public class DataTooManyException : NeedRetryException
    {
        public DataTooManyException()
            : base()
        {

        }
    }

    public class UserCancelDataSyncException : SEMObjectOnlineServiceException
    {
        public UserCancelDataSyncException()
            : base()
        { }
    }


    #endregion 从网上下载信息时的异常，以及因为这些异常而导致的客户要求重新下载的异常
}
