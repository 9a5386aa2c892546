/*
 * Provides a base user control for editing SEM objects. A caller hands in a SelectedObject through
 * RefreshControl, which moves onto the UI thread, stores it as Source and dispatches on its
 * selection mode to virtual Set...ModeControlValue hooks that derived editors override. While
 * those hooks run, ignoreEvent is true, so derived change handlers can tell programmatic fills
 * from user edits. User edits flow back out through the SetProperty overload chain, which raises
 * OnObjectPropertyChanged; paste, parent and advanced-editing requests are also raised as events.
 * Clipboard changes reach ChangedClipboard only between InitEvent and UnbindEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.SEMObjectEditing.Clipboard;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class GenericEditorControlBase : SageUserControl
    {
        /// <summary>
        /// Raised by SetProperty with the objects to change, the property name, the new value and
        /// the batch flag; this class only raises it and applies nothing itself.
        /// </summary>
        public event Action<IEnumerable<SEMObjectBase>, string, object, bool> OnObjectPropertyChanged;
        public event Action<IEnumerable<SEMObjectBase>> OnSelfPasteAction;
        public event Action<AdvanceEditingType> FireAdvancedEditing;
        public event Action<IEnumerable<SEMObjectBase>, bool> FireEnsureParent;

        /// <summary>
        /// Backing field for Source; it may be null, and the Source getter covers that case.
        /// </summary>
        private SelectedObject source;
        protected string Currency = string.Empty;
        /// <summary>
        /// True only while SetEditorStatus pushes the selection into the child controls.
        /// </summary>
        protected bool ignoreEvent;

        private IContainer components;

        public GenericEditorControlBase()
        {
        }

        protected SelectedObject Source
        {
            // Never returns null, so callers can read SelectMode or ActiveObject without checking;
            // with no source stored, each read yields a new empty object, so changes made to it
            // are not kept.
            get { return source ?? new SelectedObject(); }
            set
            {
                // Reassigning the same selection does not raise OnSourceChanged.
                if (this.source != value)
                {
                    this.source = value;
                    OnSourceChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnSourceChanged(EventArgs e) { }

        protected void InitEvent()
        {
            // The singleton keeps this control referenced until UnbindEvent runs; each extra
            // InitEvent call adds one more subscription.
            ClipboardObject.SingletonInstance.ClipboardChanged += ChangedClipboard;
        }

        protected void UnbindEvent()
        {
            ClipboardObject.SingletonInstance.ClipboardChanged -= ChangedClipboard;
        }

        protected virtual void SetSingleModeControlValue()
        {
            this.Enabled = true;
        }

        protected virtual void SetMultipleModeControlValue()
        {
            this.Enabled = true;
        }

        protected virtual void SetNoneModeControlValue()
        {
        }

        protected virtual void SetAllModeControlValue()
        {
        }

        public virtual void BindControlData()
        {
        }

        public virtual void UpdateUI(string currency)
        {
            this.Currency = currency;
        }

        protected virtual void ChangedClipboard()
        {
        }

        private void SetControlStatus(bool isEnable)
        {
            this.Enabled = isEnable;
        }

        /// <summary>
        /// Passing false applies the empty-selection path but keeps the stored source, so a later
        /// call with true restores the previous mode from that stored field.
        /// </summary>
        public void SourceBinding(bool active)
        {
            SetEditorStatus(active ? this.source : null);
        }

        private void SourceBinding(SelectedObject inputSource)
        {
            // Source is set before the hooks run so that OnSourceChanged and every mode hook read
            // the new selection.
            this.Source = inputSource;
            SetEditorStatus(inputSource);
        }

        private void SetEditorStatus(SelectedObject inputSource)
        {
            // A null input is replaced by a new SelectedObject so the switch below has a mode to
            // read.
            if (inputSource == null)
            {
                inputSource = new SelectedObject();
            }
            Action action = () =>
            {
                ignoreEvent = true;
                switch (inputSource.SelectMode)
                {
                    case SourceMode.None:
                        SetControlStatus(false);
                        SetNoneModeControlValue();
                        break;
                    case SourceMode.Single:
                        SetControlStatus(true);
                        SetSingleModeControlValue();
                        break;
                    // Every mode other than None and Single lands here, and a wait cursor is shown
                    // while the multi-selection values are filled.
                    default:
                        SetControlStatus(true);
                        using (new WaitCursor(this))
                        {
                            SetMultipleModeControlValue();
                        }
                        break;
                }
                ignoreEvent = false;
            };
            // Invoke runs the action on the thread that owns the control's handle and returns when
            // it finishes.
            Invoke(action);
        }

        protected void SetProperty(Enum propertyName, object currentValue)
        {
            // The enum member's name is used as the property name; for example, a member named
            // Budget becomes "Budget".
            SetProperty(propertyName.ToString(), currentValue);
        }

        protected virtual void SetProperty(string propertyName, object currentValue)
        {
            SetProperty(null, propertyName, currentValue);
        }

        protected virtual void SetProperty(object sender, string propertyName, object currentValue)
        {
            SetProperty(sender, propertyName, currentValue, false);
        }

        protected virtual void SetProperty(object sender, string propertyName, object currentValue, bool isBatch)
        {
            // The overload chain ends here with its defaults: sender null, isBatch false, and the
            // current selection as the changed objects.
            SetProperty(sender, Source.SelectedObjects, propertyName, currentValue, isBatch);
        }

        protected virtual void SetProperty(object sender, IEnumerable<SEMObjectBase> changedObjects, string propertyName, object currentValue, bool isBatch)
        {
          
            using (new WaitCursor(this))
            {
                // With no active object, the None hook resets the controls and no change event is
                // raised.
                if (this.Source == null || this.Source.ActiveObject == null)
                {
                    SetNoneModeControlValue();
                    return;
                }

                if (OnObjectPropertyChanged != null)
                {
                    OnObjectPropertyChanged(changedObjects, propertyName, currentValue, isBatch);
                }
            }
        }

        protected virtual void FirePasteAction(IEnumerable<SEMObjectBase> objects)
        {
            if (OnSelfPasteAction != null)
            {
                OnSelfPasteAction(objects);
            }
        }

        public virtual void RefreshControl(SelectedObject source)
        {
            Action<SelectedObject> action = obj =>
            {
                SourceBinding(obj);
            };

            // RefreshControl may be called from a non-UI thread; in that case the binding is
            // marshalled here, and SetEditorStatus marshals again, which runs directly when
            // already on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(action, new object[] { source });
            }
            else
            {
                action(source);
            }
        }

        public virtual void SetFocusColor()
        {
            SEMObjectBase activeObj = Source.ActiveObject;
            // Only a single, newly created object gets the initial focus treatment.
            if (activeObj != null && activeObj.LocalStatus == SEMObjectStatus.New && Source.SelectMode == SourceMode.Single)
            {
                SetControlFocusColor();
            }
        }

        private void SetControlFocusColor()
        {
            // Text boxes are gathered from the control itself and from panels one level down, each
            // keyed to its TabIndex.
            Dictionary<Control, int> dic = new Dictionary<Control, int>();
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    dic.Add(control, control.TabIndex);
                }
                else if (control is Panel)
                {
                    foreach (Control c in control.Controls)
                    {
                        if (c is TextBox)
                        {
                            dic.Add(c, c.TabIndex);
                        }
                    }
                }
            }
            // Enabled boxes are ordered by TabIndex, so with enabled boxes at tab indexes 3 and 1,
            // the box at 1 is chosen.
            var doTextBoxList = from c in dic where c.Key.Enabled == true orderby c.Value select c;
            if (doTextBoxList.Any())
            {
                Control focusTextBox = doTextBoxList.First().Key;
                if (focusTextBox.Enabled)
                {
                    if (!focusTextBox.Focused && focusTextBox.Visible)
                    {
                        // Placeholder default text is cleared so the user types into an empty box;
                        // the else branch clears it too when the box is already focused or hidden.
                        if (focusTextBox.Text == (focusTextBox as GenericSEMObjectInputTypeEditor).GetDefaultText())
                        {
                            focusTextBox.Text = string.Empty;
                        }
                        focusTextBox.Focus();
                    }
                    else
                    {
                        if (focusTextBox.Text == (focusTextBox as GenericSEMObjectInputTypeEditor).GetDefaultText())
                        {
                            focusTextBox.Text = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draw handler: the item is painted into an off-screen bitmap first so it can be
        /// drawn either as is or in a greyed-out disabled style.
        /// </summary>
        protected void ComBoBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            var strSource = Source;
            var cmb = (ComboBox)sender;
            var rect = e.Bounds;
            if (rect.Width > 0 && rect.Height > 0)
            {
                using (Bitmap bmp = new Bitmap(rect.Width, rect.Height))
                {
                    Graphics sg = Graphics.FromImage(bmp);
                    sg.Clear(e.BackColor);
                    // Index -1 is the edit area with no item chosen; when the selection mode is
                    // ordered after Single, the multi-selected text is drawn in gray, otherwise
                    // the area is left blank.
                    if (e.Index == -1)
                    {
                        if (strSource != null && strSource.SelectMode > SourceMode.Single)
                        {
                            sg.DrawString(SR.QuickEdit_Editor_MultiSelected_Value, e.Font, new SolidBrush(Color.Gray), new Rectangle(Point.Empty, bmp.Size));
                        }
                        else
                        {
                            sg.DrawString("", e.Font, new SolidBrush(e.ForeColor), new Rectangle(Point.Empty, bmp.Size));
                        }
                    }
                    else
                    {
                        sg.DrawString(cmb.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), new Rectangle(Point.Empty, bmp.Size));
                    }

                    if (cmb.Enabled)
                    {
                        e.Graphics.DrawImage(bmp, rect.Location);
                    }
                    else
                    {
                        // The disabled image is drawn against this control's BackColor.
                        System.Windows.Forms.ControlPaint.DrawImageDisabled(e.Graphics, bmp, rect.X, rect.Y, this.BackColor);
                    }
                }
            }
        }

        protected virtual void URLInput_ValueChanged(object sender, string propertyName, object value)
        {
            string display = value.ToString(); ;
            // The adjusted text is written back to the editor before SetProperty so the displayed
            // value matches the value sent out.
            display = SEMEditingUtils.AutoHttpPrefix(display);
            (sender as GenericSEMObjectInputTypeEditor).UpdateSource(display);
            SetProperty(propertyName, display);
        }

        protected virtual void buttonEditDestinationURL_ValueChanged(object sender, string propertyName, object value)
        {
            string display = value.ToString();
            display = SEMEditingUtils.AutoHttpPrefix(display);
            (sender as GenericSEMObjectTrackingInputEditor).UpdateSource(display);
            SetProperty(propertyName, display);
        }

        public virtual void SelectedEditorControl(string propertyName)
        {

        }

        /// <summary>
        /// Each given control gets Control_KeyUp attached, so pressing Enter in it moves focus
        /// onward.
        /// </summary>
        protected virtual void ChildControlBehaveManagement(params Control[] controls)
        {
            if (controls != null)
            {
                foreach (Control control in controls)
                {
                    control.KeyUp += this.Control_KeyUp;
                }
            }
        }

        /// <summary>
        /// reset the focus and set the value with selecting
        /// </summary>
        /// <param name="control"></param>
        public virtual void SelectedEditorControl(Control control)
        {
            // A null control is ignored; a text box also gets all its text selected so typing
            // replaces it.
            if (null != control)
            {
                control.Focus();
                if (control is TextBox)
                {
                    ((TextBox)control).SelectAll();
                }
                else
                {
                    control.Select();
                }
            }
        }

        protected string GetDisplayValue(bool isMult, string defaultValue)
        {
            // For a multi-selection, null signals that no single value applies; otherwise the
            // given default is returned.
            if (isMult)
            {
                return null;
            }
            return defaultValue;
        }

        protected virtual void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SendKeys sends Tab to the active window, moving focus to the next control in tab
                // order.
                SendKeys.Send("{Tab}");
            }
        }

        protected void EnsureParent(bool isDeep)
        {
            // The event is raised only when a handler is attached and the selection list is not
            // null.
            if (FireEnsureParent != null && this.Source.SelectedObjects != null)
            {
                FireEnsureParent(this.Source.SelectedObjects, isDeep);
            }
        }

        public virtual void AdvanceEdit(AdvanceEditingType type)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the design-time font (Tahoma 9 pt), name and 188 by 113 size, with layout suspended
        /// while these are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GenericEditorControlBase";
            this.Size = new Size(188, 113);
            this.ResumeLayout(false);
        }
    }
}
