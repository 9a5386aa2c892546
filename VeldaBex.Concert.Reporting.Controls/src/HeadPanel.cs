/*
 * Builds a control from a header docked at the top and a content control that fills the rest, each
 * created on first access through an abstract factory method. The constructor lays both out
 * between SuspendLayout and ResumeLayout(false) and then calls the Initialize hook. Both factories
 * therefore run during base construction, when a derived class's field initializers have run but
 * its constructor body has not.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// 一个装饰控件，装饰后的控件具有Head/Content
    /// </summary>
    /// <typeparam name="THeadControl">Head控件的类型。</typeparam>
    /// <typeparam name="TContentControl">Content控件的类型。</typeparam>
    public abstract class HeadPanel<THeadControl, TContentControl> : Control
        where THeadControl : Control
        where TContentControl : Control
    {
        #region 构造函数

        /// <summary>
        /// 初始化 <see cref="HeadPanel"/> 的新实例。
        /// </summary>
        public HeadPanel()
            : base()
        {
            SuspendLayout();
            InitializeComponent();
            // Passing false resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);
            // Runs after header and content exist, so derived overrides can use both.
            Initialize();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化HeadPanel。
        /// </summary>
        protected virtual void Initialize()
        {
            // 在派生类里实现。 
        }

        /// <summary>
        /// 初始化HeadPanel的界面布局。
        /// </summary>
        protected virtual void InitializeComponent()
        {
            this.HeadControl.Dock = DockStyle.Top;
            this.ContentControl.Dock = DockStyle.Fill;

            this.Controls.Add(this.HeadControl);
            this.Controls.Add(this.ContentControl);
            this.ContentControl.BringToFront();
        }

        /// <summary>
        /// 创建用于呈现HeadPanel的HeadVisibleControl的控件。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected abstract THeadControl CreateHeadControl();

        /// <summary>
        /// 创建用于呈现HeadPanel的ContentControl的控件。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected abstract TContentControl CreateContentControl();

        #endregion

        #region 属性

        /// <summary>
        /// Created by CreateHeadControl on first read and reused afterwards.
        /// </summary>
        THeadControl headControl;
        /// <summary>
        /// 获取呈现HeadPanel的HeadVisibleControl的控件。
        /// </summary>
        public THeadControl HeadControl
        {
            get
            {
                if (headControl == null)
                {
                    headControl = CreateHeadControl();
                }
                return headControl;
            }
        }

        TContentControl contentControl;
        /// <summary>
        /// 获取呈现HeadPanel的ContentControl的控件。
        /// </summary>
        public TContentControl ContentControl
        {
            // The getter locks on this instance, so concurrent first reads create only one content
            // control; HeadControl has no such lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (contentControl == null)
                {
                    contentControl = CreateContentControl();
                }
                return contentControl;
            }
        }

        #endregion
    }
}
