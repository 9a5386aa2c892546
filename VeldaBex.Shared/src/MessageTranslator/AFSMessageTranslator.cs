/*
 * Turns a numeric message code plus an engine or package identifier into localized message text.
 * Both public translation entry points go through GetAFSMessage. It builds a key from a one-letter
 * prefix and the code, then tries SR, then the AFSMessage resource table, then a fixed fallback
 * key, and returns the first non-empty text. GetAFSMessageFromSR builds the same key but asks SR
 * alone, with no fallback.
 */
namespace VeldaBex.Shared.MessageTranslator
{
    using VeldaBex.Common;
    using VeldaBex.Hosting;
    using VeldaBex.Concert.StringManagement.ErrorMessage;
    using VeldaBex.Shared.MessageTranslator;

    /// <summary>
    /// AFS产品消息编码翻译
    /// </summary>
    public class AFSMessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// The interface entry point passes engine code 0, so the prefix depends on which
        /// identifier, if any, has the value 0.
        /// </summary>
        public string Translate(int code)
        {
            return GetAFSMessage(0, code);
        }

        public static string TranslateMessage(int engineCode, int code)
        {
            return GetAFSMessage(engineCode, code);
        }

        public static string GetAFSMessageFromSR(int engineCode, int code)
        {
            string keyCode = string.Empty;
            // The key is a prefix followed by the decimal code: PACKAGE_AMS with code 1001 gives
            // "A1001". An engine code that matches no case leaves the key empty.
            switch (engineCode)
            {   
                case (int)PACKAGE_TYPE.PACKAGE_AMS:
                    keyCode = "A" + code;
                    break;
                case (int)PACKAGE_TYPE.PACKAGE_SMS:
                    keyCode = "S" + code;
                    break;
                case (int)ENGINE_ID.QUANTITATIVE_ENGINE:
                    keyCode = "Q" + code;
                    break;
            }

            string errorMsg = string.Empty;
            errorMsg = SR.GetString(keyCode);
            return errorMsg;
        }

        private static string GetAFSMessage(int engineCode, int code)
        {
            string keyCode = string.Empty;
            switch (engineCode)
            {
                case (int)PACKAGE_TYPE.PACKAGE_AMS:
                    keyCode = "A" + code;
                    break;
                case (int)PACKAGE_TYPE.PACKAGE_SMS:
                    keyCode = "S" + code;
                    break;
                case (int)ENGINE_ID.QUANTITATIVE_ENGINE:
                    keyCode = "Q" + code;
                    break;
            }

            string errorMsg = string.Empty;
            errorMsg = SR.GetString(keyCode);
            // Fallback chain: each later lookup runs only when the previous one gave null or empty
            // text.
            if (string.IsNullOrEmpty(errorMsg))
            {
                // AFSMessage.Keys looks the key up through a ResourceManager with its own Culture
                // override. A ResourceManager returns null for a key it does not have.
                errorMsg = AFSMessage.Keys.GetString(keyCode);
                if (string.IsNullOrEmpty(errorMsg))
                {
                    // The last resort is the fixed key Q10090005, looked up first through SR and
                    // then through the compiled AFSMessage property.
                    errorMsg = SR.GetString("Q10090005");
                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        return AFSMessage.Q10090005;
                    }
                }
            }

            return errorMsg;
        }
    }
}
