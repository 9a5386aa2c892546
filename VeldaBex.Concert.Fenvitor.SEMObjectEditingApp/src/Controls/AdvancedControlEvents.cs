using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 高级编辑布局相关事件
    /// </summary>
    public delegate void AdvancedEditEventHandler(object sender, AdvancedEditEventArgs e);

    /// <summary>
    /// 使UrlChangeControl具有基于selectedobjects的操作
    /// </summary>
    public interface IAdvancedChangeUrlExternalController
    {
        /// <summary>
        /// 处理该类型的变更, URL追加，URL替代， URL删除
        /// </summary>
        UrlChangeType AcceptableChangeType { get; }
        /// <summary>
        /// 判断该对象是否符合要求
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        bool IsObjectMatched(SEMObjectBase obj, IUrlChangeConfig config);
    }

    /// <summary>
    /// 能进行显示地域文本替换的控件
    /// </summary>
    public interface ITextReplaceable
    {
        /// <summary>
        /// 执行替换过程, 完成相关处理并出发TextReplaced事件
        /// </summary>
        void ReplaceText();

        /// <summary>
        /// 显示地域文本替换事件
        /// </summary>
        event AdvancedEditEventHandler TextReplaced;
    }
    /// <summary>
    /// 能进行目标地域文本追加的控件
    /// </summary>
    public interface ITextAppendable
    {
        /// <summary>
        /// 执行追加的过程, 完成相关处理并触发TextAppended
        /// </summary>
        void AppendText();

        /// <summary>
        /// 文本追加事件
        /// </summary>
        event AdvancedEditEventHandler TextAppended;
    }

    /// <summary>
    /// 能进行URL地域文本替换的控件
    /// </summary>
    public interface IUrlChangeable
    {
        /// <summary>
        /// 执行二域的替换过程
        /// </summary>
        void ChangeUrl();

        /// <summary>
        /// 二域替换事件
        /// </summary>
        event AdvancedEditEventHandler UrlChanged;
    }

    /// <summary>
    /// 能进行出价变更的控件
    /// </summary>
    public interface IBidChangeable
    {
        /// <summary>
        /// 执行出价变更的过程
        /// </summary>
        void ChangeBid();

        /// <summary>
        /// 价格变更事件
        /// </summary>
        event AdvancedEditEventHandler BidChanged;
    }

    /// <summary>
    /// 进行高级编辑是相关行为
    /// </summary>
    public interface IAdvancedEditable
    {
        /// <summary>
        /// 高级编辑事件
        /// </summary>
        event AdvancedEditEventHandler AdvancedEdited;
    }
}
