/*
 * Turns a Baidu results page into a ParserResult. The constructor builds one rule tree: a root
 * with no pattern holding six block rules (left promotion, right, two top variants, brand and
 * health), each with leaf rules for its fields. Parse cleans the HTML with StringWasher and hands
 * it and the tree to ParserUtils.Parsing, which fills a list of string rows. ConvertToList then
 * turns those rows into ranked SearchEngineItem objects. The search keyword comes from the raw
 * HTML and the related keywords from the cleaned HTML, and the tree and the ParserUtils instance
 * live in fields reused by every Parse call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Veldabex.Crawler.ParseEngine
{
    public class BaiduParser : SearchEngineParser
    {
        /// <summary>
        /// Stripped from the keyword that ParserUtils.GetKeyword returns, before the result is
        /// trimmed.
        /// </summary>
        private const string Title_R = @"百度搜索_";
        private const string SearchEngineType = "Baidu_";
        /// <summary>
        /// Built once by the constructor and only read afterwards by Parse.
        /// </summary>
        private readonly ParserRule baiduParserRule;
        /// <summary>
        /// Returns the root of the rule tree. The deep link and red keyword leaf rules are single
        /// instances shared by all six blocks, and the destination URL rule is shared by all but
        /// health, so editing one of them changes every block that holds it.
        /// </summary>
        private ParserRule CreateRule()
        {
            //左侧“阿拉丁”解析规则
            var promoRedRule = new ParserRule()
            {
                IsLeaf = true,
                IsRed = true,
                ItemType = "RedItems",
                Pattern = RegexExpressions.BaiduRed,
            };
            var promoDestinationUrlRule = new ParserRule()
            {
                IsLeaf = true,
                IsAttribute = true,
                ItemType = "DestinationURL",
                Pattern = RegexExpressions.BaiduDestinationUrl,
            };
            var promoIsDeepLinkRule = new ParserRule()
            {
                IsLeaf = true,
                IsDeepLink = true,
                ItemType = "IsDeepLink",
                Pattern = RegexExpressions.BaiduDeepLink
            };
            var promoTitleRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduPromotionTitle
            };
            var promoDescriptionRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduPromotionDescription
            };
            var promoDisPlayRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduPromotionDisplayUrl
            };
            // Block rule for one left-side promotion. Its leaves are added below in the column
            // order ConvertToList reads: title, display URL, description, deep link, destination
            // URL, red keywords.
            var promoRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "Promotion",
                Pattern = RegexExpressions.BaiduPromotion
            };
            promoRule.NextRules.Add(promoTitleRule);
            promoRule.NextRules.Add(promoDisPlayRule);
            promoRule.NextRules.Add(promoDescriptionRule);
            promoRule.NextRules.Add(promoIsDeepLinkRule);
            promoRule.NextRules.Add(promoDestinationUrlRule);
            promoRule.NextRules.Add(promoRedRule);

            //右侧“阿拉丁”解析规则
            var rightDescriptionRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduRightDescription,
            };
            var rightDisplayRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduRightDisplayUrl
            };
            var rightTitleRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduRightTitle
            };

            var rightRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "Right",
                Pattern = RegexExpressions.BaiduRight
            };
            rightRule.NextRules.Add(rightTitleRule);
            rightRule.NextRules.Add(rightDisplayRule);
            rightRule.NextRules.Add(rightDescriptionRule);
            rightRule.NextRules.Add(promoIsDeepLinkRule);
            rightRule.NextRules.Add(promoDestinationUrlRule);
            rightRule.NextRules.Add(promoRedRule);
            //顶部“阿拉丁”解析规则
            var topTitleRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduTopTitle,
            };
            var topDisplayRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduTopDisplayUrl,
            };
            var topDescriptionRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduTopDescription,
            };
            var topRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "Top",
                Pattern = RegexExpressions.BaiduTop
            };
            topRule.NextRules.Add(topTitleRule);
            topRule.NextRules.Add(topDisplayRule);
            topRule.NextRules.Add(topDescriptionRule);
            topRule.NextRules.Add(promoIsDeepLinkRule);
            topRule.NextRules.Add(promoDestinationUrlRule);
            topRule.NextRules.Add(promoRedRule);

            var topTitleRule2 = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduTop2Title,
            };
            var topDisplayRule2 = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduTop2DisplayUrl,
            };
            var topDescriptionRule2 = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduTop2Description,
            };
            // Second pattern for top blocks. It reports the same ItemType "Top" as topRule, so
            // ConvertToList maps both to PostionType.Top, and adjacent rows from either continue
            // one rank count.
            var topRule2 = new ParserRule()
            {
                IsItem = true,
                ItemType = "Top",
                Pattern = RegexExpressions.BaiduTop2
            };
            topRule2.NextRules.Add(topTitleRule2);
            topRule2.NextRules.Add(topDisplayRule2);
            topRule2.NextRules.Add(topDescriptionRule2);
            topRule2.NextRules.Add(promoIsDeepLinkRule);
            topRule2.NextRules.Add(promoDestinationUrlRule);
            topRule2.NextRules.Add(promoRedRule);
            //品牌推广专区
            var brandTitleRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduBrandTitle,
            };

            var brandDescriptionRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduBrandDescription,
            };
            var brandDisplayRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduBrandDisplayUrl
            };
            var brandRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "BrandPromotion",
                Pattern = RegexExpressions.BaiduBrand
            };
            brandRule.NextRules.Add(brandTitleRule);
            brandRule.NextRules.Add(brandDisplayRule);
            brandRule.NextRules.Add(brandDescriptionRule);
            brandRule.NextRules.Add(promoIsDeepLinkRule);
            brandRule.NextRules.Add(promoDestinationUrlRule);
            brandRule.NextRules.Add(promoRedRule);
            //百度医疗广告
            var healthTitleRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.BaiduHealthTitle,
            };

            var healthDescriptionRule = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.BaiduHealthDescription,
            };
            // Unlike the other blocks, health ads take their display and destination URLs from
            // their own attribute rules rather than from the shared ones.
            var healthDisplayRule = new ParserRule()
            {
                IsLeaf = true,
                IsAttribute = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.BaiduHealthDisplay
            };
            var healthDestinationUrlRule = new ParserRule()
            {
                IsLeaf = true,
                IsAttribute = true,
                ItemType = "DestinationURL",
                Pattern = RegexExpressions.BaiduHealthDestinationURL
            };

            var healthRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "BaiduHealth",
                Pattern = RegexExpressions.BaiduHealth
            };
            healthRule.NextRules.Add(healthTitleRule);
            healthRule.NextRules.Add(healthDisplayRule);
            healthRule.NextRules.Add(healthDescriptionRule);
            healthRule.NextRules.Add(promoIsDeepLinkRule);
            healthRule.NextRules.Add(healthDestinationUrlRule);
            healthRule.NextRules.Add(promoRedRule);


            // The root has no Pattern of its own and only groups the six block rules. Each block's
            // ItemType must be a PostionType name, because ConvertToList parses it with
            // Enum.Parse.
            return new ParserRule
            {
                NextRules = { rightRule, topRule, promoRule, brandRule, topRule2, healthRule }
            };
        }
        /// <summary>
        /// Captures the link text of an anchor that directly follows an opening th tag; the lazy
        /// group stops at the first closing anchor.
        /// </summary>
        private static readonly Regex RegexRelateKeyword = new Regex("<th><a href[^>]*>(?<keyword>.*?)</a>");
        /// <summary>
        /// One instance, used by every Parse call on this parser.
        /// </summary>
        private ParserUtils parSerUtils = new ParserUtils();

        public BaiduParser()
        {
            baiduParserRule = CreateRule();
        }
        /// <summary>
        /// Returns every captured keyword in page order, or an empty list when nothing matches. Any
        /// exception is swallowed, and the entries gathered up to that point are returned.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            var ls = new List<string>(10);
            try
            {
                if (RegexRelateKeyword.IsMatch(html))
                {
                    foreach (Match m in RegexRelateKeyword.Matches(html))
                    {
                        ls.Add(m.Groups["keyword"].Value);
                    }
                }
            }
            catch { }
            return ls;
        }
        /// <summary>
        /// Each row is a string array: [0] the type name, [1] title, [2] display URL, [3]
        /// description, then, in 7-column rows only, a deep link flag, then the destination URL and
        /// a semicolon-joined list of red keywords.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {
            // GetLength(0) is the row count, used only as the initial capacity.
            var arrList = new List<SearchEngineItem>(ParserResult.GetLength(0));
            var rank = 0;
            var preType = string.Empty;
            foreach (var aitem in ParserResult)
            {
                var item = aitem as string[];
                // Rank restarts at 1 whenever the type differs from the previous row, so rows
                // typed Top, Top, Promotion, Top get ranks 1, 2, 1, 1.
                if (preType != item[0])
                {
                    rank = 1;
                    preType = item[0];
                }
                var engineItem = new SearchEngineItem();
                engineItem.Rank = rank++;
                // Enum.Parse throws ArgumentException for a name that is not in PostionType, which
                // ends the whole conversion.
                engineItem.ItemType = (PostionType)Enum.Parse(typeof(PostionType), item[0]);
                var index = 1;
                engineItem.Title = item[index++];
                engineItem.DisplayURL = item[index++];
                engineItem.Description = item[index++];
                // A 7-column row has the deep link flag at index 4, which shifts the destination
                // to 5 and the red keywords to 6. In a 6-column row those sit at 4 and 5, and
                // IsDeepLink is left unset.
                if (item.Length == 7)
                {
                    var x = item[index++];
                    if (string.IsNullOrEmpty(x))
                    {
                        engineItem.IsDeepLink = 0;
                    }
                    else
                    {
                        // int.Parse throws FormatException on a non-numeric flag.
                        engineItem.IsDeepLink = int.Parse(x);
                    }
                }
                engineItem.DestinationURL = item[index++];
                // Splitting "a;b" yields two keywords. An empty string yields one empty entry,
                // which is still passed to AddRedKeyword.
                string[] keys = item[index++].Split(';');
                for (int i = 0; i < keys.Length; ++i)
                {
                    engineItem.AddRedKeyword(keys[i]);
                }
                arrList.Add(engineItem);
            }
            return arrList;
        }
        /// <summary>
        /// 清洗html
        /// </summary>
        /// <param name="input"></param>
        /// <remarks>
        /// 移除回车,Head,Script标记
        /// </remarks>
        /// <returns></returns>
        private static readonly Regex RegexStringWasher1 = new Regex(@"[\r]?[\n]{1}");
        private static readonly Regex RegexStringWasher2 = new Regex(@"<head>.*?</head>");
        /// <summary>
        /// Matches only tags written exactly as &lt;script&gt;, so a script tag with attributes
        /// stays in the output.
        /// </summary>
        private static readonly Regex RegexStringWasher3 = new Regex(@"<script>.*?</script>");
        private static readonly Regex RegexStringWasher4 = new Regex(@">\s+<");
        /// <summary>
        /// Newlines are removed first because '.' in the head and script patterns does not match
        /// \n. Once lines are joined, a block spanning several lines can be removed whole. A lone
        /// \r with no following \n is left in place.
        /// </summary>
        protected override string StringWasher(string input)
        {
            var result = string.Empty;
            result = RegexStringWasher1.Replace(input, "");
            result = RegexStringWasher2.Replace(result, "");
            result = RegexStringWasher3.Replace(result, "");
            result = RegexStringWasher4.Replace(result, "><"); //解决\r\n被清洗后标签位置不正确问题
            return result;
        }
        /// <summary>
        /// ParserUtils.Parsing collects rows into arr, and ConvertToList converts them in the order
        /// they were added.
        /// </summary>
        public override ParserResult Parse(string html)
        {
            var arr = new List<string[]>();
            var trace = new List<string>();
            var outpais = new List<string>();
            var cleanHTML = StringWasher(html);

            parSerUtils.Parsing(cleanHTML, baiduParserRule, ref arr, ref trace, ref outpais);
            // The keyword is taken from the unwashed html, where the head section is still
            // present. The related keywords use cleanHTML.
            return new ParserResult
            {
                Keyword = parSerUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(cleanHTML),
                SearchEngineType = CrawlSearchEngineTypes.Baidu,
                SearchEngineItems = ConvertToList(arr.ToArray())
            };
        }
    }
}
