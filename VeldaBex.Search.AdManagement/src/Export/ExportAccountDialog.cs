/*
 * Lets the user tick accounts and their objects in a three-state tree and export them to a CSV or
 * text file. Pressing OK closes with DialogResult OK, and OnClosing intercepts that close. It
 * collects the ticked objects with GetExportObjects, asks for a file name built by BuildFileName,
 * and runs the export through TaskRunner while the UI thread waits. An empty selection or a
 * dismissed save dialog sets e.Cancel so the dialog stays open. The recursive GetExportObjects
 * overload walks the tree depth first and also decides which campaign name, if any, goes into the
 * default file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;

namespace VeldaBex.Search.AdManagement.Export
{
    public partial class ExportAccountDialog : SageForm
    {
        private const string DefaultFileExtension = ".csv";
        private const string TxtFileExtension = ".txt";
        public ExportAccountDialog()
        {
            InitializeComponent();
            InitAccountsTree();
        }

        void InitAccountsTree()
        {
            // The tree is loaded and fully expanded before checkboxes are switched on.
            adObjectTree.LoadAdObjects();
            adObjectTree.AccountsTreeView.ExpandAll();
            adObjectTree.AccountsTreeView.CheckBoxes = true;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // btnOk has DialogResult OK in the designer, so this branch runs only for OK. The
            // Cancel button closes without exporting.
            if (DialogResult == DialogResult.OK)
            {
                string account, campaign;
                var exportObjects = GetExportObjects(out account, out campaign);
                if (exportObjects.Count() == 0)
                {
                    SageMessageBox.Show(SR.ExportNotSelectAnything, SR.TitleWarning,
                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    return;
                }
                SaveFileDialog sfDialog = new SaveFileDialog();
                sfDialog.Filter = SR.ExportSaveFileDialogFilter;
                sfDialog.FileName = BuildFileName(account, campaign);

                if (sfDialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog is hidden during the export. Afterwards the close goes ahead
                    // whether the export succeeded or failed.
                    Hide();

                    // The event is set in the finally block, so WaitOne below returns both on
                    // success and on any caught error. errorMessage is written inside the action
                    // and read only after that wait.
                    System.Threading.AutoResetEvent asyncWaitHandler = new System.Threading.AutoResetEvent(false);
                    string errorMessage = string.Empty;
                    TaskRunner.TaskRunnerInstance.RunAction(() =>
                    {
                        string filename = string.Empty;
                        try
                        {
                            filename = sfDialog.FileName;
                            TaskRunner.TaskRunnerInstance.ReportMessage(null, SR.ExportMsg);
                            TaskRunner.TaskRunnerInstance.ReportProgress(null, 120);
                            // Filter index 1 writes CSV and index 2 writes text. With the text
                            // filter, "report" becomes "report.txt" and "report.csv" also becomes
                            // "report.txt". With the CSV filter, "report" becomes "report.csv".
                            if (sfDialog.FilterIndex==1&&Path.GetExtension(filename).ToLower() != DefaultFileExtension)
                            {
                                filename = filename + DefaultFileExtension;
                           
                            }
                            else if (sfDialog.FilterIndex == 2)
                            {
                                if (Path.GetExtension(filename).ToLower() == DefaultFileExtension)
                                {
                                    filename = filename.Replace(Path.GetExtension(filename), TxtFileExtension);
                                }
                                else if (Path.GetExtension(filename).ToLower() != TxtFileExtension)
                                {
                                    filename = filename + TxtFileExtension;
                                }
                            }
                            
                            // FileMode.Create overwrites an existing file. The writer uses UTF-8
                            // with a byte-order mark.
                            using (FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write))
                            {
                                if (f.CanWrite)
                                {
                                    using (var streamWriter = new StreamWriter(f, new System.Text.UTF8Encoding(true)))
                                    {
                                        if (sfDialog.FilterIndex == 1)
                                        {
                                            ExportManagement.ExportToCsv(streamWriter, checkBoxExpotrAllData.Checked, exportObjects);
                                        }
                                        else if (sfDialog.FilterIndex == 2)
                                        {
                                            ExportManagement.ExportToTxt(streamWriter, checkBoxExpotrAllData.Checked, exportObjects);
                                        }
                                        TaskRunner.TaskRunnerInstance.ReportProgress(null, 100, 100);
                                    }
                                }
                            }

                        }
                        catch (IOException ioEx)
                        {
                            // If the failure came before the chosen name was read, the raw
                            // exception message is shown. Otherwise the message names the file
                            // that could not be created.
                            if (string.IsNullOrEmpty(filename))
                            {
                                errorMessage = ioEx.Message;
                            }
                            else
                            {
                                errorMessage = SR.CreateFileError(filename);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is both shown to the user and passed to
                            // ExceptionHandler.
                            errorMessage = ex.Message;
                            ExceptionHandler.HandleError(ex);
                        }
                        finally
                        {
                            asyncWaitHandler.Set();
                        }
                     }
                     , false, true);

                    asyncWaitHandler.WaitOne();

                    // This runs on the calling thread after the wait, so the result message
                    // appears only once the export has finished.
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        SageMessageBox.Show(errorMessage, SR.TitleError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        SageMessageBox.Show(SR.ExportFinishMsg, SR.ExportFinishMsg,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Dismissing the save dialog keeps this dialog open with the selection intact.
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// For example, account "Shop" and campaign "Summer" give "Shop_Summer_" followed by
        /// today's date as yyyyMMdd. When no single campaign applies, the middle part is dropped. A
        /// null account leaves the name starting with "_".
        /// </summary>
        private string BuildFileName(string account, string campaign)
        {
            string fileName = account + "_";
            if (!string.IsNullOrEmpty(campaign))
            {
                fileName = fileName + campaign + "_";
            }
            return fileName + DateTime.Now.Date.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Root nodes that are neither checked nor half-checked (state image index 2) are skipped
        /// together with their subtree. A fully checked account is added without its children,
        /// since its check covers them, while a half-checked one is descended into. account ends up
        /// as the trimmed name of the last included account node.
        /// </summary>
        private IEnumerable<SEMObjectCheckTypePair<SEMObjectBase, CheckType>> GetExportObjects(out string account, out string campaign)
        {
            account = campaign = null;
            var retList = new List<SEMObjectCheckTypePair<SEMObjectBase, CheckType>>();
            foreach (TreeNode node in adObjectTree.AccountsTreeView.Nodes)
            {
                SEMObjectBase semObject = node.Tag as SEMObjectBase;
                if (node.Checked)
                {
                    retList.Add(new SEMObjectCheckTypePair<SEMObjectBase, CheckType>(semObject, CheckType.Checked));
                }
                else if (node.StateImageIndex == 2)
                {
                    retList.Add(new SEMObjectCheckTypePair<SEMObjectBase, CheckType>(semObject, CheckType.HalfChecked));
                }
                else
                {
                    continue;
                }

                if (semObject.ObjectType == SEMObjectType.Account)
                {
                    account = semObject.Name.Trim();
                    if (node.Checked)
                    {
                        continue;
                    }
                }

                GetExportObjects(retList, node, ref campaign);
            }
            return retList;
        }

        /// <summary>
        /// Each included child is added before its descendants. Children without an SEMObjectBase
        /// tag, and unticked ones, are skipped along with their subtrees. campaign is shared across
        /// the whole walk: the first included campaign sets it (for example "Summer"), any later
        /// one sets it to empty, and it then stays empty. This way BuildFileName omits the campaign
        /// whenever more than one is included.
        /// </summary>
        private void GetExportObjects(List<SEMObjectCheckTypePair<SEMObjectBase, CheckType>> list, TreeNode node, ref string campaign)
        {
            //hierarchical order is important
            foreach (TreeNode childNode in node.Nodes)
            {
                SEMObjectBase semObject = childNode.Tag as SEMObjectBase;
                if (semObject != null)
                {
                    if (childNode.Checked)
                    {
                        list.Add(new SEMObjectCheckTypePair<SEMObjectBase, CheckType>(semObject, CheckType.Checked));
                    }
                    else if (childNode.StateImageIndex == 2)
                    {
                        list.Add(new SEMObjectCheckTypePair<SEMObjectBase, CheckType>(semObject, CheckType.HalfChecked));
                    }
                    else
                    {
                        continue;
                    }

                    if (semObject.ObjectType == SEMObjectType.Campaign)
                    {
                        if (campaign == null)
                            campaign = semObject.Name.Trim();
                        else
                            campaign = string.Empty;

                        // A fully checked campaign is added without its children, while a
                        // half-checked one is descended into, matching the rule used for accounts.
                        if (childNode.Checked)
                        {
                            continue;
                        }
                    }
                    GetExportObjects(list, childNode, ref campaign);
                }
            }
        }
    }
}
