using System.Windows.Forms;

namespace VeldaBex.Concert.PermissionManagement
{
    /// <summary>
    /// 异常类型
    /// </summary>
    public enum ErrorTypes
    {
        /// <summary>
        /// 登录失败异常
        /// </summary>
        LoginFailed,
        /// <summary>
        /// 远程异常
        /// </summary>
        RemoteFailed,
        /// <summary>
        /// 线程异常
        /// </summary>
        ThreadAbort,
        /// <summary>
        /// 提示异常
        /// </summary>
        Prompt,
        /// <summary>
        /// ...下载异常
        /// </summary>
        SEMObjectOnlineServiceDownloadException,
        /// <summary>
        /// 未知异常
        /// </summary>
        UnexpectedException,
        /// <summary>
        /// 线上登录异常
        /// </summary>
        OnlineLoginException,
    }
}
