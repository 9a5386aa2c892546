/*
 * Carries change information to event handlers and wraps a change service's suspend and batch
 * calls in disposable scopes. The two event-argument classes record the affected components and,
 * for a change, the member plus one of three kinds of new data: a single value, a list of values,
 * or a change factor. ChangeNotificationDisabler calls BeginUpdate when it is built and EndUpdate
 * when it is disposed. BatchChangeNotification does the same with StartBatchUpdate and
 * FinishBatchUpdate. Both accept a null service and then make no calls, so they are meant to
 * surround the changing code in a using block.
 */
using System;
using System.ComponentModel;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// 用于传递编辑框输入项更改但未立即更新的参数
    /// </summary>
    public class ComponentsEventArgs : EventArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="components">相关的搜索营销对象</param>
        public ComponentsEventArgs(System.Collections.IEnumerable components)
        {
            this.Components = components;
        }

        /// <summary>
        /// 相关的搜索营销对象
        /// </summary>
        public virtual System.Collections.IEnumerable Components { get; protected set; }
    }

    /// <summary>
    /// 组件变化时引发的事件参数
    /// </summary>
    public class ComponentsChangeEventArgs : ComponentsEventArgs
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="components">相关的搜索营销对象</param>
        /// <param name="member">修改的属性或者字段</param>
        public ComponentsChangeEventArgs(System.Collections.IEnumerable components, MemberDescriptor member)
            : base(components)
        {
            // Only Member is filled here: PropertyValue and PropertyValues stay null and
            // ChangeFactor stays 0, as in every constructor for the fields it does not set.
            Member = member;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="components">相关的搜索营销对象</param>
        /// <param name="member">修改的属性或者字段</param>
        /// <param name="propertyValue">修改的属性值或者字段值</param>
        public ComponentsChangeEventArgs(System.Collections.IEnumerable components, MemberDescriptor member, object propertyValue)
            : base(components)
        {
            Member = member;
            // Overload choice follows the static type of the third argument: an object-typed value
            // comes here, while a double goes to the ChangeFactor constructor and any IEnumerable
            // goes to the list constructor.
            PropertyValue = propertyValue;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="components">相关的搜索营销对象</param>
        /// <param name="member">修改的属性或者字段</param>
        /// <param name="changeFactor">修改的属性值或者字段值的变化系数</param>
        public ComponentsChangeEventArgs(System.Collections.IEnumerable components, MemberDescriptor member, double changeFactor)
            : base(components)
        {
            Member = member;
            ChangeFactor = changeFactor;
        }

        /// <summary>
        ///  构造方法
        /// </summary>
        /// <param name="components">相关的搜索营销对象</param>
        /// <param name="member">修改的属性或者字段</param>
        /// <param name="propertyValues">修改的属性值或者字段值（列表）</param>
        public ComponentsChangeEventArgs(System.Collections.IEnumerable components, MemberDescriptor member, System.Collections.IEnumerable propertyValues)
            : base(components)
        {
            Member = member;
            // Because string implements IEnumerable, a string passed with a static type of string
            // lands in PropertyValues, not PropertyValue; cast it to object to reach the
            // single-value constructor.
            PropertyValues = propertyValues;
        }

        /// <summary>
        /// 修改的属性或者字段
        /// </summary>
        public MemberDescriptor Member { get; private set; }
        /// <summary>
        /// 修改的属性值或者字段值
        /// </summary>
        public object PropertyValue { get; private set; }
        /// <summary>
        /// 修改的属性值或者字段值（列表）
        /// </summary>
        public System.Collections.IEnumerable PropertyValues { get; private set; }

        /// <summary>
        /// 修改的属性值或者字段值的变化系数
        /// </summary>
        public double ChangeFactor { get; private set; }
    }

    /// <summary>
    /// 用于暂时禁用所有的属性变化通知
    /// </summary>
    public sealed class ChangeNotificationDisabler : IDisposable
    {
        /// <summary>
        /// The same service that received BeginUpdate is kept so Dispose can send EndUpdate to it;
        /// null means neither call is made.
        /// </summary>
        ISEMObjectChangeService changeService;

        /// <summary>
        /// 构造方法，并调用<see cref="ISEMObjectChangeService.BeginUpdate()"/>暂时禁用属性改变事件的通知。
        /// </summary>
        /// <param name="changeService">可以发送属性改变通知的服务对象</param>
        public ChangeNotificationDisabler(ISEMObjectChangeService changeService)
        {
            this.changeService = changeService;

            //开始不通知
            if (changeService != null)
                changeService.BeginUpdate();
        }

        /// <summary>
        /// Explicit interface implementation, so Dispose is reachable only through an IDisposable
        /// reference or a using statement. There is no disposed flag, so each call reaches
        /// EndUpdate.
        /// </summary>
        void IDisposable.Dispose()
        {
            //结束不通知
            if (changeService != null)
                changeService.EndUpdate();
        }
    }

    /// <summary>
    /// 悲观式的批量处理通知，当被创建时，通知被压缩成一批后发出。
    /// </summary>
    public sealed class BatchChangeNotification : IDisposable
    {
        /// <summary>
        /// Kept for the matching FinishBatchUpdate in Dispose; null skips both calls.
        /// </summary>
        ISEMObjectChangeService changeService;

        /// <summary>
        /// 构造方法，并调用<see cref="ISEMObjectChangeService.StartBatchUpdate()"/>方法开始批量处理通知。
        /// </summary>
        /// <param name="changeService">发送变化服务对象</param>
        public BatchChangeNotification(ISEMObjectChangeService changeService)
        {
            this.changeService = changeService;

            //开始通知
            if (changeService != null)
                changeService.StartBatchUpdate();

        }

        /// <summary>
        /// With nested using blocks, scopes close in reverse order. For example, a batch opened
        /// inside a disabler finishes its batch before EndUpdate runs.
        /// </summary>
        void IDisposable.Dispose()
        {
            //通知完成
            if (changeService != null)
                changeService.FinishBatchUpdate();
        }
    }
}
