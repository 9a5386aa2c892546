/*
 * Two clipboard operations, Copy and Cut, with values 0 and 1.
 */
namespace VeldaBex.SEMObjects.Design
{
    public enum ClipboardType
    {
        Copy,
        Cut
    }
}
