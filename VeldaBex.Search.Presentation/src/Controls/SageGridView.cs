using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Represents a DataGridView that takes its colours from a named GridViewStyle of the theme.
    /// </summary>
    public class SageGridView : DataGridView
    {
        private string styleName;
        private GridViewStyle? gridViewStyle;
        private bool allowSelect = true;
        private bool drawFocus = true;

        public SageGridView()
            : base()
        {
            FirstSelectRowIndex = -1;
            StyleName = null;
        }

        /// <summary>
        /// Gets or sets the name of the style of this grid; null or empty means "GridView".
        /// </summary>
        [DefaultValue("GridView")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                string val = string.IsNullOrEmpty(value) ? "GridView" : value;
                if (string.Compare(styleName, val) != 0)
                {
                    styleName = val;
                    gridViewStyle = null;
                    if (IsHandleCreated)
                    {
                        UpdateStyle();
                        Invalidate();
                    }
                }
            }
        }

        [Browsable(false)]
        protected GridViewStyle GridViewStyle
        {
            get
            {
                if (!gridViewStyle.HasValue)
                    UpdateStyle();
                return gridViewStyle.Value;
            }
        }

        /// <summary>
        /// Gets or sets whether selected cells are shown highlighted. When false the selection
        /// still exists but is painted in the normal cell colours.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowSelect
        {
            get { return allowSelect; }
            set
            {
                allowSelect = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the focus rectangle of the current cell is painted.
        /// </summary>
        [DefaultValue(true)]
        public bool DrawFocus
        {
            get { return drawFocus; }
            set
            {
                drawFocus = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the height of new rows.
        /// </summary>
        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set { RowTemplate.Height = value; }
        }

        /// <summary>
        /// Gets or sets whether cells are drawn with a border.
        /// </summary>
        public bool HasCellBorder
        {
            get { return CellBorderStyle != DataGridViewCellBorderStyle.None; }
            set { CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewRow PreviousSelectedRow { get; set; }

        public Font GroupRowFont { get; set; }

        [DefaultValue(-1)]
        public int FirstSelectRowIndex { get; set; }

        [Browsable(false)]
        public new ScrollBar VerticalScrollBar
        {
            get { return base.VerticalScrollBar; }
        }

        [Browsable(false)]
        public new ScrollBar HorizontalScrollBar
        {
            get { return base.HorizontalScrollBar; }
        }

        /// <summary>
        /// Sets the number of rows of a virtual-mode grid and repaints it.
        /// </summary>
        public void SetRowCount(int count)
        {
            RowCount = count;
            Invalidate();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!gridViewStyle.HasValue)
                UpdateStyle();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (!allowSelect)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!drawFocus && !e.Handled)
            {
                e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.Focus);
                e.Handled = true;
            }
        }

        private void UpdateStyle()
        {
            gridViewStyle = ThemeService.Default.GetStyle<GridViewStyle>(styleName);
            GridViewStyle style = gridViewStyle.Value;

            // Only the colours the style sets are applied; the others keep the grid's own values.
            if (!style.BackgroundColor.IsEmpty)
                BackgroundColor = style.BackgroundColor;
            if (!style.RowColor.IsEmpty)
                RowsDefaultCellStyle.BackColor = style.RowColor;
            if (!style.AlternationRowColor.IsEmpty)
                AlternatingRowsDefaultCellStyle.BackColor = style.AlternationRowColor;
            if (!style.TextColor.IsEmpty)
                DefaultCellStyle.ForeColor = style.TextColor;
            if (!style.CellBorderColor.IsEmpty)
                GridColor = style.CellBorderColor;
            if (!style.SelectionStyle.StyleColor.BackgroundColor.IsEmpty)
                DefaultCellStyle.SelectionBackColor = style.SelectionStyle.StyleColor.BackgroundColor;
            if (!style.SelectionStyle.StyleColor.TextColor.IsEmpty)
                DefaultCellStyle.SelectionForeColor = style.SelectionStyle.StyleColor.TextColor;
        }
    }
}
