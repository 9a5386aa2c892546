/*
 * Shared helpers for the parsers: tag stripping, page-title extraction, and the recursive rule
 * walker that turns washed HTML into one string array per result. Parsing descends a ParserRule
 * tree and matches each rule's Pattern only inside the text its parent matched. Item rules start a
 * record and each leaf appends one slot, so a record holds one more slot than its item rule has
 * leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Veldabex.Crawler.ParseEngine
{
    sealed class ParserUtils
    {
        public const char RedItemSplitChar = ';';
        private const string Title_S = @"<title>";
        private const string Title_E = @"</title>";
        private static readonly Regex RegexRemoveAllHTML = new Regex("<.*?>");
        /// <summary>
        /// Deletes every tag with a non-greedy &lt;...&gt; match, then decodes entities:
        /// "&lt;b&gt;A&amp;amp;B&lt;/b&gt;" becomes "A&amp;B".
        /// </summary>
        public string RemoveAllHTML(string input)
        {
           
                string output = RegexRemoveAllHTML.Replace(input, "");
                return HttpUtility.HtmlDecode(output);                                

        }

        /// <summary>
        /// Takes the text between the first &lt;title&gt; and the first &lt;/title&gt;, found
        /// case-insensitively. For "&lt;title&gt;abc&lt;/title&gt;", start is 0, end is 10 and the
        /// length is 10 - 0 - 7 = 3, giving "abc". If either tag is missing or the end comes first,
        /// it returns "".
        /// </summary>
        public string GetKeyword(string html)
        {
            int start = html.IndexOf(Title_S, StringComparison.InvariantCultureIgnoreCase);
            int end = html.IndexOf(Title_E, StringComparison.InvariantCultureIgnoreCase);
            if (start != -1 && end != -1 && end >= start)
            {
                return html.Substring(start + Title_S.Length, end - start - Title_S.Length);
            }
            return "";
        }

        /// <summary>
        /// item is passed by ref so that a record created by an item rule is the one the leaves
        /// fill in deeper calls. collection gets a record only after the last child of a rule runs
        /// and that child is a leaf. redCollection is local, so red texts are pooled only among
        /// siblings within one call.
        /// </summary>
        public void Parsing(string input, ParserRule parsingRule, ref List<string[]> collection, ref List<string> item, ref List<string> red)
        {
            string redItmes = string.Empty;
            var redCollection = new List<string>();
            for (int i = 0; i < parsingRule.NextRules.Count; i++)
            {
                ParserRule currentRule = parsingRule.NextRules[i];
                //如果Filter字符串不为空，并且满足内容要求，则该匹配结束
                if (!string.IsNullOrEmpty(currentRule.Filter) && Regex.IsMatch(input, currentRule.Filter))
                {
                    // A matching Filter ends the whole call, so the remaining siblings are skipped
                    // and the current record is never added.
                    return;
                }

                var contentMatch = currentRule.Pattern.Matches(input);

                // A leaf with no match still takes its slot as "", which keeps the later slots at
                // fixed positions.
                if (currentRule.IsLeaf && contentMatch.Count == 0)
                {
                    item.Add("");
                }

                foreach (Match matchPart in contentMatch)
                {
                    if (currentRule.IsItem)
                    {
                        // Each match of an item rule begins a new record whose first slot is the
                        // trimmed item type.
                        red = new List<string>();
                        item = new List<string>();
                        item.Add(currentRule.ItemType.Trim());
                    }

                    if (currentRule.NextRules.Count > 0)
                    {
                        Parsing(matchPart.Value, currentRule, ref collection, ref item, ref red);
                    }
                    else
                    {
                        string analysedContent = string.Empty;
                        // Attribute, deep-link and plain leaves keep only their first match
                        // because of break; red leaves gather every match.
                        if (currentRule.IsAttribute)
                        {
                            analysedContent = matchPart.Groups["value"].Value;
                            item.Add(analysedContent);
                            break;
                        }
                        if (currentRule.IsDeepLink)
                        {
                            item.Add("1");
                            break;
                        }
                        if (currentRule.IsRed)
                        {
                            analysedContent = RemoveAllHTML(matchPart.Value).Trim();

                            redCollection.Add(analysedContent);
                        }
                        else
                        {
                            analysedContent = RemoveAllHTML(matchPart.Value).Trim();

                            if (currentRule.IsLeaf)
                            {
                                item.Add(analysedContent);
                                break;
                            }

                        }
                    }
                }
                // After the last sibling leaf, the distinct red texts are joined with spaces into
                // the final slot. If none matched, the red leaf already added "" above.
                if (currentRule.IsLeaf && i == parsingRule.NextRules.Count - 1)
                {
                    if (redCollection.Count > 0)
                    {
                        redItmes = redCollection.Distinct().Aggregate((d1, d2) => d1 + " " + d2);
                        item.Add(redItmes);
                    }
                    collection.Add(item.ToArray());
                }
            }
        }
    }
}
