/*
 * Turns a Baidu results page into a ParserResult that lists its paid placements, each ranked
 * within its type. Parse first flattens the HTML with StringWasher. It then passes the flattened
 * text and the rule tree built once by CreateRule to ParserUtils.Parsing, together with a row list
 * that ConvertToList reads as string arrays and turns into SearchEngineItems. The keyword comes
 * from the raw page through ParserUtils.GetKeyword, and the related keywords come from the washed
 * page. The rule tree and the ParserUtils instance belong to the parser and are reused by every
 * Parse call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    public class BaiduAutoBidParser : SearchEngineParser
    {
        #region Constant

        /// <summary>
        /// Prefix that Parse removes from GetKeyword's result before trimming.
        /// </summary>
        private const string Title_R = "百度竞价搜索_";

        private const string SearchEngineType = "Baidu_";

        /// <summary>
        /// Captures the link text of an anchor placed directly after a &lt;th&gt;; the lazy group
        /// stops at the first &lt;/a&gt;, so each link yields its own match.
        /// </summary>
        private static readonly Regex RegexRelateKeyword = new Regex("<th><a href[^>]*>(?<keyword>.*?)</a>");
        private static readonly Regex RegexStringWasher1 = new Regex(@"[\r]?[\n]{1}");
        private static readonly Regex RegexStringWasher2 = new Regex(@"<head>.*?</head>");
        private static readonly Regex RegexStringWasher3 = new Regex(@"<script>.*?</script>");
        private static readonly Regex RegexStringWasher4 = new Regex(@">\s+<");
        #endregion Constant

        #region Member Variable

        /// <summary>
        /// Built once by the constructor and shared by every Parse call on this instance.
        /// </summary>
        private readonly ParserRule baiduParserRule;

        private ParserUtils parSerUtils = new ParserUtils();

        #endregion Member Variable

        #region Private Methods

        /// <summary>
        /// Builds a two-level tree: a root without a pattern whose children are item rules, one per
        /// ad layout, each holding leaf rules for fields inside the item. The collection
        /// initializers add to the list that ParserRule's constructor creates, so a later
        /// NextRules.Add simply appends another child.
        /// </summary>
        private ParserRule CreateRule()
        {
            //*****************推广的广告部分*****************
            //百度推广 -是否是DeepLink
            ParserRule rule1A_l3 = new ParserRule
            {
                IsLeaf = true,
                IsDeepLink = true,
                ItemType = "IsDeepLink",
                Pattern = RegexExpressions.BaiduDeepLink
            };
            //百度推广 - URL
            ParserRule rule1A_l2 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduPromotionDisplayUrl
            };

            //百度推广
            ParserRule rule1A = new ParserRule
            {
                IsItem = true,
                ItemType = "Promotion",
                Pattern = RegexExpressions.BaiduPromotion,
                NextRules = { rule1A_l2 }
            };
            // The deep-link leaf comes after the display-URL leaf, matching ConvertToList, which
            // reads the display URL at index 1 and the deep-link value at index 2. The same rule
            // object is also appended to rule2A and rule2.
            rule1A.NextRules.Add(rule1A_l3);

            //百度右侧推广 - URL
            ParserRule rule1a_l1 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduRightDisplayUrl
            };

            //百度右侧推广
            ParserRule rule1 = new ParserRule
            {
                IsItem = true,
                ItemType = PostionType.Right.ToString(),
                Pattern = RegexExpressions.BaiduRight,
                NextRules = { rule1a_l1 }
            };

            //百度靠上推广 - URL
            ParserRule rule2A_l1 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduTopDisplayUrl
            };

            //百度靠上推广 - 款式一
            ParserRule rule2A = new ParserRule
            {
                IsItem = true,
                ItemType = PostionType.Top.ToString(),
                Pattern = RegexExpressions.BaiduTop,
                NextRules = { rule2A_l1 }
            };

            rule2A.NextRules.Add(rule1A_l3);

            //百度靠上推广 - URL
            ParserRule rule2a_l1 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduTop2DisplayUrl
            };

            //百度靠上推广 - 款式二
            ParserRule rule2 = new ParserRule
            {
                IsItem = true,
                ItemType = PostionType.Top.ToString(),
                Pattern = RegexExpressions.BaiduTop2,
                NextRules = { rule2a_l1 }
            };
            rule2.NextRules.Add(rule1A_l3);

            //百度 - URL
            ParserRule rule3a_l1 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduBrandDisplayUrl
            };
            //百度 - 品牌广告
            ParserRule rule3 = new ParserRule
            {
                IsItem = true,
                ItemType = PostionType.BrandPromotion.ToString(),
                Pattern = RegexExpressions.BaiduBrand,
                NextRules = { rule3a_l1 }
            };

            //百度-健康广告
            ParserRule rule4 = new ParserRule
            {
                IsLeaf = true,
                ItemType = PostionType.DisplayURL.ToString(),
                Pattern = RegexExpressions.BaiduHealthTitle
            };
            ParserRule rule5 = new ParserRule
            {
                IsItem = true,
                ItemType = PostionType.BaiduHealth.ToString(),
                Pattern = RegexExpressions.BaiduHealth,
                NextRules = { rule4 }
            };

            // Root children in this order: right, top layout one, promotion, brand, top layout
            // two, health.
            return new ParserRule { NextRules = { rule1, rule2A, rule1A, rule3, rule2,rule5 } };
        }

        #endregion Private Methods

        #region Constructors

        public BaiduAutoBidParser()
        {
            this.baiduParserRule = this.CreateRule();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Returns the captured link texts in page order, or an empty list when nothing matches;
        /// any exception is swallowed and whatever was collected so far is returned.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            List<string> result = new List<string>(10);
            try
            {
                if (RegexRelateKeyword.IsMatch(html))
                {

                    MatchCollection matchcol = RegexRelateKeyword.Matches(html);
                    foreach (Match match in matchcol)
                    {
                        result.Add(match.Groups["keyword"].Value);
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Each row is read with index 0 as a PostionType name, index 1 as the display URL and an
        /// optional index 2 as the deep-link flag.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {

            List<SearchEngineItem> result = new List<SearchEngineItem>(ParserResult.GetLength(0));

            #region 数据转换

            // Rows typed Top, Top, Right, Top get ranks 1, 2, 1, 1: the counter resets on every
            // change of type, not once per type, and the empty starting value forces a reset on
            // the first row.
            int iRank = 0;
            string curItemype = string.Empty;

            foreach (object item in ParserResult)
            {
                string[] temp = item as string[];

                // PositionType重新从1开始排序
                if (curItemype != temp[0])
                {
                    iRank = 1;
                    curItemype = temp[0];
                }

                SearchEngineItem searchEngineItem = new SearchEngineItem();

                searchEngineItem.Rank = iRank++;
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // PostionType does not define, which ends the whole Parse call.
                searchEngineItem.ItemType = (PostionType)Enum.Parse(typeof(PostionType), temp[0]);

                int i = 1;
                searchEngineItem.DisplayURL = temp[i++];

                // Only three-element rows carry a deep-link value; other rows keep IsDeepLink at
                // its default 0, and an empty value also maps to 0.
                if (temp.Length == 3)
                {
                    string sIsDeepLink = temp[i++];//是否是DeepLink
                    if (string.IsNullOrEmpty(sIsDeepLink))
                    {
                        searchEngineItem.IsDeepLink = 0;
                    }
                    else
                    {
                        // Int32.Parse throws FormatException on a non-numeric flag.
                        searchEngineItem.IsDeepLink = Int32.Parse(sIsDeepLink);
                    }
                }

                result.Add(searchEngineItem);
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Newlines are removed first because the lazy .*? in the head and script patterns cannot
        /// cross a line break; only then can those blocks be dropped when they span several lines.
        /// Example: "&lt;p&gt;", a CRLF and two spaces, then "&lt;b&gt;" ends as
        /// "&lt;p&gt;&lt;b&gt;".
        /// </summary>
        protected override string StringWasher(string input)
        {
            string result = string.Empty;

            result = RegexStringWasher1.Replace(input, @"");
            result = RegexStringWasher2.Replace(result, @"");
            result = RegexStringWasher3.Replace(result, @"");
            result = RegexStringWasher4.Replace(result, @"><");

            return result;
        }
        #endregion

        #region Public Methods

        public override ParserResult Parse(string html)
        {
            List<string[]> result = new List<string[]>();
            List<string> keywords = new List<string>();
            List<string> RelateKeyword = new List<string>();

            string FormattedHtml = StringWasher(html);

            parSerUtils.Parsing(FormattedHtml, baiduParserRule, ref result, ref keywords, ref RelateKeyword);
            // The keyword is read from the raw html, while related keywords and items come from
            // the washed text.
            return new ParserResult()
            {
                Keyword = parSerUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(FormattedHtml),
                SearchEngineType = CrawlSearchEngineTypes.Baidu,
                SearchEngineItems = ConvertToList(result.ToArray())
            };
        }

        #endregion Public Methods
    }

}
