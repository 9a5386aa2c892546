/*
 * Fills a table layout from a collection of rows and cells and coordinates the data binders placed
 * in it. During loading, each cell control that is an IPerformanceBinder is collected, and each
 * that is an ICommandSource has its Command forwarded as this control's own Command. Apply records
 * the account, object and culture, calls InitializeBind on every collected binder and, if asked,
 * calls Bind. Bind cancels every binder before starting each with the given dates. The constructor
 * rejects null arguments, stores LayoutInfo and then calls the virtual InternalInitialize, which
 * derived classes override to add their own rows.
 */
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// PerformancePanel布局控件。
    /// </summary>
    public class PerformanceLayoutControl : LayoutControl, ICommandSource
    {
        /// <summary>
        /// 获取控件需要刷新时。
        /// </summary>
        /// <param name="commandName">需要的命令的参数。</param>
        /// <param name="commandArgument">需要的命令的参数。</param>        
        public event EventHandler<CommandEventArgs> Command;

        /// <summary>
        /// Created lazily by Binders and filled by LoadFromCollection as binder cells are placed.
        /// </summary>
        IList<IPerformanceBinder> binders = null;
        IPerformance performanceProvider;

        /// <summary>
        /// 初始化<see cref="PerformanceLayoutControl"/>类的新实例。
        /// </summary>
        /// <param name="performanceProvider">数据绑定时使用的对象。</param>
        /// <param name="layoutInfo">控件布局数据。</param>
        /// <exception cref="ArgumentNullException"><paramref name="performanceProvider"/>或<paramref name="layoutInfo"/>为<see langword="null"/>。</exception>
        public PerformanceLayoutControl(IPerformance performanceProvider, LayoutRowCollection layoutInfo)
            : base()
        {
            if (performanceProvider == null)
                throw new ArgumentNullException("performanceProvider");
            if (layoutInfo == null)
                throw new ArgumentNullException("layoutInfo");
            this.performanceProvider = performanceProvider;
            // LayoutInfo must be set before InternalInitialize, because overrides read it before
            // their own constructor has run.
            LayoutInfo = layoutInfo;
            // A virtual call from the constructor: overrides execute before their own class's
            // constructor body.
            InternalInitialize();
        }

        protected virtual void InternalInitialize()
        {
            LoadFromCollection(LayoutInfo);
        }

        /// <summary>
        /// Uses the values stored by Apply; every binder receives the same account, object and
        /// culture.
        /// </summary>
        protected void InitializeBinders()
        {
            foreach (IPerformanceBinder binder in Binders)
            {
                binder.InitializeBind(CurrentAccount, CurrentObject, CultureInfo);
            }
        }

        /// <summary>
        /// 获取布局信息。
        /// </summary>
        protected LayoutRowCollection LayoutInfo { get; private set; }

        /// <summary>
        /// 按<paramref name="rows"/>指定的布局方式填充控件。
        /// </summary>
        /// <param name="rows">布局信息。</param>
        protected void LoadFromCollection(LayoutRowCollection rows)
        {
            // Existing content is cleared first, so a row collection that needs zero columns
            // leaves the control empty.
            this.Clear();

            int columnCount = rows.RequisiteColumns;
            if (columnCount == 0)
                return;

            // Every column gets the same share; with 4 columns each gets a percent style of 0.25.
            float percent = 1.0f / columnCount;
            for (int i = 0; i < columnCount; i++)
            {
                this.Columns.Add(new ColumnStyle(SizeType.Percent, percent));
            }

            int top = 0;
            int left = 0;

            // One forwarding delegate is created when first needed and shared by every command
            // source in this load.
            EventHandler<CommandEventArgs> proxyHandler = null;
            foreach (LayoutRow row in rows)
            {
 
                this.Rows.Add(row);

                foreach (LayoutCell cell in row.Cells)
                {
                    // Empty cells get no control but still take up their span, because left
                    // advances for them too.
                    if (cell != LayoutCell.Empty)
                    {
                        AddCell(cell.Control, left, top, 1, cell.ColumnSpan);

                        var binder = cell.Control as IPerformanceBinder;
                        if (binder != null)
                            Binders.Add(binder);

                        var source = cell.Control as ICommandSource;
                        if (source != null)
                        {
                            ICommandSource targetCommandSource = source;
                            if (proxyHandler == null)
                            {
                                proxyHandler = (sender, e) =>
                                    {
                                        // Raised again with this control as sender, so subscribers
                                        // see the layout control and not the inner cell.
                                        OnCommand(e.CommandName, e.CommandArgument);
                                    };
                            }
                            targetCommandSource.Command += proxyHandler;
                        }
                    }
                    // Example: a row with spans 2, empty 1 and 1 places controls at columns 0 and
                    // 3.
                    left += cell.ColumnSpan;
                }
                // Each row starts again at column 0 on the next row index.
                left = 0;

                top++;
            }
        }

        /// <summary>
        /// 应用布局。
        /// </summary>
        /// <param name="account">账户。</param>
        /// <param name="object">子节点，可以是SEMObjectBase.Empty。</param>
        /// <param name="cultureInfo">文化信息。</param>
        /// <param name="autoBind">布局应用后，立即进行数据绑定操作。</param>
        public virtual void Apply(SEMAccountBase account, SEMObjectBase @object, CultureInfo cultureInfo, bool autoBind)
        {
            this.CurrentAccount = account;
            this.CurrentObject = @object;
            this.CultureInfo = cultureInfo;

            // Binders are initialized on every Apply, before any bind uses the new account and
            // object.
            InitializeBinders();

            if (autoBind)
            {
                // StartDate and EndDate are virtual; the derived classes return the selector's
                // range here.
                Bind(StartDate, EndDate);
            }
        }

        /// <summary>
        /// 使用指定的时间为绑定数据。
        /// </summary>
        /// <param name="startDate">开始时间。</param>
        /// <param name="endDate">结束时间。</param>
        public void Bind(DateTime startDate, DateTime endDate)
        {
            // All binders are cancelled before any new bind starts, including on the first call.
            this.CancelBind();
            foreach (IPerformanceBinder binder in Binders)
            {
                binder.Bind(startDate, endDate);
            }
        }

        /// <summary>
        /// 取消绑定时执行。
        /// </summary>
        protected void CancelBind()
        {
            foreach (IPerformanceBinder binder in Binders)
            {
                binder.Cancel();
            }
        }

        /// <summary>
        /// 获取绑定器。
        /// </summary>
        protected IList<IPerformanceBinder> Binders
        {
            get
            {
                if (binders == null)
                {
                    binders = new List<IPerformanceBinder>();
                }
                return binders;
            }
        }

        /// <summary>
        /// 获取开始时间。
        /// </summary>
        public virtual DateTime StartDate { get; private set; }

        /// <summary>
        /// 获取结束时间
        /// </summary>
        public virtual DateTime EndDate { get; private set; }

        /// <summary>
        /// 获取文化信息。
        /// </summary>
        protected CultureInfo CultureInfo { get; private set; }

        /// <summary>
        /// 获取当前账户。
        /// </summary>
        protected SEMAccountBase CurrentAccount { get; private set; }

        /// <summary>
        /// 获取当前对象。
        /// </summary>
        protected SEMObjectBase CurrentObject { get; private set; }

        /// <summary>
        /// 返回目标信息。
        /// </summary>
        protected Target Target
        {
            get
            {
                // Needs Apply first. An account yields only the account target, and any other
                // object yields a target of its type under the account.
                var up = new Target(SEMObjectType.SEMAccount, CurrentAccount.ID);
                if (CurrentObject.ObjectType == SEMObjectType.SEMAccount)
                    return up;
                else
                    return new Target(CurrentObject.ObjectType, up, CurrentObject.ID);
            }
        }

        /// <summary>
        /// 当需要刷新自身时调用。
        /// </summary>
        /// <param name="commandName">提供的命令参数。</param>
        /// <param name="commandArgument">提供的命令详细信息。</param>
        protected virtual void OnCommand(string commandName, object commandArgument)
        {
            if (Command != null)
            {
                // The event carries this control as sender, whether the command was forwarded from
                // a cell or raised here.
                Command(this, new CommandEventArgs(commandName, commandArgument));
            }
        }
    }
}
