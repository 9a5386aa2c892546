/*
 * Callback type that takes a single row index and returns an int.
 */
namespace VeldaBex.SEMObjects.Design.EditorGridView
{
    public delegate int GetRowEnableFunc(int rowIndex);
}
