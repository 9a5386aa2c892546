using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 错误详细数据
    /// </summary>
    public class ErrorData
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ErrorData()
        {
            // Keys are compared case-insensitively, so "UserId" and "userid" are the same entry:
            // Add with such a duplicate throws, while the indexer overwrites it. Assigning a new
            // dictionary through the setter drops this comparer and may leave Properties null.
            Properties = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// 用户可见消息
        /// </summary>
        public string UserMessage { get; set; }

        /// <summary>
        /// 错误类型
        /// </summary>
        public string ErrorType { get; set; }

        /// <summary>
        /// 错误消息（由程序自带）
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 错误堆栈
        /// </summary>
        public string ErrorStack { get; set; }

        /// <summary>
        /// 属性集合
        /// </summary>
        public IDictionary<string, string> Properties { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 登录用户名
        /// </summary>
        public string LoginUserName { get; set; }

        /// <summary>
        /// 真实名称
        /// </summary>
        public string RealName { get; set; }
    }
}
