/*
 * Builds the dialog that shows details for a list of job objects, choosing the dialog class by
 * task detail type. Download types get TaskDownloadInfoDialog and upload types get
 * TaskUploadObjectInfoDialog. Any type an overload does not list throws NotSupportedException, so
 * callers must pick the overload that covers their type.
 */
using System;
using System.Collections.Generic;


namespace VeldaBex.Concert.SynchronizationApp.Task
{
    using VeldaBex.Concert.SynchronizationApp.Controls;

    public class TaskDetailInfoFactory
    {
        /// <summary>
        /// Only the two account-download types accept the extra flag, which is passed to the dialog
        /// unchanged.
        /// </summary>
        public static TaskDetailInfoDialogBase CreateTaskDetailInfo(List<JobBaseObject> taskObjs, TaskDetailType type, bool downloadExistsOnly)
        {
            switch (type)
            {
                case TaskDetailType.DownloadAccounts:
                    return new TaskDownloadInfoDialog(taskObjs, type, downloadExistsOnly);
                case TaskDetailType.DownloadAccountsQualityScore:
                    return new TaskDownloadInfoDialog(taskObjs, type, downloadExistsOnly);
                default:
                    // DownloadCampaigns, for example, throws here even though the two-argument
                    // overload accepts it.
                    throw new NotSupportedException(type.ToString());
            }
        }

        public static TaskDetailInfoDialogBase CreateTaskDetailInfo(List<JobBaseObject> taskObjs, TaskDetailType type)
        {
            switch (type)
            {
                case TaskDetailType.DownloadAccounts:
                    return new TaskDownloadInfoDialog(taskObjs, type);
                case TaskDetailType.DownloadCampaigns:
                    return new TaskDownloadInfoDialog(taskObjs, type);
                case TaskDetailType.DownloadPerformance:
                    return new TaskDownloadInfoDialog(taskObjs, type);
                case TaskDetailType.DownloadConversions:
                    return new TaskDownloadInfoDialog(taskObjs, type);
                // Upload types switch to a different dialog class; DownloadAccountsQualityScore is
                // not listed in this overload and throws.
                case TaskDetailType.UploadAccounts:
                    return new TaskUploadObjectInfoDialog(taskObjs, type);
                case TaskDetailType.UploadCampaigns:
                    return new TaskUploadObjectInfoDialog(taskObjs, type);
                case TaskDetailType.UploadAdGroups:
                    return new TaskUploadObjectInfoDialog(taskObjs, type);
                default:
                    // The exception message is the enum member name.
                    throw new NotSupportedException(type.ToString());
            }
        }

    }
}
