/*
 * Lets the current user change their password and then log in again with the new one. On load, the
 * user name comes from the security service. Accept validates the three password fields on the UI
 * thread, locks the inputs, and runs the change and login on a ThreadWorker.
 * CompleteChangePassword then closes with OK, reports the error, or reports cancellation and
 * unlocks the inputs. While the worker runs, a close request cancels it instead of closing the
 * form, and the worker reads and writes controls through reflection helpers that marshal to the UI
 * thread.
 */
namespace VeldaBex.Concert.PermissionManagement
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.Security;
    using VeldaBex.Concert.StringManagement.Crossover;
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.Threading;
    using DevExpress.XtraEditors;
    using SimpleButton = DevExpress.XtraEditors.SimpleButton;

    public class ChangePasswordDialog : SageForm
    {
        private IContainer components;
        private Label lblUserName;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private Label lblPassword;
        private TextEdit txtNewPassword;
        private Label lblNewPassword;
        private TextEdit txtConfirmPassword;
        private Label lblConfirmPassword;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        /// <summary>
        /// Null when no change is in progress. It is assigned by the click handler and reset to
        /// null by CompleteChangePassword.
        /// </summary>
        private ThreadWorker worker;
        /// <summary>
        /// Guards replacing the worker and toggling the Enabled state of the inputs.
        /// </summary>
        private readonly object lockWorker = new object();

        public ChangePasswordDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x=20 and editors at x=125, in rows 30 pixels apart starting near y=20. Tab
        /// indices alternate label and editor, so tabbing follows the rows. All three password
        /// boxes share TextEdit_TextChanged, and the designer starts them gray.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.lblPassword = new Label();
            this.txtNewPassword = new TextEdit();
            this.lblNewPassword = new Label();
            this.txtConfirmPassword = new TextEdit();
            this.lblConfirmPassword = new Label();
            this.btnAccept = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)this.txtUserName.Properties).BeginInit();
            ((ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtNewPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtConfirmPassword.Properties).BeginInit();
            this.SuspendLayout();
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(20, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(67, 14);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名称：";
            this.txtUserName.Location = new Point(125, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.ReadOnly = true;
            this.txtUserName.Size = new Size(204, 21);
            this.txtUserName.TabIndex = 1;
            this.txtPassword.Location = new Point(125, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.ForeColor = Color.Gray;
            this.txtPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtPassword.Size = new Size(204, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextChanged += new EventHandler(this.TextEdit_TextChanged);
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(20, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(55, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "旧密码：";
            this.txtNewPassword.Location = new Point(125, 80);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Properties.Appearance.ForeColor = Color.Gray;
            this.txtNewPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtNewPassword.Size = new Size(204, 21);
            this.txtNewPassword.TabIndex = 5;
            this.txtNewPassword.TextChanged += new EventHandler(this.TextEdit_TextChanged);
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new Point(20, 85);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new Size(55, 14);
            this.lblNewPassword.TabIndex = 4;
            this.lblNewPassword.Text = "新密码：";
            this.txtConfirmPassword.Location = new Point(125, 110);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Properties.Appearance.ForeColor = Color.Gray;
            this.txtConfirmPassword.Properties.Appearance.Options.UseForeColor = true;
            this.txtConfirmPassword.Size = new Size(204, 21);
            this.txtConfirmPassword.TabIndex = 7;
            this.txtConfirmPassword.TextChanged += new EventHandler(this.TextEdit_TextChanged);
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new Point(20, 115);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new Size(79, 14);
            this.lblConfirmPassword.TabIndex = 6;
            this.lblConfirmPassword.Text = "确认新密码：";
            this.btnAccept.Location = new Point(159, 145);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 23);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "确认";
            this.btnAccept.Click += new EventHandler(this.ChangePassword);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(254, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(350, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Font = new Font("Tahoma", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            ((ISupportInitialize)this.txtUserName.Properties).EndInit();
            ((ISupportInitialize)this.txtPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtNewPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtConfirmPassword.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The user name box is read-only, so this value is the one later submitted for the
            // change and the login.
            this.txtUserName.Text = SecurityService.Default.CurrentUser.UserName;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A worker that exists but is no longer running does not block the close.
            if ((this.worker != null) && (this.worker.Status == ThreadWorkerStatus.Running))
            {
                this.worker.Cancel();
                // Cancelling the close keeps the dialog up until the worker's completion callback
                // runs.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            var textedit = sender as TextEdit;

            if (textedit != null)
            {
                // A non-empty field is masked and drawn in the form colour. An empty field is
                // unmasked and drawn gray.
                if (textedit.Text.Length > 0)
                {
                    textedit.ForeColor = this.ForeColor;
                    textedit.Properties.PasswordChar = '*';

                }
                else
                {
                    textedit.ForeColor = Color.Gray;
                    // default(char) is '\0', which turns masking off for the empty box.
                    textedit.Properties.PasswordChar = default(char);
            }
        }
        }

        private void ChangePassword(object sender, EventArgs args)
        {

            if (this.CanAccept())
            {
                // Any earlier worker is cancelled and dropped before the inputs are disabled and a
                // new worker starts. SetLock takes the same lock again on this thread, which is
                // allowed.
                lock (this.lockWorker)
                {
                    if (this.worker != null)
                    {
                        if (this.worker.Status == ThreadWorkerStatus.Running)
                        {
                            this.worker.Cancel();
                        }
                        this.worker = null;
                    }
                    SetLock(true);
                    // The Action delegate type selects the parameterless ChangePassword overload
                    // as the work, not this click handler. CompleteChangePassword is the
                    // completion callback.
                    this.worker = ThreadWorker.Start(new Action(this.ChangePassword), new Action<ThreadWorkerCompletedEventArg>(this.CompleteChangePassword));
                }
            }
        }

        /// <summary>
        /// This runs on the worker thread, so control values are read through GetControlProperty,
        /// which marshals to the UI thread. Login runs only if the change call returns without
        /// throwing.
        /// </summary>
        private void ChangePassword()
        {
            PermissionProvider permissionProvider = new PermissionProvider();
            // Only the user name is trimmed here. CanAccept trims the passwords just for its
            // checks, so surrounding spaces are submitted as typed.
            permissionProvider.ChangeUserPawwword(((string)GetControlProperty(txtUserName, "Text")).Trim(),
                                                  (string)GetControlProperty(txtPassword, "Text"),
                                                  (string)GetControlProperty(txtNewPassword, "Text"));
            // Login reads the name and the new password again, after the change call has returned.
            // An exception from either call arrives in CompleteChangePassword as e.Error.
            permissionProvider.Login(((string)GetControlProperty(txtUserName, "Text")).Trim(),
                                     (string)GetControlProperty(txtNewPassword, "Text"));
        }

        private void CompleteChangePassword(ThreadWorkerCompletedEventArg e)
        {
            try
            {
                // A close attempt during the change cancels the worker, which leads here. The form
                // stays open and the inputs are re-enabled.
                if (!e.IsCancelled)
                {
                    if (e.Error != null)
                    {
                        // The error goes to Utils.HandleException with this form as owner. The
                        // inputs are then re-enabled so the user can try again.
                        Utils.HandleException(e.Error, this, null);
                        this.SetLock(false);
                    }
                    else
                    { 
                        // Success is the only path that closes the dialog, and it returns
                        // DialogResult.OK to the caller.
                        CloseForm(DialogResult.OK);
                    }
                }
                else
                {
                    this.ShowMessage(SR.GetString("ChangePassword_UserCancelled"));
                    this.SetLock(false);
                }
            }
            finally
            {
                // The worker is cleared on every path, so a later close or accept never sees a
                // finished worker.
                this.worker = null;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, focusing the offending field. A
        /// mismatch between the two new passwords focuses the new-password field. The comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        private bool CanAccept()
        {
            string currentPassword = this.txtPassword.Text.Trim();
            string newPassword = this.txtNewPassword.Text.Trim();
            string confirmPassword = this.txtConfirmPassword.Text.Trim(); 
            // The values were trimmed, so a field holding only spaces, such as "   ", counts as
            // empty here.
            if (string.Empty.Equals(currentPassword))
            {
                this.ShowMessage(SR.GetString("ChangePassword_EmptyPasswordPrompt"));
                this.txtPassword.SelectAll();
                this.txtPassword.Focus();
                return false;
            }
            if (string.Empty.Equals(newPassword))
            {
                this.ShowMessage(SR.GetString("ChangePassword_EmptyNewPasswordPrompt"));
                this.txtNewPassword.SelectAll();
                this.txtNewPassword.Focus();
                return false;
            }
            if (string.Empty.Equals(confirmPassword))
            {
                this.ShowMessage(SR.GetString("ChangePassword_EmptyConfirmPasswordPrompt"));
                this.txtConfirmPassword.SelectAll();
                this.txtConfirmPassword.Focus();
                return false;
            }
            // This compares the untrimmed text. For example, "abc " and "abc" both pass the
            // emptiness checks but fail here.
            if (!string.Equals(this.txtNewPassword.Text, this.txtConfirmPassword.Text))
            {
                this.ShowMessage(SR.GetString("ChangePassword_IncorrectConfirmPasswordPrompt"));
                this.txtNewPassword.SelectAll();
                this.txtNewPassword.Focus();
                return false;
            }
            // Returns true only when every field is non-blank and the two new entries match
            // exactly.
            return true;
        }

        private void SetLock(bool locked)
        {
            lock (this.lockWorker)
            {
                // The user name box is read-only, but it is still disabled with the rest of the
                // inputs.
                this.SetControlProperty(this.txtUserName, "Enabled", !locked);
                // ChangePassword calls this on the UI thread while already holding lockWorker.
                // SetControlProperty writes directly there, or Invokes when called from another
                // thread.
                this.SetControlProperty(this.txtPassword, "Enabled", !locked);
                this.SetControlProperty(this.txtNewPassword, "Enabled", !locked);
                this.SetControlProperty(this.txtConfirmPassword, "Enabled", !locked);
                this.SetControlProperty(this.btnAccept, "Enabled", !locked);
            }
        }

        /// <summary>
        /// Invoke blocks until the UI thread has applied the value. The property name is matched
        /// case-insensitively, and an unknown name is silently ignored.
        /// </summary>
        private void SetControlProperty(Control control, string property, object value)
        {
            if (control.InvokeRequired)
            {
                // Invoke re-enters this method on the UI thread, where InvokeRequired is false, so
                // the else branch does the write.
                control.Invoke(new Action<Control, string, object>(this.SetControlProperty), new object[] { control, property, value });
            }
            else
            {
                // Each call looks the property up through TypeDescriptor on the control's runtime
                // type and takes the first case-insensitive match.
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(control.GetType()).Cast<PropertyDescriptor>().FirstOrDefault<PropertyDescriptor>(p => string.Equals(p.Name, property, StringComparison.InvariantCultureIgnoreCase));
                if (descriptor != null)
                {
                    descriptor.SetValue(control, value);
                }
            }
        }

        /// <summary>
        /// This returns null when no property has the given name.
        /// </summary>
        private object GetControlProperty(Control control, string property)
        {
            if (control.InvokeRequired)
            {
                // Invoke returns the delegate's result, so the worker thread receives the property
                // value read on the UI thread.
                return control.Invoke(new Func<Control, string, object>(this.GetControlProperty), new object[] { control, property });
            }
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(control.GetType()).Cast<PropertyDescriptor>().FirstOrDefault<PropertyDescriptor>(p => string.Equals(p.Name, property, StringComparison.InvariantCultureIgnoreCase));
            if (descriptor != null)
            {
                // Callers cast the result to string. A missing property yields null, and the Trim
                // call in the worker would then throw.
                return descriptor.GetValue(control);
            }
            return null;
        }

        /// <summary>
        /// CloseForm and ShowMessage marshal to the UI thread, so the worker completion can call
        /// them from any thread.
        /// </summary>
        private void CloseForm(DialogResult result)
        {
            if (base.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has closed the form.
                base.Invoke(new Action<DialogResult>(this.CloseForm), new object[] { result });
            }
            else
            {
                // DialogResult is set before Close, so ShowDialog reports this result.
                base.DialogResult = result;
                base.Close();
            }
        }

        private void ShowMessage(string msg)
        {
            if (base.InvokeRequired) 
            {
                // Invoke blocks the worker's completion until the user dismisses the message.
                base.Invoke(new Action<string>(this.ShowMessage), new object[] { msg });
            }
            else
            {
                // The box is modal to this dialog, with an OK button, the information icon and a
                // title from the "Information" resource string.
                SimpleMessageBox.Show(this, msg, SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
