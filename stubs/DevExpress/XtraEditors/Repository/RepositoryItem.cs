// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem (commercial, not available): editor settings that the editors made from them share.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            AutoHeight = true;
            AllowFocused = true;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }

        private bool readOnly;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

        public event EventHandler Click;
        public event EventHandler Leave;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal event EventHandler PropertiesChanged;

        internal void OnPropertiesChanged() { var h = PropertiesChanged; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseClick(object sender, EventArgs e) { var h = Click; if (h != null) h(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { var h = Leave; if (h != null) h(sender, e); }
        internal void RaiseEditValueChanged(object sender, EventArgs e) { var h = EditValueChanged; if (h != null) h(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { var h = EditValueChanging; if (h != null) h(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { var h = Validating; if (h != null) h(sender, e); }

        public virtual string GetDisplayText(object editValue)
        {
            string text = editValue == null || editValue is DBNull ? (NullText ?? string.Empty) : DisplayFormat.GetDisplayText(editValue);
            var h = CustomDisplayText;
            if (h == null) return text;
            var args = new CustomDisplayTextEventArgs(editValue, text);
            h(this, args);
            return args.DisplayText;
        }

        public virtual BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorInstance();
            edit.SetProperties(this);
            return edit;
        }

        protected virtual BaseEdit CreateEditorInstance() { return new TextEdit(); }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
    }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}
