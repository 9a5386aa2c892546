/*
 * Parses a Sogou results page into a ParserResult by the same path as the Baidu parser.
 * StringWasher flattens the HTML, ParserUtils.Parsing walks the rule tree from CreateRule, and
 * ConvertToList turns the resulting rows into ranked SearchEngineItems. There is no deep-link
 * detection here, so each item carries only a type and a display URL. The keyword comes from the
 * raw page minus the title prefix, and the related keywords come from the washed page.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    public class SoGouAutoBidParser : SearchEngineParser
    {
        #region Constant

        /// <summary>
        /// Removed from GetKeyword's result before trimming.
        /// </summary>
        private const string Title_R = "搜狗搜索_";

        private const string SearchEngineType = "Sogou_";

        #endregion Constant

        #region Member Variable

        /// <summary>
        /// Built once in the constructor and reused by every Parse call.
        /// </summary>
        private readonly ParserRule sogouParserRule;

        private ParserUtils parSerUtils = new ParserUtils();

        #endregion Member Variable

        #region Private Methods

        /// <summary>
        /// Builds a root without a pattern whose children are three item rules, right, top and
        /// brand in that order, each holding one display-URL leaf.
        /// </summary>
        private ParserRule CreateRule()
        {
            //搜狗右侧推广 - URL
            ParserRule rule1a_l1 = new ParserRule
                                       {
                                           IsLeaf = true,
                                           ItemType = PostionType.DisplayURL.ToString(),
                                           Pattern = RegexExpressions.SogouRightDisplayUrl
                                       };

            //搜狗右侧推广
            ParserRule rule1 = new ParserRule
                                   {
                                       IsItem = true,
                                       ItemType = PostionType.Right.ToString(),
                                       Pattern = RegexExpressions.SogouRight,
                                       NextRules = { rule1a_l1 }
                                   };


            //搜狗靠上推广 - URL
            ParserRule rule2a_l1 = new ParserRule
                                       {
                                           IsLeaf = true,
                                           ItemType = PostionType.DisplayURL.ToString(),
                                           Pattern = RegexExpressions.SogouLeftDisplayUrl
                                       };

            //搜狗靠上推广 
            ParserRule rule2 = new ParserRule
                                   {
                                       IsItem = true,
                                       ItemType = PostionType.Top.ToString(),
                                       Pattern = RegexExpressions.SogouLeft,
                                       NextRules = { rule2a_l1 }
                                   };

            //搜狗 - URL
            ParserRule rule3a_1 = new ParserRule
                                      {
                                          IsLeaf = true,
                                          ItemType = PostionType.DisplayURL.ToString(),
                                          Pattern = RegexExpressions.SogouBrandDisplayUrl
                                      };
            //搜狗 - 品牌广告
            ParserRule rule3 = new ParserRule
                                   {
                                       IsItem = true,
                                       ItemType = PostionType.BrandPromotion.ToString(),
                                       Pattern = RegexExpressions.SogouBrand,
                                       NextRules = { rule3a_1 }
                                   };


            return new ParserRule {NextRules = {rule1, rule2, rule3}};
        }

        #endregion Private Methods

        #region Constructors

        public SoGouAutoBidParser()
        {
            this.sogouParserRule = this.CreateRule();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Same extraction as in the Baidu parser, but the pattern string goes through the static
        /// Regex methods on each call, which build a Regex or fetch a cached one. Returns an empty
        /// list on no match; exceptions are swallowed and the partial list is returned.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            string regexKeyword = "<th><a href[^>]*>(?<keyword>.*?)</a>";
            List<string> result = new List<string>(10);
            try
            {
                if (Regex.IsMatch(html, regexKeyword))
                {

                    MatchCollection matchcol = Regex.Matches(html, regexKeyword);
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
        /// Reads index 0 as the PostionType name and index 1 as the display URL; any further
        /// elements in a row are ignored.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {

            List<SearchEngineItem> result = new List<SearchEngineItem>(ParserResult.GetLength(0));

            #region 数据转换

            // Ranks restart at 1 whenever the type differs from the previous row: types Right,
            // Top, Top give ranks 1, 1, 2.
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
                // Enum.Parse throws ArgumentException if the name is not a PostionType member,
                // which ends the whole Parse call.
                searchEngineItem.ItemType = (PostionType)Enum.Parse(typeof(PostionType), temp[0]);

                int i = 1;
                searchEngineItem.DisplayURL = temp[i++];

                result.Add(searchEngineItem);
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Newlines are removed first so the single-line .*? in the head and script patterns can
        /// reach closing tags that were on later lines. Whitespace between tags is then collapsed,
        /// so "&lt;/li&gt;  &lt;li&gt;" becomes "&lt;/li&gt;&lt;li&gt;".
        /// </summary>
        protected override string StringWasher(string input)
        {
            string result = string.Empty;

            result = Regex.Replace(input, @"[\r]?[\n]{1}", "");
            result = Regex.Replace(result, @"<head>.*?</head>", "");
            result = Regex.Replace(result, @"<script>.*?</script>", "");
            result = Regex.Replace(result, @">\s+<", @"><");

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

            parSerUtils.Parsing(FormattedHtml, sogouParserRule, ref result, ref keywords, ref RelateKeyword);
            // GetKeyword sees the unwashed html, while RelvantKeywords and the items come from
            // FormattedHtml.
            return new ParserResult()
            {
                Keyword = parSerUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(FormattedHtml),
                SearchEngineType = CrawlSearchEngineTypes.SoGou,
                SearchEngineItems = ConvertToList(result.ToArray())
            };
        }

        #endregion Public Methods
    }

}
