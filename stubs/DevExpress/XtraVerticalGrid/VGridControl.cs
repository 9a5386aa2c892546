// Stand-in for DevExpress XtraVerticalGrid (commercial, not available): a vertical grid painted with GDI+, rows as fields and records as columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public partial class VGridOptionsView
    {
        public bool ShowButtons { get; set; }
    }

    public partial class VGridAppearanceCollection
    {
        public VGridAppearanceCollection() { ReadOnlyRecordValue = new AppearanceObject(); ReadOnlyRow = new AppearanceObject(); RecordValue = new AppearanceObject(); RowHeaderPanel = new AppearanceObject(); }
        public AppearanceObject ReadOnlyRecordValue { get; private set; }
        public AppearanceObject ReadOnlyRow { get; private set; }
        public AppearanceObject RecordValue { get; private set; }
        public AppearanceObject RowHeaderPanel { get; private set; }
    }

    public partial class VGridRows : List<BaseRow>
    {
        private readonly VGridControl grid;
        internal VGridRows(VGridControl grid) { this.grid = grid; }
        public void AddRange(BaseRow[] rows) { base.AddRange(rows); grid.Invalidate(); }
    }

    public partial class VGridControl : Control, ISupportInitialize
    {
        private object dataSource;
        private IList list;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            OptionsView = new VGridOptionsView();
            Appearance = new VGridAppearanceCollection();
            RecordWidth = 100;
            RowHeaderWidth = 100;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public VGridRows Rows { get; private set; }
        public VGridOptionsView OptionsView { get; private set; }
        public VGridAppearanceCollection Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public int RecordWidth { get; set; }
        public int RowHeaderWidth { get; set; }
        public int RecordCount { get { return list == null ? 0 : list.Count; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; list = value == null ? null : ListBindingHelper.GetList(value) as IList; Invalidate(); }
        }

        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public object GetRecordObject(int recordIndex) { return list != null && recordIndex >= 0 && recordIndex < list.Count ? list[recordIndex] : null; }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            object record = GetRecordObject(recordIndex);
            if (record == null || row == null || string.IsNullOrEmpty(row.Properties.FieldName)) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(record).Find(row.Properties.FieldName, true);
            return p == null ? null : p.GetValue(record);
        }

        public void RefreshDataSource() { DataSource = dataSource; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int rowHeight = Font.Height + 8, y = 0;
            using (var cache = new DevExpress.Utils.Drawing.GraphicsCache(g))
            {
                foreach (BaseRow row in Rows)
                {
                    var header = new Rectangle(0, y, RowHeaderWidth, rowHeight);
                    g.FillRectangle(SystemBrushes.Control, header);
                    g.DrawRectangle(SystemPens.ControlDark, header);
                    g.DrawString(row.Properties.Caption ?? string.Empty, Font, SystemBrushes.ControlText, new RectangleF(header.X + 3, header.Y + 3, header.Width - 6, header.Height - 4));
                    for (int r = 0; r < RecordCount; r++)
                    {
                        var bounds = new Rectangle(RowHeaderWidth + r * RecordWidth, y, RecordWidth, rowHeight);
                        var app = new AppearanceObject { Font = Font, ForeColor = row.Appearance.ForeColor.IsEmpty ? ForeColor : row.Appearance.ForeColor, BackColor = row.Appearance.BackColor };
                        app.TextOptions.HAlignment = row.Appearance.TextOptions.HAlignment;
                        if (!app.BackColor.IsEmpty) g.FillRectangle(cache.GetSolidBrush(app.BackColor), bounds);
                        g.DrawRectangle(SystemPens.ControlLight, bounds);
                        var args = new CustomDrawRowValueCellEventArgs(cache, bounds, app, row, r, GetCellValue(row, r));
                        if (CustomDrawRowValueCell != null) CustomDrawRowValueCell(this, args);
                        if (!args.Handled) app.DrawString(cache, row.Properties.Format.GetDisplayText(args.CellValue), Rectangle.Inflate(bounds, -3, 0));
                    }
                    y += rowHeight;
                }
            }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Editors { }

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class RowProperties
    {
        public RowProperties() { Format = new FormatInfo(); }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public FormatInfo Format { get; private set; }
        public bool ReadOnly { get; set; }
    }

    public partial class VGridOptionsRow
    {
        public VGridOptionsRow() { AllowFocus = AllowMove = true; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
    }

    public partial class BaseRow : Component
    {
        public BaseRow() { Properties = new RowProperties(); Appearance = new AppearanceObject(); OptionsRow = new VGridOptionsRow(); Visible = true; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public RowProperties Properties { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public VGridOptionsRow OptionsRow { get; private set; }
    }

    public partial class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public partial class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, BaseRow row, int recordIndex, object cellValue) { Cache = cache; Bounds = bounds; Appearance = appearance; Row = row; RecordIndex = recordIndex; CellValue = cellValue; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}
