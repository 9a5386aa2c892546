/*
 * Lets a strip expose its read-only ToolStripStyle from the Styles namespace.
 */
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls {
    public interface IStyledStrip {
        ToolStripStyle ToolStripStyle { get; }
    }
}
