/*
 * Three negative types, Keyword, Website and Both, with implicit values 0 to 2.
 */
namespace VeldaBex.SEMObjects.Design
{
    public enum NegativeType
    {
        Keyword,
        Website,
        Both
    }
}
