/*
 * Turns an exception into an error dialog plus log output. The short HandleError overloads first
 * point the SR resource culture at the language LocalizationEngine reports. They then all pass to
 * the four-argument overload, which writes to Logger, builds the dialog text with
 * BuildErrorMessage, raises OnLogger and shows the message box. BuildLogErrorMessage builds a
 * separate, more detailed text with type names and stack traces for the whole inner-exception
 * chain.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Logging;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Shared
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// LogError raises this with the exception; with no subscribers, LogError does nothing.
        /// </summary>
        public static event Action<Exception> OnLogger;

        #region Handler Method

        public static void HandleError(Exception e)
        {
            // Resource strings such as the caption resolve under this culture, so it must be set
            // before SR.MessageBox_Caption_Error is read; with no culture configured the language
            // falls back to en-US.
            var language = LocalizationEngine.GetLanguageString();
            SR.Culture = System.Globalization.CultureInfo.GetCultureInfo(language);
            HandleError(SR.MessageBox_Caption_Error, e, true, true);
        }

        public static void HandleError(Exception e, bool isShowError)
        {
            var language = LocalizationEngine.GetLanguageString();
            SR.Culture = System.Globalization.CultureInfo.GetCultureInfo(language);
            HandleError(SR.MessageBox_Caption_Error, e, true, isShowError);
        }

        public static void HandleError(string title, Exception e)
        {
            var language = LocalizationEngine.GetLanguageString();
            SR.Culture = System.Globalization.CultureInfo.GetCultureInfo(language);
            HandleError(title, e, true, true);
        }

        public static void HandleError(string title, Exception e, bool isShowError)
        {
            var language = LocalizationEngine.GetLanguageString();
            SR.Culture = System.Globalization.CultureInfo.GetCultureInfo(language);
            HandleError(title, e, true, isShowError);
        }

        /// <summary>
        /// Logger.WriterLog runs before the try regardless of isLogError, so isLogError only
        /// controls the OnLogger event. If building the text, raising the event or showing the box
        /// throws, the catch shows a fatal-error box built from the new exception's message
        /// instead.
        /// </summary>
        public static void HandleError(string title, Exception e, bool isLogError, bool isShowError)
        {
            Logger.WriterLog(e);
            try
            {
                var errorMessage = BuildErrorMessage(e);

                if (isLogError)
                {
                    LogError(e);
                }
                if (isShowError)
                {
                    SageMessageBox.Show(errorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                SageMessageBox.Show(SR.Fatal_Error(ex.Message), SR.MessageBox_Caption_FatalError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Utility Methods

        public static string BuildErrorMessage(Exception e)
        {
            return BuildErrorMessage(e, true);
        }

        /// <summary>
        /// The result is an optional bracketed local timestamp, then the message text, then a
        /// trailing newline.
        /// </summary>
        public static string BuildErrorMessage(Exception e, bool containTimeStamp)
        {
            var sb = new StringBuilder();
            BuildErrorMessage(sb, e, containTimeStamp);
            sb.Append(Environment.NewLine);
            return sb.ToString();
        }

        /// <summary>
        /// Starts with the outer exception. For each nested InnerException it appends an
        /// "InnerException: " line and that exception's details, stopping at the first exception
        /// whose InnerException is null.
        /// </summary>
        public static string BuildLogErrorMessage(Exception ex)
        {
            var current = ex;
            var builder = new StringBuilder();
            builder.AppendLine(BuildExceptionMessage(ex));
            for (var i = 0; i < 10;)
            {
                if (current.InnerException == null)
                {
                    break;
                }
                builder.AppendLine("InnerException: ")
                       .AppendLine(BuildExceptionMessage(current.InnerException));
                current = current.InnerException;
            }
            return builder.ToString();
        }

        private static string BuildExceptionMessage(Exception ex)
        {
            var sb = new StringBuilder();
            // The exception text goes in as format arguments, not into the format string, so
            // braces in a message or stack trace do not break string.Format. The result is
            // "FullTypeName: Message", a newline, the stack trace, then a newline.
            sb.Append("{0}: {1}")
                   .Append(Environment.NewLine)
                   .Append("{2}")
                   .Append(Environment.NewLine);
            return string.Format(sb.ToString(), ex.GetType().FullName, ex.Message, ex.StackTrace);
        }

        private static void BuildErrorMessage(StringBuilder builder, Exception ex, bool containTimeStamp)
        {
            if (containTimeStamp)
            {
                builder.AppendFormat("[{0}]", DateTime.Now.ToLocalTime());
            }
            // ApplicationException messages are shown as they are; any other exception gets the
            // localized SR prefix before its message.
            if (ex is ApplicationException)
            {
                builder.Append(ex.Message);
            }
            else
            {
                builder.Append(SR.Error_ExceptionHandleService_Message).Append(ex.Message);
            }
        }

        #region Build Error StackTrace Method

        [Conditional("DEBUG")]
        private static void BuildErrorStackTrace(StringBuilder builder, Exception ex)
        {
            builder.Append(Environment.NewLine).Append("Stack Trace:")
                    .Append(Environment.NewLine);
            var stackTrace = ex.InnerException != null ? string.Format("{0}{1}{2}", ex.InnerException.Message, Environment.NewLine, ex.InnerException.StackTrace) : string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
            builder.Append(stackTrace);
        }
        #endregion
        public static void LogError(Exception ex)
        {
            if (OnLogger != null)
                OnLogger(ex);
        }
        #endregion
    }
}
