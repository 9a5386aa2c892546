using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp.Providers
{
    /// <summary>
    /// 账户导航数据提供者接口
    /// </summary>
    public interface IAccountNavigatorProvider
    {
        /// <summary>
        /// 获取账户
        /// </summary>
        /// <returns>账户</returns>
        SEMAccountBase[] GetAccounts();

        /// <summary>
        /// 获取本地管理账户
        /// </summary>
        /// <returns>账户</returns>
        SEMAccountBase[] GetLocalManagedAccounts();
    }
}
