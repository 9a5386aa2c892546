namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// The logged-in client account.
    /// </summary>
    public static class AuthenticationEntity
    {
        static AuthenticationEntity()
        {
            Account = new AuthenticationAccount();
        }

        public static AuthenticationAccount Account { get; private set; }
    }

    public class AuthenticationAccount
    {
        public int ClientID { get; set; }
    }

    /// <summary>
    /// Client ids of the national editions.
    /// </summary>
    public static class National
    {
        public const int ClientID_Phone = 1;
    }
}
