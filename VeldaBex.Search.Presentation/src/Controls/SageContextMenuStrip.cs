/*
 * A context menu strip whose look comes from a MenuStyle found by name through
 * ThemeService.Default. It uses RalreNexStripRenderer in manager render mode. It also builds a
 * ToolStripStyle the first time one is asked for, offered to IStyledStrip callers and to
 * subclasses. Changing StyleName after the window handle exists clears that cache and repaints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    [ToolboxBitmap(typeof(ContextMenuStrip))]
    [ToolboxItem(true)]
    public class SageContextMenuStrip : ContextMenuStrip, IStyledStrip
    {
        #region Private fields

        /// <summary>
        /// Never null after construction, because the constructor sets StyleName through the
        /// setter, which puts "ContextMenu" in place of null.
        /// </summary>
        string styleName;
        /// <summary>
        /// A null value means the style has not been built yet or was cleared by the StyleName
        /// setter.
        /// </summary>
        ToolStripStyle? toolStripStyle;

        #endregion

        #region Constructor

        public SageContextMenuStrip()
            : base()
        {
            //Set default renderer as ManagerRenderMode
            base.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            base.Renderer = new RalreNexStripRenderer(this);
            StyleName = null;
        }

        #endregion

        #region Properties
        [DefaultValue("ContextMenu")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                // Null or empty becomes "ContextMenu", which matches the DefaultValue attribute
                // above.
                string newStyleName = string.IsNullOrEmpty(value) ? "ContextMenu" : value;
                // string.Compare checks case, so a name that differs only in case still counts as
                // a change. An unchanged name keeps the cached style.
                if (string.Compare(styleName, newStyleName) != 0)
                {
                    styleName = newStyleName;
                    if (IsHandleCreated)
                    {
                        toolStripStyle = null;
                        Invalidate();
                    }
                }
            }
        }

        ToolStripStyle IStyledStrip.ToolStripStyle
        {
            get { return ToolStripStyle; }
        }

        [Browsable(false)]
        protected ToolStripStyle ToolStripStyle
        {
            get
            {
                // Built the first time it is read, from the current styleName.
                if (!toolStripStyle.HasValue)
                {
                    toolStripStyle = new ToolStripStyle()
                    {
                        MenuStyle = ThemeService.Default.GetStyle<MenuStyle>(styleName),
                    };
                }
                return toolStripStyle.Value;
            }
        }

        /// <summary>
        /// The new property has only a getter, so the mode can't be set through a
        /// SageContextMenuStrip reference. The attributes hide it from the designer and keep it out
        /// of designer serialization.
        /// </summary>
        [DefaultValue(ToolStripRenderMode.ManagerRenderMode)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ToolStripRenderMode RenderMode
        {
            get
            {
                return base.RenderMode;
            }
        }

        #endregion
    }
}
