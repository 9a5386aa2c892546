/*
 * Pairs a keyword string with its com.phoenix.v1 match type value.
 */
namespace VeldaBex.SEMObjectManagement
{
    internal class KeywordMatchType
    {
        public string Keyword { get; set; }
        public com.phoenix.v1.KeywordTypeMatchType MatchType { get; set; }
    }
}
