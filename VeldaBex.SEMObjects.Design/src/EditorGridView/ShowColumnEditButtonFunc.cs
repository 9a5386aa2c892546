/*
 * Callback type that takes no arguments and returns an int.
 */
namespace VeldaBex.SEMObjects.Design.EditorGridView
{
    public delegate int ShowColumnEditButtonFunc();
}
