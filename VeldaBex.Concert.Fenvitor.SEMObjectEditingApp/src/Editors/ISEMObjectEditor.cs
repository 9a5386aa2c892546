using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// 监听数据修改事件
    /// </summary>
    /// <param name="sender">事件发布者</param>
    /// <param name="e">事件参数</param>
    public delegate void ObjectPropertyChangedEventHandler(object sender, ObjectPropertyChangedEventArgs e);

    /// <summary>
    /// 编辑器接口定义
    /// </summary>
    public interface ISEMObjectEditor
    {
        /// <summary>
        /// 选择的数据对象
        /// </summary>
        SelectedObject SelectedObject { get; set; }

        /// <summary>
        /// 监听数据对象属性修改事件
        /// </summary>
        event ObjectPropertyChangedEventHandler ObjectPropertyChanged;

        /// <summary>
        /// 更新显示的数据
        /// </summary>
        void UpdateData();
    }
}
