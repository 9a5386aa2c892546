/*
 * Adapts an AnalysisItem from the crawler cache to a WCF data contract: each CrawlerItem owns one
 * AnalysisItem, and its properties read and write that object's fields instead of keeping their
 * own. The keyword and the URL list share the AdditionalInfo array, the keyword at index 0 and the
 * URLs at index 1 as one comma-joined string. AnalysisItemCollecion gathers the wrapped items of
 * several CrawlerItems into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Veldabex.Crawler.Caching;
using System.Collections;

namespace VeldaBex.Hosting.Craweler
{
    /// <summary>
    /// Wraps an AnalysisItem and maps these properties onto its fields. Id, AreaId, CrawlerType and
    /// the URL are marked DataMember.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/Craweler")]
    public class CrawlerItem
    {
        AnalysisItem analysisItem;
        public CrawlerItem(AnalysisItem analysisItem)
        {
            this.analysisItem = analysisItem;
        }

        public AnalysisItem CrawlerItemForService
        {
            get { return analysisItem; }
        }

        public CrawlerItem()
        {
            analysisItem = new AnalysisItem();
        }

        /// <summary>
        /// The data contract serializer runs no constructor, so without this the field would still
        /// be null when the property setters below are called.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            analysisItem = new AnalysisItem();
        }

        [DataMember]
        public long Id
        {
            get { return analysisItem.Id; }
            set { analysisItem.Id = value; }
        }

        [DataMember]
        public int AreaId
        {
            get { return analysisItem.AreaId; }
            set { analysisItem.AreaId = value; }
        }

        [DataMember]
        public int CrawlerType
        {
            get { return analysisItem.AnalysisTypeId; }
            set { analysisItem.AnalysisTypeId = value; }
        }

        /// <summary>
        /// This private member is what travels on the wire under the name URL; unlike the public
        /// property it maps a null Uri to null and back, so an item without a URL still
        /// round-trips.
        /// </summary>
        [DataMember(Name = "URL")]
        private string SerializedUrl
        {
            get { return analysisItem.Url != null ? analysisItem.Url.AbsoluteUri : null; }
            set { analysisItem.Url = value != null ? new Uri(value) : null; }
        }

        public string URL
        {
            get
            {
                return analysisItem.Url.AbsoluteUri;
            }
            set
            {
                if (value.StartsWith(@"")||value.StartsWith(@""))
                {
                    value = "http://" + value;
                }
                analysisItem.Url = new Uri(value);
            }
        }

        public string KeywordName
        {
            get { return analysisItem.AdditionalInfo[0]; }
            set
            {
                // An array with fewer than two slots is replaced by a new pair whose URL slot
                // holds an empty string; a longer array only has index 0 changed.
                if (analysisItem.AdditionalInfo == null || analysisItem.AdditionalInfo.Length < 2)
                    analysisItem.AdditionalInfo = new string[] { value, String.Empty };
                else
                    analysisItem.AdditionalInfo[0] = value;
            }
        }

        public string[] Urls
        {

            get
            {
                // Splits on commas, so an empty stored string gives an array with one empty
                // string, not an empty array.
                return analysisItem.AdditionalInfo[1].Split(',');
            }
            set
            {
                // A null array is stored as an empty string; for example { "x", "y" } is stored as
                // "x,y".
                string urls = value != null ? String.Join(",", value) : String.Empty;
                // All three branches keep an existing keyword: no array gives an empty keyword
                // slot, one slot is carried into a new two-slot array, and otherwise only index 1
                // changes.
                if (analysisItem.AdditionalInfo == null || analysisItem.AdditionalInfo.Length == 0)
                    analysisItem.AdditionalInfo = new string[] { String.Empty, urls };
                else if (analysisItem.AdditionalInfo.Length == 1)
                {
                    string keyword = analysisItem.AdditionalInfo[0];
                    analysisItem.AdditionalInfo = new string[] { keyword, urls };
                }
                else
                    analysisItem.AdditionalInfo[1] = urls;
            }
        }

    }

    public class AnalysisItemCollecion : List<AnalysisItem>
    {
        public AnalysisItemCollecion()
        {
        }

        public AnalysisItemCollecion(IEnumerable<CrawlerItem> crawlerItems)
        {
            foreach (CrawlerItem item in crawlerItems)
            {
                this.Add(item.CrawlerItemForService);
            }
        }
    }
}
