/*
 * Turns worksheet rows into PhoenixAdGroup objects. CreateNeedColumns maps header text to property
 * names. Convert reads one row through ArrayPropertyMapping, checks value lengths, and marks each
 * supplied property in InputFlags. It writes normalized paused and price text back into the array
 * and attaches a valid ad group to a campaign that FindParent finds or creates. Update then copies
 * only the flagged values onto an existing ad group, and RevertIgnoredObject writes duplicates in
 * the account back into UnRecognizedTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects;
using System.Text;
using VeldaBex.PhoenixManagementObjects.Design.ImportManager;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class ReadAdGroupManager : ReadExcelManagerBase
    {
        public ReadAdGroupManager(ExParameter expara)
            : base(expara)
        {
            // Two matches the campaign and ad group columns that GetRequiredColumns returns when
            // the parent is included.
            this.requiredColumnCountIncludeParent = 2;
        }

        public override void CreateNeedColumns()
        {
            // These keys keep the header text as is, while GetRequiredColumns returns lower-cased
            // names.
            NeedColumns = new Dictionary<string, string>();
            NeedColumns.Add(SR.Campaign_Column_Name, PhoenixAdGroupProperty.CampaignName.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name, PhoenixAdGroupProperty.Name.ToString());
            NeedColumns.Add(SR.Keyword_Column_Paused, PhoenixAdGroupProperty.Paused.ToString());
            NeedColumns.Add(SR.AdGroup_Column_MaxPrice, PhoenixAdGroupProperty.MaxPrice.ToString());

            this.NeedColumnExcludeParent = new Dictionary<string, string>();
            NeedColumnExcludeParent.Add(SR.AdGroup_Column_Name, PhoenixAdGroupProperty.Name.ToString());
            NeedColumnExcludeParent.Add(SR.Keyword_Column_Paused, PhoenixAdGroupProperty.Paused.ToString());
            NeedColumnExcludeParent.Add(SR.AdGroup_Column_MaxPrice, PhoenixAdGroupProperty.MaxPrice.ToString());

            // Only the two identifying columns are listed here, not the paused and max price
            // columns.
            this.IgnoreViewColumns = new Dictionary<string, string>();
            IgnoreViewColumns.Add(SR.Campaign_Column_Name, PhoenixAdGroupProperty.CampaignName.ToString());
            IgnoreViewColumns.Add(SR.AdGroup_Column_Name, PhoenixAdGroupProperty.Name.ToString());
        }

        public override SEMObjectBase Convert(Array array, int row, int startColumn, out ValidationResult result)
        {
            SEMObjectBase parent =  TemplateParameter.DestParent;

            PhoenixAdGroup phoenixAdGroup = PhoenixObjectUtils.CreateAdGroup();
            // Both start as null, so a sheet without that column leaves the ad group with no value
            // instead of what CreateAdGroup set.
            phoenixAdGroup.Pause = null;
            phoenixAdGroup.MaxPrice = null;

            // Taking the smaller of the expected column count and the array width keeps the loop
            // inside the array's columns.
            int columnLength = Math.Min(GetColumnLength(), array.GetLength(1));
            result = new ValidationResult();
            result.Success = true;
            phoenixAdGroup.Name = string.Empty;

            string campaignName = string.Empty;

            bool isValid = true;
            StringBuilder strValidateResult = new StringBuilder();
            int length = -1;

            for (int column = 0; column < columnLength; column++)
            {
                // The mapping key is a 1-based position relative to startColumn. For example, with
                // startColumn 2, array column 2 gives key 1 and column 3 gives key 2.
                if (ArrayPropertyMapping.ContainsKey(column - startColumn + 1))
                {
                    if (array.GetLength(1) >= column)
                    {
                        PhoenixAdGroupProperty phoenixProperty = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), ArrayPropertyMapping[column - startColumn + 1]);

                        string strGetValue = string.Empty;
                        // When the selection is a single cell, the value at (0,0) is used for
                        // every mapped column.
                        if (SEMObjectDesignUtils.GetIsOneCell(array))
                        {
                            strGetValue = array.GetValue(0, 0) == null ? string.Empty : array.GetValue(0, 0).ToString();
                        }
                        else
                        {
                            strGetValue = array.GetValue(row, column) == null ? string.Empty : array.GetValue(row, column).ToString();
                        }

                        // A length failure does not stop the loop, so every bad column adds a line
                        // naming its header from NeedColumns.
                        if (!ImportValidation.IsValidLength(phoenixProperty, strGetValue, out length))
                        {
                            isValid = false;
                            strValidateResult.AppendLine(SR.Validation_Lenth(SEMObjectDesignUtils.FindKeyByValue(NeedColumns, phoenixProperty.ToString()), length.ToString()));
                        }

                        // Each case sets its InputFlags entry, which Update later uses to decide
                        // which values to overwrite.
                        switch (phoenixProperty)
                        {
                            case PhoenixAdGroupProperty.CampaignName:
                                InputFlags[phoenixProperty.ToString()] = true;
                                campaignName = strGetValue;
                                break;
                            case PhoenixAdGroupProperty.Name:
                                InputFlags[phoenixProperty.ToString()] = true;
                                phoenixAdGroup.Name = strGetValue;
                                break;

                            case PhoenixAdGroupProperty.Paused:
                                InputFlags[phoenixProperty.ToString()] = true;
                                phoenixAdGroup.Pause = PhoenixObjectUtils.GetPausedAllowNull(strGetValue);

                                // The cell is overwritten with the canonical paused text, so the
                                // array shows the value that was actually parsed.
                                array.SetValue(PhoenixObjectUtils.GetPaused(phoenixAdGroup.Pause), row, column);
                                break;

                            case PhoenixAdGroupProperty.MaxPrice:
                                InputFlags[phoenixProperty.ToString()] = true;
                                phoenixAdGroup.MaxPrice = PhoenixObjectUtils.GetPrice(strGetValue);
                                array.SetValue(PhoenixObjectUtils.GetAdGroupPrice(phoenixAdGroup.MaxPrice), row, column);
                                break;
                        }
                    }
                }
            }

            result.Success = isValid;

            if (!result.Success)
            {
                // A failing row still returns its ad group, but with no parent and no status, and
                // the joined messages are stored under the row index.
                InvalidReasons.Add(row, strValidateResult.ToString());
            }
            else
            {
                phoenixAdGroup.Status = SR.Property_Status_Active;

                if (TemplateParameter.IncludeParent)
                {
                    // Only the campaign name drives the lookup; the ad group name is passed as
                    // null and FindParent does not read it.
                    phoenixAdGroup.Parent = FindParent(parent, campaignName, null);
                }
                else
                {
                    phoenixAdGroup.Parent = parent;
                }
            }

            return phoenixAdGroup;
        }

        public override SEMObjectBase FindParent(SEMObjectBase parent, string campaignName, string adGroupName)
        {
            PhoenixCampaign campaign = null;
            // Names are compared case-insensitively in the current culture, and the first match
            // wins when names repeat.
            List<SEMObjectBase> campaignInAccount = new List<SEMObjectBase>(parent.Children.Where(c => c.Name.Equals(campaignName, StringComparison.CurrentCultureIgnoreCase)));
            if (campaignInAccount != null && campaignInAccount.Count > 0)
            {
                campaign = (PhoenixCampaign)campaignInAccount[0];
            }
            // The lookup checks the account's existing children first, then FindFromNewCampaigns.
            // Only if both fail is a new campaign created and added to NewCampaigns.
            if (campaign == null)
            {
                SEMObjectBase campaignNewInAccount = FindFromNewCampaigns(campaignName);
                if (campaignNewInAccount != null)
                {
                    campaign = campaignNewInAccount as PhoenixCampaign;
                }
                else
                {
                    campaign = PhoenixObjectUtils.CreateCampaign(parent);
                    campaign.Name = campaignName;
                    campaign.Parent = parent;
                    NewCampaigns.Add(campaign);
                }
            }
            return campaign;
        }

        public override void Update(SEMObjectBase oldObj, SEMObjectBase newObj)
        {
            PhoenixAdGroup phoenixAdGroup = (PhoenixAdGroup)oldObj;
            PhoenixAdGroup tmpAdGroup = (PhoenixAdGroup)newObj;

            // In negative mode only pause and local state are copied, whatever InputFlags says.
            if (TemplateParameter.Expara.Negative)
            {
                phoenixAdGroup.Pause = tmpAdGroup.Pause;
                phoenixAdGroup.LocalState = tmpAdGroup.LocalState;
                return;
            }

            // A value is copied only if its column appeared in the sheet, so a sheet with no
            // MaxPrice column keeps the old price.
            if (InputFlags[PhoenixAdGroupProperty.MaxPrice.ToString()])
                phoenixAdGroup.MaxPrice = tmpAdGroup.MaxPrice;

            if (InputFlags[PhoenixAdGroupProperty.Paused.ToString()])
                phoenixAdGroup.Pause = tmpAdGroup.Pause;


            phoenixAdGroup.LocalState = tmpAdGroup.LocalState;
        }

        public override void RevertIgnoredObject(string message)
        {
            // The table needs one column beyond the data columns to hold the message. For example,
            // with the parent it must have at least five of them (four data columns plus one). An
            // empty table also returns early.
            if (ReadObject.UnRecognizedTable == null || ReadObject.UnRecognizedTable.Rows.Count == 0 || ReadObject.UnRecognizedTable.Columns.Count - 1 < (TemplateParameter.IncludeParent ? NeedColumns.Count : NeedColumnExcludeParent.Count))
            {
                return;
            }

            foreach (SEMObjectBase duplicate in ReadObject.DuplicateInAccount)
            {
                PhoenixAdGroup ph = duplicate as PhoenixAdGroup;
                if (ph != null)
                {
                    int colIndex = 0;
                    DataRow row = ReadObject.UnRecognizedTable.NewRow();
                    if (TemplateParameter.IncludeParent)
                    {
                        // The column order follows NeedColumns: campaign if included, then name,
                        // paused and price, with the message in the last column.
                        row[colIndex++] = ph.Parent.Name;
                    }

                    row[colIndex++] = ph.Name;
                    row[colIndex++] = PhoenixObjectUtils.GetPaused(ph.Pause);
                    row[colIndex++] = PhoenixObjectUtils.GetAdGroupPrice(ph.MaxPrice);
                    row[colIndex] = message;
                    ReadObject.UnRecognizedTable.Rows.Add(row);
                }
            }
            // Clearing the list stops the same duplicates from being added to the table again.
            ReadObject.DuplicateInAccount.Clear();
        }

        public override string[] GetRequiredColumns()
        {
            // The names are lower-cased: two with the parent and one without.
            if (TemplateParameter.IncludeParent)
            {
                return new string[] { SR.Campaign_Column_Name.ToLower(), SR.AdGroup_Column_Name.ToLower() };
            }
            return new string[] { SR.AdGroup_Column_Name.ToLower() };
        }
    }
}
