/*
 * A node in the tree of regex rules that the parsers build and pass to ParserUtils.Parsing; its
 * flags mark items, leaves and deep-link detectors.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Veldabex.Crawler.ParseEngine
{
    class ParserRule
    {
        public bool IsLeaf { get; set; }
        public bool IsItem { get; set; }
        public bool IsRed { get; set; }
        public bool IsAttribute { get; set; }
        public bool IsDeepLink { get; set; }
        public int Priority { get; set; }
        public string ItemType { get; set; }
        public string Filter { get; set; }


        public Regex Pattern { get; set; }
        /// <summary>
        /// A public field created empty by the constructor, so collection initializers add to it.
        /// </summary>
        public List<ParserRule> NextRules;

        public ParserRule()
        {
            NextRules = new List<ParserRule>();
        }
    }
}
