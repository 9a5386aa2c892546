/*
 * Checks every hour whether any SEM account of the current advertiser is more than 15 days past
 * its last login, judged by the online service's server time. Check reports through the static
 * OnPermissionExpired event, passing either the expired accounts or a network-error flag, while
 * CheckAll runs the same test and returns a bool instead. On exceptions other than network errors,
 * both try up to three times. PermissionExpiredEventArgs carries expired accounts, an advertiser,
 * or one of two error flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 出价账户权限检测实例
    /// </summary>
    public class PermissionChecker
    {
        /// <summary>
        /// 账户权限过期的处理委托类型
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="args">参数</param>
        public delegate void PermissionExpiredEventHandler(object sender, PermissionExpiredEventArgs args);

        /// <summary>
        /// The interval is 3,600,000 ms, one hour; the shared timer does nothing until Start
        /// enables it.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer(60 * 60 * 1000);

        /// <summary>
        /// 开始授权检测工作
        /// </summary>
        public static void Start()
        {
            // Each call adds another handler, so calling Start twice runs Check twice per tick. No
            // SynchronizingObject is set, so Elapsed is raised on a thread-pool thread and event
            // handlers run off the UI thread.
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.AutoReset = true;
            timer.Enabled = true;
        }

        private static void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Check();
        }

        /// <summary>
        /// 账户权限过期处理程序
        /// </summary>
        public static event PermissionExpiredEventHandler OnPermissionExpired;

        /// <summary>
        /// 检测账户权限，过期或网络错误时触发事件
        /// </summary>
        public static void Check()
        {
            // Allows up to three attempts. Only exceptions that are not network errors use one up,
            // and after the third such failure the method returns without raising the event.
            int stop = 3;
            while (stop > 0)
            {
                try
                {
                    List<SEMAccountInfo> expiredAccounts = new List<SEMAccountInfo>();
                    foreach (var account in SecurityService.Default.CurrentAdvertiser.SEMAccountInfos)
                    {
                        DateTime loginTime = VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetLoginInfo(account.AccountName);
                        // DateTime.MinValue from GetLoginInfo is treated as a network error and
                        // ends the loop through the catch below.
                        if (loginTime == DateTime.MinValue)
                        {
                            throw new Exception("网络错误");
                        }
                        // An account counts as expired when the server time is later than its
                        // login plus 15 days: a login on the 1st with server time on the 17th is
                        // expired.
                        if (VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetServerTime() > loginTime.AddDays(15))
                        {
                            expiredAccounts.Add(account);
                        }
                    }
                    if (expiredAccounts.Any())
                    {
                        PermissionExpiredEventArgs args = new PermissionExpiredEventArgs(expiredAccounts);
                        // Copying the event to a local keeps the null check and the call on the
                        // same handler, even if the last subscriber leaves in between.
                        var handler = OnPermissionExpired;
                        if (handler != null)
                        {
                            handler(null, args);
                        }
                    }

                    break;
                }
                catch (Exception exc)
                {
                    // The network error is matched by its message text, or is the service
                    // client's own communication failure or timeout.
                    if (exc.Message.Equals("网络错误") || exc is System.ServiceModel.CommunicationException || exc is TimeoutException)
                    {
                        // Passing true sets IsInvalidUser, not IsPasswordError, on the event
                        // arguments.
                        PermissionExpiredEventArgs args = new PermissionExpiredEventArgs(true);
                        var handler = OnPermissionExpired;
                        if (handler != null)
                        {
                            handler(null, args);
                        }
                        break;
                    }
                    else
                    {
                        stop--;
                        continue;
                    }
                }
            }
        }


        /// <summary>
        /// 检测是否有账户权限过期或网络错误
        /// </summary>
        /// <returns>有过期账户或网络错误时返回true</returns>
        public static bool CheckAll()
        {
            int stop = 3;
            while (stop > 0)
            {
                try
                {
                    List<SEMAccountInfo> expiredAccounts = new List<SEMAccountInfo>();
                    foreach (var account in SecurityService.Default.CurrentAdvertiser.SEMAccountInfos)
                    {
                        DateTime loginTime = VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetLoginInfo(account.AccountName);
                        if (loginTime == DateTime.MinValue)
                        {
                            throw new Exception("网络错误");
                        }
                        if (VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetServerTime() > loginTime.AddDays(15))
                        {
                            expiredAccounts.Add(account);
                        }
                    }
                    // Returns true when at least one account is expired and false when all are
                    // current.
                    return expiredAccounts.Any();
                }
                catch (Exception exc)
                {
                    if (exc.Message.Equals("网络错误") || exc is System.ServiceModel.CommunicationException || exc is TimeoutException)
                    {
                        // A network error counts as true, the same as an expired account.
                        return true;
                    }
                    else
                    {
                        stop--;
                        continue;
                    }
                }
            }
            // Reached only after three failures that were not network errors, which are reported
            // as false.
            return false;
        }
    }

    /// <summary>
    /// 账户权限检测参数
    /// </summary>
    public class PermissionExpiredEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expiredAdvertiser">被检测的账户</param>
        public PermissionExpiredEventArgs(AdvertiserDefinition expiredAdvertiser)
        {
            this.ExpiredAdvertiser = expiredAdvertiser;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expiredAccounts">被检测的账户</param>
        public PermissionExpiredEventArgs(IEnumerable<SEMAccountInfo> expiredAccounts)
        {
            this.ExpiredAccounts = expiredAccounts;
        }

        /// <summary>
        /// True sets IsInvalidUser and false sets IsPasswordError; the other flag stays false.
        /// </summary>
        public PermissionExpiredEventArgs(bool errorType)
        {
            if (errorType)
                this.IsInvalidUser = true;
            else
                this.IsPasswordError = true;
        }

        /// <summary>
        /// 被检测的账户
        /// </summary>
        public AdvertiserDefinition ExpiredAdvertiser { get; private set; }

        /// <summary>
        /// 过期账户
        /// </summary>
        public IEnumerable<SEMAccountInfo> ExpiredAccounts { get; private set; }

        /// <summary>
        /// 密码错误
        /// </summary>
        public bool IsPasswordError { get; private set; }

        /// <summary>
        /// 无效用户
        /// </summary>
        public bool IsInvalidUser { get; private set; }
    }
}
