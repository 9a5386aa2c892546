/*
 * Runs a login dialog that lists stored accounts, fetches a captcha image and logs in through
 * PhoenixAutoLogin on a worker thread, then saves the resulting cookie in the shared
 * PhoenixAccountCookie collection. OnLoad creates the login object before Init fills the account
 * list and asks for the first captcha, so every handler can assume _login exists. Each network
 * call runs through ThreadWorker.Start, and its completion returns to the UI thread through
 * RunMethod. Password and mobile protection steps open child dialogs while this form is hidden. An
 * idle timer closes the form with Cancel when none of its inputs hold focus at a check.
 */
namespace veldaBex.Search.RankHelper.UI
{
    using VeldaBex.Concert.Common.UI; // SimpleMessageBox
    using VeldaBex.Concert.RankHelper.Management; // PhoenixAccountCookie.
    using VeldaBex.Threading; // ThreadWorker.
    using veldaBex.Search.RankHelper.Entity; // BaiduLoginAccount.
    using Veldabex.Net.PhoenixLogin.UsingHttpWebRequest; // PhoenixAutoLogin.
    using System;
    using System.Collections.Generic;
    using System.ComponentModel; // IContainer.
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Timers;
    using System.Threading;
    using System.Drawing;

    public partial class PhoenixAccountLoginForm : Form
    {
        /// <summary>
        /// Used by KillMessageBox to find a top-level window by its title; a null class name
        /// matches any window class.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Win32 message id that asks a window to close.
        /// </summary>
        public const int WM_CLOSE = 0x10;

        private bool _savePassword = true;
        /// <summary>
        /// No SynchronizingObject is set, so Elapsed is raised on a thread-pool thread, not the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer idleTimer = new System.Timers.Timer(30000);   //实例化Timer类，设置间隔时间为30000毫秒，并到30秒时间触发Elapsed事件

        #region Components and readonly-fields.

        /// <summary>
        /// The designer container is disposed only on an explicit dispose; base.Dispose then
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// When non-null, the account list holds only this account and cannot be changed.
        /// </summary>
        private readonly BaiduLoginAccount _user;
        #endregion

        /// <summary>
        /// Counts timer ticks since the last reset; theout checks for idleness only after six
        /// ticks.
        /// </summary>
        private int delay;

        /// <summary>
        /// Created in OnLoad and disposed in OnClosed; the same instance serves GetCode, Login and
        /// the protection dialogs, so captcha and login share one session.
        /// </summary>
        private PhoenixAutoLogin _login;

        public PhoenixAccountLoginForm()
            : this(null) {
        }

        public PhoenixAccountLoginForm(BaiduLoginAccount user) {
            InitializeComponent();
            this._user = user;
        }

        private void Init() {
            this.InitAccounts();  //在该函数下调用百度账户
            this.RefreshCodeImage();  //在该函数下调用百度验证码
        }

        /// <summary>
        /// _login must be created before Init, because RefreshCodeImage starts GetCode on it at
        /// once.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._login = new PhoenixAutoLogin();
            this.Init();
            tiemr();
            base.OnLoad(e);
        }

        private void BtnRefreshVcodeClick(object sender, EventArgs e) {
            this.RefreshCodeImage();
        }

