/*
 * Reports whether a server sync is running by checking the current account held by the download
 * manager and by the upload manager, with download checked first. Some overloads ask whether any
 * sync is running and others ask about one given account. Some also return which direction is
 * active or a localized message. ToText turns a status into its localized label.
 */
using System;
using System.Windows.Forms;
using VeldaBex.SEMObjects;

namespace VeldaBex.Search.AdManagement
{
    public static class ServerSycnUtils
    {
        public static Boolean IsServerSync()
        {
            return DownloadManager.Manager.CurrentAccount != null || UploadManager.Manager.CurrentAccount != null;
        }

        public static Boolean IsServerSync(out SyncStatus status)
        {
            if (DownloadManager.Manager.CurrentAccount != null)
            {
                status = SyncStatus.Download;
            }
            else if (UploadManager.Manager.CurrentAccount != null)
            {
                status = SyncStatus.Upload;
            }
            else
            {
                status = SyncStatus.Normal;
            }

            // Status stays Normal only when neither manager has a current account, so true means
            // some sync is running.
            return status != SyncStatus.Normal;
        }

        public static Boolean IsServerSync(SyncStatus status, out String message)
        {
            if (DownloadManager.Manager.CurrentAccount != null)
            {
                // The status argument only picks the label passed into the text, while the busy
                // manager picks the wording; for example, a running download with status Upload
                // gives Download_IsInProcess(SR.Upload).
                message = SR.Download_IsInProcess(status == SyncStatus.Download ? SR.Download : SR.Upload);
            }
            else if (UploadManager.Manager.CurrentAccount != null)
            {
                message = SR.Upload_IsInProcess(status == SyncStatus.Download ? SR.Download : SR.Upload);
            }
            else
            {
                message = String.Empty;
            }

            return !String.IsNullOrEmpty(message);
        }

        public static Boolean IsServerSync(SEMObjectBase account)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            // The result is false when a different account is syncing, or when nothing is syncing.
            return DownloadManager.Manager.CurrentAccount == account || UploadManager.Manager.CurrentAccount == account;
        }

        public static Boolean IsServerSync(SEMObjectBase account, out SyncStatus status)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            // Download is tested first, so an account that is current in both managers reports
            // Download.
            if (DownloadManager.Manager.CurrentAccount == account)
            {
                status = SyncStatus.Download;
            }
            else if (UploadManager.Manager.CurrentAccount == account)
            {
                status = SyncStatus.Upload;
            }
            else
            {
                status = SyncStatus.Normal;
            }

            return status != SyncStatus.Normal;
        }

        public static String ToText(this SyncStatus status)
        {
            switch (status)
            {
                case SyncStatus.Download: return SR.Download;
                case SyncStatus.Upload: return SR.Upload;
                // Normal, and any value not listed above, give an empty string.
                default: return String.Empty;
            }
        }
    }
}
