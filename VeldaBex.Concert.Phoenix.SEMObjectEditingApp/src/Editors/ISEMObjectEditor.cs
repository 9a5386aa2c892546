/*
 * Defines an editor bound to a SelectedObject that exposes UpdateData and reports property changes
 * through ObjectPropertyChanged.
 */
using VeldaBex.Concert.SEMObjectEditing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    public interface ISEMObjectEditor
    {
        SelectedObject SelectedObject { get; set; }

        void UpdateData();

        event ObjectPropertyChangedEventHandler ObjectPropertyChanged;
    }

    public delegate void ObjectPropertyChangedEventHandler(object sender, ObjectPropertyChangedEventArgs e);
}
