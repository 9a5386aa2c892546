/*
 * Runs a ClickOnce update check and, if the user accepts, downloads the update behind a progress
 * dialog, through one shared instance. StartUpdate stores the owner form and callback and runs
 * CheckUpdate on a worker thread, unless a check is already under way. CheckUpdate prompts through
 * UIUpdate on the owner's thread, then either calls Update, which hooks the deployment's progress
 * and completion events and starts the async download, or closes the dialog. The finishing paths
 * in CheckUpdate and UpdateCompleted end in CancelCallback, which clears isChecking, unhooks the
 * events and runs the caller's callback.
 */
using System;
using System.Deployment.Application;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Shared;
using VeldaBex.Search.Presentation.Controls;
using System.IO;

namespace VeldaBex.AutoUpdate
{
    /// <summary>
    /// 自动更新
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// Divisor for ConvertKB: 2048 bytes become 2.
        /// </summary>
        private const int UnitKB = 1024;
        /// <summary>
        /// CreateDesktopICO joins the application name with ShortcutNameSuffix for the shortcut
        /// file name and uses the publish name as the folder under Programs.
        /// </summary>
        private const string BaiduEditorPublishName = "百度推广助手";
        private const string BaiduEditorApplicationName = "百度推广助手";
        private const string ShortcutNameSuffix = ".appref-ms";

        /// <summary>
        /// Guards only the creation of the single instance in Instance.
        /// </summary>
        private static object syncRoot = new Object();
        private static AutoUpdate autoUpdate;
        /// <summary>
        /// Set by StartUpdate and cleared only in CancelCallback. While it is true, a further
        /// StartUpdate call starts no new check and can only reshow the dialog.
        /// </summary>
        private bool isChecking;
        /// <summary>
        /// True from Update until completion or cancellation. CancelUpdate acts only while it is
        /// set.
        /// </summary>
        private bool isUpdating;
        private ApplicationDeployment deployment;
        private ProgressDialog progressDialog;
        private Form owner;
        /// <summary>
        /// Run on the owner's thread by CancelCallback. When it is null, DisallowUpdate shows the
        /// no-updates message.
        /// </summary>
        private Action cancelUpdateCallback;

        public static AutoUpdate Instance
        {
            get
            {
                // The second null test inside the lock stops two threads from both creating an
                // instance.
                if (null == autoUpdate)
                {
                    lock (syncRoot)
                    {
                        if (null == autoUpdate)
                        {
                            autoUpdate = new AutoUpdate();
                        }
                    }
                }
                return autoUpdate;
            }
        }

        /// <summary>
        /// Taken from UpdateAvailable in QuestionUpdate, and reset after a successful update.
        /// </summary>
        public bool CanUpdate { get; private set; }

        /// <summary>
        /// 是否需要强制更新
        /// </summary>
        public bool IsUpdateRequired { get;protected set; }

        /// <summary>
        /// The last check result. It is reset to null after a decline, error or cancellation, so
        /// the same version is offered again on the next check.
        /// </summary>
        public UpdateCheckInfo UpdateInfo { get; private set; }

        private AutoUpdate()
        {
        }

        /// <summary>
        /// Background check: no dialog is shown while checking.
        /// </summary>
        public void StartUpdate(Form owner, Action cancelUpdateMethod)
        {
            StartUpdate(owner, cancelUpdateMethod, true);
        }

        /// <summary>
        /// 自动更新方法
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="cancelUpdateMethod"></param>
        /// <param name="backgroundChack"></param>
        public void StartUpdate(Form owner, Action cancelUpdateMethod, bool backgroundChack)
        {
            if (!isChecking)
            {
                isChecking = true;
                cancelUpdateCallback = cancelUpdateMethod;
                // With no connection or no network deployment, CancelCallback runs at once and
                // clears isChecking.
                if (NetworkUtils.IsConnectInternet() && ApplicationDeployment.IsNetworkDeployed)
                {
                    this.owner = owner;
                    isUpdating = false;

                    deployment = ApplicationDeployment.CurrentDeployment;
                    progressDialog = new ProgressDialog { Text = SR.Title_Check_Update, Message = SR.Title_Check_Update, Style = ProgressBarStyle.Marquee };
                    progressDialog.FormClosing += progressDialog_FormClosing;

                    // CheckUpdate runs off the UI thread and reaches the UI only through UIUpdate,
                    // which needs owner to be set first.
                    Thread thread = new Thread(CheckUpdate);
                    thread.Start();

                    // ShowDialog is modal, so a foreground call waits here until the dialog closes
                    // while the worker keeps running.
                    if (!backgroundChack)
                    {
                        UIUpdate(() =>
                        {
                            progressDialog.ShowDialog(owner);
                        });
                    }
                }
                else
                {
                    CancelCallback();
                }
            }
            else if (!backgroundChack)
            {
                // A repeated foreground call during a check shows the existing dialog again if it
                // is hidden.
                if (!progressDialog.Visible)
                {
                    progressDialog.ShowDialog(owner);
                }
            }
        }

