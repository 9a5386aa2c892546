// Stand-in for DevExpress XtraGrid BaseView (commercial, not available): a view component bound to a GridControl, with the grid's mouse and key events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        internal int updateCount;

        public string Name { get; set; }
        public object Tag { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public string PaintStyleName { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        public bool IsFocusedView { get { return gridControl != null && gridControl.MainView == this; } }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseLeave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler LostFocus;
        public event EventHandler Layout;
        public event EventHandler DataSourceChanged;

        internal void RaiseMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
        internal void RaiseMouseLeave(EventArgs e) { if (MouseLeave != null) MouseLeave(this, e); }
        internal void RaiseClick(EventArgs e) { if (Click != null) Click(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); }
        internal void RaiseLostFocus(EventArgs e) { if (LostFocus != null) LostFocus(this, e); }
        protected void RaiseDataSourceChanged() { if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty); }
        protected void RaiseLayout() { if (Layout != null) Layout(this, EventArgs.Empty); }

        internal abstract void SetDataSource(object dataSource, string dataMember);
        internal virtual void DetachData() { }

        public virtual void BeginUpdate() { updateCount++; }
        public virtual void EndUpdate() { if (updateCount > 0) updateCount--; if (updateCount == 0) LayoutChanged(); }

        public virtual void LayoutChanged() { Invalidate(); }
        public virtual void Invalidate() { if (gridControl != null && updateCount == 0) gridControl.Grid.Invalidate(); }
        public virtual void Refresh() { Invalidate(); }
        public void Focus() { if (gridControl != null) gridControl.Grid.Focus(); }

        public Point PointToClient(Point p) { return gridControl == null ? p : gridControl.PointToClient(p); }
        public Point PointToScreen(Point p) { return gridControl == null ? p : gridControl.PointToScreen(p); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
