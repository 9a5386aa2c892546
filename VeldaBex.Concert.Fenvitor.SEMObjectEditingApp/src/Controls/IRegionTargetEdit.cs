using System.Windows.Forms;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 显示定向的类型
    /// </summary>
    public enum RegionTargetEditType
    {
        /// <summary>
        /// 全部地域
        /// </summary>
        ForAll,
        /// <summary>
        /// 特定地域
        /// </summary>
        ForSpecific,
        /// <summary>
        /// 继承地域
        /// </summary>
        ForInherit,
    }

    /// <summary>
    /// 继承值被请求时程序事件
    /// </summary>
    /// <param name="sender">事件发布者</param>
    /// <param name="e">事件参数</param>
    public delegate void RegionTargetEditInheritedValueRequiredEventHandler(object sender, RegionTargetEditInheritedValueRequiredEventArgs e);

    /// <summary>
    /// 用来显示区域定向，提供全部定向，继承定向和特定定向
    /// </summary>
    public interface IRegionTargetEdit
    {
        /// <summary>
        /// 初始化相关参数
        /// </summary>
        /// <param name="arg"></param>
        void Initialize(object arg);

        /// <summary>
        /// 定向项目能够编辑
        /// </summary>
        bool Editable { get; }

        /// <summary>
        /// 定向的值
        /// </summary>
        int[] Value { get; set; }
    }
}
