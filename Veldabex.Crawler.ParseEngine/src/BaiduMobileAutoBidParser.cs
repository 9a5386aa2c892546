/*
 * Turns a Baidu mobile results page into a ParserResult of ranked ad items, the searched term and
 * related keywords. The constructor builds one rule tree, with a root over a top and a bottom item
 * rule, each holding leaf rules. Each Parse call reuses that tree and the shared ParserUtils
 * instance. Parse washes the html, lets ParserUtils.Parsing fill a list of string rows, then
 * ConvertToList turns each row into a SearchEngineItem by column position. Because of that, leaf
 * order in CreateRule and read order in ConvertToList must change together.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    public class BaiduMobileAutoBidParser : SearchEngineParser
    {

        /// <summary>
        /// Suffix removed from the page title to leave the searched term.
        /// </summary>
        private const string Title_R = "-百度";
        private const string SearchEngineType = "Baidu_";

        /// <summary>
        /// Built once in the constructor and only read afterwards, so every Parse call walks the
        /// same tree.
        /// </summary>
        private readonly ParserRule baiduParserRule;

        /// <summary>
        /// Builds each leaf once and attaches it to the item rules. The red, deep-link and
        /// destination leaves are the same instances under both top and bottom.
        /// </summary>
        private ParserRule CreateRule()
        {
            #region red rule

            // Marked IsRed, so this leaf supplies the last column of a row, which ConvertToList
            // splits into red keywords.
            ParserRule textForRed = new ParserRule
            {
                IsLeaf = true,
                IsRed = true,
                ItemType = "RedItem",
                Pattern = RegexExpressions.BaiduMobileRedItem,
            };

            #endregion

            #region top rule

            // Flagged IsAttribute; its value becomes the destination URL column, read right after
            // the deep-link column.
            ParserRule urlForTopAdAttribute = new ParserRule
            {
                IsLeaf = true,
                IsAttribute = true,
                ItemType = "DestinationUrl",
                Pattern = RegexExpressions.BaiduMobileDestinationUrl,
            };

            ParserRule deepLinkForTopAd = new ParserRule
            {
                IsLeaf = true,
                IsDeepLink = true,
                ItemType = "IsDeepLink",
                Pattern = RegexExpressions.BaiduMobileDeepLink,
            };

            #region content

            ParserRule titleForTopAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduMobileTopTitle,
            };

            ParserRule descriptionForTopAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduMobileTopDescription,
            };

            ParserRule displayUrlForTopAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduMobileTopDisplayUrl,
            };

            #endregion

            #endregion

            #region bottom

            #region content

            ParserRule titleForBottomAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduMobileBottomTitle,
            };

            ParserRule descriptionForBottomAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduMobileBottomDescription,
            };

            ParserRule displayUrlForBottomAd = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduMobileBottomDisplayUrl,
            };

            #endregion

            #endregion

            // ItemType "Top" becomes column 0 of each row and must match a PostionType name for
            // Enum.Parse in ConvertToList.
            ParserRule topAdRule = new ParserRule
            {
                IsItem = true,
                ItemType = "Top",
                Pattern = RegexExpressions.BaiduMobileTop,
            };
            // Order fixes the row: type, title, description, display URL, deep link, destination
            // URL, red keywords. With red text present this gives 7 entries.
            topAdRule.NextRules.Add(titleForTopAd);
            topAdRule.NextRules.Add(descriptionForTopAd);
            topAdRule.NextRules.Add(displayUrlForTopAd);
            topAdRule.NextRules.Add(deepLinkForTopAd);
            topAdRule.NextRules.Add(urlForTopAdAttribute);
            topAdRule.NextRules.Add(textForRed);

            ParserRule bottomAdRule = new ParserRule
            {
                IsItem = true,
                ItemType = "Bottom",
                Pattern = RegexExpressions.BaiduMobileBottom,
            };
            bottomAdRule.NextRules.Add(titleForBottomAd);
            bottomAdRule.NextRules.Add(descriptionForBottomAd);
            bottomAdRule.NextRules.Add(displayUrlForBottomAd);
            // Bottom ads reuse the top deep-link, destination-URL and red rules, so they share the
            // same patterns and row layout.
            bottomAdRule.NextRules.Add(deepLinkForTopAd);
            bottomAdRule.NextRules.Add(urlForTopAdAttribute);
            bottomAdRule.NextRules.Add(textForRed);

            // The root has no pattern or type of its own; it only orders its children, top before
            // bottom.
            return new ParserRule
            {
                NextRules =
                {
                    topAdRule,
                    bottomAdRule,
                }
            };
        }

        /// <summary>
        /// Used both for Parsing and for GetKeyword; it is set by the field initializer before the
        /// constructor body runs.
        /// </summary>
        private ParserUtils parSerUtils = new ParserUtils();

        public BaiduMobileAutoBidParser() 
        {
            baiduParserRule = CreateRule();
        }

        /// <summary>
        /// Collects the keyword group of every RegexRelateKeyword match as raw text, with no tag
        /// removal or decoding.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            List<string> relateKeyword = new List<string>(10);
            // Any exception is swallowed, and the list holds whatever was added before the
            // failure.
            try
            {


                if (RegexRelateKeyword.IsMatch(html))
                {
                    foreach (Match match in RegexRelateKeyword.Matches(html))
                    {
                        relateKeyword.Add(match.Groups["keyword"].Value);
                    }
                }
            }
            catch
            { }
            return relateKeyword;
        }

        /// <summary>
        /// Reads the row in the layout set by CreateRule. A row without red text is 6 entries long,
        /// so reading it shifts the fields and then throws IndexOutOfRange.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {
            // Capacity is the number of rows, so the list does not grow for one item per row.
            List<SearchEngineItem> items = new List<SearchEngineItem>(ParserResult.GetLength(0));
            int rank = 0;
            string type = string.Empty;
            foreach (var item in ParserResult)
            {

                string[] analysedItem = item as string[];
                // Rank counts from 1 within each run of the same type. For example, Top, Top,
                // Bottom gives ranks 1, 2, 1.
                if (type != analysedItem[0])
                {
                    rank = 1;
                    type = analysedItem[0];
                }
                SearchEngineItem target = new SearchEngineItem();
                target.Rank = rank++;
                // Enum.Parse throws if column 0 is not a PostionType name.
                target.ItemType = (PostionType)Enum.Parse(typeof(PostionType), analysedItem[0]);
                int offSet = 1;
                target.Title = analysedItem[offSet++];
                target.Description = analysedItem[offSet++];
                target.DisplayURL = analysedItem[offSet++];
                // The deep-link column is read only when the row has 7 entries. An empty value
                // maps to 0, and any other value goes through int.Parse.
                if (analysedItem.Length == 7)
                {
                    string isDeepLink = analysedItem[offSet++];
                    if (string.IsNullOrEmpty(isDeepLink))
                    {
                        target.IsDeepLink = 0;
                    }
                    else
                    {
                        target.IsDeepLink = int.Parse(isDeepLink);
                    }
                }
                // For a 7-entry row [Top, t, d, u, "1", dest, red], IsDeepLink becomes 1, offSet
                // is now 5 so DestinationURL is dest, and index 6 is red.
                target.DestinationURL = analysedItem[offSet++];
                string redKeywords = analysedItem[offSet++];
                // Splitting an empty column yields one empty string, which is still passed to
                // AddRedKeyword.
                foreach (var redKeyword in redKeywords.Split(ParserUtils.RedItemSplitChar))
                {
                    target.AddRedKeyword(redKeyword);
                }

                items.Add(target);
            }
            return items;
        }

        /// <summary>
        /// Captures the link text after a th cell opening, stopping lazily at the first closing
        /// anchor.
        /// </summary>
        private static readonly Regex RegexRelateKeyword = new Regex("<th><a href[^>]*>(?<keyword>.*?)</a>");
        /// <summary>
        /// Same cleanup as in the other parsers. Newlines are removed first so head and script
        /// blocks match across lines.
        /// </summary>
        private static readonly Regex RegexStringWasher1 = new Regex(@"[\r]?[\n]{1}");
        private static readonly Regex RegexStringWasher2 = new Regex(@"<head>.*?</head>");
        private static readonly Regex RegexStringWasher3 = new Regex(@"<script>.*?</script>");
        /// <summary>
        /// Collapses whitespace between adjacent tags to nothing, so patterns can expect tags
        /// written back to back.
        /// </summary>
        private static readonly Regex RegexStringWasher4 = new Regex(@">\s+<");

        /// <summary>
        /// Order matters. A lone carriage return without a newline is not removed by the first
        /// step.
        /// </summary>
        protected override string StringWasher(string input)
        {
            string output = string.Empty;
            output = RegexStringWasher1.Replace(input, "");
            output = RegexStringWasher2.Replace(output, "");
            output = RegexStringWasher3.Replace(output, "");
            output = RegexStringWasher4.Replace(output, "><");
            return output;
        }

        /// <summary>
        /// The keywords and redKeywords lists go to Parsing by ref, but only result is read
        /// afterwards.
        /// </summary>
        public override ParserResult Parse(string html)
        {
            var result = new List<string[]>();
            var keywords = new List<string>();
            var redKeywords = new List<string>();
            string input = StringWasher(html);
            parSerUtils.Parsing(input, baiduParserRule, ref result, ref keywords, ref redKeywords);
            // The term is read from the raw html because the washer removes the head, where the
            // title lives. Title_R is then removed and the rest trimmed.
            return new ParserResult
            {
                Keyword = parSerUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(input),
                SearchEngineType = CrawlSearchEngineTypes.Baidu,
                SearchEngineItems = ConvertToList(result.ToArray()),
            };
        }


    }
}
