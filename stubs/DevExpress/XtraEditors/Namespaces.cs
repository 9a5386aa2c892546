// Stand-in for DevExpress.XtraEditors helper namespaces (commercial, not available): the code imports them; these small types give them a home.
namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupBaseForm : System.Windows.Forms.Form { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class BaseEditViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing
{
    public partial class BaseEditPainter { }
}

namespace DevExpress.XtraEditors.Container
{
    public partial class EditorContainer : System.Windows.Forms.Control { }
}

namespace DevExpress.XtraEditors.LookUpEditors
{
    public partial class LookUpEditorHelper { }
}