        /// <summary>
        /// The form is disabled for the whole attempt and re-enabled on every failing path, each of
        /// which also fetches a new captcha.
        /// </summary>
        private void BtnLoginClick(object sender, EventArgs e) {
            //登陆过程中,阻止操作.
            this.btnLogin.Enabled = false;
            this.Enabled = false;

            // Field values are read here on the UI thread and captured, so the worker never
            // touches controls.
            string userName = this.cmbAccounts.Text.Trim();
            string password = this.tbxPassowrd.Text.Trim();
            string code = this.tbxCode.Text.Trim();

            this.lblMsg.Text = "正在登录…";
            ThreadWorker.Start(() => this._login.Login(userName, password, code), (args) => {  //方法一
                this.RunMethod(() => {
                    this.lblMsg.Text = string.Empty;
                    // The loop ends only when a protection dialog returns OK and LoginResult moves
                    // to another status, or when a dialog fails and the method returns.
                    while (this._login.LoginResult == Veldabex.Net.PhoenixLogin.LoginStatus.PasswordProtected
                           || this._login.LoginResult == Veldabex.Net.PhoenixLogin.LoginStatus.MobileProtected) {
                        if (this._login.LoginResult == Veldabex.Net.PhoenixLogin.LoginStatus.PasswordProtected) {
                            if (!this.CheckPasswordProtectionQA(this._login)) {  //若验证未通过
                                this.btnLogin.Enabled = true;
                                this.Enabled = true;
                                this.RefreshCodeImage();
                                return;
                            }
                        }
                        else if (this._login.LoginResult == Veldabex.Net.PhoenixLogin.LoginStatus.MobileProtected) {//手机保护为2，表用用户填写的登录名和密码是正确的，但账户被绑定到了手机上。
                            if (!this.CheckMobileProtection(this._login)) {  //若验证未通过
                                this.btnLogin.Enabled = true;
                                this.Enabled = true;
                                this.RefreshCodeImage();
                                return;
                            }
                        }
                    }

                    // On success the cookie is stored under the selected account's ID; if nothing
                    // is selected, no cookie is stored but the form still closes with OK.
                    if (this._login.LoginResult == Veldabex.Net.PhoenixLogin.LoginStatus.Success) {  //成功为8，表明you已被验证为合法用户
                        var cookie = this._login.GetCookie();
                        var account = this.cmbAccounts.SelectedItem as BaiduLoginAccount;
                        if (account != null) {
                            // The lock covers the whole lookup, remove and add, so other users of
                            // the collection never see the entry missing.
                            PhoenixAccountCookie.LockCookies();
                            try {
                                PhoenixAccountCookie item;
                                // An existing entry is removed first so the Add below does not
                                // meet the same key again.
                                if (PhoenixAccountCookie.Collection.TryGetValue(account.ID, out item)) {  //账户已存在
                                    var m = item.IsBanned;
                                    item.BaiduAccount.Password = password;  //更新密码

                                    PhoenixAccountCookie.Collection.Remove(account.ID);  
                                }
                                else { 
                                    // The new entry wraps the selected account object itself, so
                                    // the password is written onto that object.
                                    item = new PhoenixAccountCookie() {
                                        BaiduAccount = account
                                    };
                                    item.BaiduAccount.Password = password;
                                }

                                item.Cookie = cookie;  //更新Cookie

                                PhoenixAccountCookie.Collection.Add(account.ID, item);
                            }
                            finally {
                                PhoenixAccountCookie.UnlockCookies();
                            }
                        }

                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else {
                        // Any status other than the protection loop's exits or Success lands here
                        // and shows the login error.
                        SimpleMessageBox.Show(this._login.Error.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.btnLogin.Enabled = true;
                        this.Enabled = true;
                        this.RefreshCodeImage();
                    }
                }, this);
            });
        }

        /// <summary>
        /// Returns true only when the mobile validation dialog closes with OK.
        /// </summary>
        private bool CheckMobileProtection(PhoenixAutoLogin loginManager) {
            BaiduLoginAccount account = this.cmbAccounts.SelectedItem as BaiduLoginAccount;

            using (var vaForm = new Login.PhoenixAccountMobileValidationForm(loginManager)) {
                this.Hide();
                if (account != null) {
                    vaForm.Text = "百度账户登录 - " + account.UserName;
                }

                // This form is hidden during the dialog, so its Owner parents the dialog; the form
                // is shown again whatever the result.
                var result = vaForm.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK;
                this.Show();

                return result;
            }
        }

        /// <summary>
        /// Same hide, show and OK rule as CheckMobileProtection, but the account is also passed to
        /// the question form.
        /// </summary>
        private bool CheckPasswordProtectionQA(PhoenixAutoLogin loginManager) {
            BaiduLoginAccount account = this.cmbAccounts.SelectedItem as BaiduLoginAccount;

            using (var qaForm = new Login.PhoenixAccountLoginQAForm(loginManager, account)) {
                if (account != null) {
                    qaForm.Text = "百度账户登录 - " + account.UserName;
                }

                this.Hide();
                var result = qaForm.ShowDialog(this.Owner) == System.Windows.Forms.DialogResult.OK;
                this.Show();

                return result;
            }
        }

        private void InitAccounts() {
            IEnumerable<BaiduLoginAccount> accounts;
            if (this._user == null) {
                PhoenixAccountCookie.LockCookies();
                try {
                    // ToArray runs inside the lock so the enumeration ends before the collection
                    // is unlocked.
                    accounts = PhoenixAccountCookie.Collection.Values.Select(item => item.BaiduAccount).ToArray();
                }
                finally {
                    PhoenixAccountCookie.UnlockCookies();
                }

                if (accounts.Any()) {
                    accounts = accounts.ToArray();  //百度账户
                }
                else {
                    accounts = new BaiduLoginAccount[0];
                }
            }
            else {
                accounts = new[] {
                    this._user,
                };

                this.cmbAccounts.Enabled = false;
            }

            // With no accounts the combo stays unbound and empty, and no index is selected.
            if (accounts.Any()) {
                this.cmbAccounts.DataSource = accounts;
                this.cmbAccounts.DisplayMember = "UserName";
                // Binding Password as the value lets the selection handler copy the stored
                // password into the password box.
                this.cmbAccounts.ValueMember = "Password";
            }
            if (this.cmbAccounts.Items.Count > 0) {
                // Selecting index 0 raises SelectedValueChanged, which fills the password for the
                // first account.
                this.cmbAccounts.SelectedIndex = 0;
            }
        }

        private void cmbAccounts_SelectedValueChanged(object sender, EventArgs e) {
            var value = this.cmbAccounts.SelectedValue;
            // A null value, such as when nothing is selected, clears the password box.
            this.tbxPassowrd.Text = value != null ? value.ToString() : string.Empty;
        }

        private void RefreshCodeImage() {
            this.pbVCode.Image = Resource.GettingVCode;  //在图片框加载的过程中，临时加载的图片
            // Refresh and Update paint the placeholder at once, before the worker starts.
            this.pbVCode.Refresh();
            this.pbVCode.Update();

            Image bmp = null;
            this.lblMsg.Text = "正在获取验证码…";
            ThreadWorker.Start(() => {  //方法一
                // bmp is written on the worker and read only in the completion callback.
                bmp = this._login.GetCode();  //获取验证码
            }, (args) => {
                this.RunMethod(() => {
                    this.lblMsg.Text = string.Empty;
                    // If GetCode returns null and Error is also null, the placeholder image stays
                    // and no message is shown.
                    if (bmp != null) {
                        this.pbVCode.Image = bmp;
                        this.pbVCode.Refresh();
                        this.pbVCode.Update();
                    }
                    else if (this._login.Error != null) {
                        SimpleMessageBox.Show("获取验证码失败,可能原因:\r\n  1、网络未连接;\r\n  2、百度服务器无法连接.", SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.pbVCode.Image = Resource.GettingVCodeFailed;
                        this.pbVCode.Refresh();
                        this.pbVCode.Update();
                    }
                }, this);
            });
        }

        protected override void OnClosed(EventArgs e) {
            if (this._login != null) {
                try {
                    // Exceptions from Dispose are swallowed so the close always reaches
                    // base.OnClosed.
                    this._login.Dispose();
                }
                catch {
                }
            }
            base.OnClosed(e);
        }

        private void RunMethod(Action action, Control contol) {
            // With no handle the action is skipped, since there is no window to marshal to.
            if (IsHandleCreated) {  //如果此控件的控件句柄已创建过，返回true
                try {
                    // InvokeRequired is tested on this form but the call goes through contol;
                    // every caller here passes this.
                    if (InvokeRequired) {
                        contol.Invoke(action);
                    }
                    else {
                        action.Invoke();
                    }
                }
                catch (InvalidOperationException) {
                }
            }
        }

        private void selectToSave_CheckedChanged(object sender, EventArgs e) {
            if (selectToSave.Checked)
                this._savePassword = true;
            else
                this._savePassword = false;
        }

        //定时器
        private void tiemr() {
            // Called once from OnLoad; each later call would attach theout again.
            idleTimer.Elapsed += new ElapsedEventHandler(theout); //设置要触发的事件
            //+=是C#运算符，用于把特定事件挂接到特定的事件处理程序上，该处理程序当事件触发时被调用
            idleTimer.AutoReset = true;  //设置为一直执行
            idleTimer.Enabled = true;    //开始执行
        }

        //执行事件
        private void theout(Object source, ElapsedEventArgs e) {
            // At 30000 ms per tick, ticks one to six only raise delay to 6, so the first check
            // comes on tick seven, after 210 seconds; a reset to 0 waits another 210 seconds.
            if (delay < 6) {
                delay = delay + 1;
                return;

            }
            RunMethod(() => {   //方法二
                // Runs on the UI thread because Visible, Enabled and Focused are read from
                // controls; a hidden, disabled or focused form counts as in use.
                if (!this.Visible || !this.Enabled || this.Focused || cmbAccounts.Focused || tbxPassowrd.Focused || tbxCode.Focused) {
                    delay = 0;
                }
                else {
                    // The timer is stopped and disposed before closing so no later tick runs
                    // against a closed form.
                    idleTimer.Close();
                    idleTimer.Dispose();
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();             
                }
            }, this);
        }

        private void KillMessageBox(string tip)   //关闭窗体
        {
            // Posts WM_CLOSE to the first top-level window whose title equals tip; PostMessage
            // returns without waiting for the window to close.
            IntPtr ptr = FindWindow(null, tip);
            if (ptr != IntPtr.Zero)
            {
                PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
