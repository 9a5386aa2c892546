using System;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 任务帮助类
    /// </summary>
    public class TaskHelper
    {
        /// <summary>
        /// 是否重新抛出异常
        /// </summary>
        public static bool IsThrowUnexceptException
        {
            get
            {
#if DEBUG
                return false;
#else
                return false;
#endif
            }
        }

        /// <summary>
        /// 获取任务名称
        /// </summary>
        /// <param name="type">任务类型</param>
        /// <param name="job">任务的具体对象</param>
        /// <returns></returns>
        public static string GetTaskName(TaskDetailType type, JobBaseObject job)
        {
            string space = "->";
            switch (type)
            {
                case TaskDetailType.DownloadCampaigns:
                    DownloadCampaignObject downloadCampaignObject = job as DownloadCampaignObject;
                    if (downloadCampaignObject.InnerCampaigns.Count == 1)
                        return job.InnerObject.Name + space + downloadCampaignObject.InnerCampaigns[0].Name;
                    else
                        return job.InnerObject.Name;
                case TaskDetailType.DownloadAdGroups:
                    DownloadAdGroupObject downloadAdGroupObject = job as DownloadAdGroupObject;
                    if (downloadAdGroupObject.InnerAdGroups.Count == 1)
                        return job.InnerObject.Name + space + downloadAdGroupObject.InnerAdGroups[0].Parent.Name + space + downloadAdGroupObject.InnerAdGroups[0].Name;
                    else
                        return job.InnerObject.Name;
                case TaskDetailType.UploadCampaigns:
                    UploadCampaignObject uploadCampaignObject = job as UploadCampaignObject;
                    if (uploadCampaignObject.UploadCampaigns.Count == 1)
                        return job.InnerObject.Name + space + uploadCampaignObject.UploadCampaigns[0].Name;
                    else
                        return job.InnerObject.Name;
                case TaskDetailType.UploadAdGroups:
                    UploadAdGroupObject uploadAdGroupObject = job as UploadAdGroupObject;
                    if (uploadAdGroupObject.UploadAdGroups.Count == 1)
                        return job.InnerObject.Name + space + uploadAdGroupObject.UploadAdGroups[0].Parent.Name + space + uploadAdGroupObject.UploadAdGroups[0].Name;
                    else
                        return job.InnerObject.Name;
                case TaskDetailType.UploadKeywords:
                    UploadKeywordObject uploadKeywordObject = job as UploadKeywordObject;
                    if (uploadKeywordObject.UploadKeywords.Count == 1)
                        return job.InnerObject.Name + space + uploadKeywordObject.UploadKeywords[0].Parent.Parent.Name + space + uploadKeywordObject.UploadKeywords[0].Parent.Name + space + uploadKeywordObject.UploadKeywords[0].Name;
                    else
                        return job.InnerObject.Name;
                case TaskDetailType.UploadTextAds:
                    break;
                default:
                    break;
            }
            return job.InnerObject.Name;
        }

        /// <summary>
        /// 检查是否是预期的异常
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool CheckIsExpectException(Exception ex)
        {
            if (ex is CommunicationException ||
                ex is WebException ||
                ex is TimeoutException ||
                ex is SocketException||
                ex is InvalidOperationException||
                ex is EndpointNotFoundException ||
                ex is SEMObjectOnlineServiceException)
                return true;
            else
                return false;
        }
    }
}
