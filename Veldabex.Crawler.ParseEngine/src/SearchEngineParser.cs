/*
 * Abstract base for the per-engine parsers. Subclasses implement Parse to build a ParserResult and
 * can reuse the regex helpers here, which catch regex exceptions and return null or partial
 * results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;

namespace Veldabex.Crawler.ParseEngine
{
    public abstract class SearchEngineParser
    {

        public abstract ParserResult Parse(string html);

        /// <summary>
        /// Returns null for an invalid pattern, since the ArgumentException is caught and result
        /// keeps its initial value.
        /// </summary>
        protected string ReplaceRegex(string html, string pattern, string replaceWith)
        {
            string result = null;
            try
            {
                result = Regex.Replace(html, pattern, replaceWith);

            }
            catch (ArgumentException) { }

            return result;
        }

        /// <summary>
        /// Default washing turns each CRLF pair into one space and each tab into two spaces, then
        /// trims both ends; null or empty input comes back unchanged.
        /// </summary>
        protected virtual string StringWasher(string str)
        {
            string result = str;
            if (!String.IsNullOrEmpty(str))
            {
                str = str.Replace("\r\n", " "); //替换回车（window下）
                str = str.Replace("\t", "  "); //替换制表（对padding的margin造成的空格）
                str = str.Trim(); //去除首和尾的空格
                result = str;
            }
            return result;
        }        

        /// <summary>
        /// Matches case-insensitively with Singleline and Multiline and collects each match's
        /// groups. Any exception returns the groups gathered so far.
        /// </summary>
        protected List<GroupCollection> MatchRegex(string html, string pattern)
        {
            List<GroupCollection> collection = new List<GroupCollection>();
            try
            {
                var rege = new Regex(pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (rege.IsMatch(html))
                {
                    foreach (Match match in rege.Matches(html))
                    {
                        if (match.Groups.Count > 0)
                        {
                            collection.Add(match.Groups);
                        }
                    }
                }
            }
            catch (Exception) { }
            return collection;
        }


        /// <summary>
        /// Uses the Keyword group only when the pattern matches exactly once; zero or several
        /// matches give "".
        /// </summary>
        protected string GetKeyword(string html, string pattern)
        {
            string title = "";
            List<GroupCollection> collections = MatchRegex(html, pattern);
            if (1 == collections.Count)
            {
                title = collections[0]["Keyword"].Value;
            }
            return title;
        }
    }
}
