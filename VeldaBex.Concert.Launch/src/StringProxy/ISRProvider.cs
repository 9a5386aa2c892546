namespace VeldaBex.Concert.StringProxy
{
    /// <summary>
    /// Source of the launcher's strings. SaveConfig stores the current language name.
    /// </summary>
    public interface ISRProvider
    {
        string GetString(string key);

        void SaveConfig(string current);
    }
}
