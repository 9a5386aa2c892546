/*
 * Turns one row of a two-dimensional import array into a FenvitorSublinkAd for the import flow run
 * by ImportManagerBase. CreateNeedColumns pairs captions with property names. Convert parses each
 * mapped name only against FenvitorSublinkAdProperty, then checks and stores the sublink text,
 * URL, pause flag and parent names. Messages for failed checks are gathered per row and stored in
 * InvalidReasons under the row index. After the loop the collected campaign and group names become
 * the parent under CurrentAccount. ComparableString keys a sublink by its parents, text and URL.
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
    /// 比翼子链导入管理器
    /// </summary>
    public class FenvitorSublinkAdImportManager : ImportManagerBase
    {
        /// <summary>
        /// 比翼子链导入管理器
        /// </summary>
        /// <param name="objectProvider"></param>
        public FenvitorSublinkAdImportManager(ISEMObjectsProvider objectProvider)
            : base(objectProvider)
        {
        }

        /// <summary>
        /// The parent entries hold FenvitorAdProperty names while the rest hold
        /// FenvitorSublinkAdProperty names, and Convert parses every name against
        /// FenvitorSublinkAdProperty alone, so the parent cases run only where both enums define
        /// those names. The four sublink captions are fixed strings and not looked up through SR.
        /// </summary>
        public override Dictionary<string, string> CreateNeedColumns()
        {
            return new Dictionary<string, string>
            {
                { SR.GetString("CampaignGrid_NameCaption"), FenvitorAdProperty.ParentCampaignName.ToString() },
                { SR.GetString("AdGroupGrid_AdGroupNameCaption"), FenvitorAdProperty.ParentAdGroupName.ToString() },
                { "比翼子链文字", FenvitorSublinkAdProperty.Sublink.ToString() },
                { "比翼子链URL", FenvitorSublinkAdProperty.SublinkURL.ToString() },
                { "比翼子链状态", FenvitorSublinkAdProperty.Status.ToString() },
                { "启用/暂停", FenvitorSublinkAdProperty.Pause.ToString() },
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
            // This caption is a fixed string, neither fetched through SR nor lowercased as in the
            // other importers.
            return new[] { "比翼子链" };
        }

        /// <summary>
        /// 获取模板文件中含有的父节点列
        /// </summary>
        /// <returns>返回指定字段中含有父层级,未指定字段则返回空集</returns>
        public override Dictionary<string, string> GetParentColumns()
        {
            // Unlike CreateParentColumns, the values here are fixed strings and not property
            // names.
            return new Dictionary<string, string>
                       {
                           { SR.GetString("CampaignGrid_NameCaption"), "Campaign_16" }, 
                           { SR.GetString("AdGroupGrid_AdGroupNameCaption"), "AdGroup_16" } 
                       };
        }

        /// <summary>
        /// Reads the row's mapped cells into a new FenvitorSublinkAd and appends one message for
        /// each failed check. It then builds the parent from the collected names and records the
        /// messages under the row when any check failed.
        /// </summary>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ImportConvertResult result)
        {
            // Both names stay empty unless a parent column is mapped; with no such column no
            // message is added and the empty names still reach CreateLeafObjectParentByName.
            string parentCampaignName = string.Empty;
            string parentAdGroupName = string.Empty;
            // The loop reads at most count cells from startColumn; e.g. 6 needed columns and an
            // array 10 wide give count 6.
            int count = Math.Min(NeedColumns.Count, array.GetLength(1));
            bool success = true;
            FenvitorSublinkAd ad = FenvitorAdEditingUtils.CreateSublinkAd();
            result = new ImportConvertResult();
            result.Success = true;
            // Name is never filled from a cell in this method, so every converted sublink has an
            // empty name.
            ad.Name = string.Empty;

            StringBuilder sb = new StringBuilder();
            string message;
            int end = count + startColumn;
            var type = typeof(FenvitorSublinkAdProperty);
            // The names are fetched once per call so each mapped name can be checked before
            // Enum.Parse, which throws on a name the enum does not define.
            var names = Enum.GetNames(type);
            for (int i = startColumn; i < end; i++)
            {
                if (ArrayPropertyMapping.ContainsKey(i - startColumn))
                {
                    FenvitorSublinkAdProperty? p = null;
                    var name = ArrayPropertyMapping[i - startColumn];
                    // Names outside FenvitorSublinkAdProperty leave p null and the cell is ignored.
                    if (names.Contains(name))
                    {
                        p = (FenvitorSublinkAdProperty)Enum.Parse(type, name);
                    }
                    // A null cell becomes the empty string and any other value is trimmed, so a
                    // cell of spaces counts as empty below.
                    var val = array.GetValue(row, i) == null ? string.Empty : array.GetValue(row, i).ToString().Trim();
                    if (p.HasValue)
                    {
                        // This check runs for every mapped property before its own case, so one
                        // cell can add two messages to sb.
                        if (IsContainIllegalCharacters(val, GetColumnName(p.Value.ToString()), out message))
                        {
                            success = false;
                            sb.AppendLine(message);
                        }

                        // Status has a caption in CreateNeedColumns but no case here, so its cell
                        // only goes through the illegal-character check.
                        switch (p.Value)
                        {
                            case FenvitorSublinkAdProperty.Sublink:
                                // The text is stored even when empty; only the added message and
                                // the success flag mark the row as failed.
                                ad.Sublink = val;
                                if (string.IsNullOrEmpty(val))
                                {
                                    success = false;
                                    sb.AppendLine("比翼子链文字 不能为空。");
                                }
                                break;
                            case FenvitorSublinkAdProperty.SublinkURL:
                                // The URL is stored as typed, with no AutoHttpPrefix call, and is
                                // kept even when empty.
                                ad.SublinkURL = val;
                                if (string.IsNullOrEmpty(val))
                                {
                                    success = false;
                                    sb.AppendLine("比翼子链URL 不能为空。");
                                }
                                break;
                            case FenvitorSublinkAdProperty.Pause:
                                // Unlike the ad and keyword importers, a pause value SetPause
                                // cannot read becomes false, not null.
                                var pause = val.SetPause();
                                if (pause != null && pause.HasValue)
                                    ad.Pause = pause.Value;
                                else
                                    ad.Pause = false;
                                break;
                            case FenvitorSublinkAdProperty.ParentCampaignName:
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
                            case FenvitorSublinkAdProperty.ParentAdGroupName:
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
            ad.Parent = FenvitorKeywordEditingUtils.CreateLeafObjectParentByName(CurrentAccount, parentCampaignName, parentAdGroupName);
            ad.AccountId = CurrentAccount.AccountId;
            result.Success = success;
            // The sublink is returned whether or not the row passed; callers use result.Success,
            // and the joined messages are kept under the row index.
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
            // The cast requires a FenvitorSublinkAd. Only the group name is lowercased, so sublink
            // text and URL compare with case preserved.
            FenvitorSublinkAd ad = (FenvitorSublinkAd)a;
            StringBuilder sb = new StringBuilder();
            sb.Append(ad.Parent.Parent.Name).Append(Environment.NewLine)
                .Append(ad.Parent.Name.ToLowerInvariant()).Append(Environment.NewLine)
                .Append(ad.Sublink).Append(Environment.NewLine)
                .Append(ad.SublinkURL).Append(Environment.NewLine);
            return sb.ToString();
        }
    }
}
