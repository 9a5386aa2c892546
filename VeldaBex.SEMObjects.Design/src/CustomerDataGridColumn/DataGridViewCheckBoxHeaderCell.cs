/*
 * Handler type that takes one DataGridViewCheckBoxHeaderCellEventArgs and returns nothing.
 */
using System.Windows.Forms;
using VeldaBex.SEMObjects.Sheet;

namespace VeldaBex.SEMObjects.Design.CustomerDataGridColumn
{
    public delegate void CheckBoxClickedHandler(DataGridViewCheckBoxHeaderCellEventArgs arg);
}
