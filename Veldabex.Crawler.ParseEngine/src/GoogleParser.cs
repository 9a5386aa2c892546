/*
 * Turns a Google result page's HTML into a ParserResult. Parse first washes the HTML into one line
 * with no whitespace between tags and a closing tag before every li, then passes it to
 * ParserUtils.Parsing along with the rule tree that the constructor builds once. The tree has
 * three position branches, Top, Right and Nature. Each branch is an outer item rule wrapping an
 * inner item rule whose five leaves extract title, display URL, destination URL, description and
 * red words. Parsing emits one string array per result, which ConvertToList turns into ranked
 * SearchEngineItem objects; the keyword comes from the raw page title and the related keywords
 * from the washed text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    public class GoogleParser : SearchEngineParser
    {
        /// <summary>
        /// Removed from the page title text in Parse, and what remains, trimmed, becomes the search
        /// keyword.
        /// </summary>
        private const string Title_R = "- Google 搜索";

        /// <summary>
        /// Built once by CreateRule in the constructor and reused by every Parse call; Parsing only
        /// reads it.
        /// </summary>
        private readonly ParserRule googleParserRule;

        /// <summary>
        /// The root's children are visited in the order Top, Right, Nature, so records come out
        /// grouped by position in that order and ConvertToList's rank restarts once per group. The
        /// five leaf instances are shared by all three branches.
        /// </summary>
        private ParserRule CreateRule()
        {
            //Title:Top,Bottom,Natural
            ParserRule titleLeaf = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
            };

            //DisplayURL Leaf of the Top/Bottom/Natural ,Top
            ParserRule displayURLLeaf = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DisplayURL"
            };

            //DestinationURL Leaf of the Top/Bottom/Natural, Top 
            ParserRule destinationURLLeaf = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "DestinationURL",
            };

            //Description Leaf of the Top/Bottom/Natural,Top , Right 
            ParserRule descriptionLeaf = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Description",
            };

            //Red Items Leaf of the Top/Bottom/Natural,Top , Right  
            ParserRule redItemsLeaf = new ParserRule()
            {
                IsLeaf = true,
                IsRed = true,
                ItemType = "RedItems"
            };

            //ul Item of the RIGHT rule
            ParserRule rightULItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Right.ToString(),
            };

            // The leaf order sets each record's slot order, which ConvertToList reads by position:
            // type, Title, DisplayURL, DestinationURL, Description, RedItems.
            rightULItem.NextRules.Add(titleLeaf);
            rightULItem.NextRules.Add(displayURLLeaf);
            rightULItem.NextRules.Add(destinationURLLeaf);
            rightULItem.NextRules.Add(descriptionLeaf);
            rightULItem.NextRules.Add(redItemsLeaf);

            //ol Item of the Right rule
            ParserRule rightOLItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Right.ToString(),
            };

            // The outer item rule only narrows the text. The inner item rule starts a fresh record
            // for each of its own matches, replacing the record the outer rule began.
            rightOLItem.NextRules.Add(rightULItem);

            //ul Item of the top rule
            ParserRule topULItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Top.ToString(),
            };

            topULItem.NextRules.Add(titleLeaf);
            topULItem.NextRules.Add(displayURLLeaf);
            topULItem.NextRules.Add(destinationURLLeaf);
            topULItem.NextRules.Add(descriptionLeaf);
            topULItem.NextRules.Add(redItemsLeaf);

            //ol Item of the top rule
            ParserRule topOLItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Top.ToString(),
            };

            topOLItem.NextRules.Add(topULItem);

            //ul Item of the natural rule
            ParserRule natureULItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Nature.ToString(),
            };

            natureULItem.NextRules.Add(titleLeaf);
            natureULItem.NextRules.Add(displayURLLeaf);
            natureULItem.NextRules.Add(destinationURLLeaf);
            natureULItem.NextRules.Add(descriptionLeaf);
            natureULItem.NextRules.Add(redItemsLeaf);

            //ol Item of the natural rule
            ParserRule natureOLItem = new ParserRule()
            {
                IsItem = true,
                ItemType = PostionType.Nature.ToString(),
            };

            // The natural branch differs only in its title leaf, swapped in below with a Filter.
            // When a natural result's text matches that filter, for instance an h3 link to one of
            // the listed Google hosts, Parsing returns before any leaf runs, so that result never
            // reaches the collection.
            natureOLItem.NextRules.Add(natureULItem);

            //title for natural
            natureULItem.NextRules[0] = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Filter = "<h3\\s+class=r><a\\s+href=\"http://((ditu.google.com.hk)|(/url\\?q=shenghuo.google.com.hk)|(news.google.com.hk/)|(blogsearch.google.com.hk)|(images.google.com.hk)|(video.google.com.hk)|(www.google.com.hk))",
            };


            // The root needs no pattern because Parsing only matches the root's children, never
            // the root itself.
            return new ParserRule()
            {
                NextRules =
                {
					  topOLItem,
                    rightOLItem,                               
                    natureOLItem,
                }
            };
        }
        private ParserUtils parserUtils = new ParserUtils();

        /// <summary>
        /// Captures the link text of each paragraph that holds a single link; the captured text can
        /// still contain tags, which GetRelateKeyword strips.
        /// </summary>
        private static readonly Regex RegexRelateKeyword = new Regex("<p><a href=[^>]*>(?<keyword>.*?)</a></p>");
        /// <summary>
        /// StringWasher applies these in order. Line breaks go first because the head and script
        /// patterns run without Singleline, so their '.' could not cross a newline.
        /// </summary>
        private static readonly Regex StringWasher1 = new Regex(@"[\r]?[\n]{1}");
        private static readonly Regex StringWasher2 = new Regex(@"<head>.*?</head>");
        private static readonly Regex StringWasher3 = new Regex(@"<script>.*?</script>");
        private static readonly Regex StringWasher4 = new Regex(@">\s+<");

        public GoogleParser()
        {
            googleParserRule = CreateRule();
        }

        /// <summary>
        /// Returns the stripped, HTML-decoded text of every match in page order. Any exception
        /// keeps whatever was collected up to that point, possibly nothing.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            List<string> relateKeyword = new List<string>(10);
            try
            {                
                if (RegexRelateKeyword.IsMatch(html))
                {
                    foreach (Match match in RegexRelateKeyword.Matches(html))
                    {
                        relateKeyword.Add(parserUtils.RemoveAllHTML(match.Groups["keyword"].Value));
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return relateKeyword;
        }

        /// <summary>
        /// Records without exactly six slots are skipped. Rank counts within a run of the same type
        /// and restarts at 1 when the type changes: types Top, Top, Right, Nature, Nature give
        /// ranks 1, 2, 1, 1, 2.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {
            List<SearchEngineItem> items = new List<SearchEngineItem>(ParserResult.GetLength(0));
            int rank = 0;
            string type = string.Empty;
            foreach (var item in ParserResult)
            {

                string[] analysedItem = item as string[];
                if (analysedItem != null && analysedItem.Length == 6)
                {

                    // type starts empty, so the first record always resets rank to 1.
                    if (type != analysedItem[0])
                    {
                        rank = 1;
                        type = analysedItem[0];
                    }
                    SearchEngineItem target = new SearchEngineItem();
                    target.Rank = rank++;
                    // Enum.Parse throws if slot 0 is not the name of a PostionType member.
                    target.ItemType = (PostionType)Enum.Parse(typeof(PostionType), analysedItem[0]);
                    int offSet = 1;
                    // Slots are read in leaf order; the Replace calls remove leftover markup text
                    // from the extracted title and, further down, from the description.
                    target.Title = analysedItem[offSet++].Replace("target=_blank>", string.Empty); ;
                    target.DisplayURL = analysedItem[offSet++];
                    // Trim removes double quotes only at the two ends and leaves any inner quotes.
                    target.DestinationURL = analysedItem[offSet++].Trim(new char[] {'"'});
                    target.Description = analysedItem[offSet++].Replace("&lt;li class", string.Empty);
                    string redKeywords = analysedItem[offSet++];
                    // Each piece of the red slot split on ';' goes to AddRedKeyword; an empty slot
                    // still yields one empty piece.
                    foreach (var redKeyword in redKeywords.Split(';'))
                    {
                        target.AddRedKeyword(redKeyword);
                    }
                    items.Add(target);
                }
            }
            return items;
        }

        /// <summary>
        /// Produces a single line with no whitespace between tags, and with a &lt;/li&gt; placed
        /// before each &lt;li and before &lt;/ol&gt;. This lets every list entry, including the
        /// last one in an ol, end in a closing tag.
        /// </summary>
        protected override string StringWasher(string input)
        {
            string output = string.Empty;
            output = StringWasher1.Replace(input, "");
            output = StringWasher2.Replace(output, "");
            output = StringWasher3.Replace(output, "");
            output = StringWasher4.Replace(output, "><");
            output = output.Replace("<li", "</li><li");
            output = output.Replace("</ol>", "</li></ol>");
            return output;
        }

        /// <summary>
        /// The keyword is read from the raw html because washing removes the &lt;head&gt; block
        /// that holds the title. Items and related keywords use the washed text; keywords and
        /// redKeywords only seed Parsing's ref parameters.
        /// </summary>
        public override ParserResult Parse(string html)
        {
            var result = new List<string[]>();
            var keywords = new List<string>();
            var redKeywords = new List<string>();
            string input = StringWasher(html);
            parserUtils.Parsing(input, googleParserRule, ref result, ref keywords, ref redKeywords);
            return new ParserResult()
            {
                Keyword = parserUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(input),
                SearchEngineType = CrawlSearchEngineTypes.Google,
                SearchEngineItems = ConvertToList(result.ToArray()),
            };
        }
    }
}
