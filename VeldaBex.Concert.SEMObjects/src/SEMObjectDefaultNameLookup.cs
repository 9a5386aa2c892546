/*
 * Builds a fixed table from ad-object detail types to localized default names once, when the type
 * is first used, and answers name lookups from it. The static constructor fills the table, and
 * GetDefaultNameByType only reads it afterwards.
 */
using VeldaBex.Concert.Common.Static;
using System.Collections.Generic;
using System.Globalization;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Default names for new objects, taken from the zh-CHS resources.
    /// </summary>
    public class SEMObjectDefaultNameLookup
    {
        /// <summary>
        /// Keys are detail types and values are the resource strings captured during static
        /// construction. Nothing writes to it after the constructor finishes.
        /// </summary>
        private static Dictionary<SEMObjectDetailType, string> typeNameLookup;

        /// <summary>
        /// The runtime runs this exactly once, before the first access to GetDefaultNameByType, so
        /// callers never see a partly filled table.
        /// </summary>
        static SEMObjectDefaultNameLookup()
        {
            typeNameLookup = new Dictionary<SEMObjectDetailType, string>(50);

            // Sets SR.Culture while reading the names, then restores the previous culture so
            // later SR lookups elsewhere are unaffected.
            CultureInfo previousCulture = SR.Culture;
            // The strings are read and stored while this culture is set, so later changes to
            // SR.Culture do not alter the cached names.
            SR.Culture = new CultureInfo("zh-CHS");
            // Dictionary.Add throws on a repeated key, so each detail type may be listed only once
            // here.
            typeNameLookup.Add(SEMObjectDetailType.GoogleCampaign, SR.GoogleCampaign_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.GoogleAdGroup, SR.GoogleAdGroup_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.GoogleTextAd, SR.GoogleTextAd_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.GoogleKeyword, SR.GoogleKeyword_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.GoogleCampaignNegativeKeyword, SR.GoogleCampaignNegativeKeyword_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.GoogleWebsite, SR.GoogleWebsite_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.GoogleCampaignNegativeWebsite, SR.GoogleCampaignNegativeWebsite_defaultName);

			typeNameLookup.Add(SEMObjectDetailType.YahooCampaign, SR.YahooCampaign_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.YahooAdGroup, SR.YahooAdGroup_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.YahooAd, SR.YahooAd_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.YahooKeyword, SR.YahooKeyword_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.YahooAccountExcludedWord, SR.YahooAccountExcludedWord_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.YahooAdGroupExcludedWord, SR.YahooAdGroupExcludedWord_defaultName);

			typeNameLookup.Add(SEMObjectDetailType.PhoenixCampaign, SR.PhoenixCampaign_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.PhoenixAdGroup, SR.PhoenixAdGroup_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.PhoenixAd, SR.PhoenixAd_defaultName);
			typeNameLookup.Add(SEMObjectDetailType.PhoenixKeyword, SR.PhoenixKeyword_defaultName);
			SR.Culture = previousCulture;

		}

		public static string GetDefaultNameByType(SEMObjectDetailType detailType)
		{
			string returnStr = null;
			// Types without a default name fall back to the object type's enum name, for example
			// "Keyword".
			if (typeNameLookup.TryGetValue(detailType, out returnStr))
			{
				return returnStr;
			}
			else
			{
				// This string is built from the enum, not from SR, so it is not localized like the
				// table values.
				return SEMObjectStatusHelper.DetailObjectTypeToObjectType(detailType).ToString();
			}
		}
	}
}
