/*
 * Categories of failure or prompt a caller can report.
 */
namespace VeldaBex.Concert.Common
{
    public enum ErrorTypes
    { 
        LoginFailed,
        RemoteFailed,
        ThreadAbort,
        Prompt,
        UnexpectedException
    }
}
