namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    /// <summary>
    /// 相同值移除方式
    /// </summary>
    public enum DuplicateRemoveMode
    {
        /// <summary>
        /// 移除较高值
        /// </summary>
        RemoveHigherValue = 0,

        /// <summary>
        /// 移除较低值
        /// </summary>
        RemoveLowerValue = 1
    }
}
