using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Copies Fenvitor objects for paste and deep copy, as the Phoenix conversion engine does:
    /// the copy is a new object with the editable values of the source; with includeChildren the
    /// children are copied too.
    /// </summary>
    internal sealed class FenvitorObjectConversionEngine
    {
        private delegate SEMObjectBase SEMObjectConverter(SEMObjectBase from, bool includeChildren);

        private readonly Dictionary<SEMObjectDetailType, SEMObjectConverter> converters = new Dictionary<SEMObjectDetailType, SEMObjectConverter>();

        public FenvitorObjectConversionEngine()
        {
            converters.Add(SEMObjectDetailType.FenvitorCampaign, FromCampaign);
            converters.Add(SEMObjectDetailType.FenvitorAdGroup, FromAdGroup);
            converters.Add(SEMObjectDetailType.FenvitorKeyword, FromKeyword);
            converters.Add(SEMObjectDetailType.FenvitorAd, FromAd);
            converters.Add(SEMObjectDetailType.FenvitorSublinkAd, FromSublinkAd);
        }

        /// <summary>
        /// Types with no converter convert to null and are dropped by the caller.
        /// </summary>
        public SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren)
        {
            SEMObjectConverter converter;
            if (converters.TryGetValue(from.ObjectDetailType, out converter))
            {
                return converter(from, includeChildren);
            }
            return null;
        }

        private SEMObjectBase FromCampaign(SEMObjectBase from, bool includeChildren)
        {
            var source = (FenvitorCampaign)from;
            var campaign = new FenvitorCampaign();
            campaign.Name = source.Name;
            campaign.Budget = source.Budget;
            campaign.Regions = source.Regions;
            campaign.Schedules = source.Schedules;
            campaign.StartDate = source.StartDate;
            campaign.EndDate = source.EndDate;
            campaign.Pause = source.Pause;
            if (includeChildren)
            {
                ConvertChildren(from, campaign);
            }
            return campaign;
        }

        private SEMObjectBase FromAdGroup(SEMObjectBase from, bool includeChildren)
        {
            var source = (FenvitorAdGroup)from;
            var adGroup = new FenvitorAdGroup();
            adGroup.Name = source.Name;
            adGroup.Price = source.Price;
            adGroup.NegativeWords = source.NegativeWords;
            adGroup.ExactNegativeWords = source.ExactNegativeWords;
            adGroup.Pause = source.Pause;
            if (includeChildren)
            {
                ConvertChildren(from, adGroup);
            }
            return adGroup;
        }

        private SEMObjectBase FromKeyword(SEMObjectBase from, bool includeChildren)
        {
            var source = (FenvitorKeyword)from;
            var keyword = new FenvitorKeyword();
            keyword.Word = source.Word;
            keyword.Price = source.Price;
            keyword.MatchType = source.MatchType;
            keyword.DestinationUrl = source.DestinationUrl;
            keyword.Pause = source.Pause;
            return keyword;
        }

        private SEMObjectBase FromAd(SEMObjectBase from, bool includeChildren)
        {
            var source = (FenvitorAd)from;
            var ad = new FenvitorAd();
            ad.Title = source.Title;
            ad.Description1 = source.Description1;
            ad.Description2 = source.Description2;
            ad.DestinationUrl = source.DestinationUrl;
            ad.DisplayUrl = source.DisplayUrl;
            ad.Pause = source.Pause;
            return ad;
        }

        private SEMObjectBase FromSublinkAd(SEMObjectBase from, bool includeChildren)
        {
            var source = (FenvitorSublinkAd)from;
            var sublinkAd = new FenvitorSublinkAd();
            sublinkAd.Sublink = source.Sublink;
            sublinkAd.SublinkURL = source.SublinkURL;
            sublinkAd.Pause = source.Pause;
            return sublinkAd;
        }

        private void ConvertChildren(SEMObjectBase from, SEMObjectBase to)
        {
            if (!from.IsLeafObject && from.Children != null)
            {
                to.Children = new SEMObjectCollection<SEMObjectBase>(to);
                foreach (var child in from.Children)
                {
                    var copy = ConvertTo(child, true);
                    if (copy != null)
                    {
                        to.Children.Add(copy);
                    }
                }
            }
        }
    }
}
