/*
 * A link-style WinForms edit control holds a region target as an int array and shows it as text
 * built by ObjectExtensionUtils.GetRegionTargetExtension. The Value setter turns an empty array
 * into { 0 }, stores the array only when CompareArray reports a difference, and then raises
 * ValueChanged, which rebuilds Text first. Clicking the link opens RegionTargetSettingDialog. When
 * ValueInheritable is true, the click first raises the inherited-value event so a handler can
 * supply the inherited regions, and those go to the dialog together with
 * InheritedValueDisplayText. Every event is stored in the component's Events list under one of the
 * static key objects.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    public class RegionTargetEdit:CustomEdit
    {
        /// <summary>
        /// Each key is compared by object identity, so every event gets its own slot in Events.
        /// </summary>
        private static readonly object EventValueChanged = new object();
        private static readonly object EventValueInheritableChanged = new object();
        private static readonly object EventInheritedValueDisplayTextChanged = new object();
        private static readonly object EventInheritedValueRequired = new object();
        /// <summary>
        /// Null may be stored here, but an empty array never is, because the setter replaces it
        /// with { 0 }.
        /// </summary>
        private int[] value;
        private bool valueInheritable;
        public RegionTargetEdit():
            this(null)
        {
            // This runs after the chained constructor has assigned Value, so it replaces any text
            // that SetText produced then.
            Text = "全部地域";
        }
        private string inheritedValueDisplayText = "使用账户投放地域";
        public RegionTargetEdit(int[] value)
        {
            Value = value;
        }

        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int[] Value
        {
            get { return value; }
            set
            {
                // For example, assigning new int[0] stores { 0 }, while assigning null passes
                // through unchanged.
                if (value != null && value.Length <= 0)
                {
                    value = new[] { 0 };
                }
                // The array is stored and the event raised only when CompareArray reports the old
                // and new arrays differ.
                if (!FenvitorObjectEditingUtils.CompareArray(this.value, value, false))
                {
                    this.value = value;
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Value 属性时发生。")]
        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EventValueChanged, value); }
            remove { Events.RemoveHandler(EventValueChanged, value); }
        }

        /// <summary>
        /// The text is rebuilt from Value before repainting, so a refresh also undoes
        /// SetNoneValueText.
        /// </summary>
        public override void Refresh()
        {
            SetText();
            base.Refresh();
        }
        /// <summary>
        /// Text is updated before any handler runs, so handlers already see the new text.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            SetText();
            var handler = Events[EventValueChanged];
            if (handler != null)
            {
                ((EventHandler) handler).Invoke(this, e);
            }
        }
        /// <summary>
        /// The control is laid out again because the length of the text can change.
        /// </summary>
        void SetText()
        {
            Text = ObjectExtensionUtils.GetRegionTargetExtension(Value);
            PerformLayout();
        }
        /// <summary>
        /// When ValueInheritable is false, the dialog gets null for both the text and the regions.
        /// Value changes only when the dialog returns OK. The base LinkClicked handlers run after
        /// the dialog closes, so they see any new Value.
        /// </summary>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            string text = null;
            int[] regions = null;
            if (ValueInheritable)
            {
                text = InheritedValueDisplayText;
                var args=new RegionTargetEditInheritedValueRequiredEventArgs();
                OnInheritedValueRequired(args);
                // If no handler sets it, this is the empty array from the args constructor, not
                // null.
                regions = args.InheritedValue;
            }
            using (var form = new RegionTargetSettingDialog(text,regions))
            {
                // The current value is preselected in the dialog. The field holds the same array
                // that the Value getter returns.
                form.SelectedRegions = value;
                if (form.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    Value = form.SelectedRegions;
                }
            }
            base.OnLinkClicked(e);
        }

        

        

       
       
        /// <summary>
        /// Text is hidden from the designer and not serialized, and SetText overwrites it whenever
        /// Value changes or Refresh runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// The empty text lasts only until the next Value change or Refresh.
        /// </summary>
        public void SetNoneValueText()
        {
            Text = string.Empty;
        }

        
        /// <summary>
        /// Changing this raises ValueInheritableChanged but leaves Value and Text as they are. It
        /// takes effect at the next link click.
        /// </summary>
        [Category("Behavior")]
        [Description("指示设置的值是否是可继承的。")]
        [DefaultValue(false)]
        public bool ValueInheritable
        {
            get
            {
                return valueInheritable; 
            }
            set
            {
                if (valueInheritable != value)
                {
                    valueInheritable = value;
                    OnValueInheritableChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 ValueInheritable 属性时发生。")]
        public event EventHandler ValueInheritableChanged
        {
            add { Events.AddHandler(EventValueInheritableChanged, value); }
            remove { Events.RemoveHandler(EventValueInheritableChanged, value); }
        }

        protected virtual void OnValueInheritableChanged(EventArgs e)
        {
            var handler = Events[EventValueInheritableChanged];
            if (handler != null)
            {
                ((EventHandler)handler).Invoke(this, e);
            }
        }
        [Category("Appearance")]
        [DefaultValue("使用账户投放地域")]
        [Description("指示继承选项的显示文本。")]
        public string InheritedValueDisplayText
        {
            get { return inheritedValueDisplayText; }
            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                var newValue =value ?? string.Empty;
                if (inheritedValueDisplayText != newValue)
                {
                    inheritedValueDisplayText = newValue;
                    OnInheritedValueDisplayTextChanged(EventArgs.Empty);
                }
            }
        }
        
        [Category("Property Changed")]
        [Description("当控件更改 InheritedValueDisplayText 属性时发生。")]
        public event EventHandler InheritedValueDisplayTextChanged
        {
            add { Events.AddHandler(EventInheritedValueDisplayTextChanged, value); }
            remove { Events.RemoveHandler(EventInheritedValueDisplayTextChanged, value); }
        }
        protected virtual void OnInheritedValueDisplayTextChanged(EventArgs e)
        {
            var handler = Events[EventInheritedValueDisplayTextChanged];
            if (handler != null)
            {
                ((EventHandler)handler).Invoke(this, e);
            }
        }
        /// <summary>
        /// The event name keeps its spelling as declared. It is raised only from OnLinkClicked, and
        /// only while ValueInheritable is true.
        /// </summary>
        [Category("Action")]
        [Description("当控件需要继承的值时发生。")]
        public event RegionTargetEditInheritedValueRequiredEventHandler InheritedValueReqiured
        {
            add { Events.AddHandler(EventInheritedValueRequired, value); }
            remove { Events.RemoveHandler(EventInheritedValueRequired, value); }
        }
        /// <summary>
        /// A handler passes the inherited regions back by setting e.InheritedValue, which the
        /// control reads after this returns.
        /// </summary>
        protected virtual void OnInheritedValueRequired(RegionTargetEditInheritedValueRequiredEventArgs e)
        {
            var handler = Events[EventInheritedValueRequired];
            if (handler != null)
            {
                ((RegionTargetEditInheritedValueRequiredEventHandler)handler).Invoke(this, e);
            }
        }
    }
    /// <summary>
    /// These args carry the inherited regions from a handler back to the control, which forwards
    /// them to the dialog.
    /// </summary>
    public class RegionTargetEditInheritedValueRequiredEventArgs : EventArgs
    {
        private int[] inheritedValue;
        public RegionTargetEditInheritedValueRequiredEventArgs()
            :this(null)
        {
           
        }
        public RegionTargetEditInheritedValueRequiredEventArgs(int[] inheritedValue)
        {
            InheritedValue = inheritedValue;
        }
        public int[] InheritedValue
        {
            get { return inheritedValue; }
            // Null becomes an empty array, so readers of this property always get a non-null
            // array.
            set { inheritedValue = value ?? new int[0]; }
        }
    }
}
