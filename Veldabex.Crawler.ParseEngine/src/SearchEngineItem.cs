/*
 * Result model. Each SearchEngineItem describes one ad placement that was found, and ParserResult
 * bundles these items with the search keyword, related keywords and engine type. SearchEngineItem
 * also keeps a case-insensitive set of highlighted keywords, which can be read back as a list or
 * as a joined string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Veldabex.Crawler.ParseEngine
{
    [Serializable]
    public class SearchEngineItem
    {
        #region Public Properties

        public string Title { get; set; }

        public string Description { get; set; }

        public string DestinationURL { get; set; }

        public string DisplayURL { get; set; }

        public int Rank { get; set; }

        /// <summary>
        /// #IsDeepLink 0:False  1:Deeplink
        /// </summary>
        public int IsDeepLink { get; set; }

        #endregion Public Properties

        #region Public Methods


        private Dictionary<string, string> m_RedItem;
        /// <summary>
        /// Created on first access, so AddRedKeyword and GetRedItems work without setup.
        /// </summary>
        private Dictionary<string, string> RedItems
        {
            get
            {
                if (m_RedItem == null)
                {
                    m_RedItem = new Dictionary<string, string>();
                }
                return m_RedItem;
            }
            set { m_RedItem = value; }
        }
        /// <summary>
        /// Keys are lowercased and the first spelling is kept: adding "Shoes" and then "shoes"
        /// leaves one entry, "Shoes". A null keyword throws at ToLower.
        /// </summary>
        public void AddRedKeyword(string redkeyword)
        {
            if (!RedItems.ContainsKey(redkeyword.ToLower()))
            {
                RedItems.Add(redkeyword.ToLower(), redkeyword);
            }
        }

        /// <summary>
        /// Appends each value plus the separator, then drops the last character: ["a", "b"] with
        /// ',' builds "a,b," and returns "a,b"; an empty list gives an empty string.
        /// </summary>
        public string ListToCSV(List<string> list, char splitchar)
        {
            StringBuilder builder = new StringBuilder();

            foreach (string value in list)
            {
                builder.Append(value + splitchar);
            }

            string result = builder.ToString();
            if (builder.Length > 0)
                result = builder.ToString(0, builder.Length - 1);
            return result;
        }

        /// <summary>
        /// 获取高亮的搜索词
        /// </summary>
        /// <returns></returns>
        public List<string> GetRedItems()
        {
            return RedItems.Values.ToList();
        }

        public string GetCSVRedItems(char splitChar)
        {
            string items = ListToCSV(this.GetRedItems(), splitChar);

            // TrimEnd(',') strips trailing commas whatever splitChar is, including commas that
            // ended the last keyword itself.
            items = items.TrimEnd(',');
            return items;
        }

        #endregion Public Methods

        #region Ctor


        public PostionType ItemType { get; set; }
        #endregion
    }

    public class ParserResult
    {
        /// <summary>
        /// DefaultValue only annotates the property; its actual initial value is the enum's zero
        /// value.
        /// </summary>
        [System.ComponentModel.DefaultValue(CrawlSearchEngineTypes.Unknown)]
        public CrawlSearchEngineTypes SearchEngineType { get; set; }


        public string Keyword { get; set; }

        public IEnumerable<SearchEngineItem> GetItems()
        {
            return SearchEngineItems;
        }

        /// <summary>
        /// Where is deferred, so the filter runs against SearchEngineItems as the list stands when
        /// the result is enumerated.
        /// </summary>
        public IEnumerable<SearchEngineItem> GetItems(PostionType itemType)
        {
            return this.SearchEngineItems.Where(item => item.ItemType == itemType);
        }

        public List<SearchEngineItem> SearchEngineItems = new List<SearchEngineItem>();
        public List<string> RelvantKeywords = new List<string>();
    }
}