        /// <summary>
        /// 与弹出层的取消按钮作用相同
        /// </summary>
        public bool CancelUpdate()
        {
            // Outside a download, or when the user says no, this returns false and nothing is
            // cancelled.
            if (deployment != null && isUpdating)
            {
                if (DialogResult.OK == SageMessageBox.Show(owner, SR.Question_Cancel_Update, SR.MessageBox_Title_Remand, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    isUpdating = false;
                    deployment.UpdateAsyncCancel();
                    CloseDialog();
                    return true;
                }
            }
            return false;
        }

        private void UpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            ProgressChange(e.State, e.BytesCompleted, e.BytesTotal, e.ProgressPercentage);
        }

        private void UpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // The desktop shortcut copy runs on every outcome, including error and
                // cancellation.
                isUpdating = false;
                CloseDialog();

                CreateDesktopICO(BaiduEditorApplicationName + ShortcutNameSuffix, BaiduEditorPublishName);

                // UpdateInfo is cleared so that the next check offers this version again.
                if (e.Error != null)
                {
                    UIUpdate(() =>
                    {
                        SageMessageBox.Show(owner, e.Error.Message, SR.MessageBox_Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    });
                    UpdateInfo = null;
                    CancelCallback();
                }
                else if (e.Cancelled)
                {
                    UIUpdate(() =>
                    {
                        SageMessageBox.Show(owner, SR.Cancel_Update, SR.MessageBox_Title_Remand, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    });
                    UpdateInfo = null;
                    CancelCallback();
                }
                else
                {
                    //Update Success
                    SageMessageBox.Show(owner, SR.Succeed_Update_RequiredRestart, SR.MessageBox_Title_Remand,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Restart does not end this method, so the flags reset and the callback below
                    // still run.
                    Application.Restart();

                    IsUpdateRequired = false;
                    CanUpdate = false;

                    CancelCallback();
                }
            }
            catch (Exception ex)
            {
                // Any exception above is shown, then the dialog is closed and the callback runs so
                // isChecking is cleared.
                UIUpdate(() =>
                {
                    SageMessageBox.Show(owner, ex.Message, SR.MessageBox_Title_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
                CloseDialog();
                CancelCallback();
            }
        }

        private void progressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is vetoed unless CancelUpdate stopped a running download, so the user cannot
            // close the dialog during a check.
            e.Cancel = !CancelUpdate();
        }

        private void CloseDialog()
        {
            try
            {
                UIUpdate(() =>
                {
                    // A reminder box still open would otherwise stay above the closed dialog.
                    ExternUtils.KillMessageBox(SR.MessageBox_Title_Remand);
                    if (progressDialog != null)
                    {
                        // Unhooking first keeps progressDialog_FormClosing from vetoing this
                        // Close.
                        progressDialog.FormClosing -= progressDialog_FormClosing;
                        progressDialog.Hide();
                        progressDialog.Close();
                        // Pumps pending messages so the dialog disappears before the caller goes
                        // on.
                        Application.DoEvents();
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 检查升级
        /// </summary>
        private void CheckUpdate()
        {
            // Stays false unless Update was started. In that case the finally block leaves the
            // dialog open and UpdateCompleted does the cleanup.
            bool update = false;
            try
            {
                UpdateCheckInfo checkInfo = deployment.CheckForDetailedUpdate(false);

                if (checkInfo != null)
                {
                    if (this.UpdateInfo == null ||
                        !this.UpdateInfo.AvailableVersion.ToString().Equals(checkInfo.AvailableVersion.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.UpdateInfo = checkInfo;
                        update = QuestionUpdate(UpdateInfo.UpdateAvailable, UpdateInfo.IsUpdateRequired, VersionUtils.VersionNumber);
                        if (update)
                        {
                            Update();
                        }
                        else 
                        { 
                            // A declined update stays silent. The no-updates message is shown only
                            // when nothing newer is available.
                            if (!UpdateInfo.UpdateAvailable)
                            {
                                DisallowUpdate();
                            }
                            UpdateInfo = null; 
                        }
                    }
                    else
                    {
                        DisallowUpdate();
                    }
                }
                else
                {
                    DisallowUpdate();
                }
            }
            catch (Exception)
            {
                // A failed check counts as no update, and the dialog is closed in finally.
                DisallowUpdate();
                update = false;
            }
            finally
            {
                if (!update)
                {
                    CloseDialog();
                    CancelCallback();
                }
            }
        }

        /// <summary>
        /// 界面弹出提示
        /// </summary>
        private void DisallowUpdate()
        {
            // The message appears only for a foreground check with no callback, because only then
            // is the dialog visible and nothing else follows.
            Action method = (() =>
            {
                if (cancelUpdateCallback == null && progressDialog.Visible)
                {
                    SageMessageBox.Show(owner, SR.No_Updates_Available, SR.MessageBox_Title_Remand, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            });

            UIUpdate(method);
        }

        /// <summary>
        /// 询问用户是否要升级
        /// </summary>
        /// <param name="updateAvailable"></param>
        private bool QuestionUpdate(bool updateAvailable, bool isUpdateRequired, string newVersion)
        {
            // The local is captured by the lambda. UIUpdate uses Invoke, which waits for the
            // lambda to finish, so update is set before it is returned.
            bool update = false;
            Action method = (() =>
            {
                IsUpdateRequired = isUpdateRequired;
                CanUpdate = updateAvailable;
                // Answering No gives false while CanUpdate stays true; an offer without
                // UpdateAvailable gives false with CanUpdate false.
                update = updateAvailable && DialogResult.Yes == SageMessageBox.Show(owner,
                    IsUpdateRequired ? SR.Find_Required_New_Version(newVersion) : SR.Find_New_Version(newVersion),
                    SR.MessageBox_Title_Remand, MessageBoxButtons.YesNo, IsUpdateRequired ? MessageBoxIcon.Warning : MessageBoxIcon.Question);
            });

            UIUpdate(method);
            return update;
        }

        /// <summary>
        /// 执行更新
        /// </summary>
        private void Update()
        {
            // Set before the dialog changes mode so that closing it from now on goes through
            // CancelUpdate.
            isUpdating = true;
            Action method = (() =>
            {
                progressDialog.Style = ProgressBarStyle.Blocks;
                progressDialog.Text = SR.Title_Download_Update;
                progressDialog.Message = SR.Title_Download_Update;
                progressDialog.ProgressValue = 0;
                // CancelCallback removes these handlers again; without that, each later update
                // would add another pair.
                deployment.UpdateCompleted += UpdateCompleted;
                deployment.UpdateProgressChanged += UpdateProgressChanged;
                deployment.UpdateAsync();

                if (!progressDialog.Visible)
                {
                    // When this is reached through Invoke from the worker, the worker waits until
                    // the dialog closes.
                    progressDialog.ShowDialog(owner);
                }
            });

            UIUpdate(method);
        }

        /// <summary>
        /// 更新进度
        /// </summary>
        /// <param name="state"></param>
        /// <param name="completedBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="progressPercentage"></param>
        private void ProgressChange(DeploymentProgressState state, long completedBytes, long totalBytes, int progressPercentage)
        {
            // Truncated to whole KB: 1,536,000 bytes give 1500.
            int completed = ConvertKB(completedBytes);
            int total = ConvertKB(totalBytes);
            progressDialog.UpdateProgress(SR.UpdateProgress_Format(GetProgressString(state), completed.ToString(), total.ToString(), progressPercentage.ToString()), completed, total);
        }

        private void CancelCallback()
        {
            // Cleared first so that a new StartUpdate call can begin a check.
            isChecking = false;
            if (deployment != null)
            {
                deployment.UpdateCompleted -= UpdateCompleted;
                deployment.UpdateProgressChanged -= UpdateProgressChanged;
            }

            if (cancelUpdateCallback != null)
            {
                UIUpdate(cancelUpdateCallback);
            }
        }

        private void UIUpdate(Action method)
        {
            // With no owner, or on the owner's own thread, the action runs inline.
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(method);
            }
            else
            {
                method.Invoke();
            }
        }

        private static string GetProgressString(DeploymentProgressState state)
        {
            switch (state)
            {
                case DeploymentProgressState.DownloadingApplicationFiles:
                    return SR.Begin_Download_File;
                case DeploymentProgressState.DownloadingApplicationInformation:
                    return SR.Begin_Download_FileList;
                default:
                    // Any other state, such as downloading deployment information, gets the
                    // configuration text.
                    return SR.Configure_Application_List;
            }
        }

        /// <summary>
        /// 将字节数转换为KB
        /// </summary>
        /// <param name="bytes"></param>
        private static int ConvertKB(long bytes)
        {
            // Integer division truncates, so 1023 bytes give 0.
            return (int)(bytes / UnitKB);
        }

        /// <summary>
        /// 桌面生成图标快捷方式
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="folderName"></param>
        private static void CreateDesktopICO(string appName, string folderName)
        {
            //---桌面图标名称
            string desktopAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), appName);
            //---bwp程序快捷方式安装包路径
            string bwpShortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), Path.Combine(folderName, appName));
            // Overwrites any existing desktop copy. If the Programs shortcut does not exist,
            // nothing happens.
            if (File.Exists(bwpShortcutPath))
                File.Copy(bwpShortcutPath, desktopAppPath, true);
        }

    }
}
