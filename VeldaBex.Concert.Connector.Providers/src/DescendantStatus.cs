using System;

namespace VeldaBex.Concert.Connector.Providers
{
    /// <summary>
    /// What an object's descendants hold, as the objects providers report it; flags combine.
    /// The Has* names are the same flags as Error, Warning and Changed.
    /// </summary>
    [Flags]
    public enum DescendantStatus
    {
        None = 0,
        Error = 1,
        Warning = 2,
        Changed = 4,
        UnDone = 8,
        UnPublished = 16,
        LocalStatus = 32,
        LocalActived = 64,
        LocalPaused = 128,
        LocalError = 256,
        LocalAll = LocalActived | LocalPaused | LocalError,
        ActiveOfIncomplete = 512,
        InactiveOfIncomplete = 1024,
        IncompleteOfError = 2048,
        HasError = Error,
        HasWarning = Warning,
        HasChanged = Changed,
    }
}
