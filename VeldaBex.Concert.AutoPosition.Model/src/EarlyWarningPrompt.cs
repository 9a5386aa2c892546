/*
 * Holds one process-wide on/off flag, starting as true, which Get reads and Set replaces under a
 * shared lock.
 */
namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 早预警标志类，缓存中如果存在此值表示此账户早预警关闭
    /// 一条账户下展示账户的请求次数
    /// </summary>
    public static class EarlyWarningPrompt
    {
        /// <summary>
        /// 线程安全的Key
        /// </summary>
        private readonly static object syncPrompt = new object();
        /// <summary>
        /// 展示账户，跳过功能
        /// </summary>
        private static bool _isActive = true;

        /// <summary>
        /// 获取展示账户状态
        /// </summary>
        /// <returns></returns>
        public static bool Get()
        {
            bool type;
            lock (syncPrompt)
            {
                // The flag is copied under the lock and returned after it, so the lock is held
                // only for the read.
                type = _isActive;
            }

            return type;
        }

        /// <summary>
        /// 设置展示账户状态
        /// </summary>
        public static void Set(bool active)
        {
            lock (syncPrompt)
            {
                _isActive = active;
            }
        }
    }
}
