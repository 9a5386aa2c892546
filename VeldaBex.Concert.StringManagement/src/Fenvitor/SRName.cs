namespace VeldaBex.Concert.StringManagement.Fenvitor
{
    /// <summary>
    /// Keys of the Fenvitor string table by their full names, as the editors pass them to
    /// SR.GetString.
    /// </summary>
    public static class SRName
    {
        public const string AdGroupEditor_DefaultInputName = "AdGroupEditor_DefaultInputName";
        public const string AdvanceEditing_ChangeBid = "AdvanceEditing_ChangeBid";
        public const string Editor_Various = "Editor_Various";
    }
}
