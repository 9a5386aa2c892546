/*
 * A modal login dialog that takes an account name, password and image verification code. It checks
 * the name against a WCF permission service and then logs in through PhoenixAutoLogin, both on a
 * background thread. The result returns to the UI thread, where extra verification steps are
 * handled and the session cookie is stored in the shared PhoenixAccountCookie collection before
 * the dialog closes with OK. The isSigningOn and loginThreadId fields, guarded by lockLogin,
 * decide whether a finished attempt still counts. The worker writes _progressMessage and the timer
 * reads it. OnLoad must create _login before any code image is fetched or login starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Security;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.RankHelper.Management;
using System.Text.RegularExpressions;
using VeldaBex.Concert.Configuration;
using System.Threading;
using Veldabex.Net.PhoenixLogin;
using Veldabex.Net.PhoenixLogin.UsingHttpWebRequest;
using System.Management;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Security;
using veldaBex.Search.RankHelper.UI.RankHelper2Service;
using VeldaBex.Hosting.MembershipModel;
namespace veldaBex.Search.RankHelper.UI
{
    public class SingleAccountLoginDialog : DevExpress.XtraEditors.XtraForm
    {
        #region 控件

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.CheckEdit chkSavePassword;
        private DevExpress.XtraEditors.CheckEdit chkAutoLogin;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbxCode;
        private PictureBox pbVCode;
        private LinkLabel lkbtnRefreshCode;

        #endregion
        public SingleAccountLoginDialog()
        {

            InitializeComponent();
            // Two-way bindings copy every keystroke or check change straight into
            // LoginInfo.Default (OnPropertyChanged), and a null source value shows as an empty
            // string or unchecked. The settings are persisted later, only in PostCallback after a
            // login attempt returns.
            Provider = new PermissionProvider();


            //数据绑定！
            txtUserName.DataBindings.Add("Text", LoginInfo.Default, "UserName", false, DataSourceUpdateMode.OnPropertyChanged, string.Empty);
            txtPassword.DataBindings.Add("Text", LoginInfo.Default, "Password", false, DataSourceUpdateMode.OnPropertyChanged, string.Empty);
            chkSavePassword.DataBindings.Add("Checked", LoginInfo.Default, "SavePassword", false, DataSourceUpdateMode.OnPropertyChanged, false);
            chkAutoLogin.DataBindings.Add("Checked", LoginInfo.Default, "AutoLogin", false, DataSourceUpdateMode.OnPropertyChanged, false);

        }

        /// <summary>
        /// 展现层权限管理服务。
        /// </summary>
        protected IPermissionProvider Provider
        {
            get;
            private set;
        }




        #region 事件

        /// <summary>
        /// Position in a three-step dot cycle; timer_Tick turns it into one to three trailing dots.
        /// </summary>
        private int _suffixCount = 0;
        /// <summary>
        /// Progress text the background login replaces at each stage; the UI timer reads it every
        /// tick to redraw lblMessage.
        /// </summary>
        private string _progressMessage = "正在登录";
        /// <summary>
        /// Shared by the code-image fetch, the login call and the later verification forms, so one
        /// instance carries the whole session state.
        /// </summary>
        private PhoenixAutoLogin _login;
        /// <summary>
        /// Guards isSigningOn and loginThreadId, which the UI thread (accept and cancel) and the
        /// thread-pool callback both read and write.
        /// </summary>
        private object lockLogin = new object();
        /// <summary>
        /// Captured on the UI thread when login starts, so the callback can Post the result back to
        /// that thread.
        /// </summary>
        SynchronizationContext _UIThreadContext;
        /// <summary>
        /// Written by LoginProcedure on its worker thread. LoginCallback accepts a result only if
        /// it runs on the same thread, which ties the callback to the latest attempt.
        /// </summary>
        private int loginThreadId = 0;
        protected override void OnLoad(EventArgs e)
        {
            // Must come before RefreshCodeImage and before base.OnLoad: the image fetch uses
            // _login, and base.OnLoad raises Load, which may auto-click the login button.
            _login = new PhoenixAutoLogin();
            RefreshCodeImage();
            base.OnLoad(e);
        }
        /// <summary>
        /// True while a background attempt is in flight; clearing it on cancel makes LoginCallback
        /// drop that attempt's result.
        /// </summary>
        private bool isSigningOn = false;


        //获取Wcf服务对象
        private RankHelper2ToolsPermissionServiceClient client = new RankHelper2ToolsPermissionServiceClient();

        /// <summary>
        /// 加载后如果发现设置了自动登录则触发登录操作！！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginDialog_Load(object sender, EventArgs e)
        {
            // chkAutoLogin is hidden in the designer, so this runs only when the bound saved
            // setting is already true.
            if (chkAutoLogin.Checked)
            {
                btnAccept.PerformClick();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Cycles 0, 1, 2, and the loop appends suffix+1 dots. Starting at 0, the first tick
            // sets 1 and shows two dots, the next three, then one, and so on every 500 ms.
            _suffixCount = (_suffixCount + 1) % 3;
            if (string.IsNullOrEmpty(_progressMessage))
            {
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder(_progressMessage);
            for (int i = 0; i <= _suffixCount; ++i)
            {
                sb.Append(".");
            }
            lblMessage.Text = sb.ToString();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Holding the lock means a callback finishing at this moment cannot see isSigningOn
            // half-updated.
            lock (lockLogin)
            {
                //检查输入的用户名和密码是否有效。
                string userName = (txtUserName.EditValue as string ?? string.Empty).Trim();
                // Unlike the name and the code, the password is not trimmed, so spaces at its ends
                // are sent as typed.
                string password = txtPassword.EditValue as string ?? string.Empty;
                string vCodeText = ((tbxCode.EditValue as string) ?? string.Empty).Trim();
                // Checks run in the order name, password, code; only the first empty field is
                // reported and focused, and nothing is sent.
                if (string.Empty.Equals(userName))
                {
                    ShowMessageBox("请输入用户名.", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtUserName.Focus();
                    txtUserName.SelectAll();
                }
                else if (string.Empty.Equals(password))
                {
                    ShowMessageBox("请输入密码.", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPassword.Focus();
                    txtPassword.SelectAll();
                }
                else if (string.Empty.Equals(vCodeText))
                {
                    ShowMessageBox("请输入验证码.", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbxCode.Focus();
                    tbxCode.SelectAll();
                }
                else
                {
                    //锁住登录窗口
                    SetLock(true);
                    //开启进度提示
                    timer.Start();
                    //使用异步登录。
                    isSigningOn = true;

                    // Must be read here on the UI thread; on a pool thread
                    // SynchronizationContext.Current would not post back to the form.
                    _UIThreadContext = SynchronizationContext.Current;
                    Func<string, string, string, LoginData> loginDelegate = LoginProcedure;
                    // The delegate passes itself as the async state so LoginCallback can call
                    // EndInvoke on it to get the LoginData or the thrown exception.
                    loginDelegate.BeginInvoke(userName, password, vCodeText, LoginCallback, loginDelegate);
                }

            }

        }

        /// <summary>
        /// 取消登录按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            lock (lockLogin)
            {
                // A running attempt is only abandoned, not stopped: the worker keeps going, but
                // its callback will find isSigningOn false and drop the result.
                if (isSigningOn)
                {
                    isSigningOn = false;
                    SetLock(false);
                    timer.Stop();
                    // The button's own DialogResult is Cancel, which would close the modal form;
                    // setting None keeps the dialog open after a cancelled attempt.
                    DialogResult = DialogResult.None;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }

        private void BtnRefreshVcodeClick(object sender, EventArgs e)
        {
            RefreshCodeImage();
        }
       

        #endregion
        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="vcode"></param>
        /// <returns></returns>
        private LoginData LoginProcedure(string userName, string password, string vcode)
        {
            // Runs on a thread-pool thread. The ID recorded here is what LoginCallback compares
            // against its own thread to decide whether this attempt is current.
            loginThreadId = Thread.CurrentThread.ManagedThreadId;
            //验证用户
            _progressMessage = "正在获取账户权限";

            try
            {
                // Key false means access is refused: an Exception in Value is rethrown as is, and
                // any other value becomes a ChechPermissionException carrying its text.
                KeyValuePair<bool, object> result = client.CheckPermission(userName);
                if (!result.Key)
                {
                    if (result.Value is Exception)
                    {
                        throw (result.Value as Exception);
                    }
                    throw new ChechPermissionException(result.Value.ToString());//拒绝访问
                }
                _progressMessage = "正在登录百度后台";
                // Only reached once the permission check passes. The outcome, including steps that
                // still need extra verification, is left in _login.LoginResult for PostCallback to
                // read.
                _login.Login(userName, password, vcode);
            }
            catch (Exception ex)
            {
                // The failure is logged here and then rethrown, so it resurfaces from EndInvoke in
                // LoginCallback.
                WriteLog(ex);
                throw ex;
            }
           
            
            return new LoginData()
            {
                LoginInfo = _login,
                UserName = userName,
                Password = password
            };
        }
        /// <summary>
        /// Set again on every write. It names one file per month, e.g.
        /// RankHelperLogin201401.log.
        /// </summary>
        private static string LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperLogin" + System.DateTime.Now.ToString("yyyyMM") + ".log");
        /// <summary>
        /// Carries the login result from the worker thread to PostCallback through
        /// SynchronizationContext.Post.
        /// </summary>
        private class LoginData
        {
            public PhoenixAutoLogin LoginInfo
            {

                get;

                set;

            }

            public string UserName
            {
                get;
                set;
            }

            public string Password
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Runs on the pool thread that executed LoginProcedure. Under the lock it claims the
        /// attempt only if still signing on and the thread matches, so a cancelled attempt's result
        /// is never posted.
        /// </summary>
        private void LoginCallback(IAsyncResult ar)
        {
            bool isCurrent = false;
            lock (lockLogin)
            {
                if (isSigningOn && loginThreadId == Thread.CurrentThread.ManagedThreadId)
                {
                    isSigningOn = false;
                    isCurrent = true;
                }
            }
            if (isCurrent)
            {
                {
                    // EndInvoke returns the LoginData or rethrows what LoginProcedure threw.
                    // Success is posted to the UI thread; failures are shown here through the
                    // marshalling helpers.
                    Func<string, string, string, LoginData> loginDelegate = ar.AsyncState as Func<string, string, string, LoginData>;
                    LoginData data = null;
                    if (loginDelegate != null)
                    {
                        try
                        {
                            try
                            {
                                data = loginDelegate.EndInvoke(ar);
                                if (_UIThreadContext != null)
                                {
                                    _UIThreadContext.Post(PostCallback, data);
                                }

                            }
                            catch (Exception ex)
                            {
                                // The UI is unlocked before the rethrow so every failure path
                                // below leaves the form editable again.
                                SetLock(false);
                                timer.Stop();
                                throw ex;
                            }
                        }
                        catch (ChechPermissionException ex)
                        {
                            if (ex != null)
                            {
                                // ex is typed as ChechPermissionException here, so Message binds
                                // to its hiding property and shows the service's refusal text
                                // instead of the base message.
                                ShowMessageBox(ex.Message, "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                        catch (global::System.Exception ex)
                        {
                            string msg = null;
                            if (ex is MessageSecurityException)
                            {
                                // A security fault whose inner message equals "invalid password."
                                // (any case) is reported as wrong credentials; any other security
                                // fault gets a timestamped message asking the user to correct the
                                // clock.
                                if (ex.InnerException != null && ex.InnerException.Message != null && string.Equals(ex.InnerException.Message,"invalid password.",StringComparison.InvariantCultureIgnoreCase))
                                {
                                    msg = "用户名或密码错误，请重新输入。";
                                }
                                else
                                {
                                    msg = string.Join(Environment.NewLine,
                                                     new string[] {
                                                            string.Format("[{0}]服务端返回安全错误。",DateTime.Now),
                                                            Environment.NewLine,
                                                            "本地时间与服务器时间有较大误差。请调整电脑时间至北京标准时间。"
                                        });
                                }
                            }
                            else if (ex is System.Net.WebException || ex is System.Net.Sockets.SocketException
                                        || ex is System.ServiceModel.CommunicationException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                msg = "无法连接到远程服务器，请检查网络连接后重试。";
                            }
                            else if (ex is PermissionException)
                            {
                                msg = ex.Message;
                            }
                            // Exception types not matched above leave msg null and get the generic
                            // verification-failed text.
                            if (msg == null)
                            {
                                ShowMessageBox("验证服务失败，请重新登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ShowMessageBox(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                    }
                }
            }



        }
        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="state"></param>
        private void PostCallback(object state)
        {
            //使用用户名和密码登录
            LoginInfo.Default.Save();
            // Runs on the UI thread. The saved settings are written first, so the bound name,
            // password and checkbox values persist whether or not the login then succeeds.
            LoginData data = state as LoginData;
            if (data != null)
            {
                BaiduLoginAccount currentUser = new BaiduLoginAccount() { UserName = data.UserName, Password = data.Password };
                // Handles any number of extra verification rounds. The loop leaves only when
                // LoginResult is neither state; if the user does not pass a form, the dialog
                // unlocks with a new code image.
                while ((_login.LoginResult == LoginStatus.NeedPasswordProtectionQA)
                    || (_login.LoginResult == LoginStatus.NeedMobileProtection))
                {
                    if (_login.LoginResult == LoginStatus.NeedPasswordProtectionQA)
                    {
                        if (!CheckPasswordProtectionQA(_login, currentUser))
                        {
                            SetLock(false);
                            RefreshCodeImage();
                            return;
                        }
                    }
                    else if (_login.LoginResult == LoginStatus.NeedMobileProtection)
                    {
                        if (!CheckMobileProtection(_login, currentUser))
                        {
                            SetLock(false);
                            RefreshCodeImage();
                            return;
                        }
                    }
                }
                if (_login.LoginResult == LoginStatus.Success)
                {
                    string cookies = _login.GetCookie();
                    if (currentUser != null)
                    {


                        // The cookie collection is shared, so it stays locked for the whole
                        // update; the finally block releases it even on the early return below.
                        PhoenixAccountCookie.LockCookies();
                        try
                        {
                            //  登录功能添加就要确保Cookies是在百度返回登录成功情况下设置
                            PhoenixAccountCookie.Collection.Clear();

                            PhoenixAccountCookie accountCookie;
                            if (PhoenixAccountCookie.Collection.TryGetValue(currentUser.ID, out accountCookie))
                            {
                                accountCookie.BaiduAccount.Password = currentUser.Password;
                                PhoenixAccountCookie.Collection.Remove(currentUser.ID);
                            }
                            else
                            {
                                accountCookie = new PhoenixAccountCookie() { BaiduAccount = currentUser };
                            }
                            accountCookie.Cookie = cookies;

                            //记录用户登录信息（用户名和Mac地址）
                            client.LoginInfoStat(data.UserName, GetMacAddress());

                            Veldabex.Net.CrawlerEngine.InitPromotionLive(cookies);//初始化推广计划和关键词，以获得用户id

                            // The account ID is read from the cookie text. For example, "a=1;
                            // __cas__id__3=12345; b=2" yields 12345, which becomes the collection
                            // key.
                            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("__cas__id__3=(?<value>[\\w]*)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            System.Text.RegularExpressions.Match mcResult = r.Match(cookies);
                            if (mcResult.Success)
                            {
                                currentUser.ID = long.Parse(mcResult.Groups["value"].Value);
                            }
                            else
                            {
                                SimpleMessageBox.Show("百度账户Cookie格式不正确,未能匹配用户ID", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                SetLock(false);
                                RefreshCodeImage();
                                return;
                            }
                            // Added under the parsed ID only after parsing succeeds, so a cookie
                            // without an ID leaves the cleared collection empty.
                            PhoenixAccountCookie.Collection.Add(currentUser.ID, accountCookie);
                        }
                        finally
                        {
                            PhoenixAccountCookie.UnlockCookies();
                        }
                    }

                    // OK is set only after the cookie is stored; callers can rely on the
                    // collection holding this account.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Any status other than Success or the two verification states ends here with
                    // the error text from _login and a new code image for the next try.
                    SimpleMessageBox.Show(_login.Error.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetLock(false);
                    RefreshCodeImage();
                }
            }
        }

        /// <summary>
        /// 读取计算机MAC地址
        /// </summary>
        /// <returns></returns>
        private static string GetMacAddress()
        {
            // Queries WMI adapter configurations. Each IP-enabled adapter overwrites the previous
            // one, so the last one enumerated wins, and an empty string comes back if none is
            // enabled.
            ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection MOC = MC.GetInstances();
            string macEnabled = string.Empty;
            foreach (ManagementObject MO in MOC)
            {
                if (MO["IPEnabled"].ToString() == "True")
                    macEnabled = MO["MacAddress"].ToString();
            }
            return macEnabled;
        }

        /// <summary>
        /// 移动安全检验
        /// </summary>
        /// <param name="loginManager">登录实例对象</param>
        /// <param name="currentUser">当前登录账户</param>
        private bool CheckMobileProtection(PhoenixAutoLogin loginManager, BaiduLoginAccount currentUser)
        {
            // The login dialog is hidden while the verification form is modal over the same owner,
            // then shown again. Only an OK result counts as passed.
            using (veldaBex.Search.RankHelper.UI.Login.PhoenixAccountMobileValidationForm mobileCheckForm = new veldaBex.Search.RankHelper.UI.Login.PhoenixAccountMobileValidationForm(loginManager))
            {
                this.Hide();
                if (currentUser != null)
                {
                    mobileCheckForm.Text = "百度账户登录 - " + currentUser.UserName;
                }
                bool authentic = mobileCheckForm.ShowDialog(this.Owner) == DialogResult.OK;
                this.Show();
                return authentic;
            }
        }

        /// <summary>
        /// 检查安全问答，
        /// </summary>
        /// <param name="loginManager"></param>
        /// <param name="currentUser"></param>
        /// <returns></returns>
        private bool CheckPasswordProtectionQA(PhoenixAutoLogin loginManager, BaiduLoginAccount currentUser)
        {
            // Works like CheckMobileProtection but also passes the account, and sets the title
            // before hiding this dialog.
            using (veldaBex.Search.RankHelper.UI.Login.PhoenixAccountLoginQAForm pluginForm =
                new Login.PhoenixAccountLoginQAForm(loginManager, currentUser))
            {
                if (currentUser != null)
                {
                    pluginForm.Text = "百度账户登录 - " + currentUser.UserName;
                }
                this.Hide();
                bool authentic = pluginForm.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK;
                this.Show();
                return authentic;
            }
        }

        /// <summary>
        /// One switch for the whole form: inputs and code controls are disabled while locked, the
        /// progress label shows, and the cancel button reads as cancel instead of exit. Each setter
        /// marshals itself to the UI thread.
        /// </summary>
        private void SetLock(bool locked)
        {
            bool unLock = !locked;
            SetControlEnabled(btnAccept, unLock);
            SetControlEnabled(txtUserName, unLock);
            SetControlEnabled(txtPassword, unLock);
            SetControlEnabled(chkSavePassword, unLock);
            SetControlEnabled(chkAutoLogin, unLock);
            SetControlVisible(lblMessage, locked);
            SetControlText(btnCancel, locked ? "取消" : "退出");
            SetControlEnabled(tbxCode, unLock);
            SetControlEnabled(pbVCode, unLock);
            SetControlEnabled(lkbtnRefreshCode, unLock);
        }
        private void SetControlEnabled(Control ctrl, bool enabled)
        {
            // When called from a worker thread, the helper re-enters itself through Invoke, so the
            // property is only set on the control's own thread.
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, bool>(SetControlEnabled), ctrl, enabled);
                return;
            }
            ctrl.Enabled = enabled;
        }
        private void SetControlVisible(Control ctrl, bool visible)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, bool>(SetControlVisible), ctrl, visible);
                return;
            }
            ctrl.Visible = visible;
        }
        private void SetControlText(Control ctrl, string text)
        {
            if (ctrl.InvokeRequired)
            {
                ctrl.Invoke(new Action<Control, string>(SetControlText), ctrl, text);
                return;
            }
            ctrl.Text = text;
        }

        /// <summary>
        /// 验证当前用户能否登录。
        /// </summary>
        /// <param name="user">当前用户。</param>
        /// <param name="errorMessage">返回失败的消息。</param>
        /// <returns>返回
        ///     true：验证通过
        ///     false : 验证不通过
        /// </returns>
        private bool CanLogin(ApplicationUser user, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// 显示消息。
        /// </summary>
        /// <param name="text">消息文本。</param>
        /// <param name="caption">标题。</param>
        /// <param name="buttons">按钮。</param>
        /// <param name="icon">图标。</param>
        /// <returns>返回消息框结果。</returns>
        private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Invoke is synchronous, so a worker thread calling this waits until the user closes
            // the box and gets the real result.
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(ShowMessageBox), text, caption, buttons, icon);
            }
            return SimpleMessageBox.Show(this, text, caption, buttons, icon);
        }

        private string GetEditText(DevExpress.XtraEditors.TextEdit edit)
        {
            if (edit.InvokeRequired)
            {
                return (string)edit.Invoke(new Func<DevExpress.XtraEditors.TextEdit, string>(GetEditText), edit);
            }
            return edit.EditValue as string;
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="message"></param>
        private static void WriteLog(string message)
        {
            // All failures are swallowed so that logging can never break a login attempt.
            try
            {


                //清理历史日志。
                System.DateTime now = System.DateTime.Now;
                LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperLogin" + now.ToString("yyyyMM") + ".log");
                // Only the file named for the month before is deleted; older monthly files are
                // left in place.
                string oldLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperLogin" + now.AddMonths(-1).ToString("yyyyMM") + ".log");
                string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                if (File.Exists(oldLogPath))
                {
                    File.Delete(oldLogPath);
                }

                if (!File.Exists(LogName))
                {
                    var logFile = File.Create(LogName);
                    logFile.Close();
                    logFile.Dispose();
                }

                #region 写日志

                // Appends one "[time]message" line in GB2312 encoding to the current month's file.
                using (StreamWriter sw = new StreamWriter(LogName, true, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                }


                #endregion
            }
            catch
            { }
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="ex"></param>
        private static void WriteLog(Exception ex)
        {
            // Writes message and stack trace, then walks the inner-exception chain recursively
            // with a marker line before each level.
            WriteLog(ex.Message);
            WriteLog(ex.StackTrace);
            if (ex.InnerException != null)
            {
                WriteLog("InnerException:");
                WriteLog(ex.InnerException);
            }
        }
        /// <summary>
        /// 刷新验证码
        /// </summary>
        private void RefreshCodeImage()
        {
            // The placeholder is drawn synchronously before the fetch, so the old code image
            // disappears at once.
            pbVCode.Image = Resource.GettingVCode;
            pbVCode.Refresh();
            pbVCode.Update();
            Image bmp = null;
            // The image is fetched inside the first delegate given to ThreadWorker.Start. The
            // second delegate hands the result to RunMethod so the picture box is touched only on
            // the UI thread. If the fetch returns null without an error, the placeholder stays.
            VeldaBex.Threading.ThreadWorker.Start(() => {
                bmp = _login.GetCode();
            }, args => {
                RunMethod(() => { 
                    if (bmp != null)
                    {
                        pbVCode.Image = bmp;
                        pbVCode.Refresh();
                        pbVCode.Update();
                    }
                    else if (_login.Error != null)
                    {
                        SimpleMessageBox.Show(string.Format("获取验证码失败,可能原因:\r\n  1、网络未连接;\r\n  2、百度服务器无法连接."), SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pbVCode.Image = Resource.GettingVCodeFailed;
                        pbVCode.Refresh();
                        pbVCode.Update();
                    }
                }, this);
            });
        }
        /// <summary>
        /// 异步执行方法，用以修改UI。
        /// </summary>
        /// <param name="action"></param>
        /// <param name="contol"></param>
        private void RunMethod(Action action, System.Windows.Forms.Control contol)
        {
            // Does nothing before the window handle exists. InvalidOperationException, for example
            // from a form being closed mid-Invoke, is ignored.
            if (this.IsHandleCreated)
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        contol.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }





        /// <summary>
        /// Keeps the refusal text in its own field. The new Message shows it only when the
        /// exception is referenced by this type; through Exception the base message is returned.
        /// </summary>
        public class ChechPermissionException : ApplicationException
        {
            private string _message;
            public ChechPermissionException(string message)
            {
                _message = message;
            }

            public new string Message
            {
                get
                {
                    return _message;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Pay attention to the cancel button's Cancel DialogResult, the accept
        /// and cancel key bindings, the 500 ms progress timer, and the hidden auto-login checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.chkSavePassword = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbxCode = new DevExpress.XtraEditors.TextEdit();
            this.pbVCode = new System.Windows.Forms.PictureBox();
            this.lkbtnRefreshCode = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVCode)).BeginInit();
            this.SuspendLayout();
            //
            // lblUserName
            //
            this.lblUserName.Location = new System.Drawing.Point(17, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(48, 14);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名：";
            //
            // txtUserName
            //
            this.txtUserName.Location = new System.Drawing.Point(82, 22);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.NullValuePrompt = "<请输入百度账户用户名>";
            this.txtUserName.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtUserName.Size = new System.Drawing.Size(257, 21);
            this.txtUserName.TabIndex = 1;
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(82, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.NullValuePrompt = "<请输入百度账户密码>";
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(257, 21);
            this.txtPassword.TabIndex = 2;
            //
            // lblPassword
            //
            this.lblPassword.Location = new System.Drawing.Point(17, 57);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(36, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "密码：";
            //
            // chkSavePassword
            //
            this.chkSavePassword.Location = new System.Drawing.Point(80, 110);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Properties.Caption = "保存密码";
            this.chkSavePassword.Size = new System.Drawing.Size(80, 19);
            this.chkSavePassword.TabIndex = 4;
            //
            // chkAutoLogin
            //
            this.chkAutoLogin.Location = new System.Drawing.Point(264, 0);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Properties.Caption = "自动登录";
            this.chkAutoLogin.Size = new System.Drawing.Size(87, 19);
            this.chkAutoLogin.TabIndex = 5;
            this.chkAutoLogin.Visible = false;
            //
            // btnAccept
            //
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(196, 135);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(69, 25);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = "登录";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(271, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // lblMessage
            //
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lblMessage.Location = new System.Drawing.Point(17, 146);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(64, 14);
            this.lblMessage.TabIndex = 8;
            this.lblMessage.Text = "正在登录 ...";
            this.lblMessage.Visible = false;
            //
            // timer
            //
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(17, 90);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "验证码：";
            //
            // tbxCode
            //
            this.tbxCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxCode.Location = new System.Drawing.Point(82, 87);
            this.tbxCode.Name = "tbxCode";
            this.tbxCode.Size = new System.Drawing.Size(74, 21);
            this.tbxCode.TabIndex = 3;
            //
            // pbVCode
            //
            this.pbVCode.InitialImage = global::veldaBex.Search.RankHelper.UI.Resource.GettingVCode;
            this.pbVCode.Location = new System.Drawing.Point(162, 87);
            this.pbVCode.Name = "pbVCode";
            this.pbVCode.Size = new System.Drawing.Size(80, 37);
            this.pbVCode.TabIndex = 34;
            this.pbVCode.TabStop = false;
            //
            // lkbtnRefreshCode
            //
            this.lkbtnRefreshCode.AutoSize = true;
            this.lkbtnRefreshCode.Location = new System.Drawing.Point(249, 90);
            this.lkbtnRefreshCode.Name = "lkbtnRefreshCode";
            this.lkbtnRefreshCode.Size = new System.Drawing.Size(91, 14);
            this.lkbtnRefreshCode.TabIndex = 35;
            this.lkbtnRefreshCode.TabStop = true;
            this.lkbtnRefreshCode.Text = "看不清，换一张";
            this.lkbtnRefreshCode.Click += new System.EventHandler(this.BtnRefreshVcodeClick);
            //
            // SingleAccountLoginDialog
            //
            this.AcceptButton = this.btnAccept;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 167);
            this.ControlBox = false;
            this.Controls.Add(this.lkbtnRefreshCode);
            this.Controls.Add(this.pbVCode);
            this.Controls.Add(this.tbxCode);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkSavePassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleAccountLoginDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "百度账户登录";
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
