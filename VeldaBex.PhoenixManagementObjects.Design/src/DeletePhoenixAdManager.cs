/*
 * Builds the two column maps used when deleting ads, keyed by a lowercased localized column header
 * and mapping to an ad property name. The constructor fills both maps right away, so the getters
 * can be called as soon as an instance exists. One map also needs the campaign and ad group name
 * columns. The other needs only the ad's own columns. NameColumn records which property holds the
 * ad's display name.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class DeletePhoenixAdManager : VeldaBex.SEMObjects.Design.DeleteManagerBase
    {
        public DeletePhoenixAdManager()
        {
            // The maps are filled here so that GetNeedColumns and GetColumnLength return filled
            // dictionaries rather than unset ones.
            CreateNeedColumns();
        }

        public override Dictionary<string, string> GetNeedColumns(bool includeParent)
        {
            // True selects the seven-entry map that includes the campaign and ad group names, and
            // false selects the five-entry map of ad fields only.
            if (includeParent == true)
            {
                return base.NeedColumns;
            }
            else
            {
                return base.NeedColumnExcludeParent;
            }
        }

        /// <summary>
        /// Returns 7 when includeParent is true and 5 when it is false, matching the entries added
        /// in CreateNeedColumns.
        /// </summary>
        public override int GetColumnLength(bool includeParent)
        {
            if (includeParent == true)
            {
                return base.NeedColumns.Count;
            }
            else
            {
                return base.NeedColumnExcludeParent.Count;
            }
        }

        public override void CreateNeedColumns()
        {
            // Each call replaces both maps with new ones. Add throws ArgumentException if two
            // headers lowercase to the same key.
            NeedColumns = new Dictionary<string, string>();
            NeedColumns.Add(SR.Campaign_Column_Name.ToLower(), PhoenixAdProperty.Campaign_Name.ToString());
            NeedColumns.Add(SR.AdGroup_Column_Name.ToLower(), PhoenixAdProperty.AdGroup_Name.ToString());
            NeedColumns.Add(SR.Ad_Column_Title.ToLower(), PhoenixAdProperty.Ad_Title.ToString());
            NeedColumns.Add(SR.Ad_Column_Description1.ToLower(), PhoenixAdProperty.Ad_Description1.ToString());
            NeedColumns.Add(SR.Ad_Column_Description2.ToLower(), PhoenixAdProperty.Ad_Description2.ToString());
            NeedColumns.Add(SR.Ad_Column_ShowUrl.ToLower(), PhoenixAdProperty.Ad_ShowUrl.ToString());
            NeedColumns.Add(SR.Ad_Column_LinkUrl.ToLower(), PhoenixAdProperty.Ad_LinkUrl.ToString());
            

            NeedColumnExcludeParent = new Dictionary<string, string>();
            NeedColumnExcludeParent.Add(SR.Ad_Column_Title.ToLower(), PhoenixAdProperty.Ad_Title.ToString());
            NeedColumnExcludeParent.Add(SR.Ad_Column_Description1.ToLower(), PhoenixAdProperty.Ad_Description1.ToString());
            NeedColumnExcludeParent.Add(SR.Ad_Column_Description2.ToLower(), PhoenixAdProperty.Ad_Description2.ToString());
            NeedColumnExcludeParent.Add(SR.Ad_Column_ShowUrl.ToLower(), PhoenixAdProperty.Ad_ShowUrl.ToString());
            NeedColumnExcludeParent.Add(SR.Ad_Column_LinkUrl.ToLower(), PhoenixAdProperty.Ad_LinkUrl.ToString());
            

            // This stores the property name, not the header text, so it matches the map values
            // rather than the keys.
            NameColumn = PhoenixAdProperty.Ad_Title.ToString();
        }
    }
}
