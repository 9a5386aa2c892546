// Stand-in for DevExpress.XtraEditors.Controls enums (commercial, not available): plain enums.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, SpinUp, SpinDown, SpinRight, SpinLeft, Combo, DropDown, Glyph }
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined, Style3D, UserDefined01, UserDefined02, UserDefined03, UserDefined04, UserDefined05, UserDefined06 }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Immediate, Cancel, ButtonClick, CloseUpKey }
}
