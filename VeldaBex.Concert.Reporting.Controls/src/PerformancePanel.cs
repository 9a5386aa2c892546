/*
 * Base class for a report panel that acts as both a binder and a command source inside a
 * performance layout. The header is a 30-pixel coloured Panel, and a 1-pixel line label is added
 * after the header and content. The layout calls InitializeBind, which builds Target from the
 * account and the viewed object. It then calls Bind, which stores the date range, raises
 * BeforeBind and calls the subclass's BindCore; subclasses also supply Cancel. BeforeBind and
 * EndBind handlers are kept in the component's Events list under per-instance keys, and Command
 * lets the panel pass commands up to the layout.
 */
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjects;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// 寄存性能数据用的控件。
    /// </summary>
    /// <typeparam name="TContentControl">Content控件的类型。</typeparam>
    public abstract class PerformancePanel<TContentControl> : HeadPanel<Panel, TContentControl>
        , IPerformanceBinder, ICommandSource
        where TContentControl : Control
    {
        #region 构造函数

        /// <summary>
        /// 初始化<see cref="PerformancePanel"/>类的新实例。
        /// </summary>
        /// <param name="performanceItems">性能呈现项信息。</param>
        /// <exception cref="ArgumentNullException"><paramref name="performanceItems"/> 为 <see langword="null"/>。</exception>
        public PerformancePanel(PerformanceItemDescription[] performanceItems)
            : base()
        {
            if (performanceItems == null)
            {
                throw new ArgumentNullException("performanceItems");
            }

            // Assigned only after the HeadPanel constructor has created the header and content, so
            // the factory methods do not see PerformanceItems yet.
            PerformanceItems = performanceItems;
        }


        /// <summary>
        /// Works like the constructor above but also stores a second item array, which is not
        /// checked and may be null.
        /// </summary>
        public PerformancePanel(PerformanceItemDescription[] performanceItems,
            PerformanceItemDescription[] performanceItemsSegment)
            : base()
        {
            if (performanceItems == null)
            {
                throw new ArgumentNullException("performanceItems");
            }

            PerformanceItems = performanceItems;
            PerformanceItemsSegments = performanceItemsSegment;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取目标对象。
        /// </summary>
        protected Target Target { get; private set; }

        /// <summary>
        /// 获取查询的开始时间。
        /// </summary>
        protected DateTime StartDate { get; private set; }

        /// <summary>
        /// 获取查询的结束时间。
        /// </summary>
        protected DateTime EndDate { get; private set; }

        /// <summary>
        /// 获取性能呈现项信息。
        /// </summary>
        protected PerformanceItemDescription[] PerformanceItems { get; private set; }

        /// <summary>
        /// Set only by the two-array constructor; it stays null with the single-array one.
        /// </summary>
        protected PerformanceItemDescription[] PerformanceItemsSegments { get; private set; }
        #endregion

        #region 方法

        /// <summary>
        /// 初始化对象的外观和布局。
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            Controls.Add(CreateLine());
        }

        /// <summary>
        /// 创建HeadVisibleControl控件。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected override Panel CreateHeadControl()
        {
            // Called from the HeadPanel constructor through the HeadControl getter, so it cannot
            // rely on state set in constructors of this class.
            return new Panel()
            {
                Height = 30,
                BackColor = Color.FromArgb(142, 175, 218),
                Padding = new Padding(2)
            };
        }

        /// <summary>
        /// 创建分割HeadVisibleControl和ContentControl的界面。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected virtual Control CreateLine()
        {
            // Returns a new label on each call; InitializeComponent adds the one it receives.
            return new Label()
            {
                Dock = DockStyle.Top,
                BackColor = Color.FromArgb(82, 112, 174),
                Height = 1
            };
        }

        /// <summary>
        /// 在Apply之后，Bind之前执行，允许子类在此阶段初始化，主要为给Target赋初值，以完成绑定前的准备工作。
        /// </summary>
        /// <param name="account">当前登录账户。</param>
        /// <param name="parent">当前查看的对象，该方法提供了默认实现，该方法会用到account和这个参数，用于生产Target。</param>
        /// <param name="cultureInfo">当前显示数据所使用的文化类型。</param>
        /// <exception cref="NotImplementedException">不支持的ObjectType值。</exception>
        public virtual void InitializeBind(SEMAccountBase account, SEMObjectBase parent, CultureInfo cultureInfo)
        {
            // Must run before Bind, because Bind throws while Target is null.
            Target = CreateTarget(account, parent, cultureInfo);
        }

        /// <summary>
        /// 当Apply完成后，立即根据用户设置的时间进行数据绑定操作。
        /// </summary>
        /// <param name="account">当前登录的账户。</param>
        /// <param name="parent">当前正在查看的对象，该对象的现有值将用于构造Target对象。</param>
        /// <param name="cultureInfo">当前登录用户应查看的货币类型。</param>
        /// <returns>数据库访问时所必须提供的参数之一。</returns>
        /// <exception cref="NotImplementedException">不支持的ObjectType值。</exception>
        protected virtual Target CreateTarget(SEMAccountBase account, SEMObjectBase parent, CultureInfo cultureInfo)
        {
            // The account level carries the culture, and every returned target hangs below it.
            var up = new Target(SEMObjectType.SEMAccount, cultureInfo, null, account.ID);
            // Example: viewing ad group 7 gives the account, then AdGroup 7, then a TargetType
            // target whose last argument is null; viewing the account itself skips the middle
            // level.
            switch (parent.ObjectType)
            {
                case SEMObjectType.SEMAccount:
                    return new Target(TargetType, up, null);
                case SEMObjectType.AdGroup:
                    var up1 = new Target(SEMObjectType.AdGroup, up, parent.ID);
                    return new Target(TargetType, up1, null);
                case SEMObjectType.CreativeGroup:
                    var up2 = new Target(SEMObjectType.CreativeGroup, up, parent.ID);
                    return new Target(TargetType, up2, null);
                // Any object type other than these three throws.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 获取性能度量绑定的参数类型。
        /// </summary>
        protected abstract SEMObjectType TargetType { get; }


        /// <summary>
        /// 当需要准备绑定启动前必须初始化的内容。
        /// </summary>
        /// <param name="startDate">开始时间。</param>
        /// <param name="endDate">结束时间。</param>
        /// <exception cref="UninitializedException"><see cref="Target"/> 未初始化。</exception>
        public void Bind(DateTime startDate, DateTime endDate)
        {
            if (Target == null)
            {
                throw new UninitializedException("Target");
            }

            // The dates are stored before BeforeBind, so its handlers and BindCore read the new
            // range.
            StartDate = startDate;
            EndDate = endDate;
            OnBeforeBind(EventArgs.Empty);

            BindCore();
        }

        /// <summary>
        /// 当需要初始化绑定参数并开始绑定时调用此方法。
        /// </summary>
        public abstract void BindCore();

        /// <summary>
        /// 当需要取消正在进行的绑定操作时调用。
        /// </summary>
        public abstract void Cancel();

        #endregion

        #region 事件

        /// <summary>
        /// 当需要获取绑定操作必须的上下文时。
        /// </summary>
        /// <param name="commandName">需要的命令的参数。</param>
        /// <param name="commandArgument">需要的命令的参数。</param>        
        public event EventHandler<CommandEventArgs> Command;

        /// <summary>
        /// 当需要获取绑定操作必须的上下文时调用此方法。
        /// </summary>
        /// <param name="commandName">需要的命令的参数。</param>
        /// <param name="commandArgument">需要的命令的参数。</param>
        protected virtual void OnCommand(string commandName, object commandArgument)
        {
            if (Command != null)
            {
                Command(this, new CommandEventArgs(commandName, commandArgument));
            }
        }

        /// <summary>
        /// Each instance has its own key object, which only identifies this event in Events.
        /// </summary>
        private object ek_BeforeBind = new object();

        /// <summary>
        /// 当将要立即执行数据绑定时调用触发一次。
        /// </summary>
        public event EventHandler BeforeBind
        {
            // Handlers go into the component's shared Events list and not into a delegate field.
            add { Events.AddHandler(ek_BeforeBind, value); }
            remove { Events.RemoveHandler(ek_BeforeBind, value); }
        }

        /// <summary>
        /// 引发 <see cref="BeforeBind"/> 事件。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected virtual void OnBeforeBind(EventArgs e)
        {
            // The handler is fetched from Events by its key; if none is registered, nothing is
            // called.
            EventHandler handler = Events[ek_BeforeBind] as EventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private object ek_EndBind = new object();

        /// <summary>
        /// 当完成绑定时调用触发一次。
        /// </summary>
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Description("完成数据绑定时发生。")]
        public event EventHandler EndBind
        {
            add { Events.AddHandler(ek_EndBind, value); }
            remove { Events.RemoveHandler(ek_EndBind, value); }
        }


        /// <summary>
        /// 引发 <see cref="EndBind"/> 事件。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected virtual void OnEndBind(EventArgs e)
        {
            // Like OnBeforeBind, this looks up the handler by its own key and calls it only if one
            // is registered.
            EventHandler handler = Events[ek_EndBind] as EventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
