/*
 * Holds the version text QuestionUpdate shows in its update prompt.
 */
namespace VeldaBex.AutoUpdate
{
    public static class VersionUtils
    {
        internal const string VersionNumber = "0.9.1";
    }
}
