using veldaBex.Search.RankHelper.Entity;

namespace VeldaBex.Concert.RankHelper.Management
{
    /// <summary>
    /// The cookie the crawler uses for promotion pages, and the account it logs in with again
    /// when the cookie is gone.
    /// </summary>
    public static class CookieManagement
    {
        public static string CurrentCookie { get; set; }

        public static BaiduLoginAccount AutoBaiduLoginAccount { get; set; }

        public static bool HasValidCookie()
        {
            return PhoenixAccountCookie.IsValidCookie(CurrentCookie);
        }
    }
}
