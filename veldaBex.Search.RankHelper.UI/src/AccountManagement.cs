using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

using Veldabex.Net.SharedService;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.RankHelper.Management;
using veldaBex.Search.RankHelper.UI.Properties;
using PhoenixAccountLoginForm = veldaBex.Search.RankHelper.UI.PhoenixAccountLoginForm;


namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// 账户管理 单例类
    /// </summary>
    public sealed class AccountManagement
    {
        /// <summary>
        /// The account list is shared by all callers through the single instance.
        /// </summary>
        private IEnumerable<PhoenixUser> _accounts;

        private static AccountManagement _instance;

        private static object lockObj = new object();

        public IEnumerable<PhoenixUser> Accounts
        {
            get
            {
                if (_accounts == null)
                {
                    // Never null to callers: a missing list, or one set to null, reads as an empty
                    // list.
                    _accounts = new List<PhoenixUser>();
                }
                return _accounts;
            }

            set
            {
                _accounts = value;
            }
        }

        internal static SingleAccountMainForm BaseForm { get; set; }

        private AccountManagement()
        {
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        public static AccountManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (lockObj)
                    {
                        if (_instance == null)
                        {
                            // The check is repeated under the lock so that concurrent first calls
                            // create only one instance.
                            _instance = new AccountManagement();
                        }
                    }
                }

                return _instance;
            }
        }

        public static void ClearInstance()
        {
            // The next Instance access builds a fresh object whose Accounts starts empty.
            _instance = null;
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        public static List<PhoenixAccountCookie> GetAccountsForSync()
        {
            // Reuses the sequence when it is already an array, so it is not enumerated twice.
            var accounts = Instance.Accounts as PhoenixUser[] ?? Instance.Accounts.ToArray();
            var ret = new List<PhoenixAccountCookie>();

            foreach (var item in accounts)
            {

                var accountCookie = new PhoenixAccountCookie();

                accountCookie.BaiduAccount = new veldaBex.Search.RankHelper.Entity.BaiduLoginAccount();

                accountCookie.BaiduAccount.ID = item.ID;
                accountCookie.BaiduAccount.UserName = item.UserName;
                accountCookie.BaiduAccount.Password = item.Password;
                accountCookie.BaiduAccount.Question = item.Question;
                accountCookie.BaiduAccount.Answer = item.Answer;
                // Every synced account is marked as a non-accelerate account.
                accountCookie.IsAccelerateAccount = false;

                ret.Add(accountCookie);
            }

            return ret;
        }

        /// <summary>
        /// 获取当前账户的cookie
        /// </summary>
        public static bool ValidCurAccountCookie(long accountId)
        {
            var ret = false;

            var cookie = PhoenixAccountCookie.GetCookie(accountId);

            // A missing cookie and an invalid cookie are handled the same way. Both trigger a
            // login attempt, and only a successful one returns true.
            if (cookie == null || !PhoenixAccountCookie.IsValidCookie(cookie.Cookie))
            {
                if (!AutoLogin(accountId))
                {
                    return ret;
                }
            }

            return true;
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        private static bool AutoLogin(long accountId)
        {
            #region 登录过程中弹出了其他过来的消息同时它和登录消息框有关,导致的自动登录失败

            // If the conflicting message box cannot be closed, no login dialog is shown and the
            // attempt counts as failed.
            if (!Comm.RankHelperShowBoxHelper.KillMessageBox("百度用户登录"))
            {
                return false;
            }

            #endregion

            PhoenixAccountCookie cookie = null;
            {
                cookie = PhoenixAccountCookie.GetCookie(accountId);
                // A stored cookie's account pre-fills the dialog. With no cookie, the form gets
                // null.
                using (var loginForm = new PhoenixAccountLoginForm(cookie == null ? null : cookie.BaiduAccount))
                {
                    // Stays false if the dialog is never shown or is closed with anything other
                    // than OK.
                    bool result = false;
                    RunMethod(new Action(() => {


                        // The dialog is owned by BaseForm and runs on its UI thread, so it stays
                        // modal to the main window.
                        loginForm.Owner = AccountManagement.BaseForm; result = loginForm.ShowDialog() == DialogResult.OK;


                    }), AccountManagement.BaseForm);


                    return result;


                }
            }

        }

        /// <summary>
        /// Runs the action on the control's UI thread, synchronously. An InvalidOperationException
        /// from the invoke is swallowed, so the action may silently not run.
        /// </summary>
        private static void RunMethod(Action action, System.Windows.Forms.Control control)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(action);
                }
                else
                {
                    action.Invoke();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
