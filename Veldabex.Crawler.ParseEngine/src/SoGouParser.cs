/*
 * Parses a Sogou result page into a ParserResult with the same pipeline the Google parser uses:
 * wash the HTML, walk a rule tree with ParserUtils.Parsing, then rank the records. The tree has
 * four position branches, Right, Top, BrandPromotion and Nature. Each branch is a single item rule
 * with a pattern from RegexExpressions and four leaves for title, display URL, description and red
 * words. Every record therefore has five slots, which ConvertToList reads by position; the keyword
 * comes from the raw page title and the related keywords from links in header cells.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    public class SoGouParser : SearchEngineParser
    {

        /// <summary>
        /// Removed from the page title text in Parse; the rest, trimmed, is the keyword.
        /// </summary>
        private const string Title_R = "搜狗搜索_";
        private const string SearchEngineType = "Sogou_";

        /// <summary>
        /// Built once in the constructor and reused by every Parse call; Parsing only reads it.
        /// </summary>
        private readonly ParserRule sogouParserRule;

        /// <summary>
        /// The root's children are visited in the order Right, Top, BrandPromotion, Nature, so
        /// records come out grouped by position in that order and rank restarts once per group.
        /// Each item rule matches its block directly, with no outer wrapping rule.
        /// </summary>
        private ParserRule CreateRule()
        {
            #region right rule
            //RedItems rule
            ParserRule redItemsForRight = new ParserRule
            {
                IsLeaf = true,
                IsRed = true,
                ItemType = "RedItems",
                Pattern = RegexExpressions.BaiduRed,
            };
            //DestinationURL rule for right ad
            ParserRule destinationURLForRight = new ParserRule
            {
                IsLeaf = true,
                IsAttribute = true,
                ItemType = "DestinationURL",
                Pattern = RegexExpressions.SogouDestinationUrl,
            };
            //Description rule for Right ad
            ParserRule descriptionForRight = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.SogouRightDescription,
            };
            //DisplayURL for right
            ParserRule displayURLForRight = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.SogouRightDisplayUrl,
            };

            //Title rule
            ParserRule titleForRight = new ParserRule()
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.SogouRightTitle,
            };
            //Right ad rule
            ParserRule rightAdRule = new ParserRule()
            {
                IsItem = true,
                ItemType = "Right",
                Pattern = RegexExpressions.SogouRight,
            };
            // The leaf order sets the slot order ConvertToList relies on: type, Title, DisplayURL,
            // Description, RedItems.
            rightAdRule.NextRules.Add(titleForRight);
            rightAdRule.NextRules.Add(displayURLForRight);
            rightAdRule.NextRules.Add(descriptionForRight);
            rightAdRule.NextRules.Add(redItemsForRight);

            #endregion
            #region top rule

            //Title rule
            ParserRule titleForTop = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.SogouLeftTitle,
            };
            //DisplayURL for top
            ParserRule displayURLForTop = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.SogouLeftDisplayUrl,
            };
            //Description rule for top ad
            ParserRule descriptionForTop = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.SogouLeftDescription,
            };

            //Top ad rule
            ParserRule topAdRule = new ParserRule
            {
                IsItem = true,
                ItemType = "Top",
                Pattern = RegexExpressions.SogouLeft,
            };

            topAdRule.NextRules.Add(titleForTop);
            topAdRule.NextRules.Add(displayURLForTop);
            topAdRule.NextRules.Add(descriptionForTop);
            // The same red leaf instance, with one pattern, serves all four branches, so red words
            // are found the same way at every position.
            topAdRule.NextRules.Add(redItemsForRight);

            #endregion

            #region brand rule
            //Title rule
            ParserRule titleForBrand = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.SogouBrandTitle,
            };
            //Description rule for brand ad
            ParserRule descriptionForBrand = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.SogouBrandDescription,
            };
            //DisplayURL for brand
            ParserRule displayURLForBrand = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.SogouBrandDisplayUrl,
            };

            //Brand ad rule
            ParserRule brandAdRule = new ParserRule
            {
                IsItem = true,
                ItemType = "BrandPromotion",
                Pattern = RegexExpressions.SogouBrand,
            };
            // BrandPromotion records keep the four-leaf layout, so ConvertToList needs no per-type
            // handling.
            brandAdRule.NextRules.Add(titleForBrand);
            brandAdRule.NextRules.Add(displayURLForBrand);
            brandAdRule.NextRules.Add(descriptionForBrand);
            brandAdRule.NextRules.Add(redItemsForRight);
            #endregion

            #region natual rule

            #region natual title rule
            //Title rule
            ParserRule titleForNature = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Title",
                Pattern = RegexExpressions.SogouNatureTitle,
            };
            //Description rule for Natual ad
            ParserRule descriptionForNature = new ParserRule
            {
                IsLeaf = true,
                ItemType = "Description",
                Pattern = RegexExpressions.SogouNatureDescription,
            };
            //DisplayURL for nature
            ParserRule displayURLForNature = new ParserRule
            {
                IsLeaf = true,
                ItemType = "DisplayURL",
                Pattern = RegexExpressions.SogouNatureDisplayUrl,
            };
            #endregion

            //Nature ad rule
            ParserRule natureAdRule = new ParserRule
            {
                IsItem = true,
                ItemType = "Nature",
                Pattern = RegexExpressions.SogouNature,
            };
            // Nature records use the same layout. Each branch's ItemType string must name a
            // PostionType member, or Enum.Parse in ConvertToList throws.
            natureAdRule.NextRules.Add(titleForNature);
            natureAdRule.NextRules.Add(displayURLForNature);
            natureAdRule.NextRules.Add(descriptionForNature);
            natureAdRule.NextRules.Add(redItemsForRight);
            #endregion

            // The root only groups the branches; Parsing starts from its children, so it needs no
            // pattern.
            return new ParserRule
            {
                NextRules =
                {
                    rightAdRule,                    
                    topAdRule,
                    brandAdRule,
                    natureAdRule,
                }
            };
        }

        private ParserUtils parSerUtils = new ParserUtils();

        public SoGouParser()
        {
            sogouParserRule = CreateRule();
        }

        /// <summary>
        /// Collects the text of each link that opens a &lt;th&gt; cell, in page order. The text is
        /// kept as matched, with any inner tags and entities left in place. Any exception keeps
        /// what was gathered so far.
        /// </summary>
        private List<string> GetRelateKeyword(string html)
        {
            string regexRelateKeyword = "<th><a href[^>]*>(?<keyword>.*?)</a>";
            List<string> relateKeyword = new List<string>(10);
            try
            {


                if (Regex.IsMatch(html, regexRelateKeyword))
                {
                    foreach (Match match in Regex.Matches(html, regexRelateKeyword))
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
        /// Each element must be a string[] with at least five slots, since there is no length
        /// check; a null element or a shorter record throws. Rank restarts at 1 whenever the type
        /// changes: Right, Right, Top gives 1, 2, 1.
        /// </summary>
        private List<SearchEngineItem> ConvertToList(Array ParserResult)
        {
            List<SearchEngineItem> items = new List<SearchEngineItem>(ParserResult.GetLength(0));
            int rank = 0;
            string type = string.Empty;
            foreach (var item in ParserResult)
            {

                string[] analysedItem = item as string[];
                // type starts empty, so the first record always starts at rank 1.
                if (type != analysedItem[0])
                {
                    rank = 1;
                    type = analysedItem[0];
                }
                SearchEngineItem target = new SearchEngineItem();
                target.Rank = rank++;
                target.ItemType = (PostionType)Enum.Parse(typeof(PostionType), analysedItem[0]);
                int offSet = 1;
                // Slots follow the leaf order from CreateRule; no destination slot exists, so
                // DestinationURL is not set here.
                target.Title = analysedItem[offSet++];
                target.DisplayURL = analysedItem[offSet++];
                target.Description = analysedItem[offSet++];
                string redKeywords = analysedItem[offSet++];
                // Each ';'-separated piece of the red slot is passed to AddRedKeyword; an empty
                // slot yields one empty piece.
                foreach (var redKeyword in redKeywords.Split(';'))
                {
                    target.AddRedKeyword(redKeyword);
                }
                items.Add(target);
            }
            return items;
        }

        /// <summary>
        /// Same steps as the Google washer but without the li rewriting. Line breaks are removed
        /// first so the head and script patterns, run without Singleline, can span text that was on
        /// separate lines. The last step removes whitespace between adjacent tags.
        /// </summary>
        protected override string StringWasher(string input)
        {
            string output = string.Empty;
            output = Regex.Replace(input, @"[\r]?[\n]{1}", "");
            output = Regex.Replace(output, @"<head>.*?</head>", "");
            output = Regex.Replace(output, @"<script>.*?</script>", "");
            output = Regex.Replace(output, @">\s+<", "><");
            return output;
        }

        /// <summary>
        /// The keyword is taken from the raw html because washing removes the &lt;head&gt; block
        /// that holds the title. Items and related keywords use the washed text.
        /// </summary>
        public override ParserResult Parse(string html)
        {
            var result = new List<string[]>();
            var keywords = new List<string>();
            var redKeywords = new List<string>();
            string input = StringWasher(html);
            // keywords and redKeywords only seed Parsing's ref parameters; the finished records
            // arrive in result.
            parSerUtils.Parsing(input, sogouParserRule, ref result, ref keywords, ref redKeywords);
            return new ParserResult
            {
                Keyword = parSerUtils.GetKeyword(html).Replace(Title_R, string.Empty).Trim(),
                RelvantKeywords = GetRelateKeyword(input),
                SearchEngineType = CrawlSearchEngineTypes.SoGou,
                SearchEngineItems = ConvertToList(result.ToArray()),
            };
        }

    }

}
