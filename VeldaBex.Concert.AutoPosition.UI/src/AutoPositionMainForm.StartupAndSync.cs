/*
 * Startup, permission checking and synchronization for the main ribbon form. The static
 * constructor prepares shared state and skins once. InitializeBeforeComponent hooks exception
 * handlers and services. InitializeOnLoad captures the UI synchronization context and wires
 * security and usage tracking, then calls SetDefaultUser. SetDefaultUser builds one in-memory
 * advertiser from the locally stored users and accounts, works out the limited mode and starts the
 * permission checker, whose expiry event is queued back onto the form's thread. Ribbon handlers
 * open settings dialogs. The two sync handlers run download dialogs, refresh caches and then
 * refresh the task tree and grid through RunMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.AutoPosition.UI.Controls.PopupControls;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Controls;
using VeldaBex.Concert.SynchronizationApp.Utils;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Shared;
using veldaBex.UsageTracking;
using VeldaBex.Concert.Shell;

namespace VeldaBex.Concert.AutoPosition.UI {
    public partial class AutoPositionMainForm : RibbonForm {
        /// <summary>
        /// Runs once per process, before the form type is first used, so the region dictionary, log
        /// path and skin setup are shared by every instance. The skin assembly is registered before
        /// SkinName is assigned so that the name can resolve to a registered skin.
        /// </summary>
        static AutoPositionMainForm() {
            // Static, so every form instance reads and writes the same region map.
            allRegions = new Dictionary<int, List<BarItemBindModel>>();
            // The log file name includes year and month, so a new file starts each month;
            // WriteLog sets it again for the current month on every call.
            LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\AutoPositionMainForm" + DateTime.Now.ToString("yyyyMM") + ".log");
            SkinManager.Default.RegisterAssembly(typeof(AFP).Assembly);
            UserLookAndFeel.Default.SkinName = "veldaBex for Performance";
            VeldaBex.Concert.StringManagement.DevExpress.XtraStringService.Default.Activate();
        }

        /// <summary>
        /// Hooks both the AppDomain-wide handler, which covers exceptions on any thread, and the
        /// WinForms ThreadException handler, which covers exceptions raised on the UI thread. It
        /// also initialises the service factory with the URL from the FenvitorApiUrl app setting
        /// and stores a new DbUpgrader in _upgrader.
        /// </summary>
        private void InitializeBeforeComponent() {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
            VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.ServiceFactory.Initialize(System.Configuration.ConfigurationManager.AppSettings["FenvitorApiUrl"]);
            _upgrader = new DbUpgrader(61);
            VeldaBex.Concert.StringManagement.Config.Instance.LoadResource();
            ThemeLoader.Load();
        }

        /// <summary>
        /// Must run on the UI thread: SynchronizationContext.Current is captured here and stored in
        /// UISynchronizeContext together with this form. SyncAccountProvider is set before
        /// SetDefaultUser runs, and SetDefaultUser may show modal dialogs.
        /// </summary>
        private void InitializeOnLoad() {
            UISynchronizeContext.ParentForm = this;
            UISynchronizeContext.Context = SynchronizationContext.Current;
            Activate();
            // The advertiser connector is looked up by a fixed GUID and wrapped in an adapter that
            // serves as the security service's sync-account provider.
            var advertiserProvider = ConnectorService.Default.GetConnector<IAdvertiserProvider>(new Guid("09e98f48-ee7b-49be-a2e0-29141db6f4c6"));
            SecurityService.Default.SyncAccountProvider = new SecuritySyncAccountProviderAdapter(advertiserProvider);
            UsageTracking.StartTracking(UsageTrackingUtility.UsageTrackingInterval.FiveMinutes);
            SetDefaultUser();
        }

        /// <summary>
        /// Replaces the signed-in user with a fixed application user and builds a single
        /// AdvertiserDefinition whose Id matches that user's id. One SEMUserInfo is added per
        /// stored user, each with its accounts. If no provider is registered, SEMUserInfos is never
        /// assigned here, and the check before the permission dialog tolerates a null value.
        /// </summary>
        private void SetDefaultUser() {
            SecurityService.Default.CurrentUser = new ApplicationUser(360L, "FenvitorDefaultUser", "123456", "默认用户", "360@360.com", UserType.Advertiser, UserLevel.Normal);
            var advertiser = new AdvertiserDefinition();
            advertiser.AdvertiserVersion = 1;
            advertiser.Description = "Default Advertiser for Fenvitor Editor";
            advertiser.ExpireTo = null;
            advertiser.FeatureList = 97;
            advertiser.Id = 360L;
            advertiser.MaxAccountCount = null;
            advertiser.Name = "360推广助手默认广告主";
            advertiser.Permission = VeldaBex.Hosting.MembershipModel.Permission.None;
            advertiser.ValidFrom = new DateTime(2013, 6, 1);

            // The provider is resolved by the enum name of the search engine type, not by the type
            // itself.
            var provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Offline360.ToString());
            if (provider != null) {
                var users = provider.GetUsers((long?)null);
                // If there are no users, an empty array is assigned instead of null, so later code
                // that enumerates SEMUserInfos sees zero users.
                if (users != null && users.Any()) {
                    var userInfos = new List<SEMUserInfo>(users.Count());
                    foreach (FenvitorUser user in users) {
                        var userInfo = new SEMUserInfo {
                            AdvertiserId = advertiser.Id,
                            CustomerId = user.ParentID,
                            Password = user.Password,
                            SearchEngineId = (int)user.SearchEngineID,
                            Token = user.DevToken,
                            UserId = user.ID,
                            UserName = user.Name
                        };
                        // Accounts are fetched per user id. If there are none, the user gets an
                        // empty array, so AccountInfos is never left null for a listed user.
                        var accounts = provider.GetAccounts(user.ID);
                        if (accounts != null && accounts.Count() > 0) {
                            var accountInfos = new List<SEMAccountInfo>(user.Accounts.Count);
                            foreach (var account in accounts) {
                                // Several fields take fixed values rather than values from the
                                // stored account: CustomerId is the current application user's id,
                                // SearchEngineId is 7, Operation is 3 and IsEntirely is true.
                                // ParentUserInfo links back to the SEMUserInfo built above.
                                var accountInfo = new SEMAccountInfo {
                                    AccountId = account.ID,
                                    AccountName = account.Name,
                                    AdvertiserId = advertiser.Id,
                                    Campaigns = null,
                                    CustomerId = SecurityService.Default.CurrentUser.Id,
                                    IsEntirely = true,
                                    LastUpdateTime = DateTime.Now,
                                    Operation = 3,
                                    ParentId = userInfo.UserId,
                                    ParentUserInfo = userInfo,
                                    SearchEngineId = 7
                                };
                                accountInfos.Add(accountInfo);
                            }
                            userInfo.AccountInfos = accountInfos.ToArray();
                        } else {
                            userInfo.AccountInfos = new SEMAccountInfo[0];
                        }
                        // The user is added before the login calls, so it stays in the advertiser
                        // even when the try block below fails.
                        userInfos.Add(userInfo);
                        // Any exception from usage tracking or the online login calls shows a
                        // message naming that user, and the loop continues with the next user
                        // instead of stopping startup.
                        try {
                            UsageTracking.AddTracking(user.ID, UsageTrackingUtility.TrackingProduct.FenvitorAutoBid, ProgramInfo.GetAppVersion(), "10001", UsageTrackingUtility.UsageTrackingActionType.Login,
                                "", "", DateTime.Now, DateTime.Now);
                            DradaLia.OnlineService.LoginInfoStat(user.Name);
                            // GetLoginInfo returning DateTime.MaxValue is treated as no recorded
                            // login, and in that case LoginInfo is called with 0 for the user.
                            if (DradaLia.OnlineService.GetLoginInfo(user.Name) == DateTime.MaxValue) {
                                DradaLia.OnlineService.LoginInfo(user.Name, 0);
                            }
                            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, false);
                        } catch (Exception) {
                            SimpleMessageBox.Show("账户：" + user.Name + "\n自动登录失败，请在账户管理中重新编辑。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    advertiser.SEMUserInfos = userInfos.ToArray();
                } else {
                    advertiser.SEMUserInfos = new SEMUserInfo[0];
                }
            }

            // The supported advertisers are replaced with exactly this one, so First() below
            // always finds an element.
            SecurityService.Default.SupportedAdvertisers = new[] { advertiser };
            // CheckAll's result is stored on the shared business object. When it is true, the
            // window title switches to the free-edition caption and the expiry handler later
            // ignores events.
            AutoPositionBusiness.Default.isLimit = PermissionChecker.CheckAll();
            if (AutoPositionBusiness.Default.isLimit) {
                Text = "自动竞价-360平台免费版";
            }
            // The permission dialog is shown modally only when at least one stored user was found.
            if (SecurityService.Default.SupportedAdvertisers.First().SEMUserInfos != null && SecurityService.Default.SupportedAdvertisers.First().SEMUserInfos.Any()) {
                var permissionDialog = new PermissionDialog();
                permissionDialog.ShowDialog();
            }
            // The handler is subscribed before Start so that events raised once checking begins
            // reach it.
            PermissionChecker.OnPermissionExpired += PermissionChecker_OnPermissionExpired;
            PermissionChecker.Start();
        }

        /// <summary>
        /// Does nothing in limited mode. Otherwise it builds the message from the expired accounts:
        /// for accounts A and B it becomes the prefix, "A B ", the trial-ended text and the
        /// choices. With no expired accounts and a valid user, msg stays empty.
        /// </summary>
        private void PermissionChecker_OnPermissionExpired(object sender, PermissionExpiredEventArgs eventArgs) {
            if (AutoPositionBusiness.Default.isLimit) {
                return;
            }
            var msg = "";
            var choices = "\"是\",停止所有任务，自动删除试用逾期用户,继续其他账户体验.\n\"否\",重新启动软件进入限制模式.\n无限制请购买专业版";
            if (eventArgs.ExpiredAccounts.Any()) {
                msg = "账户:";
                foreach (var account in eventArgs.ExpiredAccounts) {
                    msg = msg + account.AccountName + " ";
                }
                msg = msg + "15天免费试用已经到期！\n" + choices;
            }
            // For an invalid user, the message is replaced by the network-failure text and
            // CloseOnInvalidUser is queued first. HandlePermissionExpired is still queued
            // afterwards with the same message, so both run in that order.
            if (eventArgs.IsInvalidUser) {
                msg = "由于网络异常导致试用权限检查失败,系统将自动关闭软件,请在检查网络后重启或者联系示例软件客服！";
                BeginInvoke(new Action(() => CloseOnInvalidUser(msg)));
            }
            // BeginInvoke posts to the form's thread and returns immediately, so the checker
            // raising the event does not wait for dialogs.
            BeginInvoke(new Action(() => HandlePermissionExpired(eventArgs, msg)));
        }

        /// <summary>
        /// Draws the logo inside the ribbon panel, right-aligned, only when it fits both vertically
        /// and to the right of the last page group. Example: panel 1000×100 and logo 150×40 give
        /// top = 60/9 = 6 (integer division), width 200 and X = 800. The logo is drawn only if the
        /// last group ends at or before 800. Any exception is swallowed, so a paint error never
        /// leaves this handler.
        /// </summary>
        private void ribbonControl_Paint(object sender, PaintEventArgs e) {
            try {
                var viewInfo = ribbonControl.ViewInfo;
                if (viewInfo == null) {
                    return;
                }
                var panel = viewInfo.Panel;
                if (panel == null) {
                    return;
                }
                var bounds = panel.Bounds;
                var groupsRight = bounds.X;
                var groups = panel.Groups;
                if (groups == null) {
                    return;
                }
                if (groups.Count > 0) {
                    // With no groups, groupsRight stays at the panel's left edge, so only the
                    // width check limits drawing.
                    groupsRight = groups[groups.Count - 1].Bounds.Right;
                }
                var logo = VeldaBex.Concert.Static.Properties.Resources.Logo_veldaBexSearch;
                if (bounds.Height < logo.Height) {
                    return;
                }
                var top = (bounds.Height - logo.Height) / 9;
                var width = logo.Width + 50;
                // X is measured from the panel's width alone, not offset by the panel's own X.
                bounds.X = bounds.Width - width;
                if (bounds.X < groupsRight) {
                    return;
                }
                bounds.Width = width;
                bounds.Y += top;
                bounds.Height = logo.Height;
                e.Graphics.DrawImage(logo, bounds.Location);
            } catch {
            }
        }

        private void barButtonResetCookie_ItemClick(object sender, ItemClickEventArgs e) {
        }

        /// <summary>
        /// Flips AppConfig.SaveRecord and sets the caption to describe the new state.
        /// </summary>
        private void barButtonRecord_ItemClick(object sender, ItemClickEventArgs e) {
            if (AppConfig.SaveRecord) {
                AppConfig.SaveRecord = false;
                barButtonRecord.Caption = "不记录出价";
            } else {
                AppConfig.SaveRecord = true;
                barButtonRecord.Caption = "记录出价";
            }
        }

        /// <summary>
        /// Returning true for Ctrl+P marks the key as handled, so it never reaches the focused
        /// control or the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            if (keyData == (Keys.Control | Keys.P)) {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region 自动任务Alert 自动任务菜单Click

        /// <summary>
        /// Loads the task with a fresh business instance and shows the alert through RunMethod with
        /// this form. Yes stops the task and reverts, No stops it without reverting, and any other
        /// result leaves it running. The returned value is whatever the delegate assigned by the
        /// time RunMethod returns, and Cancel otherwise.
        /// </summary>
        public DialogResult ShowAlertDialog(int taskId) {
            var result = DialogResult.Cancel;
            var db = new AutoPositionBusiness();
            var taskObj = db.GetTaskById(taskId);
            RunMethod(() => {
                using (var dialog = new AutoBidAlertForm(taskObj)) {
                    result = dialog.ShowDialog(this);
                }
                if (result == DialogResult.Yes) {
                    StopTask(taskObj, true);
                }
                else if (result == DialogResult.No) {
                    StopTask(taskObj, false);
                }
            }, this);
            return result;
        }

        /// <summary>
        /// Inside the task runner, it reports a message and 100% progress before calling Cancel, so
        /// the progress UI is updated before the possibly slow cancel begins. isRevert is passed
        /// through unchanged.
        /// </summary>
        private void StopTask(AutoPositionTask task, bool isRevert) {
            RunMethod(() => {
                TaskRunner.TaskRunnerInstance.RunAction(() => {
                    TaskRunner.TaskRunnerInstance.ReportMessage(null, "正在取消竞价...");
                    TaskRunner.TaskRunnerInstance.ReportProgress(null, 100);
                    AutoPositionTaskManager.Instance.Cancel(task.ID, isRevert);
                }, false, true);
            }, this);
        }

        /// <summary>
        /// When the failure comes from an automatic trigger, AutoClose is set on the dialog. Manual
        /// triggers leave it at its default. The result follows the same delegate-assignment rule
        /// as ShowAlertDialog.
        /// </summary>
        public DialogResult ShowSyncFailedDialog(AutoPositionTask task, TiggerType tiggerType) {
            var result = DialogResult.Cancel;
            RunMethod(() => {
                using (var dialog = new KeywordsSyncFailedForm()) {
                    if (tiggerType == TiggerType.Auto) {
                        dialog.AutoClose = true;
                    }
                    dialog.TaskName = task.Name;
                    result =  dialog.ShowDialog(this);
                }
            }, this);
            return result;
        }

        public void ChangeTask(AutoPositionTask task) {
            taskTree.ChangeTask(task);
        }
        #endregion

        private void barButtonOneCookieInvalid_ItemClick(object sender, ItemClickEventArgs e) {
        }

        private void barButtonGlobalSettings_ItemClick(object sender, ItemClickEventArgs e) {
            using (var dialog = new GlobalSettingForm()) {
                dialog.ShowDialog(this);
            }
        }

        private void barButtonDeviceSettings_ItemClick(object sender, ItemClickEventArgs e) {
            // The dialog receives both the selected task and every task currently shown in the
            // tree.
            using (var dialog = new AutoBidDeviceSettingForm(currentTask, taskTree.CurrentAllTasks)) {
                dialog.ShowDialog(this);
            }
        }

        private void barButtonDomainSetting_ItemClick(object sender, ItemClickEventArgs e) {
            var business = new AutoPositionBusiness();
            // A null domain list from the business layer becomes an empty list. The domains are
            // saved back for the same account only when the dialog returns OK.
            using (var hospital = new veldaBex.Search.RankHelper.UI.Hospital((business.GetDomains(CurrentAccountId) ?? new string[0]).ToList())) {
                if (hospital.ShowDialog(this) == DialogResult.OK)
                    business.SaveDomains(CurrentAccountId, hospital.Hospitals.ToArray());
            }
        }

        private void repositoryItemReviewSettingLink_Click(object sender, EventArgs e) {

        }

        private void barButtonAccelerateSettings_ItemClick(object sender, ItemClickEventArgs e) {
        }

        public void RefreshNegativeKeyworsPosition(AutoPositionTask currentTask, IEnumerable<GridBindKeyword> keywords) {
            taskMainControl.RefreshNegativeKeyworsPosition(currentTask, keywords);
        }

        /// <summary>
        /// If the download dialog is not confirmed, taskResults stays null and nothing else runs.
        /// After the detail dialog, every job's inner object is refreshed in the global handler
        /// whatever its status. The tree is refreshed before the grid.
        /// </summary>
        private void barButtonSyncAccount_ItemClick(object sender, ItemClickEventArgs e) {
            var taskResults = default(List<VeldaBex.Concert.SynchronizationApp.Task.JobBaseObject>);
            var isDownLocalAccountOnly = false;
            var startTime = DateTime.Now;
            using (var downloadAccountsDialog = new DownloadAccountsDialog()) {
                downloadAccountsDialog.ShowDialog(this);
                if (downloadAccountsDialog.DialogResult == DialogResult.OK) {
                    isDownLocalAccountOnly = downloadAccountsDialog.DownloadLocalExistsOnly;
                    taskResults = downloadAccountsDialog.GetJobs();
                }
            }

            if (taskResults != null && taskResults.Count > 0){
                using (var taskDetailDialog = TaskDetailInfoFactory.CreateTaskDetailInfo(taskResults, TaskDetailType.DownloadAccounts, isDownLocalAccountOnly)) {
                    taskDetailDialog.ShowDialog(this);
                }

                var endTime = DateTime.Now;

                var cast = taskResults.Cast<VeldaBex.Concert.SynchronizationApp.Task.JobBaseObject>();
                var objs = cast.Select(j => { return j.InnerObject; }).ToArray();
                GlobalObjectHandler.Instance.Refresh(objs);

                #region 埋点
                if (objs.Length > 0) {
                    // One tracking record is written per distinct account id, using type 1, the
                    // account download, for the message.
                    foreach (var accountId in objs.Select(p => p.AccountId).Distinct()) {
                        UsageTracking.AddTracking(accountId, UsageTrackingUtility.TrackingProduct.FenvitorAutoBid, ProgramInfo.GetAppVersion(), "10003", UsageTrackingUtility.UsageTrackingActionType.Download,
                            GetDownloadTrackingMessage(accountId, 1), "", startTime, endTime);
                    }
                    // For each distinct search engine among the downloaded objects, cached daily
                    // reports are removed before the apps for that engine are refreshed.
                    foreach (var seType in objs.Select(o => o.SearchEngineID).Distinct()) {
                        CacheHelper.RemoveDailyReportsBySearchEngine(seType);

                        AppUtils.RefreshApps(seType);
                    }
                }
                #endregion
                RunMethod(() => {
                    AutoBidManagement.BaseForm.taskMainControl.RefreshTreeAfterSync();
                }, AutoBidManagement.BaseForm.taskMainControl);
                RunMethod(() => {
                    AutoBidManagement.BaseForm.taskMainControl.RefreshGridAfterSync();
                }, AutoBidManagement.BaseForm.taskMainControl);
            }
        }

        private void barButtonSyncPerformance_ItemClick(object sender, ItemClickEventArgs e) {

            var startTime = DateTime.Now;
            var taskResults = default(List<VeldaBex.Concert.SynchronizationApp.Task.JobBaseObject>);
            using (var downloadPerformanceDialog = new DownloadPerformanceDialog())
            {
                downloadPerformanceDialog.ShowDialog(this);
                // DownloadJobs is read whatever the dialog result was, so jobs can be shown even
                // without an explicit OK.
                taskResults = downloadPerformanceDialog.DownloadJobs;
                
            }
            
            if (taskResults != null && taskResults.Count > 0) {
                using (var taskDetailDialog = TaskDetailInfoFactory.CreateTaskDetailInfo(taskResults, TaskDetailType.DownloadPerformance)) {
                    taskDetailDialog.ShowDialog(this);

                    var endTime = DateTime.Now;
                    // success is true when any job's account is among the current user's accounts
                    // for that job's search engine. Engines missing from CurrentAccountInfos are
                    // skipped through the ContainsKey check.
                    var success = taskResults.Any(o => {
                        return SecurityService.Default.CurrentAccountInfos.ContainsKey((int)o.InnerObject.SearchEngineID) && SecurityService.Default.CurrentAccountInfos[(int)o.InnerObject.SearchEngineID].Contains(o.InnerObject.AccountId);
                    });

                    if (success) {
                        // Only jobs with Success status are kept. The as-cast yields null for
                        // inner objects that are not SEMAccountBase.
                        var acts = taskResults.Where(job => job.JobGetDetailStatus == VeldaBex.Hosting.JobModel.JobStatus.Success)
                           .Select(job => job.InnerObject as SEMAccountBase);

                        #region 埋点
                        if (acts != null && acts.Any()) {
                            foreach (var accountId in acts.Select(p => p.AccountId).Distinct()) {
                                UsageTracking.AddTracking(accountId, UsageTrackingUtility.TrackingProduct.FenvitorAutoBid, ProgramInfo.GetAppVersion(), "10003", UsageTrackingUtility.UsageTrackingActionType.Download,
                                    GetDownloadTrackingMessage(accountId, 2), "", startTime, endTime);
                            }

                            SynchronizationUtils.ResetPerformanceNotifier(acts);
                            // Cache removal and the app refresh use only the first successful
                            // account's search engine.
                            CacheHelper.RemoveDailyReportsBySearchEngine(acts.First().SearchEngineID);

                            AppUtils.RefreshApps(acts.First().SearchEngineID, true, false);
                        }
                        #endregion
                    }
                }
            }

            // The grid refresh runs on every click, even when no jobs were returned.
            RunMethod(() => {
                AutoBidManagement.BaseForm.taskMainControl.RefreshGridAfterSyncPerf();
            }, AutoBidManagement.BaseForm.taskMainControl);
        }

        /// <summary>
        /// Type 1 gives the account-download text, and any other value gives the
        /// performance-download text. For example, (42, 1) yields "账户:42,下载账户物料".
        /// </summary>
        private string GetDownloadTrackingMessage(long id, int type) {
            string mes = null;
            if (type == 1) {
                mes = "账户:" + id + ",下载账户物料";
            }
            else {
                mes = "账户:" + id + ",下载账户绩效";
            }
            return mes;
        }
    }
}
