/*
 * Runs validation of the already-read import data on a background worker, shows its progress, and
 * then passes the read result to the preview control. OnEnterWizardPage reads the Source,
 * TemplateParameter, NeedValidation and FinishButtonEnable entries from the shared Wizard.Inputs
 * hashtable and subscribes to ReadExcelEngine progress events. When validation is needed it also
 * starts the worker. Progress callbacks may arrive off the UI thread, so each UI helper marshals
 * through Invoke. When the worker completes, canImport is set, which gates the Next button.
 * Leaving the page or destroying its handle calls Release, which undoes both event subscriptions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared.WizardFramework;

namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    public partial class ImportValidationWizardPage : WizardPage, IImportDisposableDelegate, IImportWizardPageCancel
    {
        /// <summary>
        /// Gates NextCanBeEnabled. It is set from the object counts after validation, and later by
        /// the ValidatyChanged event.
        /// </summary>
        private bool canImport;
        private ConvertSheetlUtils convertUtils;

        /// <summary>
        /// Placeholder preview shown while validation runs, and the target for progress titles. It
        /// stays null when the page is entered without validation.
        /// </summary>
        ImportPreview preview;

        public SheetParameter SheetParameter { get; set; }
        public TitleObject SheetTitle { get; set; }
        public TemplateParameter TemplateParameter { get; set; }


        public ImportValidationWizardPage()
            : this(null)
        {
        }

        public ImportValidationWizardPage(WizardFrameForm wizard)
            : base(wizard)
        {
            InitializeComponent();
            convertUtils = new ConvertSheetlUtils();
        }

        public override void OnEnterWizardPage()
        {
            base.OnEnterWizardPage();

            // Initialized runs before the worker can start, so the earliest progress events
            // already reach the status labels.
            WizardHelper.SetBackHtml(Wizard, ImportWizardHelper.GetCurrentPageHtml(Wizard.Inputs, 2));
            Initialized();

            // The "as" casts yield null for a missing or mistyped entry. TemplateParameter is used
            // on the next line, so that entry must be present.
            SheetParameter = ((Hashtable)Wizard.Inputs)["Source"] as SheetParameter;
            TemplateParameter = ((Hashtable)Wizard.Inputs)["TemplateParameter"] as TemplateParameter;
            
            PageTitle = SR.Import_ValidatePageTitle(SEMObjectUtils.GetObjectTypeText(TemplateParameter.ObjectType));

            // An unboxing cast, so NeedValidation must hold a bool. A missing key would throw
            // here.
            bool needValidate = (bool)((Hashtable)Wizard.Inputs)["NeedValidation"];
            if (needValidate)
            {
                // Built with an empty object array, so it only shows progress titles. previewRead
                // stays hidden until the completion handler fills it.
                preview = new ImportPreview(new SEMObjectBase[0], ReadExcelEngine.ImportManager.TemplateParameter.DetailType, ImportPreviewType.Unrecoganized, ReadExcelEngine.ImportManager.TemplateParameter.Expara.Negative, ReadExcelEngine.ImportManager.NeedColumns, true);
                preview.Dock = DockStyle.Fill;
                previewRead.Visible = false;
                panelPrescan.Controls.Add(preview);

                // RunWorkerAsync throws on a busy worker, hence the guard. UserCancel is reset so
                // an earlier cancel neither stops this run nor keeps Next disabled.
                if (!backgroundWorkerValidate.IsBusy)
                {
                    ReadExcelEngine.UserCancel = false;
                    backgroundWorkerValidate.RunWorkerAsync();
                }
            }
            else if (((Hashtable)Wizard.Inputs).ContainsKey("FinishButtonEnable"))
            {
                // Only a stored false is applied. A stored true leaves FinishEnabled unchanged.
                bool enable = (bool)((Hashtable)Wizard.Inputs)["FinishButtonEnable"];
                if (false == enable)
                {
                    Wizard.FinishEnabled = enable;
                }
            }
        }

        /// <summary>
        /// A disabled Finish button is recorded in the inputs, so re-entering without validation
        /// disables it again.
        /// </summary>
        public override void OnLeaveWizardPage(CancelEventArgs e, bool isForward)
        {
            Release();
            if (!Wizard.FinishEnabled)
            {
                ((Hashtable)Wizard.Inputs)["FinishButtonEnable"] = false;
            }
            base.OnLeaveWizardPage(e, isForward);
        }

        public override bool NextCanBeEnabled()
        {
            return !ReadExcelEngine.UserCancel && canImport;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Release();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The message text is set and the bar shown first, then the switch picks the counters.
        /// Start events reset to 0/0, progress events pass arg2/arg3 as current/total, and some
        /// events hide the bar. For example, ValidateProcess with 30 and 120 sets the bar to 25.
        /// </summary>
        private void ReadExcelEngine_ReadProcessChanged(ImportProcess arg1, int arg2, int arg3)
        {
            ReportProcess(ImportWizardHelper.GetProcess(arg1));
            ShowProgressBar(true);

            switch (arg1)
            {
                case ImportProcess.ScanSheetStart:
                case ImportProcess.PreScanStart:
                case ImportProcess.ValidateStart:
                    ReportProcess(0, 0);
                    break;
                case ImportProcess.ScanSheetEnd:
                case ImportProcess.PreScanProcess:
                case ImportProcess.PreScanEnd:
                case ImportProcess.ValidateProcess:
                case ImportProcess.ValidateEnd:
                case ImportProcess.OperationEnd:
                    ReportProcess(arg2, arg3);
                    break;
                case ImportProcess.NoMatchTemplate:
                case ImportProcess.NoDuplicates:
                case ImportProcess.NoTabelInSheet:
                case ImportProcess.UpdatingTags:
                case ImportProcess.UpdatingTrackings:
                    ShowProgressBar(false);
                    break;
                case ImportProcess.GetTemplateEnd:
                case ImportProcess.OperationStart:
                case ImportProcess.ValidateError:
                case ImportProcess.PreScanError:
                case ImportProcess.OperationError:
                case ImportProcess.UnrecognizeHeader:
                case ImportProcess.InvalidNameColumn:
                case ImportProcess.InvalidSheet:
                    break;
                case ImportProcess.CreatingParent:
                case ImportProcess.Creating:
                case ImportProcess.Deleting:
                case ImportProcess.Updating:
                case ImportProcess.ScanNameColumn:
                    ReportProcess(arg2, arg3);
                    break;
                case ImportProcess.CreatingTagSets:
                case ImportProcess.CreatingTags:
                    ReportProcess(arg2, arg3);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on the worker thread, which is why SetFinishButtonEnable marshals itself. Import
        /// and Both run import validation, and every other type runs delete validation.
        /// </summary>
        private void backgroundWorkerValidate_DoWork(object sender, DoWorkEventArgs e)
        {
            ImportWizardHelper.ShowWaitCursor(Wizard);
            SetFinishButtonEnable(false);
            DataTable unrecgTable = ReadExcelEngine.ImportManager.ReadObject.UnRecognizedTable;
            if (ReadExcelEngine.OperateType == DestinationType.Import || ReadExcelEngine.OperateType == DestinationType.Both)
            {
                ReadExcelEngine.ValidateForImport();
            }
            else
            {
                ReadExcelEngine.ValidateForDelete();
            }
            // For sheet sources, the UnRecognizedTable captured before validation replaces
            // whatever the validation step assigned to it.
            if (SheetParameter.SheetType == SourceType.Sheet)
                ReadExcelEngine.ImportManager.ReadObject.UnRecognizedTable = unrecgTable;
        }

        /// <summary>
        /// On error the message box is shown and the method returns early. canImport stays false
        /// and ValidatyChanged is not subscribed.
        /// </summary>
        private void backgroundWorkerValidate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ImportWizardHelper.DisposeWaitCursor(Wizard);

            Action<string> showMsg = str =>
            {
                ReportProcess(ImportWizardHelper.GetProcess(ImportProcess.ValidateError));
                ReportProcess(0, 0);
                SageMessageBox.Show(this, str, Text,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            };

            if (e.Error != null)
            {
                
                Invoke(showMsg, ImportWizardHelper.GetProcess(ImportProcess.OperationError) + e.Error.Message);
                return;
            }
            // A user cancel skips everything here, so previewRead stays unfilled and canImport
            // keeps its previous value.
            Action action = () =>
            {
                if (ReadExcelEngine.UserCancel)
                {
                    return;
                }

                if (ReadExcelEngine.OperateType == DestinationType.Delete)
                    ReadExcelEngine.ImportManager.RevertIgnoredObject(SR.Import_Delete_NoDuplicated_Message);
                else
                    ReadExcelEngine.ImportManager.RevertIgnoredObject(SR.Import_DuplicateInLocal);

                previewRead.ImportManager = ReadExcelEngine.ImportManager;
                previewRead.PreviewObject = ReadExcelEngine.ImportManager.ReadObject;
                ((Hashtable)Wizard.Inputs)["NeedValidation"] = false;

                if (ReadExcelEngine.OperateType == DestinationType.Delete)
                    previewRead.ResetIgnoreViewTitle(SR.Import_Delete_NoDuplicated);

                // Import is possible when any of the four lists has entries. For example, 0 new, 2
                // updated, 0 deleted and 0 changed gives true, and all zero gives false.
                canImport = ReadExcelEngine.ImportManager.ReadObject.NewObjects.Count + ReadExcelEngine.ImportManager.ReadObject.UpdateObjects.Count + ReadExcelEngine.ImportManager.ReadObject.DeleteObjects.Count + ReadExcelEngine.ImportManager.ReadObject.ChangedObjects.Count > 0;
                
                // previewRead is made visible only when it has child controls.
                if (previewRead.Controls.Count > 0)
                {
                    previewRead.Visible = true;
                }
            };           
            Invoke(action);
            // Subscribed after the action, so later validity changes override canImport. Release
            // removes this handler.
            ReadExcelEngine.ImportManager.ReadObject.ValidatyChanged += ReadObject_ValidatyChanged;
        }

        private void ReadObject_ValidatyChanged(object sender, ValidatyEventArgs e)
        {
            canImport = e.Enabled;
        }
        /// <summary>
        /// Delete gives the deleted-keywords title, and every other type gives the new-keywords
        /// title, both with the count "0".
        /// </summary>
        private string BuildPreviewTitle()
        {
            switch (ReadExcelEngine.OperateType)
            {
                case DestinationType.Delete:
                    return SR.Import_DeletedKeywords("0");
                case DestinationType.Import:
                case DestinationType.Both:
                    return SR.Import_NewKeywords("0");
                default:
                    return SR.Import_NewKeywords("0");
            }

        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from the worker, then sets the wizard
        /// flag directly.
        /// </summary>
        private void SetFinishButtonEnable(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(SetFinishButtonEnable), enable);
                return;
            }
            Wizard.FinishEnabled = enable;
        }

        /// <summary>
        /// Does nothing while the page is hidden. Otherwise it writes the message to the status
        /// label and, if present, to the placeholder preview's title, invoking onto the UI thread
        /// when needed.
        /// </summary>
        private void ReportProcess(string message)
        {
            if (!Visible)
            {
                return;
            }

            Action<string> action = (msg) =>
            {
                labelMessage.Text = msg;
                if (null != preview)
                {
                    preview.Title = msg;
                }
            };
            if (statusStrip.InvokeRequired)
            {
                Invoke(action, message);
                return;
            }
            labelMessage.Text = message;
            if (null != preview)
            {
                preview.Title = message;
            }
        }

        /// <summary>
        /// Percent uses integer division: 7 of 9 gives 77. A total of 0 forces 0 and so avoids a
        /// division by zero. It does nothing while the page is hidden.
        /// </summary>
        private void ReportProcess(int current, int total)
        {
            if (!Visible)
            {
                return;
            }

            Action<int, int> action = (i, j) =>
            {
                labelProcess.Text = string.Format(SR.Validate_Process, i, j);
                if (j == 0)
                {
                    progressBar.Value = 0;
                }
                else
                {
                    progressBar.Value = i * 100 / j;
                }
            };

            if (statusStrip.InvokeRequired)
            {
                Invoke(action, current, total);
                return;
            }
            labelProcess.Text = string.Format(SR.Validate_Process, current, total);
            if (total == 0)
            {
                progressBar.Value = 0;
            }
            else
            {
                progressBar.Value = current * 100 / total;
            }
        }

        /// <summary>
        /// Unlike ReportProcess, this has no visibility check. Hiding the bar also clears the
        /// counter text.
        /// </summary>
        private void ShowProgressBar(bool visible)
        {
            Action<bool> action = show =>
                {
                    progressBar.Visible = show;
                    if (!show)
                    {
                        labelProcess.Text = string.Empty;
                    }
                };

            if (statusStrip.InvokeRequired)
            {
                Invoke(action, visible);
                return;
            }
            progressBar.Visible = visible;
            if (!visible)
            {
                labelProcess.Text = string.Empty;
            }
        }

        #region IImportDisposableDelegate 成员

        /// <summary>
        /// Paired with Release. OnEnterWizardPage calls this on every entry, and leaving calls
        /// Release.
        /// </summary>
        public void Initialized()
        {
            ReadExcelEngine.ReadProcessChanged += new Action<ImportProcess, int, int>(ReadExcelEngine_ReadProcessChanged);
        }

        /// <summary>
        /// Called both on leaving the page and when the handle is destroyed.
        /// </summary>
        public void Release()
        {
            ReadExcelEngine.ReadProcessChanged -= new Action<ImportProcess, int, int>(ReadExcelEngine_ReadProcessChanged);
            ReadExcelEngine.ImportManager.ReadObject.ValidatyChanged -= new EventHandler<ValidatyEventArgs>(ReadObject_ValidatyChanged);
        }

        #endregion

        #region IImportWizardPageCancel Members

        /// <summary>
        /// While the worker runs, e.Cancel is held true and UserCancel is raised. The loop then
        /// pumps messages every 100 ms. The pumping lets the worker's Invoke calls finish and lets
        /// the completion post run on the UI thread, where IsBusy turns false. After that, e.Cancel
        /// is cleared so the cancel goes ahead.
        /// </summary>
        public void OnCancel(CancelEventArgs e)
        {
            if (backgroundWorkerValidate.IsBusy)
            {
                e.Cancel = true;
                ImportWizardHelper.ShowWaitCursor(Wizard);
                ReportProcess(SR.Import_Canceling);
                ReadExcelEngine.UserCancel = true;
                while (backgroundWorkerValidate.IsBusy)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Lets the wizard ask whether validation is still running.
        /// </summary>
        public bool IsBusy()
        {
            return backgroundWorkerValidate.IsBusy;
        }

        #endregion
    }
}
