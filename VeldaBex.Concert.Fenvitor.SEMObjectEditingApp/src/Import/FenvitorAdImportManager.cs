/*
 * Turns one row of a two-dimensional import array into a FenvitorAd for the import flow run by
 * ImportManagerBase. CreateNeedColumns pairs header captions with FenvitorAdProperty names.
 * Convert then walks the row's cells by their offset from startColumn, looks up a property name
 * for each offset through ArrayPropertyMapping, and checks and stores each value. Error text
 * collects in one StringBuilder and is recorded in InvalidReasons under the row index when any
 * check fails. Campaign and group names gathered from the cells, or preset through the
 * specify-parent settings, are turned into a parent for CurrentAccount after the loop.
 * ComparableString gives a newline-joined text key over the parents and ad fields.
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
    /// 创意导入管理器
    /// </summary>
    public class FenvitorAdImportManager : ImportManagerBase
    {
        /// <summary>
        /// 创意导入管理器
        /// </summary>
        /// <param name="objectProvider"></param>
        public FenvitorAdImportManager(ISEMObjectsProvider objectProvider)
            :base(objectProvider)
        {
        }

        /// <summary>
        /// Keys are localized header captions and values are FenvitorAdProperty names; Convert reads
        /// the values back through ArrayPropertyMapping.
        /// </summary>
        public override Dictionary<string, string> CreateNeedColumns()
        {
            // Convert looks each cell up by offset through ArrayPropertyMapping, so the order of
            // entries here does not fix where a column must sit in the sheet; Convert only caps
            // how many columns it reads at NeedColumns.Count.
            return new Dictionary<string, string>
            {
                { SR.GetString("CampaignGrid_NameCaption"), FenvitorAdProperty.ParentCampaignName.ToString() },
                { SR.GetString("AdGroupGrid_AdGroupNameCaption"), FenvitorAdProperty.ParentAdGroupName.ToString() },
                { SR.GetString("AdColumn_Title"), FenvitorAdProperty.Title.ToString() },
                { SR.GetString("AdColumn_Description1"), FenvitorAdProperty.Description.ToString() },
                { SR.GetString("AdColumn_LinkUrl"), FenvitorAdProperty.DestinationUrl.ToString() },
                { SR.GetString("AdColumn_ShowUrl"), FenvitorAdProperty.DisplayUrl.ToString() },
                { SR.GetString("ImportExport_Ad_Pause"),  FenvitorAdProperty.Pause.ToString() },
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
                { SR.GetString("CampaignGrid_NameCaption"), FenvitorAdProperty.ParentCampaignName.ToString() },
                { SR.GetString("AdGroupGrid_AdGroupNameCaption"), FenvitorAdProperty.ParentAdGroupName.ToString() }
            };
        }

        /// <summary>
        /// 获取必须的列字段
        /// </summary>
        /// <returns></returns>
        public override string[] GetRequiredColumns()
        {
            // The one required caption is returned lowercased, so any header compared against it
            // must be lowercased too.
            return new[] { SR.GetString("AdColumn_Title").ToLowerInvariant() };
        }

        /// <summary>
        /// 获取模板文件中含有的父节点列
        /// </summary>
        /// <returns>返回指定字段中含有父层级,未指定字段则返回空集</returns>
        public override Dictionary<string, string> GetParentColumns()
        {
            // Unlike CreateParentColumns, the values here are fixed strings and not
            // FenvitorAdProperty names.
            return new Dictionary<string, string>
                       {
                           { SR.GetString("CampaignGrid_NameCaption"), "Campaign_16" }, 
                           { SR.GetString("AdGroupGrid_AdGroupNameCaption"), "AdGroup_16" } 
                       };
        }

        /// <summary>
        /// 将数据行转换为创意对象
        /// </summary>
        /// <param name="array">原始数据行</param>
        /// <param name="row">当前行</param>
        /// <param name="startColumn">起始列</param>
        /// <param name="result">转换结果</param>
        /// <returns></returns>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ImportConvertResult result)
        {
            // Both names stay empty unless a parent column is mapped for this row; with no such
            // column no message is added and the empty names still reach
            // CreateLeafObjectParentByName.
            string parentCampaignName = string.Empty;
            string parentAdGroupName = string.Empty;
            // The loop reads at most count cells from startColumn; e.g. 7 needed columns, an array
            // 10 wide and startColumn 1 give count 7 and end 8, so columns 1 to 7 are read.
            int count = Math.Min(NeedColumns.Count, array.GetLength(1));
            bool success = true;
            FenvitorAd ad = FenvitorAdEditingUtils.CreateAd();
            result = new ImportConvertResult();
            result.Success = true;
            ad.Name = string.Empty;

            StringBuilder sb = new StringBuilder();
            string message;
            int end = count + startColumn;
            var type = typeof(FenvitorAdProperty);
            // The names are fetched once per call so each mapped name can be checked before
            // Enum.Parse, which throws on a name the enum does not define.
            var names = Enum.GetNames(type);
            for (int i = startColumn; i < end; i++)
            {
                // Mapping keys are offsets from startColumn, not absolute column indexes; an
                // offset with no mapping is skipped.
                if (ArrayPropertyMapping.ContainsKey(i - startColumn))
                {
                    FenvitorAdProperty? p = null;
                    var name = ArrayPropertyMapping[i - startColumn];
                    // A mapped name that is not a FenvitorAdProperty member leaves p null, so that
                    // cell is read but otherwise ignored.
                    if (names.Contains(name))
                    {
                        p = (FenvitorAdProperty)Enum.Parse(type, name);
                    }
                    // A null cell becomes the empty string and any other value is trimmed, so a
                    // cell holding only spaces counts as empty in the checks below.
                    var val = array.GetValue(row, i) == null ? string.Empty : array.GetValue(row, i).ToString().Trim();
                    if (p.HasValue)
                    {
                        // The illegal-character check runs for every mapped property before its
                        // own case, so one cell can add both this message and a case-specific one;
                        // every message for the row accumulates in sb.
                        if (IsContainIllegalCharacters(val, GetColumnName(p.Value.ToString()), out message))
                        {
                            success = false;
                            sb.AppendLine(message);
                        }

                        switch (p.Value)
                        {
                            case FenvitorAdProperty.Title:
                                ad.Title = val;
                                if (string.IsNullOrEmpty(ad.Name))
                                {
                                    success = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString("AdColumn_Title")));
                                }
                                break;
                            
                            case FenvitorAdProperty.Description:
                                // The description is stored even when empty, while the two URL
                                // cases below leave the ad's value as created when the cell is
                                // empty.
                                ad.Description1 = val;
                                if (string.IsNullOrEmpty(val))
                                {
                                    success = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString("AdColumn_Description1")));
                                }
                                break;
                            
                            case FenvitorAdProperty.DisplayUrl:
                                if (string.IsNullOrEmpty(val))
                                {
                                    success = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString("AdColumn_ShowUrl")));
                                }
                                else
                                {
                                    ad.DisplayUrl = val;
                                }
                                break;
                            
                            case FenvitorAdProperty.DestinationUrl:
                                if (string.IsNullOrEmpty(val))
                                {
                                    success = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString("AdColumn_LinkUrl")));
                                }
                                else
                                {
                                    // Only the destination URL passes through AutoHttpPrefix; the
                                    // display URL above is stored as typed.
                                    ad.DestinationUrl = SEMEditingUtils.AutoHttpPrefix(val);
                                }
                                break;
                            case FenvitorAdProperty.Pause:
                                // SetPause yields a nullable flag; a value it cannot read sets
                                // Pause to null instead of failing the row.
                                var pause = val.SetPause();
                                if (pause.HasValue)
                                    ad.Pause = pause.Value;
                                else
                                    ad.Pause = null;
                                break;
                            case FenvitorAdProperty.ParentCampaignName:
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
                            case FenvitorAdProperty.ParentAdGroupName:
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
            // any column order, and both names are needed together.
            ad.Parent = FenvitorKeywordEditingUtils.CreateLeafObjectParentByName(CurrentAccount, parentCampaignName, parentAdGroupName);
            ad.AccountId = CurrentAccount.AccountId;
            result.Success = success;
            // The ad is returned whether or not the row passed; callers tell valid from invalid
            // rows by result.Success, and the joined messages are kept under the row index.
            if (!result.Success)
            {
                InvalidReasons.Add(row, sb.ToString());
            }
            return ad;
        }

        /// <summary>
        /// 可对比字符串
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public override string ComparableString(SEMObjectBase a)
        {
            // The cast requires a FenvitorAd. The group name and destination URL are lowercased while
            // the other fields keep their case, so rows differing only in those two fields' letter
            // case compare as equal.
            FenvitorAd ad = (FenvitorAd)a;
            StringBuilder sb = new StringBuilder();
            sb.Append(ad.Parent.Parent.Name).Append(Environment.NewLine)
                .Append(ad.Parent.Name.ToLowerInvariant()).Append(Environment.NewLine)
                .Append(ad.Title).Append(Environment.NewLine)
                .Append(ad.Description1).Append(Environment.NewLine)
                .Append(ad.DestinationUrl.ToLowerInvariant()).Append(Environment.NewLine)
                .Append(ad.DisplayUrl).Append(Environment.NewLine);
            return sb.ToString();
        }
    }
}
