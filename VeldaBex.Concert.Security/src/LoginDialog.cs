/*
 * Runs a modal sign-in dialog that checks the typed credentials and then signs in on a thread-pool
 * thread through a delegate's BeginInvoke, so the UI stays responsive. The accept handler locks
 * the inputs, starts the dot animation and captures the UI SynchronizationContext. The worker
 * calls the permission provider, filters the advertisers and returns a LoginData. The callback,
 * still on the worker thread, turns failures into message boxes and posts success back to the UI
 * thread. lockLogin and isSigningOn coordinate cancelling with that callback, and failures are
 * appended to a monthly log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using VeldaBex.Concert.Common.UI;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;

namespace VeldaBex.Concert.Security
{
    public class LoginDialog : XtraForm
    {
        private IContainer components;
        private LabelControl lblUserName;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private LabelControl lblPassword;
        private CheckEdit chkSavePassword;
        private CheckEdit chkAutoLogin;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        private LabelControl lblMessage;
        private System.Windows.Forms.Timer timer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer layout. btnAccept is the AcceptButton and btnCancel the
        /// CancelButton, so Enter and Esc click them. ControlBox is off, so there is no title-bar
        /// close box. The 500 ms timer drives the progress-dot animation.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserName = new LabelControl();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.lblPassword = new LabelControl();
            this.chkSavePassword = new CheckEdit();
            this.chkAutoLogin = new CheckEdit();
            this.btnAccept = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lblMessage = new LabelControl();
            this.timer = new System.Windows.Forms.Timer();
            ((ISupportInitialize)this.txtUserName.Properties).BeginInit();
            ((ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize)this.chkSavePassword.Properties).BeginInit();
            ((ISupportInitialize)this.chkAutoLogin.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(17, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(48, 14);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUserName.Location = new Point(82, 22);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.NullValuePrompt = "<请输入蓝桥软件用户名>";
            this.txtUserName.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtUserName.Size = new Size(244, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new Point(82, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.NullValuePrompt = "<请输入蓝桥软件密码>";
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(244, 21);
            this.txtPassword.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(17, 57);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(36, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "密码：";
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.Location = new Point(80, 85);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Properties.Caption = "保存密码";
            this.chkSavePassword.Size = new Size(87, 19);
            this.chkSavePassword.TabIndex = 4;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Location = new Point(197, 85);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Properties.Caption = "自动登录";
            this.chkAutoLogin.Size = new Size(87, 19);
            this.chkAutoLogin.TabIndex = 5;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAccept.Location = new Point(172, 125);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(74, 25);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = "登录";
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(250, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(74, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblMessage.Location = new Point(17, 135);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(64, 14);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.Text = "正在登录 ...";
            this.lblMessage.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(331, 155);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkSavePassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登录蓝桥软件";
            this.Load += new EventHandler(this.LoginDialog_Load);
            ((ISupportInitialize)this.txtUserName.Properties).EndInit();
            ((ISupportInitialize)this.txtPassword.Properties).EndInit();
            ((ISupportInitialize)this.chkSavePassword.Properties).EndInit();
            ((ISupportInitialize)this.chkAutoLogin.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Ctors
        public LoginDialog()
        {
            InitializeComponent();
            this.Provider = new PermissionProvider();
            // These two-way bindings use OnPropertyChanged, so every keystroke and check change
            // goes straight into LoginInfo.Default. A null control value is stored as the given
            // empty string or false. The values are persisted only when PostCallback calls Save.
            this.txtUserName.DataBindings.Add(new Binding("Text", LoginInfo.Default, "UserName", false, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            this.txtPassword.DataBindings.Add(new Binding("Text", LoginInfo.Default, "Password", false, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            this.chkSavePassword.DataBindings.Add(new Binding("Checked", LoginInfo.Default, "SavePassword", false, DataSourceUpdateMode.OnPropertyChanged, false));
            this.chkAutoLogin.DataBindings.Add(new Binding("Checked", LoginInfo.Default, "AutoLogin", false, DataSourceUpdateMode.OnPropertyChanged, false));
        }

        #endregion

        #region Properties

        protected IPermissionProvider Provider { get; private set; }
        #endregion

        #region Events

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            // When auto-login is restored as checked, the dialog signs in as soon as it loads and
            // runs the same checks as a manual click. An empty saved user name or password stops
            // at the prompt.
            if (this.chkAutoLogin.Checked)
            {
                this.btnAccept.PerformClick();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            //格式为:正在登陆 ...
            _suffixCount = (_suffixCount + 1) % 3;
            StringBuilder sb = new StringBuilder(_progressMessage);
            // _suffixCount cycles 1, 2, 0 and the loop appends _suffixCount + 1 dots, so every 500
            // ms the label shows two, three, then one dot after the current _progressMessage.
            for (int i = 0; i <= _suffixCount; i++)
            {
                sb.Append(".");
            }

            this.lblMessage.Text = sb.ToString();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            string userName, password;
            lock (this.lockLogin)
            {
                // Only the user name is trimmed. The password is tested exactly as typed, so a
                // password made of spaces passes the empty check.
                userName = (this.txtUserName.EditValue as string ?? string.Empty).Trim();
                password = this.txtPassword.EditValue as string ?? string.Empty;
                #region 输入校验
                if (string.Empty.Equals(userName))
                {
                    this.ShowMessageBox("请输入用户名。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtUserName.Focus();
                    this.txtUserName.SelectAll();
                    return;
                }

                if (string.Empty.Equals(password))
                {
                    this.ShowMessageBox("请输入密码。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtPassword.Focus();
                    this.txtPassword.SelectAll();
                    return;
                }
                #endregion

                // The inputs are disabled before the worker starts, so another click cannot start
                // a second attempt. isSigningOn marks the attempt that LoginCallback may still
                // finish.
                this.SetLock(true);
                this.timer.Start();
                this.isSigningOn = true;

                // This is captured on the UI thread so that the worker's callback can post the
                // success handling back to it.
                this._UIThreadContext = SynchronizationContext.Current;

                Func<string, string, LoginData> func = LoginProcedure;
                // The delegate travels as AsyncState so LoginCallback can call EndInvoke on it.
                // LoginCallback runs on the worker thread, not the UI thread.
                func.BeginInvoke(userName, password, LoginCallback, func);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            lock (this.lockLogin)
            {
                // While an attempt runs, cancelling only abandons it. Clearing isSigningOn makes
                // LoginCallback ignore the result, and DialogResult None overrides the Cancel that
                // the button's own DialogResult set before this handler, which keeps the dialog
                // open. With no attempt running, the dialog closes with Cancel.
                if (this.isSigningOn)
                {
                    this.isSigningOn = false;
                    this.SetLock(false);
                    this.timer.Stop();
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
        }
        #endregion

        #region Methods

        #region 登录过程
        /// <summary>
        /// Carries the result from the worker back to the UI thread.
        /// </summary>
        private class LoginData
        {
            public ApplicationUser User { get; set; }
            public IEnumerable<VeldaBex.Hosting.MembershipModel.AdvertiserDefinition> Advertisers { get; set; }
        }

        private LoginData LoginProcedure(string userName, string password)
        {
            // LoginCallback compares its own thread id with this value before it handles a result.
            this.loginThreadId = Thread.CurrentThread.ManagedThreadId;

            // timer_Tick reads this on the UI thread as the text before the dots. It switches once
            // permissions start loading.
            _progressMessage = "正在登录";
            VeldaBex.Hosting.MembershipModel.UserDefinition user = null;
            try
            {
                user = this.Provider.Login(userName, password);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so they come out of EndInvoke in LoginCallback.
                LoginDialog.WriteLog(ex);
                throw ex;
            }
            ApplicationUser currentUser;

            IEnumerable<VeldaBex.Hosting.MembershipModel.AdvertiserDefinition> adverList = null;
            try
            {
                //获取权限信息
                currentUser = ApplicationUser.FromUserDefinition(user);
                _progressMessage = "正在获取权限信息";
                // 刷新服务器时间
                SecurityService.Default.RefreshServerDateTime();
                adverList = this.Provider.GetPermissions(currentUser.Id);

                if (adverList != null && adverList.Any())
                {
                    foreach (var item in adverList)
                    {
                        if (item.SEMUserInfos != null && item.SEMUserInfos.Any())
                        {
                            // Each advertiser keeps only the SEMUserInfos entries whose
                            // SearchEngineId is 4. Null or empty collections are left as they are.
                            item.SEMUserInfos = item.SEMUserInfos.Where(t => t.SearchEngineId == 4).ToArray();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LoginDialog.WriteLog(ex);
                throw ex;
            }
            // 服务器时间
            var serverTime = this.Provider.GetServerTime();
            //有效组织
            var adverListValid = (adverList ?? Enumerable.Empty<VeldaBex.Hosting.MembershipModel.AdvertiserDefinition>()).Where(p => p.SEMAccountInfos != null && p.SEMAccountInfos.Count() > 0 && (!p.ExpireTo.HasValue || p.ExpireTo.Value > serverTime) && (p.FeatureList & 512) == 512);
            // adverListValid is a deferred LINQ query that is evaluated whenever it is enumerated,
            // first by Any() in LoginCallback. An advertiser passes only with at least one
            // SEMAccountInfos entry, an ExpireTo that is absent or later than serverTime, and the
            // 512 bit set: FeatureList 513 passes (513 & 512 = 512), while 511 fails.
            return new LoginData { User = currentUser, Advertisers = adverListValid };

        }
        #endregion

        #region -   登录回调  -
        /// <summary>
        /// Runs on the worker thread when LoginProcedure returns or throws.
        /// </summary>
        private void LoginCallback(IAsyncResult ar)
        {
            bool isCurrentAttempt;
            lock (this.lockLogin)
            {
                // isSigningOn判断的意义：防止用户触发第二次调用LoginProcedure。
                isCurrentAttempt = this.isSigningOn && this.loginThreadId == Thread.CurrentThread.ManagedThreadId;
                // A result is handled only if the attempt was not cancelled and the thread id
                // matches. Clearing isSigningOn here makes a later cancel close the dialog instead
                // of abandoning an attempt.
                if (isCurrentAttempt)
                {
                    this.isSigningOn = false;
                }
            }
            {
                // The result is handled outside the lock: SetLock and the message boxes wait for
                // the UI thread, which may be waiting for the lock in btnCancel_Click.
                if (isCurrentAttempt)
                {
                    var func = ar.AsyncState as Func<string, string, LoginData>;
                    if (func != null)
                    {
                        try
                        {
                            try
                            {
                                //authResult.User 就是登录账户  authResult.Advertisers广告主
                                LoginData authResult = func.EndInvoke(ar);
                                // EndInvoke rethrows any exception from LoginProcedure. An empty
                                // advertiser result becomes the NoManagedAdvertiser fault, so it
                                // goes down the same message-box path as service faults.
                                if (authResult.Advertisers == null || !authResult.Advertisers.Any())
                                {
                                    throw new LoginException(LoginFaultType.NoManagedAdvertiser);
                                }

                                if(this._UIThreadContext!=null)
                                {
                                    // Post queues PostCallback on the UI thread and returns at
                                    // once. On this path the inputs stay locked.
                                    this._UIThreadContext.Post(this.PostCallback, authResult);
                                }
                            }
                            catch (Exception uiEx)
                            {
                                // Any failure, including the fault thrown above, unlocks the
                                // inputs and stops the animation before the outer handlers choose
                                // a message.
                                this.SetLock(false);
                                this.timer.Stop();
                                throw uiEx;
                            }
                        }
                        catch (LoginException loginEx)
                        {
                            // Four fault types get a fixed message. Any other fault type is
                            // rethrown, and the sibling catch below does not take it, so it leaves
                            // the callback on the worker thread.
                            switch (loginEx.FaultType)
                            {
                                case LoginFaultType.UnmatchedUserNameAndPassword:
                                    this.ShowMessageBox("用户名或密码错误，请重新输入。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                case LoginFaultType.UnpermissiveLogin:
                                    this.ShowMessageBox("用户无权登录系统。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                case LoginFaultType.NoAuthorization:
                                    this.ShowMessageBox("用户无权登录蓝桥软件。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                case LoginFaultType.NoManagedAdvertiser:
                                    this.ShowMessageBox("用户没有可以管理的广告主。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                default:
                                    throw loginEx;
                            }
                        }
                        catch (Exception ex)
                        {
                            string message = null;
                            if (ex is MessageSecurityException)
                            {
                                // A security fault whose inner message equals "invalid password."
                                // (ignoring case) is reported as bad credentials. Any other
                                // security fault is reported as a server error with the local
                                // timestamp and a clock-difference hint.
                                if (ex.InnerException != null && ex.InnerException.Message != null && string.Equals(ex.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    message = "用户名或密码错误，请重新输入。";
                                }
                                else
                                {
                                    message = string.Join(Environment.NewLine, new string[] { string.Format("[{0}]服务端返回安全错误。", DateTime.Now), Environment.NewLine, "本地时间与服务器时间有较大误差。请调整电脑时间至北京标准时间。" });
                                }
                            }
                            else if (ex is WebException || ex is SocketException || ex is CommunicationException || ex is EndpointNotFoundException)
                            {
                                message = "无法连接到远程服务器，请检查网络连接后重试。";
                            }
                            else if (ex is VeldaBex.Hosting.MembershipModel.PermissionException)
                            {
                                message = ex.Message;
                            }

                            // Exceptions outside the recognised kinds are rethrown from the worker
                            // thread.
                            if (message == null)
                            {
                                throw ex;
                            }

                            this.ShowMessageBox(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through the captured context. It saves the bound login settings,
        /// then, if CanLogin accepts the user, closes the dialog with OK and sets the user and
        /// advertisers on SecurityService.Default.
        /// </summary>
        private void PostCallback(object state)
        {
            #region 这里就两条线程，所以锁不起作用了。
            LoginInfo.Default.Save();
            //登陆账号和广告主
            LoginData authResult = state as LoginData;
            if (authResult != null)
            {
                string errorMessage;
                if (this.CanLogin(authResult.User, out errorMessage))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close(); //登录成功，隐藏页面

                    //设置值
                    SecurityService.Default.CurrentUser = authResult.User;
                    SecurityService.Default.SupportedAdvertisers = authResult.Advertisers;
                }
                else
                {
                    SimpleMessageBox.Show(this, errorMessage, "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            #endregion
        }
        #endregion


        #region   控件回调 UI线程访问

        /// <summary>
        /// Called from the UI thread by the click handlers and from the worker by LoginCallback, so
        /// each setter marshals itself. Locking disables the inputs and the accept button, shows
        /// the progress label and relabels btnCancel.
        /// </summary>
        private void SetLock(bool locked)
        {
            var enabled = !locked;
            this.SetControlEnabled(this.btnAccept, enabled);
            this.SetControlEnabled(this.txtUserName, enabled);
            this.SetControlEnabled(this.txtPassword, enabled);
            this.SetControlEnabled(this.chkSavePassword, enabled);
            this.SetControlEnabled(this.chkAutoLogin, enabled);

            this.SetControlVisible(this.lblMessage, locked);
            this.SetControlText(this.btnCancel, locked ? "取消" : "退出");
        }

        private void SetControlEnabled(Control ctrl, bool enabled)
        {
            // Invoke is synchronous: the worker blocks until the UI thread runs this same method,
            // where InvokeRequired is false and the property is set directly.
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, bool>(this.SetControlEnabled), ctrl, enabled);
                return;
            }

            ctrl.Enabled = enabled;
        }

        private void SetControlVisible(Control ctrl, bool visible)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, bool>(this.SetControlVisible), ctrl, visible);
                return;
            }

            ctrl.Visible = visible;
        }

        private void SetControlText(Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, string>(this.SetControlText), ctrl, text);
                return;
            }

            ctrl.Text = text;
        }

        /// <summary>
        /// Accepts every user and leaves errorMessage null, so PostCallback's failure branch does
        /// not run with this body.
        /// </summary>
        private bool CanLogin(ApplicationUser user, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Off the UI thread, the call is re-run there through Invoke, and the caller waits for
            // the button the user picks.
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(this.ShowMessageBox), text, caption, buttons, icon);
            }

            return SimpleMessageBox.Show(this, text, caption, buttons, icon);
        }

        private string GetEditText(TextEdit edit)
        {
            if (edit.InvokeRequired)
            {
                return (string)edit.Invoke(new Func<TextEdit, string>(this.GetEditText), edit);
            }

            return edit.EditValue as string;
        }
        #endregion


        #endregion
        #region 登录线程
        /// <summary>
        /// Guards isSigningOn and the start of an attempt, which btnAccept_Click, btnCancel_Click
        /// and LoginCallback all touch.
        /// </summary>
        private object lockLogin = new object();
        /// <summary>
        /// Computed once when the type initializes, so its yyyyMM part stays fixed for the process.
        /// WriteLog appends every line to this file.
        /// </summary>
        private static string LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperLogin" + DateTime.Now.ToString("yyyyMM") + ".log");
        private string _progressMessage = "正在登录";
        /// <summary>
        /// The dot-animation counter, which timer_Tick keeps within 0..2.
        /// </summary>
        private int _suffixCount;
        private SynchronizationContext _UIThreadContext;
        /// <summary>
        /// Thread id of the worker that last ran LoginProcedure.
        /// </summary>
        private int loginThreadId;
        /// <summary>
        /// True from the start of an attempt until LoginCallback takes it or btnCancel_Click
        /// abandons it.
        /// </summary>
        private bool isSigningOn;
        #region   记录LOG
        /// <summary>
        /// Deletes the file for the month before the current one and creates the log folder and
        /// file if they are absent. It then appends one timestamped line in GB2312. Every exception
        /// is swallowed, so logging cannot interrupt sign-in.
        /// </summary>
        private static void WriteLog(string message)
        {
            try
            {
                string lastLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperLogin" + DateTime.Now.AddMonths(-1).ToString("yyyyMM") + ".log");
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(lastLog))
                {
                    File.Delete(lastLog);
                }
                if (!File.Exists(LogName))
                {
                    FileStream fs = File.Create(LogName);
                    fs.Close();
                    fs.Dispose();
                }
                using (var sw = new StreamWriter(LogName, true, Encoding.GetEncoding("GB2312")))
                {
                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the message and stack trace as separate timestamped lines, then recurses through
        /// the InnerException chain and marks each level with an "InnerException:" line.
        /// </summary>
        private static void WriteLog(Exception ex)
        {
            WriteLog(ex.Message);
            WriteLog(ex.StackTrace);

            if (ex.InnerException != null)
            {
                WriteLog(@"InnerException:");
                WriteLog(ex.InnerException);
            }
        }
        #endregion
        #endregion
    }
}
