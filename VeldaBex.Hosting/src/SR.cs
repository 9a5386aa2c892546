using System.Globalization;
using System.Resources;

namespace VeldaBex.Hosting
{
    /// <summary>
    /// Message texts of this assembly, read from the VeldaBex.Hosting.SR resources.
    /// </summary>
    internal static class SR
    {
        private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Assembly);

        private static string GetString(string key, params object[] args)
        {
            string text = resourceManager.GetString(key, CultureInfo.CurrentUICulture);
            return args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        public static string ChannelPoolNullExpcetion(string poolName, string contractName)
        {
            return GetString("ChannelPoolNullExpcetion", poolName, contractName);
        }

        public static string ChunkCastException(string chunkType)
        {
            return GetString("ChunkCastException", chunkType);
        }

        public static string ChunkReaderContractNullException(string contractName)
        {
            return GetString("ChunkReaderContractNullException", contractName);
        }

        public static string CaughtBy(string handlerName)
        {
            return GetString("CaughtBy", handlerName);
        }

        public static string ExceptionType(string typeName)
        {
            return GetString("ExceptionType", typeName);
        }

        public static string ErrorMessageLine(string message)
        {
            return GetString("ErrorMessageLine", message);
        }

        public static string StackTraceLine(string stackTrace)
        {
            return GetString("StackTraceLine", stackTrace);
        }

        public static string JobProviderNullException
        {
            get { return GetString("JobProviderNullException"); }
        }

        public static string JobProviderShamException
        {
            get { return GetString("JobProviderShamException"); }
        }

        public static string RuleSetProviderNullException
        {
            get { return GetString("RuleSetProviderNullException"); }
        }

        public static string TrackingIDProviderNullException
        {
            get { return GetString("TrackingIDProviderNullException"); }
        }

        public static string TrackingIDProviderShamException
        {
            get { return GetString("TrackingIDProviderShamException"); }
        }
    }
}
