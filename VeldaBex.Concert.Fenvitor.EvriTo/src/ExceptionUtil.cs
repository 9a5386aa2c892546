/*
 * Extension helpers that turn an exception chain into plain text, one block per exception,
 * starting with the outermost.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;

namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    /// <summary>
    /// 通用的用法 请引用这个dll
    /// </summary>
    public static class ExceptionUtil
    {

        /// <summary>
        /// 以文字的形式dump异常
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string Dump(this Exception ex)
        {
            var sb = new StringBuilder();
            sb.Append(ex.Message + "\r\n");
            sb.Append(ex.StackTrace + "\r\n\r\n");
            // Follows InnerException by reassigning ex, so a wrapper holding one inner exception
            // gives two blocks. Each block is the message line, then the stack trace and a blank
            // line; a null stack trace concatenates as empty text.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                sb.Append(ex.Message + "\r\n");
                sb.Append(ex.StackTrace + "\r\n\r\n");
            }
            return sb.ToString();
        }
    }
}
