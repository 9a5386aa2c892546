/*
 * Keeps one process-wide error feedback service that forwards reports, runtime-exception appends
 * and save requests to a replaceable provider, which starts as a LocalErrorFeedbackProvider. Each
 * appended exception is also remembered by its type and stack trace, so IsNewException can tell
 * whether an equal one was already appended. IsNeedExit decides from a configuration flag and from
 * the exception type whether the program should exit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Configuration;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Core.ErrorFeedback
{

    public sealed class ErrorFeedbackService
    {
        static class NestedSingleton
        {
            internal static readonly ErrorFeedbackService instance = new ErrorFeedbackService();
        }
        private ErrorFeedbackService() { }
        private IErrorFeedbackProvider provider = new LocalErrorFeedbackProvider();
        public IErrorFeedbackProvider Provider
        {
            get { return provider; }
            set { provider = value; }
        }
        public void Report(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion)
        {
            // With the provider set to null, reports are dropped without any error.
            if (this.provider != null)
            {
                this.provider.Report(message, ex, level, timestamp, version, osVersion);
            }
        }
        public static ErrorFeedbackService Default
        {
            get { return NestedSingleton.instance; }
        }
        
        Dictionary<string, Exception> RunTimeExceptionCache = new Dictionary<string, Exception>();
        public void AppendRuntimeException(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion)
        {
            if (this.provider != null)
            {
                provider.Append(message, ex, level, timestamp, version, osVersion);
                // The key is the full type name, a bar and the stack trace, such as
                // System.InvalidOperationException|<stack>. Dictionary.Add throws on a repeated
                // key after the provider has already received the exception, so a repeat should be
                // checked with IsNewException first.
                this.RunTimeExceptionCache.Add(ex.GetType().FullName + "|" + ex.StackTrace,ex);
            }
        }
        public void AppendRuntimeException(Exception ex, bool isExit)
        {
            // isExit selects Crash over Error; the time, app version and OS version are all taken
            // at the moment of the call.
            AppendRuntimeException(ex.Message, ex, isExit ? ErrorLevel.Crash : ErrorLevel.Error, DateTime.Now, ProgramInfo.GetAppVersion(), ProgramInfo.GetOSVersion());
        }
        public bool IsNewException(Exception ex)
        {
            string key = ex.GetType().FullName + "|" + ex.StackTrace;
            return !this.RunTimeExceptionCache.ContainsKey(key);
        }
        public bool IsNeedExit(Exception ex)
        {
            bool isNeecExit=false;
            try
            {
                // Opens the configuration of the running executable's file name as found in this
                // assembly's folder.
                Assembly asm = Assembly.GetExecutingAssembly();
                FileInfo file = new FileInfo(asm.Location);
                string exeFileName = Path.GetFileName(Application.ExecutablePath);
                file = new FileInfo(Path.Combine(file.Directory.FullName, exeFileName)); 
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(file.FullName);
                var appSettingSection = config.AppSettings;
                var setting = appSettingSection.Settings["AllowThrowAllException"];
                // A missing setting gives false, and any exception while reading or converting the
                // value is swallowed, which leaves false.
                isNeecExit= (setting != null ? Convert.ToBoolean(setting.Value) : false);    
            }
            catch (Exception)
            {
            }
            if (isNeecExit)
            {
                return true;    
            }

            // Without the flag, only these three exception types require an exit.
            if (ex is OutOfMemoryException|| ex is AccessViolationException || ex is StackOverflowException)
                return true;

            return false;
        }
        public void SaveErrorFileToSend()
        {
            if (provider != null)
                provider.SaveErrorFileToSend();
        }
    }
}
