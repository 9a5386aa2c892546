/*
 * Callback type that takes a column index and a row index and returns an int.
 */
namespace VeldaBex.SEMObjects.Design.EditorGridView
{
    public delegate int EditButtonClickFunc(int columnIndex, int rowIndex);
}
