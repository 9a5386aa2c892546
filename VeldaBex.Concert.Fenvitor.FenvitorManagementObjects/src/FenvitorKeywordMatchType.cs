/*
 * Keyword match types. Each PascalCase name is an alias for the uppercase member with the same
 * value.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public enum FenvitorKeywordMatchType
    {
        EXACT = 0,
        PHRASE = 1,
        BROAD = 2,
        Exact = EXACT,
        Phrase = PHRASE,
        Broad = BROAD,
        Intelligent = 3
    }
}
