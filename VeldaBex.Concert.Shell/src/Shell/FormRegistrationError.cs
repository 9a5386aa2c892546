/*
 * Shows an error dialog when license activation or registration fails. The constructor picks the
 * message by failure type, loads every caption from resources, reports the exception to the error
 * feedback service and appends it to a log file. Its links open a mail client or the folder that
 * holds that log.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

using VeldaBex.Concert.Shell;
using VeldaBex.Concert.Core.ErrorFeedback;
using VeldaBex.Shared;
using VeldaBex.Concert.Common;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Static;
using System.Text;

namespace VeldaBex.Concert.Shell
{
    public partial class FormRegistrationError : Form
    {
        /// <summary>
        /// Folder under the application's generic path where the error log is kept.
        /// </summary>
        const string folderName = "License Error";
        /// <summary>
        /// Each dialog appends one entry to this file.
        /// </summary>
        const string fileName = "LicenseError.dat";
        private System.Exception error;

        public FormRegistrationError(string type, Exception ex)
        {
            InitializeComponent();
            this.error = ex;
            // Only "activation" gets its own text; any other value, including null, gets the
            // registration text.
            switch (type)
            {
                case "activation":
                    labelText.Text = StringManagement.Framework.SR.GetString("FormRegistrationError_Activation");
                    break;
                default:
                    labelText.Text = StringManagement.Framework.SR.GetString("FormRegistrationError_Registration");
                    break;
            }
            linkLabel1.Text = StringManagement.Framework.SR.GetString("Email_AFSDesktopSupport");
            linkLabelLog.Text = StringManagement.Framework.SR.GetString("FormRegistrationError_ErrorLog");
            sageButtonOK.Text = StringManagement.Framework.SR.GetString("OkayButtonText");
            pictureBox1.Image = ThemeService.Default.Theme.GetPixel32Image("Error_32");

            // Reporting and logging happen in the constructor, so each dialog created records the
            // error once, whether or not it is shown.
            ErrorFeedbackService.Default.Report("Lisense service error.",
                                                 ex,
                                                 ErrorLevel.Error,
                                                 DateTime.Now,
                                                 ProgramInfo.GetAppVersion(),
                                                 ProgramInfo.GetOSVersion());

            SaveError();

            sageButtonOK.Focus();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("mailto:support@vendor.example?subject=AFS Desktop feedback");
            }
            catch (Exception ex)
            {
                // A failure to start the mail client goes to the shared handler instead of leaving
                // the click handler.
                ExceptionHandler.HandleError(ex);
            }
        }

        private void SaveError()
        {
            var filePath = Application.GetGenericPath(folderName);
            var logPath = Path.Combine(filePath, fileName);
            // UTF-16 text; GetBytes writes no byte-order mark, so appended entries join without
            // markers between them.
            UnicodeEncoding ue = new UnicodeEncoding();
            Byte[] encodedEntry = ue.GetBytes(ExceptionHandler.BuildLogErrorMessage(error));
            // Append creates the file if it does not exist and adds to its end otherwise.
            using (FileStream fs = File.Open(logPath, FileMode.Append))
            {
                fs.Write(encodedEntry, 0, encodedEntry.Length);
            }
        }

        private void linkLabelLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var filePath = Application.GetGenericPath(folderName);

            // Opens the containing folder in the shell rather than the log file itself.
            System.Diagnostics.Process.Start(filePath);
        }
    }
}
