/*
 * Classifies exceptions into ErrorTypes and turns them into user-facing messages shown in a
 * message box. HandleException first moves to the owner form's UI thread if needed, then calls
 * GetErrorMessage, which relies on GetErrorType and its ordered chain of type tests. Thread
 * interruptions yield no message, while login, network and prompt exceptions yield text. Any other
 * exception is thrown again from GetErrorMessage and escapes to the caller of HandleException.
 */
using System;
using System.Text;
using System.Threading;
using System.ServiceModel;
using System.Net.Sockets;
using System.Net;
using System.ServiceModel.Security;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Concert.PermissionManagement;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// 异常工具类。
    /// </summary>
    public static class ExceptionUtils
    {
        /// <summary>
        /// 判断一个异常是否是登录失败。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <returns>如异常是登录失败则返回true，否则返回false。</returns>
        public static bool IsLoginFailed(Exception ex)
        {
            bool ret = false;
            // A null argument is not a MessageSecurityException, so null yields false.
            if (ex is MessageSecurityException)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 判断一个异常是否是网络异常。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <returns>如异常是网络异常则返回true，否则返回false。</returns>
        public static bool IsNetworkException(Exception ex)
        {
            bool ret = false;
            if (ex != null)
            {
                // Any CommunicationException counts here, including FaultException from
                // server-side faults, unless an earlier test in GetErrorType has already matched
                // it.
                ret = ex is WebException ||
                    ex is SocketException ||
                    ex is CommunicationException ||
                    ex is EndpointNotFoundException;
            }
            return ret;
        }

        public static bool IsThreadException(Exception ex)
        {
            bool ret = false;
            if (ex != null)
            {
                // Only ThreadInterruptedException is matched here.
                ret = ex is ThreadInterruptedException;
            }
            return ret;
        }

        /// <summary>
        /// 判断一个异常类型是否是需要提示的异常。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <returns>如果是需要提示的异常则让返回true，否则返回false。</returns>
        public static bool IsPromptException(Exception ex)
        {
            bool ret = false;
            if (ex is PromptingException || ex is PermissionException)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 获得一个异常的类型。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <returns>异常的描述类型。</returns>
        public static ErrorTypes GetErrorType(Exception ex)
        {
            // Order matters: MessageSecurityException derives from CommunicationException, so
            // testing login first keeps security failures from being reported as network errors.
            // Null and unmatched exceptions fall through to UnexpectedException.
            if (IsLoginFailed(ex))
            {
                return ErrorTypes.LoginFailed;
            }
            else if (IsNetworkException(ex))
            {
                return ErrorTypes.RemoteFailed;
            }
            else if (IsThreadException(ex))
            {
                return ErrorTypes.ThreadAbort;
            }
            else if (IsPromptException(ex))
            {
                return ErrorTypes.Prompt;
            }
            else
            {
                return ErrorTypes.UnexpectedException;
            }
        }

        /// <summary>
        /// 获取与异常相关的提示信息。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <returns>提示信息。</returns>
        public static string GetErrorMessage(Exception ex)
        {
            if (ex != null)
            {
                ErrorTypes errorType = GetErrorType(ex);

                switch (errorType)
                {
                    case ErrorTypes.LoginFailed:
                        // Only an inner message equal, ignoring case, to the shown text counts as
                        // a wrong user name or password; every other security failure gets a
                        // generic message formatted with the current time.
                        if (ex.InnerException != null
                            && string.Equals(ex.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return SR.GetString("Login_IncorrectUserNameOrPassword");
                        }
                        return SR.GetString("LoginMessage_SecurityErrorFromServer", DateTime.Now);
                    case ErrorTypes.RemoteFailed:
                        return SR.GetString("RemoteFailed");
                    case ErrorTypes.Prompt:
                        // Prompt exceptions carry text meant for the user, so their own message is
                        // shown unchanged.
                        return ex.Message;
                    case ErrorTypes.ThreadAbort:
                        // Null tells HandleException to show nothing for an interrupted thread.
                        return null;
                    default:
                        // Unclassified exceptions are not turned into text; they are thrown again,
                        // so the caller of this method receives them.
                        throw ex;
                }
            }
            return null;
        }

        /// <summary>
        /// 处理异常信息，提示给用户。<br />
        /// 注意：根据SafeThread的规范，如必要的线程异常也需使用此方法返回信息给用户界面。<br />
        /// 而不应该将这个异常继续向上抛出，这样SafeThread才能正常的判断应用程序的状态并加以控制。
        /// </summary>
        /// <param name="ex">异常。</param>
        public static void HandleException(Exception ex)
        {
            HandleException(ex, Form.ActiveForm);
        }

        /// <summary>
        /// 处理异常信息，提示给用户。<br />
        /// 注意：根据SafeThread的规范，如必要的线程异常也需使用此方法返回信息给用户界面。<br />
        /// 而不应该将这个异常继续向上抛出，这样SafeThread才能正常的判断应用程序的状态并加以控制。
        /// </summary>
        /// <param name="ex">异常。</param>
        /// <param name="frm">父窗口。</param>
        public static void HandleException(Exception ex, Form frm)
        {
            if (ex != null)
            {
                // Invoke blocks until the same call has run on the form's UI thread, where the
                // message box is then shown. A null form skips this step, and the box is shown on
                // the calling thread.
                if (frm != null && frm.InvokeRequired)
                {
                    frm.Invoke(new Action<Exception, Form>(HandleException), ex, frm);
                    return;
                }
                string errorMessage;
                // Only MessageSecurityException is handled here; the exception GetErrorMessage
                // throws again for unexpected errors propagates out of this method.
                try
                {
                    errorMessage = ExceptionUtils.GetErrorMessage(ex);
                }
                catch (MessageSecurityException securityException)
                {
                    if (securityException.InnerException != null //内部异常对象不能为空
                        && securityException.InnerException.Message != null //内部异常的Message不能为空
                        && string.Equals(securityException.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))//判断内部异常是否为用户名密码错份
                    {
                        errorMessage = SR.GetString("Login_IncorrectUserNameOrPassword");
                    }
                    else //否则显示相应Log
                    {
                        errorMessage = SR.GetString("LoginMessage_SecurityErrorFromServer", DateTime.Now);
                    }
                }
                // Null means no message, as for ThreadInterruptedException, so nothing is shown.
                if (errorMessage != null)
                {
                    SimpleMessageBox.Show(frm, errorMessage, SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }

    /// <summary>
    /// 一般需要提示的异常。
    /// </summary>
    public class PromptingException : ApplicationException
    {
        /// <summary>
        /// The message passed here is shown to the user verbatim by GetErrorMessage.
        /// </summary>
        public PromptingException(string errorMessage)
            : base(errorMessage)
        { }
    }
}
