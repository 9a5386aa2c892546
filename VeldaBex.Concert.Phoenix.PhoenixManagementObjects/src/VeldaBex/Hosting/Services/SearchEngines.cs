namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Gives the address a search engine request goes to; the Phoenix proxies, the report download
    /// and the connection test route their fixed addresses through it.
    /// </summary>
    public static class SearchEngines
    {
        public static string GetAddress(string address)
        {
            return address;
        }
    }
}
