/*
 * Turns numeric error codes into message text from the AFSMessage resources. Translate, the
 * code-only overload and the culture overload all go through GetAFSMessage, which looks up the key
 * "A" plus the code, in the given culture when one is passed. The search-engine overload builds
 * its own prefixed key for ids 6 and 7 only. A lookup that yields nothing falls back to the
 * AFSMessage.A20000002 text. The instance Translate method serves IMessageTranslator callers, and
 * the static overloads serve direct calls.
 */
using System.Text;
using System.Globalization;
using VeldaBex.Hosting;
using VeldaBex.Hosting.Messager;

namespace VeldaBex.Hosting
{
    /// <summary>
    /// 错误码转换类
    /// <para>用于转换服务端返回的错误码为相应的错误提示信息</para>
    /// <para>资源文件位于 VeldaBex.Hosting.Messager.AFSMessage 中</para>
    /// <para>存储方式为 键值对 的方式。 键 为错误码的对应的名称，值 为 错误提示信息</para>
    /// </summary>
    public class MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// 位置错误代码
        /// </summary>
        public static int UnknownSystemErrorCode = 20000001;

        /// <summary>
        /// 返回错误码对应的 提示消息
        /// </summary>
        /// <param name="code">错误码</param>
        /// <returns>错误信息</returns>
        public string Translate(int code)
        {
            return GetAFSMessage(code, null);
        }

        /// <summary>
        /// 返回错误码对应的 提示消息
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="searchEngineId"></param>
        /// <returns></returns>
        public static string TranslateMessage(int code, int searchEngineId)
        {
            string searchEngineCode = string.Empty;
            // Only ids 6 and 7 get prefixed keys: code 123 with id 6 looks up "SG123", and with id
            // 7 it looks up "QH123". Any other id uses the plain "A" key through GetAFSMessage.
            if (searchEngineId == 6)
            {
                searchEngineCode = "SG";
            }
            else if (searchEngineId == 7)
            {
                searchEngineCode = "QH";
            }
            else
            {
                return GetAFSMessage(code, null);
            }
            string msg = AFSMessage.Keys.GetString(searchEngineCode + code);

            if (!string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            else
            {
                // A prefixed key with no text goes straight to the generic fallback and does not
                // retry the "A" key.
                return AFSMessage.A20000002;
            }
        }

        /// <summary>
        /// 返回错误码对应的 提示消息
        /// </summary>
        /// <param name="code">错误码</param>
        /// <returns>错误信息</returns>
        public static string TranslateMessage(int code)
        {
            return GetAFSMessage(code, null);
        }

        /// <summary>
        /// 用指定的语言环境返回错误消息
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="culture">语言环境</param>
        /// <returns></returns>
        public static string TranslateMessage(int code, CultureInfo culture)
        {
            return GetAFSMessage(code, culture);
        }

        private static string GetAFSMessage(int code, CultureInfo culture)
        {
            string msg = string.Empty;
            // A null culture uses the lookup without a culture argument. Otherwise the given
            // culture is passed to GetString.
            if (culture == null)
            {
                // The key is "A" followed by the decimal code, so 20000001 becomes "A20000001".
                msg = AFSMessage.Keys.GetString("A" + code);
            }
            else
            {
                msg = AFSMessage.Keys.GetString("A" + code, culture);
            }

            // A missing key and an empty resource value both get the fallback text, so callers
            // receive it instead of null or an empty string.
            if (string.IsNullOrEmpty(msg))
            {
                msg = AFSMessage.A20000002;
            }

            return msg;
        }
    }
}
