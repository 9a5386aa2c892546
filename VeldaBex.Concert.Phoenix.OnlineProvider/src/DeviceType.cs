namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 推广设备
    /// </summary>
    public enum DeviceType : int
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// All
        /// </summary>
        All = 1,

        /// <summary>
        /// PC
        /// </summary>
        PC = 2,

        /// <summary>
        /// Mobile
        /// </summary>
        Mobile = 3
    }
}
