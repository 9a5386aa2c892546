/*
 * Copies Phoenix campaigns, ad groups, keywords and ads into new objects of the same types,
 * carrying over their settings and resetting their status. ConvertTo picks a converter from a
 * table keyed by the source's ObjectDetailType. Each converter builds a fresh object and, when
 * asked, converts children through ConvertTo again. A null result means the source was skipped,
 * and the base class's list and child routines leave such results out, so a tree converts into a
 * copy with the skipped branches removed.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using VeldaBex.PhoenixManagementObjects;
    using VeldaBex.SEMObjects;

    /// <summary>
    /// Object conversion engine for Phoenix.
    /// </summary>
    sealed class PhoenixObjectConversionEngine : BaseObjectConversionEngine
    {
        private delegate SEMObjectBase SEMObjectConverter(SEMObjectBase from, bool includeChildren);

        /// <summary>
        /// Maps each supported detail type to its converter; it is filled once in the constructor
        /// and only read by ConvertTo afterwards.
        /// </summary>
        private Dictionary<SEMObjectDetailType, SEMObjectConverter> converters = new Dictionary<SEMObjectDetailType, SEMObjectConverter>();

        public PhoenixObjectConversionEngine()
        {
            converters.Add(SEMObjectDetailType.PhoenixCampaign, FromPhoenixCampaign);
            converters.Add(SEMObjectDetailType.PhoenixAdGroup, FromPhoenixAdGroup);
            converters.Add(SEMObjectDetailType.PhoenixKeyword, FromPhoenixKeyword);
            converters.Add(SEMObjectDetailType.PhoenixAd, FromPhoenixAd);
        }

        #region ISEMObjectConversionEngine

        /// <summary>
        /// Convert from one SEM object to another.
        /// </summary>
        public override SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren)
        {
            SEMObjectConverter converter;
            SEMObjectBase objectTo = null;
            // A detail type with no entry leaves objectTo null instead of throwing, and callers
            // treat that null as an object to skip.
            if (converters.TryGetValue(from.ObjectDetailType, out converter))
            {
                objectTo = converter(from, includeChildren);
            }

            return objectTo;
        }
        #endregion ISEMObjectConversionEngine

        #region Converters

        private SEMObjectBase FromPhoenixCampaign(SEMObjectBase from, bool includeChildren)
        {
            var fromCampaign = from as PhoenixCampaign;
            // A source whose Status is "1" yields null, so neither it nor any of its children
            // appear in the converted tree.
            if (fromCampaign.Status == "1")
            {
                // deleted.
                return null;
            }

            PhoenixCampaign campaign = new PhoenixCampaign();
            campaign.Name = fromCampaign.Name;
            campaign.Budget = fromCampaign.Budget;
            campaign.ShowProb = fromCampaign.ShowProb;
            campaign.Pause = fromCampaign.Pause;
            // The copy always gets the localized active status, whatever status the source held.
            campaign.Status = SR.Property_Status_Active;
            // Each of these fields is copied only when it has at least one element; a null or
            // empty source value leaves the new campaign's default in place.
            if (fromCampaign.ExcludeWord != null && fromCampaign.ExcludeWord.Length > 0)
            {
                campaign.ExcludeWord = fromCampaign.ExcludeWord;
            }

            if (fromCampaign.ExcludeIp != null && fromCampaign.ExcludeIp.Length > 0)
            {
                campaign.ExcludeIp = fromCampaign.ExcludeIp;
            }

            if (fromCampaign.RegionTarget != null && fromCampaign.RegionTarget.Length > 0)
            {
                campaign.RegionTarget = fromCampaign.RegionTarget;
            }

            if (fromCampaign.Schedule != null && fromCampaign.Schedule.Length > 0)
            {
                campaign.Schedule = fromCampaign.Schedule;
            }

            if (campaign != null)
            {
                if (includeChildren)
                {
                    // ConvertChildren calls ConvertTo with includeChildren true for each child, so
                    // conversion recurses down the whole subtree.
                    ConvertChildren(from, campaign);
                }
            }

            return campaign;
        }

        private SEMObjectBase FromPhoenixAdGroup(SEMObjectBase from, bool includeChildren)
        {
            var fromAdGroup = from as PhoenixAdGroup;
            if (fromAdGroup.Status == "1")
            {
                return null;
            }

            PhoenixAdGroup adGroup = new PhoenixAdGroup();
            adGroup.Name = fromAdGroup.Name;
            adGroup.MaxPrice = fromAdGroup.MaxPrice;
            adGroup.Pause = fromAdGroup.Pause;
            adGroup.Status = SR.Property_Status_Active;
            if (fromAdGroup.ExcludeWord != null && fromAdGroup.ExcludeWord.Length > 0)
            {
                adGroup.ExcludeWord = fromAdGroup.ExcludeWord;
            }

            // Keywords and ads are kept in their own collections, so they are converted here one
            // by one; the false flag changes nothing, because FromPhoenixKeyword and FromPhoenixAd
            // ignore it.
            if (includeChildren)
            {
                
                // The target collection is created only when the source has at least one keyword,
                // so with none, adGroup.Keywords stays unset rather than empty.
                if (fromAdGroup.Keywords != null && fromAdGroup.Keywords.Count > 0)
                {
                    adGroup.Keywords = new SEMObjectCollection<SEMObjectBase>(adGroup);
                    foreach (var keyword in fromAdGroup.Keywords)
                    {
                        // A null from ConvertTo, or a result of another type, fails the as-cast
                        // and is left out; for example, three source keywords with one whose
                        // Status is "1" give two.
                        PhoenixOrderItem keywordTo = ConvertTo(keyword, false) as PhoenixOrderItem;
                        if (keywordTo != null)
                        {
                            adGroup.Keywords.Add(keywordTo);
                        }
                    }
                }

                // Ads follow the same rules as keywords: the collection exists only if the source
                // has ads, and skipped ads are dropped.
                if (fromAdGroup.Ads != null && fromAdGroup.Ads.Count > 0)
                {
                    adGroup.Ads = new SEMObjectCollection<SEMObjectBase>(adGroup);
                    foreach (var ad in fromAdGroup.Ads)
                    {
                        PhoenixAd adTo = ConvertTo(ad, false) as PhoenixAd;
                        if (adTo != null)
                        {
                            adGroup.Ads.Add(adTo);
                        }
                    }
                }
            }

            return adGroup;
        }

        private SEMObjectBase FromPhoenixKeyword(SEMObjectBase from, bool includeChildren)
        {
            var fromKeyword = from as PhoenixOrderItem;
            if (fromKeyword.Status == "1")
            {
                return null;
            }

            // The keyword copy gets the localized new status and always allows price inheritance,
            // whatever the source's setting.
            PhoenixOrderItem keyword = new PhoenixOrderItem();
            keyword.Name = fromKeyword.Name;
            keyword.LinkUrl = fromKeyword.LinkUrl;
            keyword.Price = fromKeyword.Price;
            keyword.MatchType = fromKeyword.MatchType;
            keyword.Pause = fromKeyword.Pause;
            keyword.Status = SR.Property_Status_New;
            keyword.AllowInheritPrice = true;

            return keyword;
        }

        private SEMObjectBase FromPhoenixAd(SEMObjectBase from, bool includeChildren)
        {
            var fromAd = from as PhoenixAd;
            if (fromAd.Status == "1")
            {
                return null;
            }

            PhoenixAd ad = new PhoenixAd();
            ad.Name = fromAd.Name;
            ad.LinkUrl = fromAd.LinkUrl;
            ad.ShowUrl = fromAd.ShowUrl;
            ad.Title = fromAd.Title;
            ad.Pause = fromAd.Pause;
            ad.Status = SR.Property_Status_New;
            // Descriptions are copied only when non-null, so a null source description keeps the
            // new ad's default.
            if (fromAd.Description1 != null)
            {
                ad.Description1 = fromAd.Description1;
            }
            if (fromAd.Description2 != null)
            {
                ad.Description2 = fromAd.Description2;
            }

            return ad;
        }

        #endregion Converters
    }
}
