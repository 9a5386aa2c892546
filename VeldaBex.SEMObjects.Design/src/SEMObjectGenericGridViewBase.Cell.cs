namespace VeldaBex.SEMObjects.Design
{
    public partial class SEMObjectGenericGridViewBase
    {
        /// <summary>
        /// The property a cell edits and the value its text gives: the column's name and the text
        /// itself; the object grids convert and check the text for their own columns.
        /// </summary>
        protected virtual bool GetSEMObjectByCell(int rowIndex, int columnIndex, string cellValue, out string propertyName, out object propertyValue)
        {
            propertyName = this.GridView.Columns[columnIndex].Name;
            propertyValue = cellValue;
            return true;
        }
    }
}
