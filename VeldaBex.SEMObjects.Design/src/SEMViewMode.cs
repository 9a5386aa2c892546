namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Material mode versus monitoring mode, as named in the comments below.
    /// </summary>
    public enum SEMViewMode
    {
        /// <summary>
        /// 物料模式
        /// </summary>
        MODE_MATERIAL,
        /// <summary>
        /// 监控模式
        /// </summary>
        MODE_MONITOR
    }
}
