/*
 * Defines which sheet columns identify the ad groups to delete. Two maps from lower-cased header
 * text to property name are built in the constructor: one with the campaign column and one
 * without. GetNeedColumns and GetColumnLength pick a map by includeParent, and NameColumn names
 * the property that holds the ad group name.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    /// <summary>
    /// This class can delete AdGroup from excel
    /// </summary>
    public class DeletedPhoenixAdGroupManager : DeleteManagerBase
    {

        public DeletedPhoenixAdGroupManager()
        {
            // Both maps are filled here, so GetNeedColumns and GetColumnLength work right after
            // construction.
            CreateNeedColumns();
        }

        public override Dictionary<string, string> GetNeedColumns(bool includeParent)
        {
            if (includeParent)
            {
                return NeedColumns;
            }
            return NeedColumnExcludeParent;
        }

        public override int GetColumnLength(bool includeParent)
        {
            if (includeParent)
            {
                return NeedColumns.Count;
            }
            return NeedColumnExcludeParent.Count;
        }

        public override void CreateNeedColumns()
        {
            this.NeedColumns = new Dictionary<string, string>();
            // The map has two entries with the parent and one without, so GetColumnLength returns
            // 2 or 1.
            NeedColumns.Add(SR.Campaign_Column_Name.ToLower(), PhoenixAdGroupProperty.CampaignName.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name.ToLower(), PhoenixAdGroupProperty.Name.ToString());

            this.NeedColumnExcludeParent = new Dictionary<string, string>();
            NeedColumnExcludeParent.Add(SR.AdGroup_Column_Name.ToLower(), PhoenixAdGroupProperty.Name.ToString());

            this.NameColumn = PhoenixAdGroupProperty.Name.ToString();
        }
    }
}
