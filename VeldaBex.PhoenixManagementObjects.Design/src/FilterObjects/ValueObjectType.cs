/*
 * Lists the kinds of value a filter condition can hold: the status lists, ad type, show
 * probability, match type, paused, currency, text and any text.
 */
namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public enum ValueObjectType
    {
        EditingStatus,
        ValidationStatus,
        CampaignStatus,
        AdGroupStatus,
        KeywordStatus,
        AdStatus,
        AdType,
        ShowProbType,
        MatchType,
        Paused,
        Currency,
        Text,
        AnyText
    }
}
