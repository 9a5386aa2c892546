// Stand-in for DevExpress.XtraEditors base controls and BaseEdit (commercial, not available): WinForms controls hosting a plain inner control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class BaseControl : Panel
    {
        private static readonly ToolTip sharedToolTip = new ToolTip();
        private string toolTip;
        private SuperToolTip superTip;

        public BaseControl() { LookAndFeel = new UserLookAndFeel(); ControlAdded += (s, e) => ApplyToolTip(e.Control); }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTipTitle { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ApplyToolTip(this); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; ApplyToolTip(this); } }

        private void ApplyToolTip(Control control)
        {
            string text = superTip != null ? superTip.ToString() : toolTip;
            if (text == null && sharedToolTip.GetToolTip(control).Length == 0) return;
            sharedToolTip.SetToolTip(control, text);
            foreach (Control child in control.Controls) ApplyToolTip(child);
        }
    }

    public partial class BaseStyleControl : BaseControl
    {
        public BaseStyleControl() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }
        public new BorderStyles BorderStyle { get; set; }
    }

    public partial class BaseEdit : BaseControl
    {
        private RepositoryItem properties;
        private object editValue;
        private bool updatingInner;

        private Control inner;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            SetProperties(CreateRepositoryItem());
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        internal void SetProperties(RepositoryItem item)
        {
            if (properties != null) properties.PropertiesChanged -= OnPropertiesChanged;
            properties = item;
            properties.PropertiesChanged += OnPropertiesChanged;
            OnPropertiesChanged(item, EventArgs.Empty);
        }

        private void OnPropertiesChanged(object sender, EventArgs e) { OnPropertiesApplied(); UpdateInner(); }
        protected virtual void OnPropertiesApplied() { }

        [Browsable(false)]
        public RepositoryItem Properties { get { return properties; } }

        protected void HostInner(Control inner)
        {
            this.inner = inner;
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.Click += (s, e) => { OnClick(e); properties.RaiseClick(this, e); };
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(inner);
        }

        public object OldEditValue { get; private set; }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                var changing = new ChangingEventArgs(editValue, value);
                OnEditValueChanging(changing);
                if (changing.Cancel) { UpdateInner(); return; }
                OldEditValue = editValue;
                editValue = changing.NewValue;
                UpdateInner();
                OnEditValueChanged();
            }
        }

        internal void SetEditValueFromInner(object value)
        {
            if (updatingInner) return;
            EditValue = value;
        }

        protected void UpdateInner()
        {
            if (updatingInner) return;
            updatingInner = true;
            try { UpdateInnerCore(); } finally { updatingInner = false; }
        }

        protected virtual void UpdateInnerCore() { }

        public override string Text
        {
            get { return properties == null ? base.Text : properties.GetDisplayText(EditValue) ?? string.Empty; }
            set { EditValue = value; }
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText { add { properties.CustomDisplayText += value; } remove { properties.CustomDisplayText -= value; } }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            var h = EditValueChanging;
            if (h != null) h(this, e);
            properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            var h = EditValueChanged;
            if (h != null) h(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public string ErrorText { get; set; }
        public new BorderStyles BorderStyle { get { return properties.BorderStyle; } set { properties.BorderStyle = value; } }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            properties.RaiseValidating(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this, e);
        }

        public virtual void SelectAll() { }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (inner != null && inner.CanFocus) inner.Focus();
        }
    }

    public partial class TextBoxMaskBox : TextBox { }
}
