/*
 * Turns one row of a two-dimensional import array into a FenvitorKeyword for the import flow run
 * by ImportManagerBase. CreateNeedColumns pairs header captions with FenvitorKeywordProperty
 * names. Convert looks up each cell's property by its offset from startColumn through
 * ArrayPropertyMapping, then parses and checks the name, match type, price, URL, pause flag and
 * parent names. Every failed check appends a line to one message buffer, which is stored in
 * InvalidReasons under the row index when the row fails. After the loop the collected campaign and
 * group names become the keyword's parent under CurrentAccount. ComparableString keys a keyword by
 * campaign, lowercased group and name only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Import
{
    /// <summary>
    /// 关键词导入管理器
    /// </summary>
    public class FenvitorKeywordImportManager : ImportManagerBase
    {
        /// <summary>
        /// 关键词导入管理器
        /// </summary>
        /// <param name="objectProvider"></param>
        public FenvitorKeywordImportManager(ISEMObjectsProvider objectProvider)
            : base(objectProvider)
        {
        }

        /// <summary>
        /// The MatchType and Price captions are also read back from these values through
        /// FindKeyByValue, to name the column in Convert's error messages.
        /// </summary>
        public override Dictionary<string, string> CreateNeedColumns()
        {
            return new Dictionary<string, string>
            {
                { SR.GetString("CampaignGrid_NameCaption"), FenvitorKeywordProperty.ParentCampaignName.ToString() },
                { SR.GetString("AdGroupGrid_AdGroupNameCaption"), FenvitorKeywordProperty.ParentAdGroupName.ToString() },
                { SR.GetString("KeywordGrid_NameCaption"), FenvitorKeywordProperty.Name.ToString() },
                { SR.GetString("ImportExport_Keyword_MatchType"), FenvitorKeywordProperty.MatchType.ToString() },
                { SR.GetString("ImportExport_Keyword_Bid"), FenvitorKeywordProperty.Price.ToString() },
                { SR.GetString("KeywordGrid_DestinationURLCaption"), FenvitorKeywordProperty.DestinationUrl.ToString() },
                { SR.GetString("ImportExport_Keyword_Pause"),  FenvitorKeywordProperty.Pause.ToString() },
            };
        }

        /// <summary>
        /// Holds only the campaign and group entries, with the same caption-to-property pairs as
        /// the first two entries of CreateNeedColumns.
        /// </summary>
        public override Dictionary<string, string> CreateParentColumns()
        {
            return new Dictionary<string, string>
            {
                { SR.GetString("CampaignGrid_NameCaption"), FenvitorKeywordProperty.ParentCampaignName.ToString() },
                { SR.GetString("AdGroupGrid_AdGroupNameCaption"), FenvitorKeywordProperty.ParentAdGroupName.ToString() }
            };
        }

        /// <summary>
        /// 获取必须的列字段
        /// </summary>
        /// <returns></returns>
        public override string[] GetRequiredColumns()
        {
            // The keyword-name caption is the only required column and is returned lowercased, so
            // a header compared against it must be lowercased too.
            return new[] { SR.GetString("KeywordGrid_NameCaption").ToLowerInvariant() };
        }

        /// <summary>
        /// 获取模板文件中含有的父节点列
        /// </summary>
        /// <returns>返回指定字段中含有父层级,未指定字段则返回空集</returns>
        public override Dictionary<string, string> GetParentColumns()
        {
            // Unlike CreateParentColumns, the values here are fixed strings and not
            // FenvitorKeywordProperty names.
            return new Dictionary<string, string>
                       {
                           { SR.GetString("CampaignGrid_NameCaption"), "Campaign_16" }, 
                           { SR.GetString("AdGroupGrid_AdGroupNameCaption"), "AdGroup_16" } 
                       };
        }

        /// <summary>
        /// 将数据行转换为关键词对象
        /// </summary>
        /// <param name="array">原始数据行</param>
        /// <param name="row">当前行</param>
        /// <param name="startColumn">起始列</param>
        /// <param name="result">转换结果</param>
        /// <returns></returns>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ImportConvertResult result)
        {
            // Both names stay empty unless a parent column is mapped; with no such column no
            // message is added and the empty names still reach CreateLeafObjectParentByName.
            string parentCampaignName = string.Empty;
            string parentAdGroupName = string.Empty;
            // The loop reads at most count cells from startColumn; e.g. 7 needed columns, an array
            // 5 wide and startColumn 0 give count 5, so offsets 0 to 4 are read.
            int count = Math.Min(NeedColumns.Count, array.GetLength(1));
            bool success = true;
            // The name starts empty, so a row without a mapped name column yields a keyword with
            // an empty name and no error message.
            FenvitorKeyword keyword = FenvitorKeywordEditingUtils.CreateKeyword(string.Empty);
            result = new ImportConvertResult();
            result.Success = true;
            keyword.Name = string.Empty;

            StringBuilder sb = new StringBuilder();
            string message;
            string invalidValueMessage;
            int end = count + startColumn;
            var type = typeof (FenvitorKeywordProperty);
            // The names are fetched once per call so each mapped name can be checked before
            // Enum.Parse, which throws on a name the enum does not define.
            var names = Enum.GetNames(type);
            for (int i = startColumn; i < end; i++)
            {
                // Mapping keys are offsets from startColumn; an offset with no mapping is skipped.
                if (ArrayPropertyMapping.ContainsKey(i - startColumn))
                {
                    FenvitorKeywordProperty? p = null;
                    var name = ArrayPropertyMapping[i - startColumn];
                    // A name outside FenvitorKeywordProperty leaves p null and the cell is ignored.
                    if (names.Contains(name))
                    {
                        p = (FenvitorKeywordProperty)Enum.Parse(type, name);
                    }
                    // A null cell becomes the empty string and any other value is trimmed, so a
                    // cell of spaces counts as empty below.
                    var val = array.GetValue(row, i) == null ? string.Empty : array.GetValue(row, i).ToString().Trim();
                    if (p.HasValue)
                    {
                        // This check runs for every mapped property before its own case, so one
                        // cell can add both this message and a case-specific one to sb.
                        if (IsContainIllegalCharacters(val, GetColumnName(p.Value.ToString()), out message))
                        {
                            success = false;
                            sb.AppendLine(message);
                        }
                        switch (p.Value)
                        {
                            case FenvitorKeywordProperty.Name:
                                keyword.Name = val;
                                if(string.IsNullOrEmpty(keyword.Name))
                                {
                                    success = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString("KeywordGrid_NameCaption")));
                                }
                                break;
                            case FenvitorKeywordProperty.MatchType:
                                // SetMatchType yields a nullable match type; when it yields none
                                // the row fails, and the message names the column by the caption
                                // FindKeyByValue finds for MatchType, followed by the cell text,
                                // e.g. 'xyz'.
                                var match = val.SetMatchType();
                                if (match == null || !match.HasValue)
                                {
                                    success = false;
                                    invalidValueMessage = string.Format("{0}：'{1}' 不是一个有效的匹配模式。",
                                         ImportManagerBase.FindKeyByValue(NeedColumns, FenvitorKeywordProperty.MatchType.ToString()), val
                                        );
                                    sb.AppendLine(invalidValueMessage);
                                }
                                else
                                {
                                    keyword.MatchType = (FenvitorKeywordMatchType)match;
                                }
                                break;
                            case FenvitorKeywordProperty.Price:
                                float? price = null;
                                // A cell equal to the localized inherit-price text, compared
                                // ignoring case, is replaced by null, so ParseFloat receives null
                                // and not that text.
                                val = string.Equals(SR.GetString("KeywordEditing_InheritPrice"), val, StringComparison.InvariantCultureIgnoreCase) ? null : val;
                                if (!SEMEditingUtils.ParseFloat(val, out price))
                                {
                                    success = false;
                                    invalidValueMessage = string.Format("{0}：'{1}' 不是一个有效的出价。", ImportManagerBase.FindKeyByValue(NeedColumns, FenvitorKeywordProperty.Price.ToString()), val);
                                    sb.AppendLine(invalidValueMessage);
                                }
                                // Price is assigned only for a non-null, non-zero result, so a
                                // cell of "0" leaves the keyword's Price as created, while "1.5"
                                // sets 1.5.
                                if (price != null && price.Value != 0)
                                {
                                    keyword.Price = price;
                                }
                                break;
                            case FenvitorKeywordProperty.DestinationUrl:
                                // An empty URL is not rejected here, unlike in the ad importer;
                                // the empty string still passes through AutoHttpPrefix.
                                keyword.DestinationUrl = SEMEditingUtils.AutoHttpPrefix(val);
                                break;
                            case FenvitorKeywordProperty.Pause:
                                // SetPause yields a nullable flag; a value it cannot read sets
                                // Pause to null instead of failing the row.
                                var pause = val.SetPause();
                                if (pause.HasValue)
                                    keyword.Pause = pause.Value;
                                else
                                    keyword.Pause = null;
                                break;
                            case FenvitorKeywordProperty.ParentCampaignName:
                                // When IsSpecifyParentColumns is set, the preset name replaces the
                                // cell, but only when this column is mapped; the empty check then
                                // applies to the preset value.
                                if (IsSpecifyParentColumns)
                                {
                                    parentCampaignName = SpecifyParentCampaignName;
                                }
                                else
                                {
                                    parentCampaignName = val;
                                }
                                if (string.IsNullOrEmpty(parentCampaignName))
                                {
                                    success = false;
                                    sb.AppendLine("推广计划的名字不能为空。");
                                }
                                break;
                            case FenvitorKeywordProperty.ParentAdGroupName:
                                if (IsSpecifyParentColumns)
                                {
                                    parentAdGroupName = SpecifyParentAdGroupName;
                                }
                                else
                                {
                                    parentAdGroupName = val;
                                }
                                if (string.IsNullOrEmpty(parentAdGroupName))
                                {
                                    success = false;
                                    sb.AppendLine("推广组的名字不能为空。");
                                }
                                break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            // The parent is built after the loop because the campaign and group cells can sit in
            // any column order and both names are needed together.
            keyword.Parent = FenvitorKeywordEditingUtils.CreateLeafObjectParentByName(CurrentAccount, parentCampaignName, parentAdGroupName);
            keyword.AccountId = CurrentAccount.AccountId;
            result.Success = success;
            // The keyword is returned whether or not the row passed; callers use result.Success to
            // tell them apart, and the joined messages are kept under the row index.
            if (!result.Success)
            {
                InvalidReasons.Add(row, sb.ToString());
            }
            return keyword;
        }

        /// <summary>
        /// 可对比字符串
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public override string ComparableString(SEMObjectBase a)
        {
            // The cast requires a FenvitorKeyword. Only the campaign, the lowercased group and the
            // name form the key, with no trailing newline. Keywords that differ only in match
            // type, price or URL therefore compare as equal.
            FenvitorKeyword keyword = (FenvitorKeyword)a;
            StringBuilder sb = new StringBuilder();
            // E.g. campaign "C", group "Shoes" and name "red" give "C", "shoes" and "red" joined
            // by Environment.NewLine, with nothing after the name.
            sb.Append(keyword.Parent.Parent.Name).Append(Environment.NewLine)
                .Append(keyword.Parent.Name.ToLowerInvariant()).Append(Environment.NewLine)
                .Append(keyword.Name);
            return sb.ToString();
        }
    }
}
