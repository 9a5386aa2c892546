using VeldaBex.Logging;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Writes the editor's messages to the program's log at the named level.
    /// </summary>
    public static class LogUtil
    {
        public static void Error(string message)
        {
            Logger.WriterLog(message, Level.Error);
        }

        public static void Fatal(string message)
        {
            Logger.WriterLog(message, Level.Fatal);
        }
    }
}
