/*
 * Base user control for SEM object property editors, with virtual hooks that derived editors fill
 * in. The syntax validation service and the error result list are static, so every editor instance
 * shares them. The default constructor subscribes to culture changes. The source constructor also
 * subscribes to clipboard changes and, outside the designer, stores the parent source before
 * calling SetSource. RefreshControl runs SetSource, SetControlValue and UpdateUI in that order.
 * Value changes go through the SetProperty overloads, and errors reach subscribers through
 * OnSetValueError. Dispose removes both subscriptions.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Search.Presentation.Controls;
using System.Linq;
using VeldaBex.Shared;
using System.Collections.Generic;
using VeldaBex.Shared.MenuManage;
using VeldaBex.OptionConfig;
using VeldaBex.Shared.CultureChanger;

namespace VeldaBex.SEMObjects.Design
{
    public class SEMObjectEditorBase : SageUserControl
    {
        protected const int MINSIZE_PROCESS = 500;
        protected static ISEMObjectSyntaxValidation semObjectSyntaxValidation;
        /// <summary>
        /// Static, so one list is shared by every editor of every derived type; whichever editor
        /// rebuilds it last decides what the error events of all editors report.
        /// </summary>
        protected static SEMObjectPropertyErrorResultList errorResult = new SEMObjectPropertyErrorResultList();
        protected QuickEditorSourceObject sourceObject;
        protected object selectObject;

        /// <summary>
        /// Set to true while RefreshControl or a SetProperty overload is writing values, and reset
        /// to false when it finishes.
        /// </summary>
        protected bool ignoreEvent;

        protected BackgroundWorker setPropertyWorker;

        private IContainer components = null;

        /// <summary>
        /// Runs once, before the first editor is created. GeneralServiceContainer must be a
        /// ServiceContainer or the cast throws; if the validation service is not registered,
        /// GetService returns null.
        /// </summary>
        static SEMObjectEditorBase()
        {
            semObjectSyntaxValidation = (ISEMObjectSyntaxValidation)((ServiceContainer)SEMObjectServicesContainer.GeneralServiceContainer).GetService(typeof(ISEMObjectSyntaxValidation));
        }

        protected SEMObjectEditorBase()
        {
            InitializeComponent();
            SubscribeCultureChangedEvent();
        }
        protected SEMObjectEditorBase(object source, QuickEditorSourceObject parentSource):this()
        {
            // Subscribes to the shared clipboard singleton; Dispose removes this handler.
            ClipboardObject.SingletonInstance.ClipboardChanged += SingletonInstance_ClipboardChanged;
            // In the designer, nothing is stored and SetSource is not called, so previewing the
            // control never touches live objects.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.sourceObject = parentSource;
                SetSource(source);
            }
        }

        /// <summary>
        /// Only a visible editor reacts to clipboard changes; hidden editors ignore them.
        /// </summary>
        private void SingletonInstance_ClipboardChanged()
        {
            if (this.Visible)
            {
                ChangedClipboard();
            }
        }

        protected virtual void DoSetProperty(string properyName, object currentValue)
        {

        }

        public virtual void SetSource(object source)
        {
        }

        public virtual void BindControlData()
        {
        }

        
        public virtual void SetControlValue()
        {
        }

        protected virtual void SetSingleModeControlValue()
        {
        }
      
        protected virtual void SetMultipleModeControlValue()
        {
        }

        
        protected virtual void SetNoneModeControlValue()
        {
        }

        
        protected virtual void SetAllModeControlValue()
        {
        }

        protected virtual void SetProperty(string propertyName, object currentValue)
        {
        }

        protected virtual void SetProperty(object selectObject, string propertyName, object currentValue)
        {
        }

        protected virtual void SEMObjectInputTypePropertyEditor_ValueChanged(object sender, string propertyName, object value)
        {
            SetProperty(propertyName, value);
        }
       
        /// <summary>
        /// ignoreEvent is set to true before the source is replaced and the controls are refilled,
        /// then set back to false once the UI update is done.
        /// </summary>
        public virtual void RefreshControl(object source)
        {
            ignoreEvent = true;
            SetSource(source);
            SetControlValue();
            UpdateUI();
            ignoreEvent = false;
        }

        /// <summary>
        /// Gathers property editors placed directly on this control and one level down inside
        /// Panels; deeper nesting is not searched. Among the enabled ones, the lowest TabIndex
        /// wins. For example, with an enabled editor at TabIndex 3 and a disabled one at 1, the
        /// editor at 3 is chosen.
        /// </summary>
        public virtual void SetFocusColor()
        {
            Dictionary<SEMObjectInputTypePropertyEditor, int> editorTabIndexes = new Dictionary<SEMObjectInputTypePropertyEditor, int>();
            foreach (Control item in Controls)
            {
                if (item  is SEMObjectInputTypePropertyEditor)
                {
                    editorTabIndexes.Add(item as SEMObjectInputTypePropertyEditor, item.TabIndex);
                }
                else if (item is Panel)
                {
                    foreach (Control panelChild in item.Controls)
                    {
                        if(panelChild is SEMObjectInputTypePropertyEditor)
                        {
                            editorTabIndexes.Add(panelChild as SEMObjectInputTypePropertyEditor, panelChild.TabIndex);
                        }
                    }
                }
            }

            // Only Enabled is filtered here; Visible is checked separately before focusing.
            var visibleControl = editorTabIndexes.Where(c => c.Key.Enabled).OrderBy(c => c.Value);
            if (visibleControl.Count() != 0)
            {
                var visibleFirstControl = visibleControl.First().Key;
                // Placeholder text is cleared so the user types into an empty box instead of
                // appending to the default text.
                if (visibleFirstControl.Text == visibleFirstControl.GetDefaultText())
                {
                    visibleFirstControl.Text = string.Empty;
                }

                if (!visibleFirstControl.Focused && visibleFirstControl.Visible)
                {
                    visibleFirstControl.Focus();
                }

            }
        }
       
        /// <summary>
        /// The value is lowercased and written back into the sending editor before the property is
        /// set, so "Shoes" is both shown and stored as "shoes".
        /// </summary>
        protected virtual void TBDisplay_ValueChanged(object sender, string propertyName, object value)
        {
            string text = value.ToString();
            text = text.ToLower();
            (sender as SEMObjectInputTypePropertyEditor).UpdateSource(text);
            SetProperty(propertyName, text);
        }

        /// <summary>
        /// The text is normalized by SEMObjectDesignUtils.AutoHttpPrefix, then echoed back to the
        /// editor and stored, so the editor and the object hold the same string.
        /// </summary>
        protected virtual void URLInput_ValueChanged(object sender, string propertyName, object value)
        {
            string text = value.ToString();
            text = SEMObjectDesignUtils.AutoHttpPrefix(text);
            (sender as SEMObjectInputTypePropertyEditor).UpdateSource(text);
            SetProperty(propertyName, text);
        }

        protected virtual void UpdateUI()
        {
        }


        
        /// <summary>
        /// Each given control gets a KeyUp handler so that Enter moves focus on; a null array is
        /// ignored.
        /// </summary>
        protected virtual void ChildControlBehaveManagement(params Control[] controls)
        {
            if (controls != null)
            {
                foreach (Control item in controls)
                {
                    item.KeyUp += Control_KeyUp;
                }
            }
        }

        /// <summary>
        /// Both events receive the same shared static errorResult.
        /// </summary>
        protected virtual void OnSetValueError()
        {
            if (SetErrorInfoControl != null)
            {
                SetErrorInfoControl(errorResult);
            }
            if (SetTextBoxError != null)
            {
                SetTextBoxError(errorResult);
            }
        }

        public virtual void SelectedEditorControl(string propertyName)
        {
        }

        protected virtual void ChangedClipboard()
        {
        }

        /// <summary>
        /// A TextBox gets its whole text selected and returns early; any other control is focused
        /// and then selected.
        /// </summary>
        public virtual void SelectedEditorControl(Control control)
        {
            if (control != null)
            {
                control.Focus();
                if (control is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)control).SelectAll();
                    return;
                }
                control.Select();
            }
        }
        
        /// <summary>
        /// Enter is turned into a Tab keystroke, so focus moves to the next control in tab order.
        /// </summary>
        protected virtual void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        public event Action SEMObjectPropertyChanged;
               
        public event Action SEMObjectsAdded;
        
        public event Action<SEMObjectPropertyErrorResultList> SetErrorInfoControl;
                
        public event Action<SEMObjectPropertyErrorResultList> SetTextBoxError;
        
        protected virtual void OnSEMObjectPropertyChanged()
        {
            if (SEMObjectPropertyChanged != null)
            {
                SEMObjectPropertyChanged();
            }
        }

        protected virtual void OnSEMObjectAdded()
        {
            if (SEMObjectsAdded != null)
            {
                SEMObjectsAdded();
            }
        }

        /// <summary>
        /// Task-style entry point that takes an object[] of {propertyName, value, selection}, the
        /// layout packed by the generic editor's DoSetProperty. Returns boxed false for a non-array
        /// or fewer than 3 items, otherwise true. DynamicInvoke wraps any exception in
        /// TargetInvocationException; the inner exception is rethrown so callers can catch the real
        /// type, such as ParentLockedException.
        /// </summary>
        protected object SetProperty(object e)
        {
            object[] os = e as object[];
            if (os == null || os.Length < 3)
            {
                return false;
            }
            // os[0] must not be null, or ToString throws.
            string propertyName = os[0].ToString();

            object currentValue = os[1];
            object selectObj = os[2];
            MethodInvoker method = new MethodInvoker(() => SetProperty(selectObj, propertyName, currentValue));
            ignoreEvent = true;
            try
            {
                method.DynamicInvoke();
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                if (exception.InnerException != null)
                {
                    throw exception.InnerException;
                }
                throw;
            }
            finally
            {
                ignoreEvent = false;
            }
            return true;
        }

        /// <summary>
        /// The enum member's name becomes the property name, so a member named Bid is set as "Bid".
        /// </summary>
        protected void SetProperty(Enum propertyName, object currentValue)
        {
            ignoreEvent = true;
            SetProperty(propertyName.ToString(), currentValue);
            ignoreEvent = false;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        public event Action<string> EditFocusedCallback;

        public event Action<string> EditLeavedCallback;

        
        protected void TextBoxFocusedCallback(string propertyName)
        {
            if (EditFocusedCallback != null)
            {
                EditFocusedCallback(propertyName);
            }
        }

        protected void TextBoxLeavedCallback(string propertyName)
        {
            if (EditLeavedCallback != null)
            {
                EditLeavedCallback(propertyName);
            }
        }

        public virtual void SetAllTextBoxErrors(SEMObjectPropertyErrorResultList errors)
        {

        }

        protected void UnsubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged -= CultureChangedHandler;
        }

        protected void SubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged += CultureChangedHandler;
        }

        protected virtual void CultureChangedHandler(object sender, CultureChangeEvent e)
        {

        }

        /// <summary>
        /// The culture and clipboard singletons keep references to this editor's handlers, so both
        /// are removed here; otherwise they would keep calling a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                UnsubscribeCultureChangedEvent();
                ClipboardObject.SingletonInstance.ClipboardChanged -= SingletonInstance_ClipboardChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AccessibleDescription = "SEMObjectEditorBase";
            this.AccessibleName = "SEMObjectEditorBase";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Cursor = Cursors.Default;
            this.ForeColor = Color.Black;
            this.Margin = new Padding(0, 7, 0, 0);
            this.Name = "SEMObjectEditorBase";
            this.Size = new Size(355, 189);
            this.ResumeLayout(false);
        }
    }
}
