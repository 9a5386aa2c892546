/*
 * Handles version upgrades, error feedback, logging and ribbon commands for the main form.
 * CheckUpdate and the upgrade button both rewrite settings in the launcher's configuration file,
 * one directory above this assembly, and then may call Restart, which starts a restarter
 * executable and exits this process. WriteLog keeps one log file per month under the log folder,
 * while InitializeAfterComponent uses the shared Logger and upgrades the databases before loading
 * apps. Thread and domain exception handlers both route into DoErrorFeedBack, which runs on the UI
 * thread, saves tasks and the keyword pool and may end the process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using VeldaBex.Apps.Common.v1;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.ErrorFeedback;
using VeldaBex.Concert.PermissionManagement;
using VeldaBex.Concert.PermissionManagement.SEMUserManagement;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting;
using VeldaBex.Concert.Security;
using DevExpress.Data;
using System.Management;
using VeldaBex.Concert.Fenvitor.DradaLia;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public partial class AutoPositionMainForm : RibbonForm
    {
        public void CheckUpdate()
        {
            // With no supported advertiser, or no user list on the first one, no user can be set
            // up for the upgrade query, so the check ends silently.
            if (SecurityService.Default.SupportedAdvertisers == null ||
                SecurityService.Default.SupportedAdvertisers.Count() <=
                0 || SecurityService.Default.SupportedAdvertisers.First().SEMUserInfos == null)
            {
                return;
            }
            var fenvitorService = new DradaLia();
            string currentAppId, newAppId, updatingUrl;
            Fenvitor.FenvitorManagementObjects.FenvitorUser user = null;
            // The first advertiser's users are tried in order. The first whose access key update
            // does not throw becomes user and ends the loop, and a throwing user is skipped by
            // continue. If every user fails, user stays null and the method returns.
            foreach (var userInfo in SecurityService.Default.SupportedAdvertisers.First().SEMUserInfos)
            {
                var quser = new Fenvitor.FenvitorManagementObjects.FenvitorUser(userInfo.UserId);
                quser.Name = userInfo.UserName;
                quser.Password = userInfo.Password;
                quser.DevToken = userInfo.Token;
                quser.LocalState = SEMObjects.SEMObjectState.Add;
                quser.LocalStatus = SEMObjects.SEMObjectStatus.UnProcessed;
                // The provider is looked up by the platform name on each iteration. The agency
                // whose ID matches the user's customer ID gets the user's token and becomes the
                // parent agency. It is null when no agency matches.
                var qSEMObjsProvider = SingleObjectContainer.Instance.Get<Connector.Providers.ISEMObjectsProvider>(SEMObjects.Platform.Fenvitor.ToString());
                var qhCustomer =
                    qSEMObjsProvider.GetAgencys().FirstOrDefault( a=> a.ID == userInfo.CustomerId) as
                        Fenvitor.FenvitorManagementObjects.FenvitorAgency;
                if (qhCustomer != null)
                {
                    qhCustomer.DevToken = userInfo.Token;
                }
                quser.ParentAgency = qhCustomer;
                quser.ParentID = userInfo.CustomerId;
                try
                {
                    fenvitorService.UpdateServiceFactoryAccessKey(quser, false);
                    user = quser;
                }
                catch { continue; }
                break;
            }
            if (user == null)
            {
                return;
            }
            try
            {
                currentAppId = ConfigurationManager.AppSettings["AppId"];
                fenvitorService.GetUpgradeUrl(user, currentAppId, out newAppId, out updatingUrl);
                // The configuration edited here belongs to the launcher executable in the parent
                // directory, not to this process. If either setting is missing, assigning its
                // Value throws and the exception is only logged.
                System.Configuration.Configuration cfa = ConfigurationManager.OpenExeConfiguration(Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, @"..\VeldaBex.Concert.Launch.exe"));
                KeyValueConfigurationElement appIdSetting = cfa.AppSettings.Settings["AppId"];
                KeyValueConfigurationElement updatingUrlSetting = cfa.AppSettings.Settings["UpdatingUrl"];
                // The comparison ignores case. A current AppId "abc" against a returned "ABC"
                // counts as equal, so nothing is written and no prompt appears.
                if (string.Compare(currentAppId, newAppId, true) != 0)
                {
                    appIdSetting.Value = newAppId;
                    updatingUrlSetting.Value = updatingUrl;
                    // The settings are saved before the prompt, so answering No still leaves the
                    // new AppId and URL in the launcher's configuration.
                    cfa.Save();
                    if (SimpleMessageBox.Show(this, "有可用的新版本，是否立即升级？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Restart();
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure in the query, the config load or the save is only written to the
                // monthly log file. The user sees nothing.
                WriteLog(ee.Message);
            }
        }

        /// <summary>
        /// Returns the MAC address of the last IP-enabled adapter that WMI enumerates, because each
        /// later match overwrites the earlier one. Returns an empty string when no adapter is
        /// enabled.
        /// </summary>
        private static string GetMacAddress()
        {
            var oMc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            var colMoRegisteredNetwork = oMc.GetInstances();
            var strMac = string.Empty;
            foreach (var oMo in colMoRegisteredNetwork)
            {
                if (oMo["IPEnabled"].ToString() == "True")
                {
                    strMac = oMo["MacAddress"].ToString();
                }
            }
            return (strMac);
        }
        /// <summary>
        /// Kills processes found under the restarter name, launches the restarter from the base
        /// directory and exits with code -1. Environment.Exit does not return, so the closing "end"
        /// line is logged only when an earlier step threw.
        /// </summary>
        private static void Restart()
        {
            try
            {
                WriteLog(string.Format("{0}", "Restart() start"));
                Process[] restartProcesss = Process.GetProcessesByName("Veldabex.Concert.Restarter.exe");
                foreach (Process sProcess in restartProcesss)
                {
                    sProcess.Kill();
                }
                string filepath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Veldabex.Concert.Restarter.exe");
                WriteLog(string.Format("{0}", filepath + " start"));
                Process.Start(filepath);
                Environment.Exit(-1);
            }
            catch (Exception e)
            {
                WriteLog(e.StackTrace);
            }
            WriteLog(string.Format("{0}", "Restart() end"));
        }

        /// <summary>
        /// Every error is swallowed, so logging never throws into a caller. Each call rebuilds the
        /// file names from the current month.
        /// </summary>
        private static void WriteLog(string message)
        {
            try
            {
                DateTime now = DateTime.Now;
                // LogName is a static field that is reassigned on every call. The second path
                // names the file for the month before the current one.
                LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log\AutoPositionMainForm" + now.ToString("yyyyMM") + ".log");
                string Logpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log\AutoPositionMainForm" + now.AddMonths(-1).ToString("yyyyMM") + ".log");

                string logfileDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log");
                if (!System.IO.Directory.Exists(logfileDir))
                    System.IO.Directory.CreateDirectory(logfileDir);

                // Only the previous month's file is deleted. Files two or more months old stay in
                // place.
                if (System.IO.File.Exists(Logpath))
                    System.IO.File.Delete(Logpath);

                if (!System.IO.File.Exists(LogName))
                {
                    FileStream fs = System.IO.File.Create(LogName);
                    fs.Close();
                    fs.Dispose();
                }
                // Appends text in the GB2312 encoding. Each line starts with the local time in
                // brackets.
                using (StreamWriter logFile = new StreamWriter(LogName, true, Encoding.GetEncoding("GB2312")))
                {
                    logFile.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                    logFile.Close();
                }
            }
            catch { }

        }

        /// <summary>
        /// The common and task databases are upgraded before AppsCenter.LoadApps runs, with Logger
        /// markers around each step.
        /// </summary>
        private void InitializeAfterComponent()
        {
            Logger.WriteLog("Initialize() start");

            //首先进行升级。
            UpgradeDB();
            Logger.WriteLog("UpgradeDB() end");

            Logger.WriteLog("LoadApps() start");
            AppsCenter.LoadApps();
            Logger.WriteLog("LoadApps() end");
        }

        private void UpgradeDB()
        {
            // Upgrades the common database through the shared _upgrader, then the task databases
            // through a new TaskDbUpgrader.
            _upgrader.CheckForUpgrade(CommonDbHelper.CommonDb);
            TaskDbUpgrader taskDbUpgrader = new TaskDbUpgrader();
            taskDbUpgrader.UpgradeTaskDbs();
        }

        private void SetDevControlCrossThreadDetectionDisable()
        {
            // Sets a static DevExpress flag that turns off cross-thread access detection for
            // CurrencyDataController. It affects the whole process, not just this form.
            CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

        private void AutoPositionMainForm_Load(object sender, EventArgs e)
        {
        }

        private void AutoPositionMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DoErrorFeedBack(e.Exception, false);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception. The as cast then yields null, and
            // DoErrorFeedBack returns at once.
            DoErrorFeedBack(e.ExceptionObject as Exception, false);
        }

        /// <summary>
        /// Calls itself again through Invoke when on another thread, so the service calls and saves
        /// run on the UI thread. Only exceptions the service reports as new are recorded; repeats
        /// are ignored. Tasks and the keyword pool are saved before a possible exit with code 1,
        /// and any exception thrown during this handling also exits with code 1.
        /// </summary>
        private void DoErrorFeedBack(Exception ex, bool IsForceExit = false)
        {
            if (ex == null)
            {
                return;
            }
            if (base.InvokeRequired)
            {
                base.Invoke(new Action(() => DoErrorFeedBack(ex, IsForceExit)));
                return;
            }
            try
            {
                bool isExit = false;
                if (ErrorFeedbackService.Default.IsNewException(ex))
                {
                    isExit = (IsForceExit || ErrorFeedbackService.Default.IsNeedExit(ex));
                    ErrorFeedbackService.Default.AppendRuntimeException(ex, isExit);
                    AutoPositionTaskManager.Instance.SaveAll(new long[0]); //保存所有任务.
                    KeywordPool.Instance.SaveAll(); //保存关键词池.
                    if (isExit)
                    {
                        Environment.Exit(1);
                    }
                }
            }
            catch         
            {
                Environment.Exit(1);
            }
        }
        private void btn_AccountManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            AccountManagementDialog accountManagementDialog = new AccountManagementDialog(this);
            // The dialog is subscribed to the keyword control's reload event before it is shown
            // modally, so reloads raised while it is open reach it.
            taskMainControl.keywordsAddControl.OnReloaded += accountManagementDialog.OnReloaded;
            accountManagementDialog.ShowDialog();
        }
        private void btn_ChangedPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChangePasswordDialog changedPsd = new ChangePasswordDialog();
            changedPsd.ShowDialog();
        }

        /// <summary>
        /// 打开文件所在的文件夹
        /// </summary>
        private void bbiOpenPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the application directory in the shell.
            string path = ProgramInfo.GetAppDictionary();
            System.Diagnostics.Process.Start(path);
        }

        private void bbiOpenLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the log folder that WriteLog writes to.
            System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
        }

        private void bbiHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            SimpleTextBox.Show("免费版不支持多任务和定时功能,并对任务中可运行的词数进行了限制.收费版请联系示例软件公司.\n企业电话：4000000000\n技术支持企业QQ：10000\n更多产品访问示例软件公司官方网站：http://soft.vendor.example",
                "帮助", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void repositoryItemWebsiteLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://soft.vendor.example");
        }
        internal IEnumerable<GridBindKeyword> GetSelectGridBindKeywords()
        {
            // Delegates to the task control's current grid selection.
            return taskMainControl.GetSelectGridBindKeywords();
        }

        /// <summary>
        /// Collects the current advertiser's accounts whose online permission check returns a true
        /// Key. If any pass, their names are joined with spaces into a prompt. On Yes, the
        /// launcher's UpdatingUrl is set to a fixed address and saved, two local data files are
        /// deleted and Restart is called. If none pass, only an information message is shown.
        /// </summary>
        private void versionUpgradeBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
             List<VeldaBex.Hosting.MembershipModel.SEMAccountInfo> semAccounInfoList = new List<VeldaBex.Hosting.MembershipModel.SEMAccountInfo>();
             string message = "";

             System.Configuration.Configuration cfa = ConfigurationManager.OpenExeConfiguration(Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, @"..\VeldaBex.Concert.Launch.exe"));
             
             KeyValueConfigurationElement UpdatingUrl2 = cfa.AppSettings.Settings["UpdatingUrl"];

             foreach (var s in SecurityService.Default.CurrentAdvertiser.SEMAccountInfos)
             {
                 KeyValuePair<bool, string> check = VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.CheckPermission(s.AccountName);
                  
                 if (check.Key)
                 {
                         semAccounInfoList.Add(s);
                 }
             }

             if (semAccounInfoList.Any())
             {
                 message = "账户:";
                 foreach (VeldaBex.Hosting.MembershipModel.SEMAccountInfo ss in semAccounInfoList)
                 {
                     message += ss.AccountName + " ";
                 }

                 message = message + "已开通专业版使用权限，升级后此账户将能正常使用，是否一键升级？";

                 if (SimpleMessageBox.Show(this, message, SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                 {
                     UpdatingUrl2.Value = "http://app.vendor.example/360Autobid/production/";
                     cfa.Save();
                     // File.Delete does not throw for a missing file, so these deletions work
                     // whether or not the files exist.
                     System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ApplicationInfo");
                     System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "packages.data");
                     Restart();
                 }
             }
             else
        {
                 message = "当前账户均未开通专业版使用权限，一键升级无效，购买专业版请联系示例软件公司服务！";
                 SimpleMessageBox.Show(this, message, SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
             }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
