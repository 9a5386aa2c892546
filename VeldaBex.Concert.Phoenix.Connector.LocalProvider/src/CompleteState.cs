namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// LocalState values the descendant counts test: Staging (4) for unpublished objects, Done (8)
    /// and above for completed ones; the Fenvitor provider counts the same values.
    /// </summary>
    internal enum CompleteState
    {
        Staging = 4,
        Done = 8
    }
}
