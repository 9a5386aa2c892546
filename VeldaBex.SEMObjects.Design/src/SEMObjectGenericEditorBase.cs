/*
 * Editor base that works on a SelectedObject. SetSource stores the selection, and SetControlValue
 * fills the controls for the selection mode on the UI thread and then rebuilds validation.
 * SetProperty(name, value) goes through DoSetProperty, which packs an array and runs the base
 * SetProperty(object) through TaskRunner. That method calls SetProperty(obj, name, value), which
 * applies the change, reports progress, raises SEMObjectPropertyChanged and refreshes errors. A
 * ParentLockedException is shown to the user in a message box whether the work ran on the
 * large-selection path or the small one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;
using System.Linq;
using VeldaBex.OptionConfig;
using VeldaBex.Shared.CultureChanger;

namespace VeldaBex.SEMObjects.Design
{
    public class SEMObjectGenericEditorBase : SEMObjectEditorBase
    {
        private IContainer components = null;
        private Panel pnlEditorReadOnlyArea;

        public SEMObjectGenericEditorBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base source constructor chains to the base default constructor, so the base layout
        /// is built first; this class then adds its own panel.
        /// </summary>
        public SEMObjectGenericEditorBase(SelectedObject source, QuickEditorSourceObject parentSource)
            : base(source, parentSource)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The array order must match what the base SetProperty(object) unpacks: [0] name, [1]
        /// value, [2] selection.
        /// </summary>
        protected override void DoSetProperty(string properyName, object currentValue)
        {
            object[] objs = new object[3];
            objs[0] = properyName;
            objs[1] = currentValue;
            objs[2] = this.selectObject;

            // Selections above MINSIZE_PROCESS (500) take this path: 501 objects come here, 500 go
            // to the else branch. Errors arrive through RunWorkerCompleted, so the handler is
            // attached only for the duration of this call.
            if ((selectObject as SelectedObject).SEMObjects.Count > MINSIZE_PROCESS)
            {
                TaskRunner.TaskRunnerInstance.RunWorkerCompleted += ShowExceptionMessage;
                TaskRunner.TaskRunnerInstance.RunFunction(SetProperty, objs, ignoreEventFlag: false);
                TaskRunner.TaskRunnerInstance.RunWorkerCompleted -= ShowExceptionMessage;
            }
            else
            {
                // Small selections pass validateObject: false. A ParentLockedException is logged
                // and shown here; any other exception propagates.
                try
                {
                    TaskRunner.TaskRunnerInstance.RunFunction(SetProperty, objs, validateObject: false,ignoreEventFlag: false);
                }
                catch (ParentLockedException exception)
                {
                    ExceptionHandler.LogError(exception);
                    SageMessageBox.Show(this, exception.Message, SR.MessageBox_Caption_Error);
                }
            }
        }

        /// <summary>
        /// May be raised off the UI thread, so the call re-enters itself through Invoke before
        /// showing a dialog. Only a ParentLockedException produces a message.
        /// </summary>
        protected void ShowExceptionMessage(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, RunWorkerCompletedEventArgs>(ShowExceptionMessage), sender, e);
                return;
            }
            if (e.Error != null && e.Error is ParentLockedException)
            {
                SageMessageBox.Show(this, e.Error.Message, SR.MessageBox_Caption_Error);
            }
        }

        public override void SetSource(object source)
        {
            // A null source becomes an empty SelectedObject so that later code always has a
            // selection to read.
            this.selectObject = source ?? new SelectedObject();
        }

        /// <summary>
        /// Maps SelectMode to a mode hook; the default case covers None and any other value.
        /// </summary>
        public override void SetControlValue()
        {
            var selectObj = selectObject as SelectedObject;
            Action action;
            switch (selectObj.SelectMode)
            {
                case SourceMode.Single: action = () => { this.SetSingleModeControlValue(); }; break;
                case SourceMode.Multiple: action = () => { this.SetMultipleModeControlValue(); }; break;
                case SourceMode.All: action = () => { this.SetAllModeControlValue(); }; break;
                default: action = () => { this.SetNoneModeControlValue(); }; break;
            }

            // The mode hooks touch controls, so they run on the UI thread. UpdateValidationResult
            // then runs on the calling thread.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
            UpdateValidationResult();
        }

        protected override void SetProperty(string propertyName, object currentValue)
        {
            // With no selection or no active object, the controls are reset to none mode instead
            // of writing a value.
            if ( selectObject == null || (selectObject as SelectedObject).ActiveObject == null)
            {
                SetNoneModeControlValue();
            }
            else
            {
                DoSetProperty(propertyName, currentValue);
            }
        }

        /// <summary>
        /// This is the overload reached through the task function. A status message and progress
        /// are reported before and after the write, and SEMObjectPropertyChanged is raised only
        /// when SetPropertyValue returns true.
        /// </summary>
        protected override void SetProperty(object obj, string propertyName, object currentValue)
        {
            var selectObj = obj as SelectedObject;
            TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_ChangingProperty);
            TaskRunner.TaskRunnerInstance.ReportProgress(this, 120);
            if (SEMObjectDesignUtils.SetPropertyValue(selectObj, propertyName, currentValue))
            {
                OnSEMObjectPropertyChanged();
            }
            TaskRunner.TaskRunnerInstance.ReportProgress(this, 100, 100);

            UpdateValidationResult();
            
        }

       
        public override void BindControlData()
        {
        }
        
        protected override void SetSingleModeControlValue()
        {
        }

        protected override void SetMultipleModeControlValue()
        {
        }

        protected override void SetNoneModeControlValue()
        {
        }

        protected override void SetAllModeControlValue()
        {
        }

        protected override void ChangedClipboard()
        {
        }
        
        /// <summary>
        /// Single mode takes the active object's own validation results, Multiple and All use a
        /// per-state summary, and any other mode clears the list. The result is then pushed to the
        /// error events.
        /// </summary>
        protected virtual void UpdateValidationResult()
        {
            var selectObj = selectObject as SelectedObject;
            switch (selectObj.SelectMode)
            {
                case SourceMode.Single:
                    errorResult.BuildErrorListFrom(SEMObjectDesignUtils.GetSEMObjectValidationResult(selectObj.ActiveObject)); 
                    break;
                case SourceMode.Multiple:
                case SourceMode.All:
                    this.SumMultipleErrorResult();
                    break;
                default:
                    errorResult.Clear();
                    break;
            }
            this.OnSetValueError();
        }

        /// <summary>
        /// Counts objects per LocalState flag, so one object can count under several flags. For
        /// example, two objects with SyntaxError and one with SyntaxError|UploadError give syntax 3
        /// and upload 1, which makes two entries. Validation errors are listed as warnings.
        /// </summary>
        protected virtual void SumMultipleErrorResult()
        {
            var selectObj = selectObject as SelectedObject;
            int syntaxErrorCount = 0;
            int validationErrorCount = 0;
            int downloadErrorCount = 0;
            int uploadErrorCount = 0;

            foreach (var semObject in selectObj.SEMObjects)
            {
                var localState = semObject.LocalState;
                if ((localState & SEMObjectStates.SyntaxError) == SEMObjectStates.SyntaxError)
                    syntaxErrorCount++;
                if ((localState & SEMObjectStates.ValidationError) == SEMObjectStates.ValidationError)
                    validationErrorCount++;
                if ((localState & SEMObjectStates.DownloadError) == SEMObjectStates.DownloadError)
                    downloadErrorCount++;
                if ((localState & SEMObjectStates.UploadError) == SEMObjectStates.UploadError)
                    uploadErrorCount++;
            }
            var typeName = selectObj.ActiveObject.SEMObjectTypeName;
            var list = new System.Collections.Generic.List<SEMObjectValidationResult>(4);
            if (syntaxErrorCount != 0)
                list.Add(new SEMObjectValidationError(SR.SumMultipleError(typeName, syntaxErrorCount.ToString())));
            if (validationErrorCount != 0)
                list.Add(new SEMObjectValidationWarning(SR.SumMultipleWarning(typeName, validationErrorCount.ToString())));
            if (downloadErrorCount != 0)
                list.Add(new DownloadError(SR.SumMultipleDownloadError(typeName, downloadErrorCount.ToString())));
            if (uploadErrorCount != 0)
                list.Add(new UploadError(SR.SumMultipleUploadError(typeName, uploadErrorCount.ToString())));
            errorResult.BuildErrorListFrom(list);
        }

        /// <summary>
        /// True only when the first object's type is above Campaign in enum order; a null or empty
        /// set gives false.
        /// </summary>
        public bool CanAdvancedEditor()
        {
            var allSEMObject = (selectObject as SelectedObject).SEMObjects;
            if (allSEMObject != null && allSEMObject.Count() > 0 && allSEMObject.First().ObjectType > SEMObjectType.Campaign)
            {
                return true;
            }
            return false;
        }

        public virtual void ShowAdvancedReplaceText()
        {
        }

        public virtual void ShowAdvancedAppendText()
        {
        }

        public virtual void ShowAdvancedBid()
        {
        }

        public virtual void ShowAdvancedUrl()
        {
        }



        /// <summary>
        /// Only direct children are updated; editors nested inside panels do not get the errors.
        /// </summary>
        public override void SetAllTextBoxErrors(SEMObjectPropertyErrorResultList errors)
        {
            foreach (Control item in Controls)
            {
                if (item is SEMObjectInputTypePropertyEditor)
                {
                    ((item as SEMObjectInputTypePropertyEditor)).SetErrorInfo(errors);
                }
            }
        }

        /// <summary>
        /// Rebuilds the error list after a culture change so the SR message texts are regenerated.
        /// </summary>
        protected override void CultureChangedHandler(object sender, CultureChangeEvent e)
        {
            UpdateValidationResult();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlEditorReadOnlyArea = new Panel();
            this.SuspendLayout();
            // 
            // pnlEditorReadOnlyArea
            // 
            this.pnlEditorReadOnlyArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlEditorReadOnlyArea.BackColor = Color.WhiteSmoke;
            this.pnlEditorReadOnlyArea.Location = new Point(4, 4);
            this.pnlEditorReadOnlyArea.Name = "pnlEditorReadOnlyArea";
            this.pnlEditorReadOnlyArea.Padding = new Padding(4);
            this.pnlEditorReadOnlyArea.Size = new Size(793, 30);
            this.pnlEditorReadOnlyArea.TabIndex = 0;
            // 
            // SEMObjectGenericEditorBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlEditorReadOnlyArea);
            this.Margin = new Padding(0);
            this.Name = "SEMObjectGenericEditorBase";
            this.Size = new Size(800, 110);
            this.ResumeLayout(false);
        }
    }

}
