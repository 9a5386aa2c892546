/*
 * A ToolStrip that takes its look from a named ToolStripStyle and keeps its items' sizes
 * corrected. The style is fetched by name through ThemeService on first read and cached until the
 * name changes. The renderer created in the constructor is given the strip itself. Each added item
 * is set to a fixed size, given trimmed text and padding or margin by kind, and then resized
 * through the UpdateSize extension. Every later invalidation resizes the items in the invalid area
 * before the base handler runs. Read-only shadowing properties stop the designer from changing
 * RenderMode, GripStyle and AutoSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// 根据样式自动绘制并进行尺寸修正的工具栏
    /// </summary>
    /// <remarks>
    /// 使用Graphics重绘时，ToolStrip大小具有不确定性。
    /// 当Item成功添加到Items集合时，ToolStrip并不能正确获取Item的大小，会引发一系列问题，根据扩展方法OnInvalidated所支持的策略，
    /// 控件重绘时自动修正Item的大小，从而解决工具栏尺寸不确定的问题。
    /// </remarks>
    /// <see cref="RalreNexStripExtension.UpdateSize"/>
    [ToolboxBitmap(typeof(ToolStrip))]
    [ToolboxItem(true)]
    public class RalreNexStrip : ToolStrip, IStyledStrip
    {
        #region Fileds
        
        /// <summary>
        /// 工具栏样式名称
        /// </summary>
        private string styleName;

        /// <summary>
        /// 工具栏样式
        /// </summary>
        private ToolStripStyle? toolStripStyle;

        /// <summary>
        /// Item的Padding.Left与Padding.Right的最小值
        /// </summary>
        private int itemPadding;

        /// <summary>
        /// 是否绘制边框
        /// </summary>
        private bool hasBorder;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RalreNexStrip"/> class.
        /// </summary>
        public RalreNexStrip()
        {
            // The shadowing properties below have getters only, so these fixed values are set
            // through base, and the designer cannot change them.
            base.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            base.GripStyle = ToolStripGripStyle.Hidden;
            Padding = new Padding(2);
            // The shadowing AutoSize getter always reports false, matching the value assigned here
            // through base.
            base.AutoSize = false;
            itemPadding = 4;
            Renderer = new RalreNexStripRenderer(this);
            // Null goes through the setter, which stores the default name "ToolStrip". No handle
            // exists yet, so nothing is invalidated, and the style itself is loaded on first read.
            StyleName = null;
            base.AutoSize = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 工具栏所用的样式名称
        /// </summary>
        /// <value>The name of the style.</value>
        [DefaultValue("ToolStrip")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                // Null or empty falls back to "ToolStrip", so after construction the stored name
                // is never null or empty.
                string name = string.IsNullOrEmpty(value) ? "ToolStrip" : value;
                // string.Compare is case-sensitive here, so a change of letter case alone counts
                // as a change. Assigning the same name does nothing.
                if (string.Compare(this.styleName, name) != 0)
                {
                    this.styleName = name;
                    // The cached style is discarded and a repaint requested only once the window
                    // handle exists. Before that, the name is simply stored.
                    if (IsHandleCreated)
                    {
                        toolStripStyle = null;
                        Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// IStyledStrip的成员，工具栏样式
        /// </summary>
        ToolStripStyle IStyledStrip.ToolStripStyle
        {
            get { return this.ToolStripStyle; }
        }

        /// <summary>
        /// 工具栏样式
        /// </summary>
        [Browsable(false)]
        protected ToolStripStyle ToolStripStyle
        {
            get 
            {
                // Lazy load: the first read after construction, or after a name change with a
                // handle, fetches the style by name and caches it. Later reads reuse the cached
                // value.
                if (!toolStripStyle.HasValue)
                {
                    toolStripStyle = ThemeService.Default.GetStyle<ToolStripStyle>(styleName);
                }
                return toolStripStyle.Value;
            }
        }

        /// <summary>
        /// 中断ToolStrip对RenderMode属性的支持
        /// </summary>
        /// <value>The render mode.</value>
        [DefaultValue(ToolStripRenderMode.ManagerRenderMode)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ToolStripRenderMode RenderMode
        {
            get { return base.RenderMode; }
        }

        /// <summary>
        /// 中断ToolStrip对GripStyle属性的支持
        /// </summary>
        /// <value>The grip style.</value>
        [Browsable(false)]
        [DefaultValue(ToolStripGripStyle.Hidden)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ToolStripGripStyle GripStyle
        {
            get { return base.GripStyle; }
        }

        /// <summary>
        /// 中断ToolStrip对AutoSize属性的支持
        /// </summary>
        /// <value><c>true</c> if [auto size]; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new bool AutoSize
        {
            // Always false, whatever is assigned through base.
            get { return false; }
        }

        /// <summary>
        /// 控件边缘与工具栏项之间的空间
        /// </summary>
        /// <value>The padding.</value>
        [Browsable(true)]
        [DefaultValue(typeof(Padding), "2,2,2,2")]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = value; }
        }

        /// <summary>
        /// Item左右两端与其内容之间的最小空间。
        /// </summary>
        [Browsable(true)]
        [DefaultValue(4)]
        public int ItemPadding
        {
            get { return this.itemPadding; }
            set
            {
                // Negative values are ignored without error and the previous value stays. An
                // accepted value is reapplied at once to every item already on the strip.
                if (value >= 0)
                {
                    this.itemPadding = value;
                    foreach (ToolStripItem item in this.Items)
                    {
                        SetItemPaddingMargin(item);
                    }
                }
            }
        }

        /// <summary>
        /// 是否具有边框。
        /// </summary>
        /// <value><c>true</c> if [draw border]; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        public bool HasBorder
        {
            get { return this.hasBorder; }
            set
            {
                if (this.hasBorder != value)
                {
                    this.hasBorder = value;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 设置工具栏项的填充与外边距
        /// </summary>
        /// <param name="item">The item.</param>
        private void SetItemPaddingMargin(ToolStripItem item)
        {
            // Separators and hosted controls keep their padding. Only the left margin is set to 2,
            // and the other margin sides stay as they were.
            if (item is ToolStripSeparator || item is ToolStripControlHost)
            {
                var margin = item.Margin;
                margin.Left = 2;
                item.Margin = margin;
            }
            else if(item is ToolStripMenuItem)
            {
                // Menu items get a fixed padding of 0,1,0,1 and do not use ItemPadding at all.
                item.Padding = new Padding(0, 1, 0, 1);
            }
            else
            {
                // Left and right padding are only raised, never lowered. With ItemPadding 4,
                // padding 1,0,6,0 becomes 4,0,6,0, and top and bottom are untouched.
                var padding = item.Padding;
                if (padding.Left < this.ItemPadding)
                {
                    padding.Left = this.ItemPadding;
                }
                if (padding.Right < this.ItemPadding)
                {
                    padding.Right = this.ItemPadding;
                }
                item.Padding = padding;
                // Every other item then gets a 2-pixel gap on its left and no margin on the other
                // sides.
                item.Margin = new Padding(2, 0, 0, 0);
            }
        }

        /// <summary>
        /// 修改工具栏自动布局，默认模式下ToolStrip的Item尺寸会不正常，
        /// 使用RalreNexStripExtension扩展方法来矫正工具栏Item的尺寸
        /// </summary>
        /// <param name="e">A <see cref="T:ToolStripItemEventArgs"/> that contains the event data.</param>
        /// <see cref="RalreNexStripExtension.UpdateSize"/>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            // Base handling runs first, so the item is already in Items when its size is
            // corrected.
            base.OnItemAdded(e);
            //需要进行外观上的修饰,否则会导致ToolStrip不能正确获取其Item的大小
            UpdateItem(e.Item);
        }

        /// <summary>
        /// 更新ToolStripItem尺寸
        /// </summary>
        /// <param name="item">The item.</param>
        private void UpdateItem(ToolStripItem item)
        {
            // With AutoSize off, the strip's layout keeps the size assigned by UpdateSize instead
            // of measuring the item itself.
            item.AutoSize = false;
            // A null text becomes empty, and surrounding whitespace is removed before the size is
            // updated.
            item.Text = (item.Text ?? string.Empty).Trim();
            SetItemPaddingMargin(item);
            // Called after padding and margin are applied, so the extension sees the item's final
            // spacing.
            item.UpdateSize(this);
        }

        /// <summary>
        /// 控件重绘时，修复ToolStripItem尺寸;
        /// 1、如果重绘区域充满整个控件，修复所有ToolStripItem尺寸；
        /// 2、根据控件重绘区域重新调整重绘区域中的ToolStripItem大小。
        /// </summary>
        /// <param name="e">A <see cref="T:InvalidateEventArgs"/> that contains the event data.</param>
        /// <see cref="RalreNexStripExtension.UpdateSize"/>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            var rect = e.InvalidRect;
            // A full update needs the invalid rectangle to be at least as wide and as tall as the
            // strip. For a 200x30 strip, invalidating 200x30 updates all items, while 50x30
            // updates only the items wholly inside it.
            bool autoUpdate = rect.Width >= this.Bounds.Width && !(rect.Height < this.Bounds.Height);
            foreach (ToolStripItem item in this.Items)
            {
                //所重绘区域中的ToolStripItem的尺寸进行修正
                if ( autoUpdate|| rect.Contains(item.Bounds))
                {
                    // Items that only overlap a partial invalid area are not resized, because
                    // Contains requires the item's whole bounds to lie inside the rectangle.
                    item.UpdateSize(this);
                }
            }

            // Sizes are corrected before base raises the Invalidated event, so its handlers see
            // the updated items.
            base.OnInvalidated(e);
        }

        /// <summary>
        /// 控件获取焦点
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        /// <see cref="Control.Click"/>
        protected override void OnClick(EventArgs e)
        {
            //点击后使其获得焦点，避免多个控件时，更新无效
            Focus();
            // Focus is taken before base raises Click, so Click handlers already run with this
            // strip focused.
            base.OnClick(e);
        }


        #endregion
    }
}
