/*
 * Dialog that creates or edits one conversion step for the current advertiser. The embedded editor
 * works on a fresh object filled by Utils.CopyConversionTo from the step being edited, and the
 * caller's step is filled back only after a save succeeds. Accepting shows a loading overlay on
 * the body panel and hands the save to a ThreadWorker. SaveDataCore sends the editor's object to
 * the conversion provider, and CompleteSaveData either fills the caller's step back, sets its
 * verification status and closes with OK, or reports the error and keeps the dialog open. Each
 * edit refreshes the error label, and Accept is enabled only while the editor reports no error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using VeldaBex.Search.Presentation.Controls;

using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Concert.Static;

using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Threading;
using VeldaBex.Concert.StringManagement.Conversions;

#region Dependency Targets
using VeldaBex.Concert.Security;
#endregion
namespace VeldaBex.Concert.Conversions.Controls
{
    public partial class EditConversionForm : XtraForm
    {
        /// <summary>
        /// Client height used by everything except the editor. Editor_Resize adds it to the
        /// editor's height, so a 60-pixel editor gives a 106-pixel client area.
        /// </summary>
        private const int HeightWithoutEditor = 46;
        /// <summary>
        /// New-conversion constructor: the step to edit starts as the default conversion built for
        /// the given group.
        /// </summary>
        public EditConversionForm(TrackingConversionObject[] existingGroups, TrackingConversionObject group)
            : this(existingGroups, Utils.CreateDefaultConversion(group), EditConversionStyles.New)
        {
            this.Text = SR.GetString("EditConversionForm_NewConversion");

        }

        public EditConversionForm(TrackingConversionObject[] existingGroups, TrackingConversionStepObject conversion)
            : this(existingGroups, conversion, EditConversionStyles.Edit)
        {
            this.Text = SR.GetString("EditConversionForm_EditConversion");
        }
        /// <summary>
        /// Shared constructor. It throws ArgumentNullException before any control is built when
        /// existingGroups is null.
        /// </summary>
        private EditConversionForm(TrackingConversionObject[] existingGroups, TrackingConversionStepObject editingConversion, EditConversionStyles editingStyle)
        {
            if (existingGroups == null)
            {
                throw new ArgumentNullException("existingGroups","The existing groups cannot be null.");
            }
            InitializeComponent();

            this.ExistingGroups = existingGroups;
            this.EditingConversion = editingConversion;
            this.EditingStyle = editingStyle;
            // The editor receives this new object, never the caller's step. The caller's step is
            // written only in CompleteSaveData after a successful save, so cancelling never
            // reaches that copy-back.
            var editConversion = new TrackingConversionStepObject();
            Utils.CopyConversionTo(this.EditingConversion, editConversion);
            this.editor.EditingStyle = this.EditingStyle;
            this.editor.ExistingConversionGroups = this.ExistingGroups;
            this.editor.EditingConversion = editConversion;
        }

        private readonly object lockBody = new object();
        private LoadingCircleDriver circleBody = null;
        private ThreadWorker workSaveData = null;
        /// <summary>
        /// Loading overlay for the body panel, created on first use. The null check is repeated
        /// inside the lock so that only one overlay is created.
        /// </summary>
        private LoadingCircleDriver BodyLoadingCircle
        {
            get
            {
                if (circleBody == null)
                {
                    lock (lockBody)
                    {
                        if (circleBody == null)
                        {
                            circleBody = LoadingCircleDriver.GetLoadingCircle(this.pnlBody);
                        }
                    }
                }
                return circleBody;
            }
        }

        [Browsable(false)]
        public TrackingConversionObject[] ExistingGroups { get; private set; }
        [Browsable(false)]
        public EditConversionStyles EditingStyle { get; private set; }
        [Browsable(false)]
        public TrackingConversionStepObject EditingConversion { get; private set; }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #region Depenedency Properities
        protected IConversionManageProvider Provider
        {
            get { return ConversionManageProvider.Instance; }
        }
        protected SecurityService SecurityService
        {
            get { return SecurityService.Default; }
        }
        #endregion

        private void btnAccept_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// All of this runs under lockBody. Any earlier save that is still running is cancelled
        /// first. The editor's UploadData runs here, before the worker starts, and the save itself
        /// runs in SaveDataCore with CompleteSaveData as its completion handler.
        /// </summary>
        private void SaveData()
        {
            lock (lockBody)
            {
                CleanSaveDataWork();
                BodyLoadingCircle.SetLoadingText(SR.GetString("SavingData"));
                BodyLoadingCircle.ShowLoading();
                this.editor.UploadData();
                workSaveData = ThreadWorker.Start(SaveDataCore, CompleteSaveData);
            }
        }
        /// <summary>
        /// Does nothing when no advertiser is selected. A new step is created through the provider,
        /// and the first returned id is stored on the editor's object so it is carried back to the
        /// caller's step. An existing step is updated instead.
        /// </summary>
        private void SaveDataCore()
        {
            if (SecurityService.CurrentAdvertiser != null)
            {
                var accountID = SecurityService.CurrentAdvertiser.Id;
                var convs = new TrackingConversionStepObject[] { editor.EditingConversion };
                switch (editor.EditingStyle)
                {
                    case EditConversionStyles.New:
                        var newIds = Provider.CreateConversionSteps(accountID, convs);
                        editor.EditingConversion.Id = newIds[0];
                        break;
                    case EditConversionStyles.Edit:
                        Provider.UpdateConversionSteps(accountID, convs, null);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The worker reference is cleared and the overlay hidden in every case. A cancelled save
        /// changes nothing else. Otherwise the dialog result is OK after success and None after an
        /// error, and only OK closes the modal dialog.
        /// </summary>
        private void CompleteSaveData(ThreadWorkerCompletedEventArg e)
        {
            workSaveData = null;
            BodyLoadingCircle.HideLoading();
            if (!e.IsCancelled)
            {
                DialogResult result = DialogResult.None;
                if (e.Error == null)
                {
                    Utils.CopyConversionTo(editor.EditingConversion, this.EditingConversion);
                    // A step whose tracking source is the JS tag is marked Verified. Any other
                    // source, including none, is marked Unverified.
                    if (EditingConversion.TrackingDataSource == TrackingDataSourceType.JSTag && EditingConversion.TrackingDataSource.HasValue)
                    {
                        EditingConversion.VerifiedStatus = ConversionStepStatus.Verified;
                    }
                    else
                    {
                        EditingConversion.VerifiedStatus = ConversionStepStatus.Unverified;
                    }
                    result = DialogResult.OK;
                }
                else
                {
                    // The error is passed to Utils.HandleException, and a message box is shown
                    // only when that returns an exception.
                    var ex = Utils.HandleException(this, e.Error);
                    if (ex != null)
                    {
                        SimpleMessageBox.Show(ex.Message);
                    }
                }
                this.DialogResult = result;
            }
        }
        /// <summary>
        /// Cancels the tracked save if it is still running, and drops the reference either way.
        /// </summary>
        private void CleanSaveDataWork()
        {
            if (workSaveData != null)
            {
                if (workSaveData.Status == ThreadWorkerStatus.Running)
                {
                    workSaveData.Cancel();
                }
                workSaveData = null;
            }
        }

        /// <summary>
        /// A null message means the editor content is valid, so Accept is enabled only then; the
        /// designer sets it disabled at start.
        /// </summary>
        void Editor_EditValueChanged(object sender, EventArgs e)
        {
            var message = editor.GetErrorMessage();
            this.lblErrorMessage.Text = message;
            this.btnAccept.Enabled = message == null;
        }

        void Editor_Resize(object sender, EventArgs e)
        {
            var newSize = this.ClientSize;
            newSize.Height = this.editor.Height + HeightWithoutEditor;
            this.ClientSize = newSize;
        }
    }
}
