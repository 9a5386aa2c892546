// Stand-in for DevExpress.XtraEditors.Controls.EditorButton (commercial, not available): one button of a button editor.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Visible = true; Enabled = true; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection { get; set; }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
        internal event System.EventHandler Changed;
        private void OnChanged() { var h = Changed; if (h != null) h(this, System.EventArgs.Empty); }
        public new void Add(EditorButton button) { button.Collection = this; base.Add(button); OnChanged(); }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) { b.Collection = this; base.Add(b); } OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
        public new void Remove(EditorButton button) { base.Remove(button); OnChanged(); }
    }
}
