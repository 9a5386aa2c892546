/*
 * Carries a start and an end DateTime as event data for a change of time range. Both values are
 * fixed in the constructor and exposed only through read-only properties.
 */
using System;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    ///	时间改变参数类
    /// </summary>
    public class DateTimeChangeEventArgs : EventArgs
    {
        #region 构造函数

        /// <summary>
        /// 时间改变参数类的构造函数
        /// </summary>
        /// <param name="start">起始时间</param>
        /// <param name="end">结束时间</param>
        public DateTimeChangeEventArgs(DateTime start, DateTime end)
        {
            // Both values are stored as given. Nothing checks that start comes before end, so
            // handlers must not assume the range is ordered.
            _startDateTime = start;
            _endDateTime = end;
        }

        #endregion

        #region "私有变量"

        private DateTime _startDateTime;
        private DateTime _endDateTime;

        #endregion

        #region 属性StartDateTime

        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
        }

        #endregion

        #region 属性EndDateTime

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
        }

        #endregion
    }
}
