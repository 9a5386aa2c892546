/*
 * Three negative levels, Campaign, AdGroup and Both, with implicit values 0 to 2.
 */
namespace VeldaBex.SEMObjects.Design
{
    public enum NegativeLevel
    {
        Campaign,
        AdGroup,
        Both
    }
}
