using System.Windows.Forms;
using VeldaBex.Concert.Design;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// A grid column edited through a drop-down list of choices (DataGridViewComboxEditCel).
    /// </summary>
    public class DataGridViewComboxEditColumn : DataGridViewColumn
    {
        public DataGridViewComboxEditColumn()
            : base(new DataGridViewComboxEditCel())
        {
        }
    }
}
