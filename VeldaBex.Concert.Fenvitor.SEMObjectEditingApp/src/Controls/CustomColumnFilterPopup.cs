using System;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 自定义列浮动筛选器弹出事件
    /// </summary>
    public delegate void CustomColumnFilterPopupEventHandler(object sender, CustomColumnFilterPopupEventArgs e);

    /// <summary>
    /// 自定义列浮动筛选器
    /// </summary>
    public interface ICustomColumnFilterPopup : IDisposable
    {
        /// <summary>
        /// 显示的读取控件
        /// </summary>
        System.Windows.Forms.Control EditingControl { get; }

        /// <summary>
        /// 设置何时这个控件
        /// </summary>
        GridColumn FilteringColumn { get; set; }

        /// <summary>
        /// 完成选择事件
        /// </summary>
        event EventHandler Completed;

        /// <summary>
        /// 自动定期当调用完成事件时
        /// </summary>
        bool AutoDispose { get; }
    }

    /// <summary>
    /// Arguments of the custom column filter popup: the column whose filter popup opens, the
    /// popup a handler supplies, and whether it handled the column.
    /// </summary>
    public class CustomColumnFilterPopupEventArgs : EventArgs
    {
        public CustomColumnFilterPopupEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }

        public ICustomColumnFilterPopup CustomPopup { get; set; }

        public bool Handled { get; set; }
    }
}
