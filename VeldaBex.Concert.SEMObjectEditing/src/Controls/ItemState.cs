namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// Local change states of an object, with the LocalStatus values the filters compare against
    /// (the same numbers FilterToolButton uses for its local changes filter).
    /// </summary>
    public enum ItemState
    {
        New = 1,
        ModifiedLocally = 2,
        DeletedLocally = 3,
        Pending = 4
    }

    /// <summary>
    /// Validation flags of an object, with the LocalState values the filters compare against (the
    /// flags FilterToolButton combines for its exceptions filter).
    /// </summary>
    public enum ItemLocalState
    {
        Warning = 4,
        Error = 8,
        Modified = 32
    }
}
