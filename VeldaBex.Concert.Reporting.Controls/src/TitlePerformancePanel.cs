/*
 * Adds a title to the performance panel's header: a bold white Tahoma label, created on first
 * access, that fills the head panel. Because HeadPanel's constructor builds the header, the label
 * and InitializeTitleLable are created during base construction. Text is redirected to the label,
 * so setting the control's Text changes the visible title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// 有标题的PerformancePanel控件。
    /// </summary>
    /// <typeparam name="TContentControl">Content控件的类型。</typeparam>
    public abstract class TitlePerformancePanel<TContentControl> : PerformancePanel<TContentControl>
        where TContentControl : Control
    {
        #region 构造函数

        /// <summary>
        /// 初始化<see cref="TitlePerformancePanel"/>类的新实例。
        /// </summary>
        /// <param name="performanceItems">性能呈现项信息。</param>
        /// <exception cref="ArgumentNullException"><paramref name="performanceItems"/> 为 <see langword="null"/>。</exception>
        public TitlePerformancePanel(PerformanceItemDescription[] performanceItems)
            : base(performanceItems)
        {

        }

        /// <summary>
        /// 初始化<see cref="TitlePerformancePanel"/>类的新实例。
        /// </summary>
        /// <param name="performanceItems">主体图表数据。</param>
        /// <param name="performanceItemsSegments">其他图表数据。</param>
        public TitlePerformancePanel(PerformanceItemDescription[] performanceItems,
            PerformanceItemDescription[] performanceItemsSegments)
     
            : base(performanceItems, performanceItemsSegments)
        {

        }
        #endregion

        #region 方法

        /// <summary>
        /// 创建HeadVisibleControl控件。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected override Panel CreateHeadControl()
        {
            // The base header already has its size, colour and padding; the label is added here as
            // its only child.
            var panel = base.CreateHeadControl();
            panel.Controls.Add(TitleLabel);
            TitleLabel.BringToFront();
            return panel;
        }

        /// <summary>
        /// 初始化标题的外观。
        /// </summary>
        /// <param name="label">指定的标签的引用。</param>
        protected virtual void InitializeTitleLable(Label label)
        {
            // Override this to change the look; it runs once, when TitleLabel first creates the
            // label.
            label.Font = new Font("Tahoma", 10.5f, FontStyle.Bold);
            label.ForeColor = Color.White;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
        }

        private Label titleLable;
        /// <summary>
        /// 获取 TitleLabel。
        /// </summary>
        public Label TitleLabel
        {
            get
            {
                // Created once and reused, whether first reached through CreateHeadControl or
                // through Text.
                if (titleLable == null)
                {
                    titleLable = new Label();
                    InitializeTitleLable(titleLable);
                }
                return titleLable;
            }
        }

        #endregion

        #region Control提供的独立对象的属性访问器

        /// <summary>
        /// 获取或设置 <see cref="TitlePerformancePanel"/> 的标题。
        /// </summary>
        public override string Text
        {
            // Reads and writes go to the label and not to the base Control text.
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        #endregion
    }
}
