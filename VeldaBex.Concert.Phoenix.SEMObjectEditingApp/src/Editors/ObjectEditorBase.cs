/*
 * Base user control for editing a selected object. A refresh goes through UpdateData, which picks
 * an overridable setter by selection mode. Changes made in the editor are reported through
 * SetObjectProperty and the ObjectPropertyChanged event. The ISEMObjectEditor entry point wraps
 * the refresh in BeginUpdate and EndUpdate, and OnObjectPropertyChanged drops notifications while
 * IsUpdating is true. As a result, values written into controls during a refresh do not reach
 * handlers. Event handlers are kept in the inherited Events list, keyed by private static objects.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// Carries the name and new value of a changed property. IsBatch is the only member settable
    /// after construction; SetObjectProperty leaves it false.
    /// </summary>
    public class ObjectPropertyChangedEventArgs : EventArgs
    {
        public ObjectPropertyChangedEventArgs(string propertyName, object newValue)
        {
            PropertyName = propertyName;
            NewValue = newValue;
        }

        public bool IsBatch { get; set; }

        public string PropertyName { get; private set; }

        public object NewValue { get; private set; }
    }

    public class ObjectEditorBase : UserControl, ISEMObjectEditor
    {
        private static readonly object EventObjectPropertyChanged = new object();
        private static readonly object EventSelectedObjectChanged = new object();

        private VeldaBex.Concert.SEMObjectEditing.SelectedObject selectedObj;

        public virtual VeldaBex.Concert.SEMObjectEditing.SelectedObject SelectedObject
        {
            get
            {
                return selectedObj;
            }
            set
            {
                // Only a different reference is stored. Assigning it neither refreshes the
                // controls nor raises SelectedObjectChanged, so a refresh needs a separate
                // UpdateData call.
                if (selectedObj != value)
                {
                    selectedObj = value;
                }
            }
        }

        #region 事件定义

        /// <summary>
        /// 当选中改变时击发
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when SelectedObject property is changed.")]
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

        protected virtual void OnSelectedObjectChanged(EventArgs e)
        {
            // The cast gives null when nothing has subscribed, and then no handler runs.
            EventHandler eventHandler = this.Events[EventSelectedObjectChanged] as EventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        #endregion

        /// <summary>
        /// PropertyGird是否正在更新界面，
        /// 用于处理一些Event的响应状态
        /// </summary>
        [Browsable(false)]
        public bool IsUpdating
        {
            // Public to read but changed only through BeginUpdate and EndUpdate.
            get;
            private set;
        }

        /// <summary>
        /// 定义ObjectPropertyChangedEvent事件
        /// </summary>
        [Description("Event raised when the property of the editing object is changed.")]
        [Category("Data")]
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

        /// <summary>
        /// Callers going through the interface get the refresh with notifications suppressed.
        /// Calling the public UpdateData directly leaves IsUpdating unchanged.
        /// </summary>
        void ISEMObjectEditor.UpdateData()
        {
            BeginUpdate();
            UpdateData();
            EndUpdate();
        }

        #region 数据处理 
        /// <summary>
        /// 更新界面控件的值
        /// </summary>
        public virtual void UpdateData()
        {
            // With no selected object the controls keep whatever they currently show.
            if (SelectedObject != null)
            {
                switch (SelectedObject.SelectMode)
                {
                    case VeldaBex.Concert.SEMObjectEditing.SourceMode.Single:
                        SetSingleModelValue();
                        break;
                    case VeldaBex.Concert.SEMObjectEditing.SourceMode.Multiple:
                        SetMutiModelValue();
                        break;
                    case VeldaBex.Concert.SEMObjectEditing.SourceMode.All:
                        SetAllModeValue();
                        break;
                    case VeldaBex.Concert.SEMObjectEditing.SourceMode.None:
                        SetNoneModelValue();
                        break;
                    // Any SourceMode value other than the four handled ones throws
                    // NotImplementedException.
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// 单选显示值
        /// </summary>
        protected virtual void SetSingleModelValue()
        {
            // By default a single selection is shown the same way as a multiple one, so overriding
            // SetMutiModelValue alone covers both modes.
            SetMutiModelValue();
        }

        /// <summary>
        ///多选显示值
        /// </summary>
        protected virtual void SetMutiModelValue()
        {
        }

        /// <summary>
        /// 全选显示值
        /// </summary>
        protected virtual void SetAllModeValue()
        {
        }

        protected virtual void SetNoneModelValue()
        {
            SetControlsToNoneValue(this);
        }       

        /// <summary>
        /// Walks the child controls depth first: text boxes are emptied, combo boxes lose their
        /// selection, and CustomEdit controls show their own none text. A matched control is not
        /// searched further, while any other control is searched recursively, so a TextBox inside a
        /// Panel is reached through the call for the Panel.
        /// </summary>
        private void SetControlsToNoneValue(Control control)
        {
            foreach (Control c in control.Controls)
            {
                TextBox textBox = c as TextBox;

                if (textBox != null)
                {
                    textBox.Text = string.Empty;
                    continue;
                }

                ComboBox comboBox = c as ComboBox;
                if (comboBox != null)
                {
                    // An index of -1 leaves the combo box with no selected item.
                    comboBox.SelectedIndex = -1;
                    continue;
                }

                VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.CustomEdit edit = c as VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.CustomEdit;
                if (edit != null)
                {
                    edit.SetNoneValueText();
                    continue;
                }

                SetControlsToNoneValue(c);
            }
        }

        #endregion

        /// <summary>
        /// 将界面开始更新状态置为True
        /// </summary>
        protected void BeginUpdate()
        {
            IsUpdating = true;
        }

        /// <summary>
        /// 将界面结束更新状态置为False
        /// </summary>
        protected void EndUpdate()
        {
            IsUpdating = false;
        }

        #region ObjectPropertyChanged 事件处理
        /// <summary>
        /// 触发 ObjectPropertyChanged 事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnObjectPropertyChanged(ObjectPropertyChangedEventArgs e)
        {
            ObjectPropertyChangedEventHandler handler = this.Events[EventObjectPropertyChanged] as ObjectPropertyChangedEventHandler;

            // Handlers are skipped while IsUpdating is true, so changes raised as UpdateData fills
            // the controls are not reported as edits to the object.
            if ((handler != null) && (!IsUpdating))
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 通知外部，对象的属性进行了修改
        /// </summary>
        /// <param name="propertyName">修改的属性名</param>
        /// <param name="newValue">新属性值</param>
        protected void SetObjectProperty(string propertyName, object newValue)
        {
            // The arguments are built with IsBatch left false, and nothing is sent if the editor
            // is updating or has no subscriber.
            OnObjectPropertyChanged(new ObjectPropertyChangedEventArgs(propertyName, newValue));
        }
        #endregion
    }
}
