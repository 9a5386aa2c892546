/*
 * Two layout directions with explicit values: Horizontal is 0 and Vertical is 1.
 */
namespace VeldaBex.SEMObjects.Design
{
    public enum DisplayMode
    {
        Horizontal = 0,
        Vertical = 1
    }
}
