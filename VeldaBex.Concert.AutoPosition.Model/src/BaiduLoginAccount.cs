namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 推广账户登陆时所必须的登陆帐户
    /// </summary>
    public sealed class BaiduLoginAccount
    {
        /// <summary>
        /// 推广账户登陆用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 推广账户登陆用户密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 提示问题
        /// </summary>
        public string Question { get; set; }
        /// <summary>
        /// 问题代表
        /// </summary>
        public string Answer { get; set; }
        /// <summary>
        /// 推广账户登陆用户名
        /// </summary>
        public long ID { get; set; }
    }
}
