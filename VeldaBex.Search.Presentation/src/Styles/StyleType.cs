/*
 * Kinds of control a style targets, backed by int, starting at Button = 0.
 */
namespace VeldaBex.Search.Presentation.Styles {
    public enum StyleType : int {
        Button,
        GridView,
        Menu,
        TabControl,
        ToolStrip,
        TreeView,
        Control,
        Form,
        SplitContainer,
    }
}
