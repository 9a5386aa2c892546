namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// Stored as a byte. Other is 0, and the members that follow take the next values in order, so
    /// reordering changes stored data.
    /// </summary>
    public enum Currency : byte
    {
        Other = 0,
        CNY,
        USD,
    }
}
