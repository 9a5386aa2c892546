/*
 * Plain data for one login: user name, password, security question and answer, and a numeric ID.
 */
namespace veldaBex.Search.RankHelper.Entity
{
    public sealed class BaiduLoginAccount
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }

        public long ID { get; set; }
    }
}
