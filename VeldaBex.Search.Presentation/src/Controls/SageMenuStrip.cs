/*
 * A menu strip that takes its look from a named theme style and sets each item's padding itself.
 * The constructor fixes the manager render mode with the grip hidden and installs
 * RalreNexStripRenderer, which is given the strip as an IStyledStrip. The style is fetched from
 * ThemeService on first read and cached until StyleName changes after the handle exists. Every
 * added item gets padding by its kind through OnItemAdded, and changing ItemPadding applies it
 * again to all current items.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

using System.ComponentModel;

namespace VeldaBex.Search.Presentation.Controls
{
    public class SageMenuStrip : MenuStrip, IStyledStrip
    {
        private string styleName;
        private ToolStripStyle? toolStripStyle;
        private Int32 itemPadding;

        public SageMenuStrip()
        {
            base.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            base.GripStyle = ToolStripGripStyle.Hidden;
            this.Padding = new Padding(2);
            this.itemPadding = 4;

            this.Renderer = new RalreNexStripRenderer(this);

            // Null falls back to "MenuStrip", so after construction styleName is never null or
            // empty.
            this.StyleName = null;
        }

        [DefaultValue("ToolStrip")]
        public string StyleName
        {
            get
            {
                return this.styleName;
            }
            set
            {
                var styleName = string.IsNullOrEmpty(value) ? "MenuStrip" : value;
                // Only a real change counts; the cached style is dropped and a repaint requested
                // only once the handle exists.
                if (string.Compare(this.styleName, styleName) != 0)
                {
                    this.styleName = styleName;
                    if (this.IsHandleCreated)
                    {
                        this.toolStripStyle = null;
                        this.Invalidate();
                    }
                }
            }
        }

        ToolStripStyle IStyledStrip.ToolStripStyle
        {
            get
            {
                return this.ToolStripStyle;
            }
        }

        [Browsable(false)]
        protected ToolStripStyle ToolStripStyle
        {
            get
            {
                // Filled on the first read after construction or after a StyleName change has
                // cleared it.
                if (!this.toolStripStyle.HasValue)
                    this.toolStripStyle = ThemeService.Default.GetStyle<ToolStripStyle>(this.styleName);
                return (ToolStripStyle)this.toolStripStyle;
            }
        }


        /// <summary>
        /// Read-only shadows hide the base setters from the designer and from code typed as
        /// SageMenuStrip, so the values set in the constructor stay.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ToolStripRenderMode.ManagerRenderMode)]
        new public ToolStripRenderMode RenderMode
        {
            get
            {
                return base.RenderMode;
            }            
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(ToolStripGripStyle.Hidden)]
        new public ToolStripGripStyle GripStyle
        {
            get
            {
                return base.GripStyle;
            }            
        }

        [Browsable(true)]
        [DefaultValue(typeof(Padding), "2,2,2,2")]
        new public Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(4)]
        public int ItemPadding
        {
            get
            {
                return this.itemPadding;
            }
            set
            {
                // Negative values are ignored silently, and the current padding stays.
                if (value >= 0)
                {
                    this.itemPadding = value;
                    foreach (ToolStripItem item in this.Items)
                        this.SetItemPadding(item);
                }
            }
        }

        /// <summary>
        /// Forces AutoSize. Hosted controls get only horizontal padding, and menu items get a fixed
        /// 1 pixel above and below whatever ItemPadding is. Every other item, drop-down buttons
        /// included, gets ItemPadding on all sides. For example, ItemPadding 4 gives a hosted
        /// control 4,0,4,0.
        /// </summary>
        private void SetItemPadding(ToolStripItem item)
        {
            item.AutoSize = true;
            if (item is ToolStripControlHost)
                item.Padding = new Padding(this.ItemPadding, 0, this.ItemPadding, 0);
            else if (item is ToolStripMenuItem)
                item.Padding = new Padding(0, 1, 0, 1);
            else if (item is ToolStripDropDownButton)
                item.Padding = new Padding(this.ItemPadding);
            else
                item.Padding = new Padding(this.ItemPadding);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            // Runs after the base handler, so items added at any later time also get their
            // padding.
            this.SetItemPadding(e.Item);
        }
    }
}
