/*
 * Classifies exceptions from login, service and network calls into ErrorTypes and turns them into
 * user-facing message boxes; it also gives thread-safe reflective access to Windows Forms control
 * properties. GetErrorType tests the exception against a fixed sequence of type checks.
 * GetErrorMessage switches on that result to pick a localized string, a translated per-error list,
 * the exception's own text or null. The HandleException overloads marshal onto the owning form's
 * UI thread, call GetErrorMessage and show the result. Exceptions outside every known category are
 * rethrown from GetErrorMessage, so callers of HandleException may still see them.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VeldaBex.Concert.PermissionManagement
{
    using System.Windows.Forms;
    using System.Reflection;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.ServiceModel.Security;
    using System.Net.Sockets;
    using System.Net;
    using System.Threading;
    using VeldaBex.Hosting.ErrorHandling;
    using VeldaBex.Concert.Common;
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Hosting.MembershipModel;
    using VeldaBex.Shared.MessageTranslator;

    /// <summary>
    /// Summary description for Util
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Owner of last resort for the message box in the HandleException overload that takes a
        /// default message, used when both the passed form and Form.ActiveForm are null.
        /// </summary>
        private static Form _mainForm;
        /// <summary>
        /// Gets the main form.
        /// </summary>
        public static Form MainForm
        {
            get { return Utils._mainForm; }
        }
        /// <summary>
        /// Sets the control property.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        public static void SetControlProperty(this Control control, string propertyName, object value)
        {
            // A null control is a silent no-op rather than an error.
            if (null != control)
            {
                if (control.InvokeRequired)
                {
                    // Off the UI thread, the call re-enters this same method through
                    // Control.Invoke and blocks until the UI thread has set the value; on that
                    // thread InvokeRequired is false, so the reflective set below runs there.
                    control.Invoke(new Action<Control, string, object>(SetControlProperty), new object[] { control, propertyName, value });
                    return;
                }
                // The property is looked up by name through TypeDescriptor on the control's
                // runtime type, so public properties of a derived control can be reached; the
                // lookup yields null when no property has that name.
                PropertyDescriptor property = TypeDescriptor.GetProperties(control.GetType())[propertyName];
                if (property != null)
                {
                    property.SetValue(control, value);
                }
                else
                {
                    // An unknown property name is reported with the control's full type name
                    // rather than being ignored.
                    throw new MissingMemberException(control.GetType().FullName, propertyName);
                }
            }
        }
        /// <summary>
        /// Gets the control property.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static object GetControlProperty(this Control control, string propertyName)
        {
            if (null != control)
            {
                if (control.InvokeRequired)
                {
                    // Marshals the read to the UI thread the same way as SetControlProperty and
                    // returns the value that Invoke hands back from the re-entered call.
                    return control.Invoke(new Func<Control, string, object>(GetControlProperty), new object[] { control, propertyName });
                }
                PropertyDescriptor property =
                    TypeDescriptor.GetProperties(control.GetType())[propertyName];
                if (property == null)
                {
                    throw new MissingMemberException(
                        control.GetType().FullName, propertyName);
                }
                return property.GetValue(control);
            }
            // A null control yields null, which callers cannot tell apart from a property whose
            // value is null.
            return null;
        }
        /// <summary>
        /// Determines whether [is login failed] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is login failed] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLoginFailed(Exception ex)
        {
            bool isLoginFailed = false;
            // The is test is false for null, so a null exception is never treated as a login
            // failure; the sibling checks below behave the same way.
            if (ex is MessageSecurityException)
            {
                isLoginFailed = true;
            }
            return isLoginFailed;
        }
        /// <summary>
        /// Determines whether [is throw add account] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is throw add account] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAddAccount(Exception ex)
        {
            bool isAddAccount = false;
            if (ex is SEMObjectOnlineServiceDownloadException)
            {
                isAddAccount = true;
            }
            return isAddAccount;
        }
        /// <summary>
        /// Determines whether [is online service login exception] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is online service login exception] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsOnlineServiceLogin(Exception ex)
        {
            bool isOnlineLoginException = false;
            if (ex is SEMObjectOnlineServiceLoginException)
            {
                isOnlineLoginException = true;
            }
            return isOnlineLoginException;
        }
        /// <summary>
        /// Determines whether [is network exception] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is network exception] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNetworkException(Exception ex)
        {
            bool isNetworkException = false;
            if (null != ex)
            {
                // A match on any of these types, including their subclasses, marks the failure as
                // network-related.
                isNetworkException = ex is WebException ||
                    ex is SocketException ||
                    ex is CommunicationException ||
                    ex is EndpointNotFoundException;
            }
            return isNetworkException;
        }
        /// <summary>
        /// Determines whether [is thread exception] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is thread exception] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsThreadException(Exception ex)
        {
            bool isThreadException = false;
            if (null != ex)
            {
                // ThreadInterruptedException alone counts as a thread failure; GetErrorMessage
                // returns null for it, so no message is produced.
                isThreadException = ex is ThreadInterruptedException;
            }
            return isThreadException;
        }
        /// <summary>
        /// Determines whether [is prompt exception] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        ///   <c>true</c> if [is prompt exception] [the specified ex]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPromptException(Exception ex)
        {
            bool isPromptException = false;
            if (ex is PromptingException)
            {
                isPromptException = true;
            }
            return isPromptException;
        }
        /// <summary>
        /// Gets the error type.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public static ErrorTypes GetErrorType(Exception ex)
        {
            // Order matters: MessageSecurityException derives from CommunicationException, so
            // testing the network case first would report login failures as RemoteFailed. Anything
            // matching none of the checks, including null, falls through to UnexpectedException.
            if (Utils.IsLoginFailed(ex))
            {
                return ErrorTypes.LoginFailed;
            }
            else if (Utils.IsNetworkException(ex))
            {
                return ErrorTypes.RemoteFailed;
            }
            else if (Utils.IsThreadException(ex))
            {
                return ErrorTypes.ThreadAbort;
            }
            else if (Utils.IsPromptException(ex))
            {
                return ErrorTypes.Prompt;
            }
            else if (Utils.IsAddAccount(ex))
            {
                return ErrorTypes.SEMObjectOnlineServiceDownloadException;
            }
            else if (Utils.IsOnlineServiceLogin(ex))
            {
                return ErrorTypes.OnlineLoginException;
            }
            return ErrorTypes.UnexpectedException;

        }
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public static string GetErrorMessage(Exception ex, VeldaBex.Hosting.MembershipModel.SEMUserInfo user)
        {
            if (null != ex)
            {
                // Each branch below returns text, returns null or rethrows, so the caller decides
                // whether null means showing nothing or using a default.
                ErrorTypes errorType = Utils.GetErrorType(ex);
                switch (errorType)
                {
                    case ErrorTypes.OnlineLoginException:
                        // Specific login messages are only available when the wrapper carries a
                        // SearchEngineException holding per-error entries.
                        if (ex.InnerException != null &&
                            ex.InnerException is SearchEngineException)
                        {
                            foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in ((SearchEngineException)ex.InnerException).Errors)
                            {
                                // The first entry, in enumeration order, whose code matches a
                                // listed value decides the message; codes 80101 and 90011 share
                                // the same resource key.
                                if (item.Key.ErrorCode == 80101
                                    || item.Key.ErrorCode == 90011)
                                {
                                    return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_InvalidAccountError");
                                }

                                if (item.Key.ErrorCode == 90401)
                                {
                                    return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_QuotaIsNotEnough");
                                }

                                if (item.Key.ErrorCode == 70001)
                                {
                                    return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_LoginTooManyTimes");
                                }
                            }
                        }
                        // Reached when there is no SearchEngineException or none of its entries
                        // has a recognised code.
                        return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_OnlineLoginError");

                    case ErrorTypes.LoginFailed:
                        // The password case is detected by comparing the inner exception's
                        // message, ignoring case, with a fixed literal; any other inner message,
                        // or none, gives the generic server security message.
                        if (ex.InnerException != null
                            && string.Equals(ex.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Login_IncorrectUserNameOrPassword");
                        }
                        // The current local time is passed as a format argument to the resource
                        // string.
                        return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_SecurityErrorFromServer", new object[] { DateTime.Now });
                    case ErrorTypes.RemoteFailed:
                        return VeldaBex.Concert.StringManagement.Crossover.SR.GetString("RemoteFailed");
                    case ErrorTypes.Prompt:
                        // PromptingException carries text that is shown to the user unchanged.
                        return ex.Message;
                    case ErrorTypes.ThreadAbort:
                        // Null makes HandleException show nothing for an interrupted thread; the
                        // overload with a default message substitutes that default instead.
                        return null;
                    case ErrorTypes.SEMObjectOnlineServiceDownloadException:
                        // Collects one translated line per search-engine error; without an inner
                        // SearchEngineException or a user, the result is an empty string, not
                        // null.
                        StringBuilder sbdSEMObjectOnlineServiceDownloadException = new StringBuilder();
                        if (ex.InnerException != null)
                        {
                            var searchEngineException = ex.InnerException as SearchEngineException;
                            if (searchEngineException != null && null != user)
                            {
                                foreach (KeyValuePair<SearchEngineError, List<SearchEngineErrorObject>> item in searchEngineException.Errors)
                                {
                                    // The user's SearchEngineId is used twice: cast to
                                    // SearchEngineType to build the combined code, and passed as
                                    // is to the translator.
                                    int nErrorCode =
                                        SEMObjectUtils.GenerateErrorCode(
                                          (VeldaBex.Concert.SEMObjects.SearchEngineType)(user.SearchEngineId),
                                          item.Key.ErrorCode);
                                    sbdSEMObjectOnlineServiceDownloadException.AppendLine(AFSMessageTranslator.TranslateMessage(user.SearchEngineId, nErrorCode));
                                }
                            }
                        }
                        // AppendLine leaves a trailing line break after the last entry.
                        return sbdSEMObjectOnlineServiceDownloadException.ToString();
                    default:
                        // UnexpectedException lands here, so unrecognised exception types escape
                        // to the caller instead of producing a message.
                        throw ex;
                }
            }
            return null;
        }
        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public static void HandleException(Exception ex, VeldaBex.Hosting.MembershipModel.SEMUserInfo user)
        {
            // The owner is whichever form is active at call time, which may be null when no form
            // of the application is active.
            Utils.HandleException(ex, Form.ActiveForm, user);
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="frm">The FRM.</param>
        public static void HandleException(Exception ex, Form frm, VeldaBex.Hosting.MembershipModel.SEMUserInfo user = null)
        {
            if (null != ex)
            {
                // Marshals onto the form's UI thread and re-enters this overload there; with no
                // form, handling runs on the calling thread.
                if (null != frm && frm.InvokeRequired)
                {
                    frm.Invoke(new Action<Exception, Form, SEMUserInfo>(HandleException), new object[] { ex, frm, user });
                    return;
                }
                string msg = null;
                // Only MessageSecurityException is caught here and mapped to the same two login
                // messages GetErrorMessage uses; any other exception rethrown by GetErrorMessage
                // propagates to the caller.
                try
                {
                    msg = Utils.GetErrorMessage(ex, user);
                }
                catch (MessageSecurityException securityException)
                {
                    if (securityException.InnerException != null
                        && securityException.InnerException.Message != null
                        && string.Equals(securityException.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))
                    {
                        msg = VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Login_IncorrectUserNameOrPassword");
                    }
                    else
                    {
                        msg = VeldaBex.Concert.StringManagement.Crossover.SR.GetString("LoginMessage_SecurityErrorFromServer", new object[] { DateTime.Now });
                    }
                }
                // A null message, as for an interrupted thread, shows no box; an empty string is
                // not null and still reaches the box.
                if (null != msg)
                {
                    SimpleMessageBox.Show(frm, msg,
                                VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Information"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
            }
           
        }
        /// <summary>
        /// 错误消息。
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="frm">The FRM.</param>
        /// <param name="defaultMessage">The default message.</param>
        public static void HandleException(Exception ex, Form frm, string defaultMessage, VeldaBex.Hosting.MembershipModel.SEMUserInfo user)
        {
            if (null != ex)
            {
                if (null != frm && frm.InvokeRequired)
                {
                    frm.Invoke(new Action<Exception, Form, string, SEMUserInfo>(HandleException), new object[] { ex, frm, defaultMessage, user });
                    return;
                }
                // Owner resolution order is the given form, then the active form, then MainForm.
                if (null == frm)
                    frm = Form.ActiveForm;
                if (null == frm)
                    frm = Utils.MainForm;

                string errorMsg = Utils.GetErrorMessage(ex, user);
                // A null or empty classified message is replaced by defaultMessage, so
                // caller-supplied text covers interrupted threads and empty download-error lists.
                if (string.IsNullOrEmpty(errorMsg)) errorMsg = defaultMessage;
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    // Shown with a fixed title and an error icon, unlike the information-style box
                    // of the other overload.
                    SimpleMessageBox.Show(frm, errorMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // With neither a classified message nor a default, the exception is rethrown
                    // rather than dropped.
                    throw ex;
                }
            }

        }
        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="defaultMessage">The default message.</param>
        public static void HandleException(Exception ex, string defaultMessage, VeldaBex.Hosting.MembershipModel.SEMUserInfo user = null)
        {
            // Resolves the owner from Form.ActiveForm at call time; the four-argument overload
            // still falls back to MainForm if that is null.
            Utils.HandleException(ex, Form.ActiveForm, defaultMessage, user);
        }

        /// <summary>
        /// 得到搜索引擎的显示文字
        /// </summary>
        /// <param name="searchEngineId"></param>
        /// <returns></returns>
        public static string GetSearchEngineText(int searchEngineId)
        {
            // Maps the three ids 4, 6 and 7 to fixed display labels; every other id gets an empty
            // string.
            switch (searchEngineId)
            {
                case 4: return "百度";
                case 7: return "360";
                case 6: return "搜狗";
                default: return string.Empty;
            }
        }

    }

    /// <summary>
    /// Marks a failure whose Message is meant for the user: GetErrorType classifies it as Prompt
    /// and GetErrorMessage returns its text unchanged.
    /// </summary>
    public class PromptingException : Exception
    {
        public PromptingException(string msg)
            : base(msg)
        { }
    }

}
