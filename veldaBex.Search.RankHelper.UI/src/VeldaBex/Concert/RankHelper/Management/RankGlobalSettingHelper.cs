using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.RankHelper.Management
{
    /// <summary>
    /// Reads and saves the rank checker's global settings in the user settings.
    /// </summary>
    public class RankGlobalSettingHelper
    {
        private const string SettingKey = "RankGlobalSetting";

        private static readonly RankGlobalSettingHelper instance = new RankGlobalSettingHelper();

        private RankGlobalSettingHelper()
        {
        }

        public static RankGlobalSettingHelper Instance
        {
            get { return instance; }
        }

        public RankGlobalSettingProperty GetRankGlobalSetting()
        {
            return UserSettings.Instance.Get(SettingKey, new RankGlobalSettingProperty());
        }

        public void SaveRankGlobalSetting(RankGlobalSettingProperty property)
        {
            UserSettings.Instance.Set(SettingKey, property);
            UserSettings.Instance.Save();
        }

        public string GetRankSaveFolderPath()
        {
            return GetRankGlobalSetting().RankSaveFolderProperty.FilePath;
        }
    }

    public class RankGlobalSettingProperty
    {
        public RankGlobalSettingProperty()
        {
            RankSaveFolderProperty = new RankSaveFolderProperty();
            BaiduCrawlerPattern = new BaiduCrawlerPattern();
        }

        public RankSaveFolderProperty RankSaveFolderProperty { get; set; }

        public BaiduCrawlerPattern BaiduCrawlerPattern { get; set; }
    }

    /// <summary>
    /// Automatic saving of task reports: SaveType 0 saves all keywords, 1 the chosen ones.
    /// </summary>
    public class RankSaveFolderProperty
    {
        public bool isAutoSave { get; set; }

        public int SaveType { get; set; }

        public string FilePath { get; set; }
    }

    /// <summary>
    /// The crawler pattern chosen for PC and mobile pages.
    /// </summary>
    public class BaiduCrawlerPattern
    {
        public int PcPattern { get; set; }

        public int MobilePattern { get; set; }
    }
}
