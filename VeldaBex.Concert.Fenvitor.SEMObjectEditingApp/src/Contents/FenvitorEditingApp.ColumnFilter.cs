using DevExpress.XtraEditors.Filtering;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Contents
{
    public abstract partial class FenvitorEditingApp<T>
    {
        /// <summary>
        /// The status columns show images, so their filters are replaced by image combo boxes
        /// listing every status.
        /// </summary>
        private void shell_CustomColumnFilter(object sender, CustomFilterColumnEventArgs e)
        {
            EditingStatusTricker.TrickFilterCollection(e.Filters, ObjectExtensionUtils.ListSEMObjectStatus.ToArray());
            ValidationStatusTricker.TrickFilterCollection(e.Filters, ObjectExtensionUtils.ListSEMObjectState.ToArray());
        }
    }
}
