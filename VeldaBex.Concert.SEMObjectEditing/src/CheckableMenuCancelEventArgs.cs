/*
 * Cancelable event arguments that also carry a menu item's checked state.
 */
using System.ComponentModel;

namespace VeldaBex.Concert.SEMObjectEditing
{
    public class CheckableMenuCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// 获取或设置菜单子项的选中状态
        /// </summary>
        public bool Checked { get; set; }
    }
}
