namespace VeldaBex.Common
{
    /// <summary>
    /// Product packages whose message codes AFSMessageTranslator looks up. The message table holds
    /// "A" (AMS) keys, and Translate(code) asks for engine code 0, so AMS is 0.
    /// </summary>
    public enum PACKAGE_TYPE
    {
        PACKAGE_AMS = 0,
        PACKAGE_SMS = 1,
    }

    /// <summary>
    /// Engines with their own message codes ("Q" keys).
    /// </summary>
    public enum ENGINE_ID
    {
        QUANTITATIVE_ENGINE = 2,
    }
}
