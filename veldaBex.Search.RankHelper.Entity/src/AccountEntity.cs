namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 账户实体类
    /// </summary>
    public class AccountEntity
    {
        /// <summary>
        /// 账户名字
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 账户密码
        /// </summary>
        public string Password { get; set; }
    }
}
