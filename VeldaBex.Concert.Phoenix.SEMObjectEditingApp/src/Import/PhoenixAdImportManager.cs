/*
 * Turns one row of an imported two-dimensional grid into a PhoenixAd and collects each validation
 * problem in that row instead of stopping at the first. The column tables give the
 * caption-to-property maps that Convert works from. Convert reads each cell through
 * ArrayPropertyMapping, which is keyed by the column's offset from startColumn and yields a
 * PhoenixAdProperty name. Each cell is trimmed, checked for illegal characters and copied to the
 * ad by a per-property rule, while campaign and ad group names are gathered and turned into the
 * ad's parent only after the loop. A failed row still returns an ad, with result.Success false and
 * its messages stored in InvalidReasons under the row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjectEditing.Import;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Import
{
    public class PhoenixAdImportManager : ImportManagerBase
    {
        public PhoenixAdImportManager(ISEMObjectsProvider objectProvider)
            : base(objectProvider)
        { }
        /// <summary>
        /// Keys are localized captions from SR and values are PhoenixAdProperty names, the same
        /// kind of names Convert parses out of ArrayPropertyMapping. The collection initializer
        /// throws ArgumentException if two captions resolve to the same text.
        /// </summary>
        public override Dictionary<string, string> CreateNeedColumns()
        {
            return new Dictionary<string, string> 
            { 
                 { SR.GetString(StringResId.CampaignGrid_NameCaption),PhoenixAdProperty.Campaign_Name.ToString() },
                 { SR.GetString(StringResId.AdGroupGrid_AdGroupNameCaption),PhoenixAdProperty.AdGroup_Name.ToString() },
                 { SR.GetString(StringResId.AdColumn_Title),PhoenixAdProperty.Title.ToString() },
                 { SR.GetString(StringResId.AdColumn_Description1),PhoenixAdProperty.Description1.ToString() },
                 { SR.GetString(StringResId.AdColumn_Description2),PhoenixAdProperty.Description2.ToString() },
                 { SR.GetString(StringResId.AdColumn_LinkUrl),PhoenixAdProperty.PcLinkUrl.ToString() },
                 { SR.GetString(StringResId.AdColumn_ShowUrl),PhoenixAdProperty.PcShowUrl.ToString() },
                 { SR.GetString(StringResId.AdColumn_MLinkUrl),PhoenixAdProperty.MobileLinkUrl.ToString() },
                 { SR.GetString(StringResId.AdColumn_MShowUrl),PhoenixAdProperty.MobileShowUrl.ToString() },
                 { SR.GetString(StringResId.ImportExport_Ad_Pause),PhoenixAdProperty.Pause.ToString() },
            };

        }
        /// <summary>
        /// Holds just the campaign and ad group captions, with the same values as their entries in
        /// CreateNeedColumns.
        /// </summary>
        public override Dictionary<string, string> CreateParentColumns()
        {
            return new Dictionary<string, string>
            {
                 { SR.GetString(StringResId.CampaignGrid_NameCaption),PhoenixAdProperty.Campaign_Name.ToString() },
                 { SR.GetString(StringResId.AdGroupGrid_AdGroupNameCaption),PhoenixAdProperty.AdGroup_Name.ToString() }
            };
        }
        /// <summary>
        /// Title is the only required column. Its caption is lower-cased with the invariant
        /// culture, unlike the dictionary keys above.
        /// </summary>
        public override string[] GetRequiredColumns()
        {
            return new[] { SR.GetString(StringResId.AdColumn_Title).ToLowerInvariant() };
        }
        /// <summary>
        /// Uses the same two captions as CreateParentColumns, but maps them to the fixed strings
        /// "Campaign_16" and "AdGroup_16" rather than to enum names.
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
        /// Returns a new ad even when validation fails, so callers must check result.Success, which
        /// gets its final value only after all columns have been visited.
        /// </summary>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ImportConvertResult result)
        {

            string parentCampaignName = string.Empty;
            string parentAdGroupName = string.Empty;
            // Never reads more columns than NeedColumns lists or the grid's second dimension
            // holds: with 10 needed columns and an 8-column grid, columnCount is 8 and offsets 0
            // through 7 are visited.
            var columnCount = Math.Min(NeedColumns.Count(), array.GetLength(1));
            bool convertSuccess = true;
            var ad = PhoenixAdEditingUtils.CreateAd();
            result = new ImportConvertResult();
            result.Success = true;

            ad.Name = string.Empty;
            StringBuilder sb = new StringBuilder();
            string valueDescription;
            for (int i = startColumn; i < columnCount + startColumn; i++)
            {
                // Offsets with no mapping are skipped, so extra spreadsheet columns are ignored.
                if (ArrayPropertyMapping.ContainsKey(i - startColumn))
                {
                    PhoenixAdProperty? columnProperty = null;
                    string strColumnProperty = ArrayPropertyMapping[i - startColumn];
                    var enumType = typeof(PhoenixAdProperty);
                    // Checking the name list first means a mapping value that is not a
                    // PhoenixAdProperty name leaves columnProperty null, and the cell is ignored
                    // instead of Enum.Parse throwing.
                    var enumStrs = Enum.GetNames(enumType);
                    if (enumStrs.Contains(strColumnProperty))
                    {
                        columnProperty = (PhoenixAdProperty)Enum.Parse(enumType, strColumnProperty);
                    }
                    // A null cell becomes the empty string, so the empty checks below treat blank
                    // and missing cells alike.
                    var value = array.GetValue(row, i) == null ? string.Empty : array.GetValue(row, i).ToString().Trim();

                    if (columnProperty != null)
                    {
                        // The illegal-character check runs for every recognised property before
                        // that property's own rule, and its message is added on top of any message
                        // the case adds.
                        if (IsContainIllegalCharacters(value, GetColumnName(columnProperty.Value.ToString()), out valueDescription))
                        {
                            convertSuccess = false;
                            sb.AppendLine(valueDescription);
                        }
                        switch (columnProperty.Value)
                        {
                            case PhoenixAdProperty.Title:
                                ad.Title = value;
                                if (string.IsNullOrEmpty(ad.Name))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString(StringResId.AdColumn_Title)));
                                }
                                break;
                            // Description1 must be non-empty, while Description2 below accepts an
                            // empty value.
                            case PhoenixAdProperty.Description1:
                                ad.Description1 = value;
                                if (string.IsNullOrEmpty(value))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString(StringResId.AdColumn_Description1)));
                                }
                                break;
                            case PhoenixAdProperty.Description2:
                                ad.Description2 = value;
                                break;
                            // An empty display URL is reported and leaves PcShowUrl untouched.
                            // Otherwise the value goes through AutoRemoveHttpPrefix with false as
                            // its second argument.
                            case PhoenixAdProperty.PcShowUrl:
                                if (string.IsNullOrEmpty(value))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString(StringResId.AdColumn_ShowUrl)));
                                }
                                else
                                {
                                    ad.PcShowUrl = SEMEditingUtils.AutoRemoveHttpPrefix(value, false);
                                }
                                break;
                            // The PC link URL is also required, but it is passed through
                            // AutoHttpPrefix instead.
                            case PhoenixAdProperty.PcLinkUrl:
                                if (string.IsNullOrEmpty(value))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("{0} 不能为空。", SR.GetString(StringResId.AdColumn_LinkUrl)));
                                }
                                else
                                {
                                    ad.PcLinkUrl = SEMEditingUtils.AutoHttpPrefix(value);
                                }
                                break;
                            // The mobile URLs have no empty check and take whatever the helpers
                            // return for the trimmed cell, even an empty one.
                            case PhoenixAdProperty.MobileShowUrl:
                                ad.MobileShowUrl = SEMEditingUtils.AutoRemoveHttpPrefix(value, false);
                                break;
                            case PhoenixAdProperty.MobileLinkUrl:
                                ad.MobileLinkUrl = SEMEditingUtils.AutoHttpPrefix(value);
                                break;
                            // SetPause yields a nullable bool. A null result is reported under the
                            // caption that FindKeyByValue finds in NeedColumns for Pause, with the
                            // cell text quoted.
                            case PhoenixAdProperty.Pause:
                                var boolStatus = value.SetPause();
                                if (boolStatus == null || !boolStatus.HasValue)
                                {
                                    convertSuccess = false;
                                    var str = string.Format("{0}：'{1}' 不是一个有效的暂停或启用状态。", FindKeyByValue(NeedColumns, PhoenixAdProperty.Pause.ToString()), value);
                                    sb.AppendLine(str);
                                }
                                else
                                {
                                    ad.Pause = boolStatus;
                                }
                                break;
                            case PhoenixAdProperty.Campaign_Name:
                                // When parent columns are specified, SpecifyParentCampaignName
                                // replaces the cell value, but only when this column is mapped.
                                // With no Campaign_Name column, parentCampaignName stays empty and
                                // no message is added for it.
                                if (IsSpecifyParentColumns)
                                {
                                    parentCampaignName = SpecifyParentCampaignName;
                                }
                                else
                                {
                                    parentCampaignName = value;
                                }
                                // The empty check runs on the chosen name, so an empty specified
                                // name fails the row just as an empty cell does.
                                if (string.IsNullOrEmpty(parentCampaignName))
                                {
                                    convertSuccess = false;
                                    sb.AppendLine(string.Format("推广计划的名字不能为空。"));
                                }
                                break;
                            case PhoenixAdProperty.AdGroup_Name:
                                // Follows the same selection and empty rule as the campaign name,
                                // using SpecifyParentAdGroupName.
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
            // The parent is built after the loop because the campaign and ad group columns can
            // come in any order. It is assigned even to rows that failed.
            ad.Parent = PhoenixKeywordEditingUtils.CreateLeafObjectParentByName(CurrentAccount, parentCampaignName, parentAdGroupName);
            result.Success = convertSuccess;
            // Messages are kept only for failed rows, keyed by row index, with the AppendLine
            // calls separating one message from the next.
            if (!result.Success)
            {
                InvalidReasons.Add(row, sb.ToString());
            }
            return ad;
        }
        /// <summary>
        /// Builds a newline-separated key from campaign name, ad group name, title, both
        /// descriptions, PC link URL and PC display URL. The cast throws InvalidCastException for
        /// anything that is not a PhoenixAd.
        /// </summary>
        public override string ComparableString(SEMObjectBase a)
        {
            var ad = (PhoenixAd)a;
            StringBuilder sb = new StringBuilder();
            // Only the ad group name and PC link URL are lower-cased, so groups "Shoes" and
            // "shoes" give the same string, while campaign names differing only in case do not.
            // Mobile URLs and Pause are not included.
            sb.Append(ad.Parent.Parent.Name).Append(Environment.NewLine)
              .Append(ad.Parent.Name.ToLowerInvariant()).Append(Environment.NewLine)
              .Append(ad.Title).Append(Environment.NewLine)
              .Append(ad.Description1).Append(Environment.NewLine)
              .Append(ad.Description2).Append(Environment.NewLine)
              .Append(ad.PcLinkUrl.ToLowerInvariant()).Append(Environment.NewLine)
              .Append(ad.PcShowUrl).Append(Environment.NewLine);
            return sb.ToString();
        }

        static int ComparableKey = 0;

    }
}
