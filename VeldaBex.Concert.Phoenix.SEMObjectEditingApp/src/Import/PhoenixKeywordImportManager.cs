/*
 * Converts one row of an imported grid into a keyword object, gathering every problem found in the
 * row into one message block. The column tables map localized captions to PhoenixKeywordProperty
 * names. Convert walks the mapped columns from startColumn and applies a per-property rule to each
 * trimmed cell, collecting campaign and ad group names on the way. After the loop it attaches a
 * parent built from those names, sets result.Success and records failures in InvalidReasons by
 * row. ComparableString reduces a keyword to its parent names and text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Import
{
    public class PhoenixKeywordImportManager : ImportManagerBase
    {
        public PhoenixKeywordImportManager(ISEMObjectsProvider objectProvider)
            : base(objectProvider)
        { }

        /// <summary>
        /// Has eight entries, each pairing a localized caption with an enum name. A duplicate
        /// caption text would make the initializer throw ArgumentException.
        /// </summary>
        public override Dictionary<string, string> CreateNeedColumns()
        {
            return new Dictionary<string, string> {
                { SR.GetString(StringResId.CampaignGrid_NameCaption),PhoenixKeywordProperty.Campaign_Name.ToString() },
                 { SR.GetString(StringResId.AdGroupGrid_AdGroupNameCaption),PhoenixKeywordProperty.AdGroup_Name.ToString() },
                 { SR.GetString(StringResId.KeywordGrid_NameCaption),PhoenixKeywordProperty.Name.ToString() },
                 { SR.GetString(StringResId.ImportExport_Keyword_MatchType),PhoenixKeywordProperty.MatchType.ToString() },
                 { SR.GetString(StringResId.ImportExport_Keyword_Bid),PhoenixKeywordProperty.Bid.ToString() },
                 { SR.GetString(StringResId.KeywordGrid_DestinationURLCaption),PhoenixKeywordProperty.PcLinkUrl.ToString() },
                 { SR.GetString(StringResId.KeywordGrid_MoblieLinkUrlCaption),PhoenixKeywordProperty.MobileLinkUrl.ToString() },
                 { SR.GetString(StringResId.ImportExport_Keyword_Pause),PhoenixKeywordProperty.Pause.ToString() }
            };

        }
        public override Dictionary<string, string> CreateParentColumns()
        {
            return new Dictionary<string, string>
            {
                 { SR.GetString(StringResId.CampaignGrid_NameCaption),PhoenixKeywordProperty.Campaign_Name.ToString() },
                 { SR.GetString(StringResId.AdGroupGrid_AdGroupNameCaption),PhoenixKeywordProperty.AdGroup_Name.ToString() }
            };

        }
        /// <summary>
        /// The keyword name caption, lower-cased with the invariant culture, is the only required
        /// column.
        /// </summary>
        public override string[] GetRequiredColumns()
        {
            return new[] { SR.GetString(StringResId.KeywordGrid_NameCaption).ToLowerInvariant() };
        }
        /// <summary>
        /// Uses the same captions as CreateParentColumns, but the values are the fixed strings
        /// "Campaign_16" and "AdGroup_16".
        /// </summary>
        public override Dictionary<string, string> GetParentColumns()
        {
            return new Dictionary<string, string> 
            {
			     { SR.GetString(StringResId.CampaignGrid_NameCaption), "Campaign_16" },
	             { SR.GetString(StringResId.AdGroupGrid_AdGroupNameCaption), "AdGroup_16" }
            };
        }
        /// <summary>
        /// Always returns the keyword it built, and result.Success tells whether it can be used.
        /// </summary>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ImportConvertResult result)
        {
            string parentCampaignName = string.Empty;
            string parentAdGroupName = string.Empty;
            // Caps the walk at the smaller of the needed-column count and the grid width: 8 needed
            // columns over a 12-column grid visits 8 offsets.
            var columnCount = Math.Min(NeedColumns.Count(), array.GetLength(1));
            bool convertSuccess = true;
            var keyword = PhoenixKeywordEditingUtils.CreateKeyword(string.Empty);
            result = new ImportConvertResult();
            result.Success = true;

            keyword.Name = string.Empty;
            StringBuilder sb = new StringBuilder();
            string valueDescription;
            for (int i = startColumn; i < columnCount + startColumn; i++)
            {
                // ArrayPropertyMapping is keyed by offset from startColumn, so column startColumn
                // + 2 is looked up under key 2.
                if (ArrayPropertyMapping.ContainsKey(i - startColumn))
                {
                    PhoenixKeywordProperty? columnProperty = null;
                    string strColumnProperty = ArrayPropertyMapping[i - startColumn];
                    var enumType = typeof(PhoenixKeywordProperty);
                    // A mapped name that is not in PhoenixKeywordProperty leaves columnProperty
                    // null, so the cell is skipped rather than making Enum.Parse throw.
                    var enumStrs = Enum.GetNames(enumType);
                    if (enumStrs.Contains(strColumnProperty))
                    {
                        columnProperty = (PhoenixKeywordProperty)Enum.Parse(enumType, strColumnProperty);
                    }
                    // A null cell is read as the empty string and any other cell is stringified
                    // and trimmed.
                    var value = array.GetValue(row, i) == null ? string.Empty : array.GetValue(row, i).ToString().Trim();

                    if (columnProperty != null)
                    {
                        // Illegal characters are reported for every recognised column, in addition
                        // to any message from the property's own case.
                        if (IsContainIllegalCharacters(value, GetColumnName(columnProperty.Value.ToString()), out valueDescription))
                        {
                            convertSuccess = false;
                            sb.AppendLine(valueDescription);
                        }
                        switch (columnProperty.Value)
                        {
                            // These three properties are accepted as mapped columns but never
                            // copied onto the keyword.
                            case PhoenixKeywordProperty.Head:
                            case PhoenixKeywordProperty.State:
                            case PhoenixKeywordProperty.Status:
                                break;
                            // The keyword name is required, and an empty name is reported after it
                            // has been assigned.
                            case PhoenixKeywordProperty.Name:
                                keyword.Name = value;
                                if (string.IsNullOrEmpty(keyword.Name))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString(StringResId.KeywordGrid_NameCaption)));
                                }
                                break;
                            // SetMatchType returns a nullable value. When it is null, MatchType
                            // keeps the value CreateKeyword gave it and the cell text is quoted in
                            // the message.
                            case PhoenixKeywordProperty.MatchType:
                                var matchType = value.SetMatchType();
                                if (matchType == null || !matchType.HasValue)
                                {
                                    convertSuccess = false;
                                    var str = string.Format("{0}：'{1}' 不是一个有效的匹配模式。", FindKeyByValue(NeedColumns, PhoenixKeywordProperty.MatchType.ToString()), value);
                                    sb.AppendLine(str);
                                }
                                else
                                {
                                    keyword.MatchType = matchType.Value;
                                }
                                break;
                            // The braces give bid its own scope inside the switch.
                            case PhoenixKeywordProperty.Bid:
                                {
                                    float? bid = null;
                                    // A cell equal to the inherit-price caption, compared
                                    // case-insensitively with the invariant culture, is replaced
                                    // by null before parsing.
                                    value = string.Equals(SR.GetString(StringResId.KeywordEditing_InheritPrice), value, StringComparison.InvariantCultureIgnoreCase) ? null : value;
                                    // A failed parse is reported but does not stop the checks
                                    // below.
                                    if (!SEMEditingUtils.ParseFloat(value, out bid))
                                    {
                                        convertSuccess = false;
                                        var str = string.Format("{0}：'{1}' 不是一个有效的出价。", FindKeyByValue(NeedColumns, PhoenixKeywordProperty.Bid.ToString()), value);
                                        sb.AppendLine(str);
                                    }
                                    // A bid that comes back null or exactly 0 leaves Price as
                                    // CreateKeyword set it, so only a non-zero parsed bid is
                                    // stored.
                                    if (!bid.HasValue || bid.Value == 0)
                                    {
                                        break;
                                    }
                                    keyword.Price = bid;
                                    break;
                                }
                            // Neither link URL is required, and both go through AutoHttpPrefix
                            // even when the cell is empty.
                            case PhoenixKeywordProperty.PcLinkUrl:
                                keyword.PcLinkUrl = SEMEditingUtils.AutoHttpPrefix(value);
                                break;
                            case PhoenixKeywordProperty.MobileLinkUrl:
                                keyword.MobileLinkUrl = SEMEditingUtils.AutoHttpPrefix(value);
                                break;
                            // An unrecognised pause value is reported under the Pause caption
                            // found in NeedColumns, and Pause is left unset.
                            case PhoenixKeywordProperty.Pause:
                                var boolStatus = value.SetPause();
                                if (boolStatus == null || !boolStatus.HasValue)
                                {
                                    convertSuccess = false;
                                    var str = string.Format("{0}：'{1}' 不是一个有效的暂停或启用状态。", FindKeyByValue(NeedColumns, PhoenixKeywordProperty.Pause.ToString()), value);
                                    sb.AppendLine(str);
                                }
                                else
                                {
                                    keyword.Pause = boolStatus;
                                }
                                break;
                            case PhoenixKeywordProperty.Campaign_Name:
                                // A specified parent campaign name overrides the cell, but only if
                                // this column is mapped. An empty result fails the row.
                                if (IsSpecifyParentColumns)
                                {
                                    parentCampaignName = SpecifyParentCampaignName;
                                }
                                else
                                {
                                    parentCampaignName = value;
                                }
                                if (string.IsNullOrEmpty(parentCampaignName))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("推广计划的名字不能为空。"));
                                }
                                break;
                            // Uses the same rule for the ad group, taking SpecifyParentAdGroupName
                            // when parent columns are specified.
                            case PhoenixKeywordProperty.AdGroup_Name:
                                if (IsSpecifyParentColumns)
                                {
                                    parentAdGroupName = SpecifyParentAdGroupName;
                                }
                                else
                                {
                                    parentAdGroupName = value;
                                }
                                if (string.IsNullOrEmpty(parentAdGroupName))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("推广单元的名字不能为空。"));
                                }
                                break;
                        }
                    }
                }
            }
            // The parent is resolved only after all cells are read, because the two name columns
            // can come in either order. It is set on failed rows too.
            keyword.Parent = PhoenixKeywordEditingUtils.CreateLeafObjectParentByName(CurrentAccount, parentCampaignName, parentAdGroupName);
            result.Success = convertSuccess;
            // A failing row's messages are stored under its row index and hold one block per row.
            if (!result.Success)
            {
                InvalidReasons.Add(row, sb.ToString());
            }
            return keyword;
        }
        /// <summary>
        /// Casts to PhoenixOrderItem, which throws InvalidCastException for other types, and joins
        /// campaign name, ad group name and item name with newlines.
        /// </summary>
        public override string ComparableString(SEMObjectBase a)
        {
            var item = (PhoenixOrderItem)a;
            StringBuilder sb = new StringBuilder();
            // Only the ad group name is lower-cased. Match type, bid, URLs and pause are not
            // included, so rows with the same parents and name give the same string whatever those
            // values are.
            sb.Append(item.Parent.Parent.Name).Append(Environment.NewLine)
              .Append(item.Parent.Name.ToLowerInvariant()).Append(Environment.NewLine)
              .Append(item.Name).Append(Environment.NewLine);
            return sb.ToString();
        }
    }
}
