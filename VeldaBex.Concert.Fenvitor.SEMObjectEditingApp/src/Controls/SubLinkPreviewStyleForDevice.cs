using System.ComponentModel;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    ///<summary>
    /// 子链预览设备样式
    ///</summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
    public enum SubLinkPreviewStyleForDevice
    {
        ///<summary>
        /// PC电脑
        ///</summary>
        PC = 0, 

        ///<summary>
        /// 移动设备
        ///</summary>
        Mobile = 1 ,

    }
}
