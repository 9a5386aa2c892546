using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeldaBex.PhoenixManagementObjects.Design.ImportManager;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    /// <summary>
    /// Finds the campaign and ad group a row of keywords or ads goes under, by name and ignoring
    /// case: an existing one, one already made during this import, or a new one, which is recorded
    /// so later rows reuse it.
    /// </summary>
    internal static class AdGroupParentFinder
    {
        public static SEMObjectBase Find(ReadExcelManagerBase manager, SEMObjectBase parent, string campaignName, string adGroupName)
        {
            SEMObjectBase campaign = parent.Children.FirstOrDefault(c => c.Name.Equals(campaignName, StringComparison.CurrentCultureIgnoreCase))
                ?? manager.FindFromNewCampaigns(campaignName);
            if (campaign == null)
            {
                PhoenixCampaign newCampaign = PhoenixObjectUtils.CreateCampaign(parent);
                newCampaign.Name = campaignName;
                newCampaign.Parent = parent;
                manager.NewCampaigns.Add(newCampaign);
                campaign = newCampaign;
            }
            SEMObjectBase adGroup = campaign.Children.FirstOrDefault(g => g.Name.Equals(adGroupName, StringComparison.CurrentCultureIgnoreCase))
                ?? manager.FindFromNewAdgroups(adGroupName, campaignName);
            if (adGroup == null)
            {
                PhoenixAdGroup newAdGroup = PhoenixObjectUtils.CreateAdGroup(adGroupName);
                newAdGroup.Parent = campaign;
                manager.NewAdGroups.Add(newAdGroup);
                adGroup = newAdGroup;
            }
            return adGroup;
        }

        /// <summary>
        /// The cell text of the row, or of the single cell when only one was given.
        /// </summary>
        public static string GetCell(Array array, int row, int column)
        {
            object value = SEMObjectDesignUtils.GetIsOneCell(array) ? array.GetValue(0, 0) : array.GetValue(row, column);
            return value == null ? string.Empty : value.ToString();
        }
    }

    /// <summary>
    /// Reads keyword rows from a spreadsheet array, checks field lengths, and attaches each valid
    /// keyword to its ad group.
    /// </summary>
    public class ReadPhoenixKeywordManager : ReadExcelManagerBase
    {
        public ReadPhoenixKeywordManager(ExParameter expara)
            : base(expara)
        {
            // Campaign, ad group and keyword are required when the parent columns are present.
            this.requiredColumnCountIncludeParent = 3;
        }

        public override void CreateNeedColumns()
        {
            NeedColumns = new Dictionary<string, string>();
            NeedColumns.Add(SR.Campaign_Column_Name, PhoenixKeywordProperty.CampaignName.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name, PhoenixKeywordProperty.AdGroupName.ToString());
            NeedColumnExcludeParent = new Dictionary<string, string>();
            foreach (Dictionary<string, string> columns in new[] { NeedColumns, NeedColumnExcludeParent })
            {
                columns.Add(SR.Keyword_Column_Name, PhoenixKeywordProperty.Keyword.ToString());
                columns.Add(SR.Keyword_Column_Type, PhoenixKeywordProperty.MatchType.ToString());
                columns.Add(SR.Keyword_Column_Price, PhoenixKeywordProperty.Price.ToString());
                columns.Add(SR.Keyword_Column_LinkUrl, PhoenixKeywordProperty.LinkUrl.ToString());
                columns.Add(SR.Keyword_Column_Paused, PhoenixKeywordProperty.Paused.ToString());
            }

            this.IgnoreViewColumns = new Dictionary<string, string>();
            IgnoreViewColumns.Add(SR.Campaign_Column_Name, PhoenixKeywordProperty.CampaignName.ToString());
            IgnoreViewColumns.Add(SR.AdGroup_Column_Name, PhoenixKeywordProperty.AdGroupName.ToString());
            IgnoreViewColumns.Add(SR.Keyword_Column_Name, PhoenixKeywordProperty.Keyword.ToString());
        }

        /// <summary>
        /// Columns left out of the sheet stay null on the keyword, so Update can tell them apart.
        /// </summary>
        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ValidationResult result)
        {
            PhoenixOrderItem keyword = PhoenixObjectUtils.CreateKeyword();
            keyword.Pause = null;
            keyword.MatchType = null;
            string campaignName = string.Empty;
            string adGroupName = string.Empty;
            StringBuilder invalidText = new StringBuilder();
            int columnLength = Math.Min(GetColumnLength(), array.GetLength(1));
            int length;

            for (int column = 0; column < columnLength; column++)
            {
                string propertyName;
                if (!ArrayPropertyMapping.TryGetValue(column - startColumn + 1, out propertyName))
                {
                    continue;
                }
                PhoenixKeywordProperty property = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), propertyName);
                string value = AdGroupParentFinder.GetCell(array, row, column);
                if (!ImportValidation.IsValidLength(property, value, out length))
                {
                    invalidText.AppendLine(SR.Validation_Lenth(SEMObjectDesignUtils.FindKeyByValue(NeedColumns, propertyName), length.ToString()));
                }
                InputFlags[propertyName] = true;
                switch (property)
                {
                    case PhoenixKeywordProperty.CampaignName:
                        campaignName = value;
                        break;
                    case PhoenixKeywordProperty.AdGroupName:
                        adGroupName = value;
                        break;
                    case PhoenixKeywordProperty.Keyword:
                        keyword.Keyword = value;
                        break;
                    case PhoenixKeywordProperty.MatchType:
                        keyword.MatchType = PhoenixObjectUtils.GetKeywordTypeAllowNull(value);
                        break;
                    case PhoenixKeywordProperty.Price:
                        keyword.Price = PhoenixObjectUtils.GetPrice(value);
                        break;
                    case PhoenixKeywordProperty.LinkUrl:
                        keyword.LinkUrl = value;
                        break;
                    case PhoenixKeywordProperty.Paused:
                        keyword.Pause = PhoenixObjectUtils.GetPausedAllowNull(value);
                        array.SetValue(PhoenixObjectUtils.GetPaused(keyword.Pause), row, column);
                        break;
                }
            }

            result = new ValidationResult();
            result.Success = invalidText.Length == 0;
            if (!result.Success)
            {
                InvalidReasons.Add(row, invalidText.ToString());
            }
            else
            {
                keyword.Parent = TemplateParameter.IncludeParent
                    ? FindParent(TemplateParameter.DestParent, campaignName, adGroupName)
                    : TemplateParameter.DestParent;
            }
            return keyword;
        }

        public override SEMObjectBase FindParent(SEMObjectBase parent, string campaignName, string adGroupName)
        {
            return AdGroupParentFinder.Find(this, parent, campaignName, adGroupName);
        }

        /// <summary>
        /// Only the columns the sheet carried overwrite the existing keyword.
        /// </summary>
        public override void Update(SEMObjectBase oldObj, SEMObjectBase newObj)
        {
            PhoenixOrderItem keyword = (PhoenixOrderItem)oldObj;
            PhoenixOrderItem input = (PhoenixOrderItem)newObj;
            if (!TemplateParameter.Expara.Negative)
            {
                if (InputFlags[PhoenixKeywordProperty.MatchType.ToString()])
                    keyword.MatchType = input.MatchType;
                if (InputFlags[PhoenixKeywordProperty.Price.ToString()])
                    keyword.Price = input.Price;
                if (InputFlags[PhoenixKeywordProperty.LinkUrl.ToString()])
                    keyword.LinkUrl = input.LinkUrl;
            }
            if (TemplateParameter.Expara.Negative || InputFlags[PhoenixKeywordProperty.Paused.ToString()])
                keyword.Pause = input.Pause;
            keyword.LocalState = input.LocalState;
        }

        /// <summary>
        /// Lists the keywords already in the account as ignored rows, in the sheet's column order.
        /// </summary>
        public override void RevertIgnoredObject(string message)
        {
            Dictionary<string, string> columns = TemplateParameter.IncludeParent ? NeedColumns : NeedColumnExcludeParent;
            if (ReadObject.UnRecognizedTable == null || ReadObject.UnRecognizedTable.Columns.Count - 1 < columns.Count)
            {
                return;
            }
            foreach (PhoenixOrderItem keyword in ReadObject.DuplicateInAccount.OfType<PhoenixOrderItem>())
            {
                DataRow row = ReadObject.UnRecognizedTable.NewRow();
                int colIndex = 0;
                if (TemplateParameter.IncludeParent)
                {
                    row[colIndex++] = keyword.Parent.Parent.Name;
                    row[colIndex++] = keyword.Parent.Name;
                }
                row[colIndex++] = keyword.Keyword;
                row[colIndex++] = PhoenixObjectUtils.GetKeywordType(keyword.MatchType);
                row[colIndex++] = PhoenixObjectUtils.GetKeywordPrice(keyword);
                row[colIndex++] = keyword.LinkUrl;
                row[colIndex++] = PhoenixObjectUtils.GetPaused(keyword.Pause);
                row[colIndex] = message;
                ReadObject.UnRecognizedTable.Rows.Add(row);
            }
            ReadObject.DuplicateInAccount.Clear();
        }

        public override string[] GetRequiredColumns()
        {
            if (TemplateParameter.IncludeParent)
            {
                return new string[] { SR.Campaign_Column_Name.ToLower(), SR.AdGroup_Column_Name.ToLower(), SR.Keyword_Column_Name.ToLower() };
            }
            return new string[] { SR.Keyword_Column_Name.ToLower() };
        }
    }

    /// <summary>
    /// Reads ad rows from a spreadsheet array, checks field lengths, and attaches each valid ad to
    /// its ad group.
    /// </summary>
    public class ReadAdManager : ReadExcelManagerBase
    {
        public ReadAdManager(ExParameter expara)
            : base(expara)
        {
            // Campaign, ad group and title are required when the parent columns are present.
            this.requiredColumnCountIncludeParent = 3;
        }

        public override void CreateNeedColumns()
        {
            NeedColumns = new Dictionary<string, string>();
            NeedColumns.Add(SR.Campaign_Column_Name, PhoenixAdProperty.Campaign_Name.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name, PhoenixAdProperty.AdGroup_Name.ToString());
            NeedColumnExcludeParent = new Dictionary<string, string>();
            foreach (Dictionary<string, string> columns in new[] { NeedColumns, NeedColumnExcludeParent })
            {
                columns.Add(SR.Ad_Column_Title, PhoenixAdProperty.Ad_Title.ToString());
                columns.Add(SR.Ad_Column_Description1, PhoenixAdProperty.Ad_Description1.ToString());
                columns.Add(SR.Ad_Column_Description2, PhoenixAdProperty.Ad_Description2.ToString());
                columns.Add(SR.Ad_Column_ShowUrl, PhoenixAdProperty.Ad_ShowUrl.ToString());
                columns.Add(SR.Ad_Column_LinkUrl, PhoenixAdProperty.Ad_LinkUrl.ToString());
                columns.Add(SR.Ad_Column_Paused, PhoenixAdProperty.Paused.ToString());
            }

            this.IgnoreViewColumns = new Dictionary<string, string>();
            IgnoreViewColumns.Add(SR.Campaign_Column_Name, PhoenixAdProperty.Campaign_Name.ToString());
            IgnoreViewColumns.Add(SR.AdGroup_Column_Name, PhoenixAdProperty.AdGroup_Name.ToString());
            IgnoreViewColumns.Add(SR.Ad_Column_Title, PhoenixAdProperty.Ad_Title.ToString());
        }

        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ValidationResult result)
        {
            PhoenixAd ad = PhoenixObjectUtils.CreateAd();
            ad.Pause = null;
            string campaignName = string.Empty;
            string adGroupName = string.Empty;
            StringBuilder invalidText = new StringBuilder();
            int columnLength = Math.Min(GetColumnLength(), array.GetLength(1));
            int length;

            for (int column = 0; column < columnLength; column++)
            {
                string propertyName;
                if (!ArrayPropertyMapping.TryGetValue(column - startColumn + 1, out propertyName))
                {
                    continue;
                }
                PhoenixAdProperty property = (PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), propertyName);
                string value = AdGroupParentFinder.GetCell(array, row, column);
                if (!ImportValidation.IsValidLength(property, value, out length))
                {
                    invalidText.AppendLine(SR.Validation_Lenth(SEMObjectDesignUtils.FindKeyByValue(NeedColumns, propertyName), length.ToString()));
                }
                InputFlags[propertyName] = true;
                switch (property)
                {
                    case PhoenixAdProperty.Campaign_Name:
                        campaignName = value;
                        break;
                    case PhoenixAdProperty.AdGroup_Name:
                        adGroupName = value;
                        break;
                    case PhoenixAdProperty.Ad_Title:
                        ad.Title = value;
                        break;
                    case PhoenixAdProperty.Ad_Description1:
                        ad.Description1 = value;
                        break;
                    case PhoenixAdProperty.Ad_Description2:
                        ad.Description2 = value;
                        break;
                    case PhoenixAdProperty.Ad_ShowUrl:
                        ad.ShowUrl = value;
                        break;
                    case PhoenixAdProperty.Ad_LinkUrl:
                        ad.LinkUrl = value;
                        break;
                    case PhoenixAdProperty.Paused:
                        ad.Pause = PhoenixObjectUtils.GetPausedAllowNull(value);
                        array.SetValue(PhoenixObjectUtils.GetPaused(ad.Pause), row, column);
                        break;
                }
            }

            result = new ValidationResult();
            result.Success = invalidText.Length == 0;
            if (!result.Success)
            {
                InvalidReasons.Add(row, invalidText.ToString());
            }
            else
            {
                ad.Parent = TemplateParameter.IncludeParent
                    ? FindParent(TemplateParameter.DestParent, campaignName, adGroupName)
                    : TemplateParameter.DestParent;
            }
            return ad;
        }

        public override SEMObjectBase FindParent(SEMObjectBase parent, string campaignName, string adGroupName)
        {
            return AdGroupParentFinder.Find(this, parent, campaignName, adGroupName);
        }

        /// <summary>
        /// An ad is found by its texts, so only the paused state is taken over.
        /// </summary>
        public override void Update(SEMObjectBase oldObj, SEMObjectBase newObj)
        {
            PhoenixAd ad = (PhoenixAd)oldObj;
            PhoenixAd input = (PhoenixAd)newObj;
            if (TemplateParameter.Expara.Negative || InputFlags[PhoenixAdProperty.Paused.ToString()])
                ad.Pause = input.Pause;
            ad.LocalState = input.LocalState;
        }

        /// <summary>
        /// Lists the ads already in the account as ignored rows, in the sheet's column order.
        /// </summary>
        public override void RevertIgnoredObject(string message)
        {
            Dictionary<string, string> columns = TemplateParameter.IncludeParent ? NeedColumns : NeedColumnExcludeParent;
            if (ReadObject.UnRecognizedTable == null || ReadObject.UnRecognizedTable.Columns.Count - 1 < columns.Count)
            {
                return;
            }
            foreach (PhoenixAd ad in ReadObject.DuplicateInAccount.OfType<PhoenixAd>())
            {
                DataRow row = ReadObject.UnRecognizedTable.NewRow();
                int colIndex = 0;
                if (TemplateParameter.IncludeParent)
                {
                    row[colIndex++] = ad.Parent.Parent.Name;
                    row[colIndex++] = ad.Parent.Name;
                }
                row[colIndex++] = ad.Title;
                row[colIndex++] = ad.Description1;
                row[colIndex++] = ad.Description2;
                row[colIndex++] = ad.ShowUrl;
                row[colIndex++] = ad.LinkUrl;
                row[colIndex++] = PhoenixObjectUtils.GetPaused(ad.Pause);
                row[colIndex] = message;
                ReadObject.UnRecognizedTable.Rows.Add(row);
            }
            ReadObject.DuplicateInAccount.Clear();
        }

        public override string[] GetRequiredColumns()
        {
            if (TemplateParameter.IncludeParent)
            {
                return new string[] { SR.Campaign_Column_Name.ToLower(), SR.AdGroup_Column_Name.ToLower(), SR.Ad_Column_Title.ToLower() };
            }
            return new string[] { SR.Ad_Column_Title.ToLower() };
        }
    }

    /// <summary>
    /// Ads match when campaign, ad group and all their texts agree; the paused state then tells
    /// whether a match has changed.
    /// </summary>
    public class DuplicatePhoenixAdManager : DuplicateManagerBase
    {
        public override string ComparableString(SEMObjectBase a)
        {
            PhoenixAd ad = (PhoenixAd)a;
            return PhoenixObjectUtils.GetTrimLowerString(ad.Parent.Parent.Name) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimLowerString(ad.Parent.Name) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimString(ad.Title) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimString(ad.Description1) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimString(ad.Description2) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimString(ad.ShowUrl) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimString(ad.LinkUrl) + Environment.NewLine;
        }

        public override string UpdatebleString(SEMObjectBase a)
        {
            return ComparableString(a) + PhoenixObjectUtils.GetPaused(((PhoenixAd)a).Pause);
        }
    }

    /// <summary>
    /// Supplies the column maps for deleting keywords, with or without their parent campaign and
    /// ad group columns.
    /// </summary>
    public class DeletedPhoenixKeywordManager : DeleteManagerBase
    {
        public DeletedPhoenixKeywordManager()
        {
            CreateNeedColumns();
        }

        public override Dictionary<string, string> GetNeedColumns(bool includeParent)
        {
            return includeParent ? NeedColumns : NeedColumnExcludeParent;
        }

        public override int GetColumnLength(bool includeParent)
        {
            return GetNeedColumns(includeParent).Count;
        }

        /// <summary>
        /// Keys are lower-cased column captions; the keyword names each row.
        /// </summary>
        public override void CreateNeedColumns()
        {
            NeedColumns = new Dictionary<string, string>();
            NeedColumns.Add(SR.Campaign_Column_Name.ToLower(), PhoenixKeywordProperty.CampaignName.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name.ToLower(), PhoenixKeywordProperty.AdGroupName.ToString());
            NeedColumns.Add(SR.Keyword_Column_Name.ToLower(), PhoenixKeywordProperty.Keyword.ToString());

            NeedColumnExcludeParent = new Dictionary<string, string>();
            NeedColumnExcludeParent.Add(SR.Keyword_Column_Name.ToLower(), PhoenixKeywordProperty.Keyword.ToString());

            NameColumn = PhoenixKeywordProperty.Keyword.ToString();
        }
    }
}
