/*
 * Event arguments that describe a change to a set of components. The base class holds only the
 * affected set. The derived class adds the changed member and one payload, and the constructor
 * overload picks which payload is filled. The other payloads keep their defaults: null for the
 * object and sequence, and 0 for the factor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 代表变化所在的对象集合的事件参数
    /// </summary>
    public class ComponentsEventArgs : EventArgs
    {
        public ComponentsEventArgs(IEnumerable components)
        {
            this.Components = components;
        }

        /// <summary>
        /// 代表变化所在的对象集合（变化的范围）
        /// </summary>
        public virtual IEnumerable Components
        {
            get;
            // The setter is protected and the property is virtual, so a subclass may replace the
            // set after construction or override how it is read.
            protected set;
        }
    }

    /// <summary>
    /// 代表SEM对象变化的参数
    /// </summary>
    public class ComponentsChangeEventArgs : ComponentsEventArgs
    {
        public ComponentsChangeEventArgs(IEnumerable components, MemberDescriptor member)
            : base(components)
        {
            this.Member = member;
        }

        /// <summary>
        /// C# picks the most specific overload. A string argument binds to the IEnumerable overload
        /// below, because string implements IEnumerable, so it fills PropertyValues, not
        /// PropertyValue.
        /// </summary>
        public ComponentsChangeEventArgs(IEnumerable components, MemberDescriptor member, object propertyValue)
            : base(components)
        {
            this.Member = member;
            this.PropertyValue = propertyValue;
        }

        /// <summary>
        /// An int argument such as 2 binds here rather than to the object overload, because int
        /// converts better to double than to object. This sets ChangeFactor to 2.0.
        /// </summary>
        public ComponentsChangeEventArgs(IEnumerable components, MemberDescriptor member, double changeFactor)
            : base(components)
        {
            this.Member = member;
            this.ChangeFactor = changeFactor;
        }

        public ComponentsChangeEventArgs(IEnumerable components, MemberDescriptor member, IEnumerable propertyValues)
            : base(components)
        {
            this.Member = member;
            this.PropertyValues = propertyValues;
        }

        /// <summary>
        /// 正在发生改变的属性
        /// </summary>
        public MemberDescriptor Member
        {
            get;
            private set;
        }

        /// <summary>
        /// 新的属性值
        /// </summary>
        public object PropertyValue
        {
            get;
            private set;
        }

        /// <summary>
        /// 属性发生了批量变化的新属性集合
        /// </summary>
        public IEnumerable PropertyValues
        {
            get;
            private set;
        }

        /// <summary>
        /// 调整的比例
        /// </summary>
        public double ChangeFactor
        {
            get;
            private set;
        }
    }
}
