/*
 * Contract for a settings page that reports whether its data changed, validates it, and saves it.
 */
namespace veldaBex.Search.RankHelper.UI.Controls
{
    public interface ISettingBase
    {
        /// <summary>
        /// 验证本页面数据是否变化
        /// </summary>
        bool CheckIsChange();
        bool ValidateData();
        void Save();
    }
}
