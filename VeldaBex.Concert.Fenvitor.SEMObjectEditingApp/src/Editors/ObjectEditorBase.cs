/*
 * Provides the base user control for editors of a SelectedObject, plus the event data it sends
 * when the user edits a property. A refresh from the model goes through
 * ISEMObjectEditor.UpdateData, which sets IsUpdating, picks a fill method by the object's
 * SelectMode and then clears the flag. Subclasses fill their controls in the Set...Value overrides
 * and report user edits through SetObjectProperty. ObjectPropertyChanged is suppressed while
 * IsUpdating is set, so filling the controls during a refresh is not reported back as an edit.
 * Event handlers live in the inherited Events list, keyed by static objects.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    public class ObjectPropertyChangedEventArgs : EventArgs
    {
        public ObjectPropertyChangedEventArgs(string propertyName, object newValue)
        {
            this.PropertyName = propertyName;
            this.NewValue = newValue;
            
        }

        /// <summary>
        /// Not set by the constructor, so it is false unless the caller sets it afterwards.
        /// </summary>
        public bool IsBatch { get; set; }
        /// <summary>
        /// 属性名
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// 新的属性值
        /// </summary>
        public object NewValue { get; private set; }
        
    }

    public class ObjectEditorBase : UserControl, ISEMObjectEditor
    {
        #region OAccountchanged
        /// <summary>
        /// Static key object for the Events list, so every instance shares one key without a
        /// per-instance delegate field.
        /// </summary>
        private static readonly object EventSelectedObjectChanged = new object();

#pragma warning disable 0067
        SelectedObject selectedObj;
        /// <summary>
        /// The object being edited.
        /// </summary>
        public virtual SelectedObject SelectedObject
        {
            get
            {
                return this.selectedObj;
            }
            set
            {
                // Assigns only when the reference differs; setting the same object again is a
                // no-op.
                if (this.selectedObj != value)
                {
                    this.selectedObj = value;
                }
            }
        }



        /// <summary>
        /// Identifies the SelectedObjectChanged event.
        /// </summary>
        [Description("Event raised when SelectedObject property is changed."), Category("Property Changed")]
        public event EventHandler SelectedObjectChanged
        {
            add
            {
                this.Events.AddHandler(EventSelectedObjectChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSelectedObjectChanged, value);
            }
        }
          

        /// <summary>
        /// Fires the SelectedObjectChanged event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected virtual void OnSelectedObjectChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)this.Events[EventSelectedObjectChanged];
            if (eh != null)
            {
                eh(this, e);
            }
        }
        #endregion

        void ISEMObjectEditor.UpdateData()
        {
            // Brackets the refresh so that property-change notifications raised while controls are
            // being filled are dropped by OnObjectPropertyChanged.
            BeginUpdate();
            UpdateData();
            EndUpdate();
        }

        
        public virtual void UpdateData()
        {
            // A null object leaves the controls exactly as they are.
            if (this.SelectedObject==null)
            {
                return;
            }
            switch (this.SelectedObject.SelectMode)
            {
                case SourceMode.Single:
                    this.SetSingleModelValue();
                    break;
                case SourceMode.Multiple:
                    this.SetMutiModelValue();
                    break;
                case SourceMode.All:
                    this.SetAllModeValue();
                    break;
                case SourceMode.None:
                    this.SetNoneModelValue();
                    break; 
                // A SelectMode value outside the four handled cases fails loudly instead of
                // leaving the controls partly filled.
                default:
                    throw new NotImplementedException();            
            }
        }

        protected virtual void SetSingleModelValue()
        {
            // By default a single selection is displayed the same way as a multiple one, so a
            // subclass that only overrides SetMutiModelValue covers both.
            this.SetMutiModelValue();
        }

        protected virtual void SetMutiModelValue()
        {
        }
        
        protected virtual void SetAllModeValue()
        {
        }

        protected virtual void SetNoneModelValue()
        {
            SetControlsToNoneValue(this);
        }

        /// <summary>
        /// Walks the control tree depth first, blanking each TextBox, deselecting each ComboBox and
        /// asking each CustomEdit to show its none text. Only other controls are descended into, so
        /// children inside those three kinds are left untouched.
        /// </summary>
        private void SetControlsToNoneValue(Control control)
        {
            foreach (Control subControl in control.Controls)
            {
                TextBox tb = subControl as TextBox;
                if (tb != null)
                {
                    tb.Text = String.Empty;
                    continue;
                }
                ComboBox cb = subControl as ComboBox;
                if (cb != null)
                {
                    // An index of -1 clears the selection, so the combo shows no item.
                    cb.SelectedIndex = -1;
                    continue;
                }
                CustomEdit ce = subControl as CustomEdit;
                if (ce != null)
                {
                    ce.SetNoneValueText();
                    continue;
                }
                SetControlsToNoneValue(subControl);
            }
        }

        /// <summary>
        /// Not nested: the flag is a plain bool, so the first EndUpdate ends suppression even if
        /// BeginUpdate was called twice.
        /// </summary>
        protected void BeginUpdate()
        {
            this.IsUpdating = true;
        }
        
        protected void EndUpdate()
        {
            this.IsUpdating = false;
        }

        [Browsable(false)]
        public bool IsUpdating { get; private set; }

        #region EventObjectPropertyChanged

        private static readonly object EventObjectPropertyChanged = new object();

        /// <summary>
        /// 编辑的对象属性相关字段改变时触发
        /// </summary>
        [Description("Event raised when the property of the editing object is changed."), Category("Data")]
        public event ObjectPropertyChangedEventHandler ObjectPropertyChanged
        {
            add
            {
                this.Events.AddHandler(EventObjectPropertyChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventObjectPropertyChanged, value);
            }
        }

        #endregion

        protected virtual void OnObjectPropertyChanged(ObjectPropertyChangedEventArgs e)
        {
            ObjectPropertyChangedEventHandler eh = this.Events[EventObjectPropertyChanged] as ObjectPropertyChangedEventHandler;
            if (eh != null)
            {
                // With no handlers attached, nothing happens whatever the flag; with handlers
                // attached, they run only outside a BeginUpdate/EndUpdate span.
                if (!this.IsUpdating)
                {
                    eh(this, e);
                }
            }
        }

        /// <summary>
        /// 设置编辑的属性值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="newValue"></param>
        protected void SetObjectProperty(string propertyName, object newValue)
        {
            // Subclasses call this from control change handlers. A new args object is built per
            // call, with IsBatch left false.
            OnObjectPropertyChanged(new ObjectPropertyChangedEventArgs(propertyName, newValue));
        }

        
        
    }
}
