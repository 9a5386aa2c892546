using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// The grid events DevGridViewWrapper subscribes to: row and cell styles and cell tooltips
    /// are handed to the overridable CustomRowStyle, CustomCellStyle and GetTooltip with the
    /// row's item.
    /// </summary>
    public abstract partial class DevGridViewWrapper<T>
    {
        void Wrapping_RowStyle(object sender, RowStyleEventArgs e)
        {
            T item = Wrapping.GetRow(e.RowHandle) as T;
            if (item != null)
            {
                CustomRowStyle(item, e.RowHandle, e.State, e.Appearance);
            }
        }

        void Wrapping_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            T item = Wrapping.GetRow(e.RowHandle) as T;
            if (item != null && e.Column != null)
            {
                CustomCellStyle(item, e.Column.FieldName, e.CellValue, e.Appearance);
            }
        }

        void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != Wrapping.GridControl)
            {
                return;
            }
            GridHitInfo hitInfo = Wrapping.CalcHitInfo(e.ControlMousePosition);
            if (!hitInfo.InRowCell || hitInfo.Column == null)
            {
                return;
            }
            T item = Wrapping.GetRow(hitInfo.RowHandle) as T;
            string text = item == null ? null : GetTooltip(item, hitInfo.Column.FieldName);
            if (!string.IsNullOrEmpty(text))
            {
                e.Info = new ToolTipControlInfo(hitInfo.RowHandle + "|" + hitInfo.Column.FieldName, text);
            }
        }
    }
}
