using System.Configuration;

namespace VeldaBex.Concert.AutoPosition.Model
{
    public class StrategySection : ConfigurationSection
    {
        private const string strategies = "strategies";

        /// <summary>
        /// An absent "strategies" element yields an empty collection, so callers see no strategies
        /// rather than null.
        /// </summary>
        [ConfigurationProperty(strategies)]
        public ProviderSettingsCollection Strategies
        {
            get { return (ProviderSettingsCollection)base[strategies]; }
            set { base[strategies] = value; }
        }
    }

    /// <summary>
    /// 任务所属类型（地域维度的任务或空维度的任务）
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// Zero is the default, so an unset value means a task without the regional dimension.
        /// </summary>
        NoAll = 0,
        All = 1,
        // Values the task runner passes for an automatic or a manual run.
        Auto = 2,
        Manual = 3
    }
}
