/*
 * Holds one object's online validation failure: its ID, its name and its error codes, with the
 * codes starting as an empty list rather than null.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 在线验证错误信息
    /// </summary>
    public class ValidationErrorInfo
    {
        public ValidationErrorInfo()
        {
            ErrorCodes = new List<int>();
        }
        public long ObjectID { get; set; }
        public string Name { get; set; }
        public IEnumerable<int> ErrorCodes { get; set; }
    }
}
