/*
 * Holds the per-type settings and display text for duplicate-keyword filtering. Each instance
 * wraps one DuplicateFilterType fixed at construction, plus a mutable check state and remove mode.
 * Name and Description are looked up in two static dictionaries keyed by that type. Static helpers
 * decide whether a type allows detail settings and build the label for a type and remove mode. A
 * static preset dictionary holds four shared, pre-checked instances.
 */
using System;
using System.Collections.Generic;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    //for 数据重复
    public class DuplicateFilterTypeInfo
    {
        /// <summary>
        /// Set only in the constructor and exposed read-only through FilterType, so an instance's
        /// type never changes after creation.
        /// </summary>
        private DuplicateFilterType filterType;

        /// <summary>
        /// Returns true only for PcPrice, Click and Impression. MatchType and every other type fall
        /// through to false.
        /// </summary>
        public static bool IsCanSettingDetail(DuplicateFilterType type)
        {
            switch (type)
            {
                case DuplicateFilterType.PcPrice:
                case DuplicateFilterType.Click:
                case DuplicateFilterType.Impression:
                    return true;
                case DuplicateFilterType.MatchType:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only PcPrice, Click, Impression and PcQuality produce a label. For those types, a mode
        /// other than RemoveLowerValue or RemoveHigherValue throws NotSupportedException carrying
        /// the mode's name. Any other type returns an empty string whatever the mode. For example,
        /// Status with RemoveHigherValue gives "", while Click with an undefined mode value throws.
        /// </summary>
        public static string GetRemoveModeDescription(DuplicateFilterType type, DuplicateRemoveMode mode)
        {
            switch (type)
            {
                case DuplicateFilterType.PcPrice:
                    switch (mode)
                    {
                        case DuplicateRemoveMode.RemoveLowerValue:
                            return "移除出价较低词";
                        case DuplicateRemoveMode.RemoveHigherValue:
                            return "移除出价较高词";
                        default:
                            throw new NotSupportedException(mode.ToString());
                    }
                case DuplicateFilterType.Click:
                    switch (mode)
                    {
                        case DuplicateRemoveMode.RemoveLowerValue:
                            return "移除点击较低词";
                        case DuplicateRemoveMode.RemoveHigherValue:
                            return "移除点击较高词";
                        default:
                            throw new NotSupportedException(mode.ToString());
                    }
                case DuplicateFilterType.Impression:
                    switch (mode)
                    {
                        case DuplicateRemoveMode.RemoveLowerValue:
                            return "移除展示较低词";
                        case DuplicateRemoveMode.RemoveHigherValue:
                            return "移除展示较高词";
                        default:
                            throw new NotSupportedException(mode.ToString());
                    }
                case DuplicateFilterType.PcQuality:
                    switch (mode)
                    {
                        case DuplicateRemoveMode.RemoveLowerValue:
                            return "移除质量度较低的词";
                        case DuplicateRemoveMode.RemoveHigherValue:
                            return "移除质量度较高的词";
                        default:
                            throw new NotSupportedException(mode.ToString());
                    }
                default:
                    return string.Empty;
            }
        }

        public static string GetToolTipByFilterType(DuplicateFilterType type)
        {
            return string.Empty;
        }

        public DuplicateFilterType FilterType
        {
            get { return filterType; }
        }

        /// <summary>
        /// New instances start with RemoveLowerValue and with CheckState at its default of false.
        /// </summary>
        public DuplicateFilterTypeInfo(DuplicateFilterType type)
        {
            filterType = type;
            DuplicateRemoveMode = DuplicateRemoveMode.RemoveLowerValue;
        }

        /// <summary>
        /// Stays false unless set, as the preset entries below do through their object
        /// initializers.
        /// </summary>
        public bool CheckState { get; set; }
        public DuplicateRemoveMode DuplicateRemoveMode { get; set; }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a type that is not among the
        /// seven keys. For PcPrice, Click and Impression it returns an empty string.
        /// </summary>
        public string Description
        {
            get { return DicDuplicateFilterTypeDes[FilterType]; }
        }

        /// <summary>
        /// Uses the same lookup and KeyNotFoundException rule as Description, but against the name
        /// table.
        /// </summary>
        public string Name
        {
            get { return DicDuplicateFilterTypes[FilterType]; }
        }

        /// <summary>
        /// Both text tables hold the same seven keys, so Name and Description succeed or fail for
        /// the same types.
        /// </summary>
        private static readonly Dictionary<DuplicateFilterType, string> DicDuplicateFilterTypes = new Dictionary<DuplicateFilterType, string>()
        {
            {DuplicateFilterType.Status, "有效性"},
            {DuplicateFilterType.PcQuality, "PC质量度"},
            {DuplicateFilterType.MobileQuality, "移动质量度"},
            {DuplicateFilterType.PcPrice, "当前PC出价"},
            {DuplicateFilterType.MatchType, "匹配方式"},
            {DuplicateFilterType.Click, "点击量"},
            {DuplicateFilterType.Impression, "展示量"},
        };

        /// <summary>
        /// The three empty entries are exactly the types IsCanSettingDetail accepts.
        /// </summary>
        private static readonly Dictionary<DuplicateFilterType, string> DicDuplicateFilterTypeDes = new Dictionary<DuplicateFilterType, string>()
        {
            {DuplicateFilterType.Status, "优先移除审核中、暂停、不宜推广的关键词。"},
            {DuplicateFilterType.PcQuality, "移除PC质量度较低的关键词。"},
            {DuplicateFilterType.MobileQuality, "移除移动质量度较低的关键词。"},
            {DuplicateFilterType.PcPrice, ""},
            {DuplicateFilterType.MatchType, "依次去除广泛、短语、精确的关键词直至无法区分。"},
            {DuplicateFilterType.Click, ""},
            {DuplicateFilterType.Impression, ""},
        };

        /// <summary>
        /// Built once per type load, with all four entries checked and left on the constructor's
        /// default RemoveLowerValue. The instances are shared and their properties are settable, so
        /// a change to CheckState or DuplicateRemoveMode here is seen by every later reader. The
        /// field initializers run in textual order, but that order does not matter here. The
        /// constructor does not read the text tables, and Name and Description only look them up
        /// when accessed.
        /// </summary>
        public static readonly Dictionary<DuplicateFilterType, DuplicateFilterTypeInfo> DicDuplicateFilterInfos =
            new Dictionary<DuplicateFilterType, DuplicateFilterTypeInfo>()
            {
                {
                    DuplicateFilterType.Status, new DuplicateFilterTypeInfo(DuplicateFilterType.Status)
                    {
                        CheckState = true
                    }
                },
                {
                    DuplicateFilterType.PcQuality, new DuplicateFilterTypeInfo(DuplicateFilterType.PcQuality)
                    {
                        CheckState = true
                    }
                },
                {
                    DuplicateFilterType.MobileQuality, new DuplicateFilterTypeInfo(DuplicateFilterType.MobileQuality)
                    {
                        CheckState = true
                    }
                },
                {
                    DuplicateFilterType.MatchType, new DuplicateFilterTypeInfo(DuplicateFilterType.MatchType)
                    {
                        CheckState = true
                    }
                }
            };
    }
}
