/*
 * Contract for a tab page: an arbitrary tag object plus its hosted control.
 */
using System.Windows.Forms;

namespace VeldaBex.Concert.Common.DXTabContent
{
    public interface ITabPage
    {
        object Tag { get; set; }
        Control Content { get; set; }
    }
}
