/*
 * Four sheet kinds, Account, Campaign, AdGroup and Filter, with implicit values 0 to 3.
 */
namespace VeldaBex.SEMObjects.Design
{
    public enum SheetType
    {
        Account,
        Campaign,
        AdGroup,
        Filter
    }
}
