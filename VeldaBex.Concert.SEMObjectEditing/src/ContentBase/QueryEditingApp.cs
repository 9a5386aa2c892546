/*
 * Provides a generic grid editing view that loads its objects from the shared GlobalCachedObject
 * state: the current parent object, the filter conditions and the performance date range. Each
 * query records that state in CachedParent, filterConditions and performanceDateRange. IsNeedQuery
 * compares the live state against those records, so a query runs only when something differs or
 * the caller forces it. Query hands a Condition to the control wrapper's SourceBinding. Its
 * callback clears the grid in BeforeQuery, runs ObjectHandler.Query and re-enables the ribbon in
 * AfterQuery. Activation, cache-change events, filter-change events from the shell and Refresh all
 * enter through Query; the view also offers tracking commands and paste.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.LookUpEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;


using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectManagement;

using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Clipboard;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Permission;

using VeldaBex.Concert.Design;

using VeldaBex.Concert.Static;

using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.StringManagement.Common;

using VeldaBex.Concert.Reporting;
using VeldaBex.Shared;
using VeldaBex.Common;
using VeldaBex.Concert.Handlers;

namespace VeldaBex.Concert.SEMObjectEditing.ContentBase
{
    /// <summary>
    /// Derived classes supply the filter collection, the tracking provider and the detail type, and
    /// may turn on tracking commands.
    /// </summary>
    public abstract class QueryEditingApp<T> : EditingApp<T, Condition>, ISEMObjectEditing, IRefresh         where T : SEMObjectBase
    {
        private SEMObjectBase cachedParent;
        private object cachedParentLock = new object();
        /// <summary>
        /// Holds the parent object the last real query ran for, and IsNeedQuery compares it with
        /// the current global object; reads and writes through this property take a lock.
        /// </summary>
        protected SEMObjectBase CachedParent
        {
            get
            {
                lock (cachedParentLock)
                {
                    return this.cachedParent;
                }
            }

            set
            {
                lock (cachedParentLock)
                {
                    this.cachedParent = value;
                }
            }
        }

        private static readonly int DEFAULT_WORKSPACE_LOCATION = 170;
        protected string commandGroupName = string.Empty;

        protected FilterOrderBy OrderBy;
        protected FilterCollection FilterCollection;
        List<FilterCondition> filterConditions;

        PerformanceRange performanceDateRange;
        DetailTypePerformanceFilter performanceFilter;

        /// <summary>
        /// Set by Refresh(true) while the view is inactive, then passed as forceAction on the next
        /// activation and cleared.
        /// </summary>
        private bool needRefresh;

        INavigator navigator;
        /// <summary>
        /// Resolves the navigator from a fixed Guid on first use and caches it for later
        /// double-click navigation.
        /// </summary>
        protected INavigator Navigator
        {
            get
            {
                if (this.navigator == null)
                    this.navigator = NavigatorService.Default.GetNavigator(new Guid("A790B43B-BC2D-42AC-8390-D393CE300440"));

                return this.navigator;
            }
        }

        /// <summary>
        /// Subscribes to cache changes before querying so later changes are seen; if no query was
        /// dispatched, status, title and ribbon commands are refreshed from the rows already shown.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            GlobalCachedObject.Instance.OnCachedObjectChanged += new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
            (this.ContentControl as DevEditingControlWrapper).OnActivated();

            //query at first
            bool isQuery = Query(needRefresh, null);
            needRefresh = false;

            if (!isQuery)
            {
                this.RefreshStatus(true);
                this.RefreshStatusTitle();
                this.RefreshCommand("MainRibbon", null, null);
            }
            base.OnActivated(e);
        }

        protected override void OnInactivated(EventArgs e)
        {
            // Unsubscribing with a new delegate works because delegates to the same target and
            // method compare equal.
            GlobalCachedObject.Instance.OnCachedObjectChanged -= new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
            (this.ContentControl as DevEditingControlWrapper).OnInActivated();
            base.OnInactivated(e);
        }

        protected override void Initialize()
        {
            this.shell.SetTrackingType(GetTrackingProvider());
            base.Initialize();
        }

        /// <summary>
        /// Queries only while this view is active and the cached state differs from the last query;
        /// inactive views catch up in OnActivated.
        /// </summary>
        private void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            (this.ContentControl as DevEditingControlWrapper).OnActivated();

            if (IsActivated && IsNeedQuery())
                this.Query();
        }

        protected CommandBag tracking_manage;
        protected CommandBag tracking_enable;
        protected CommandBag tracking_disable;

        protected virtual bool IsTrackingEnable
        {
            get
            {
                return false;
            }
        }

        protected virtual void EnableObjectsTracking()
        {
        }

        protected virtual void DisableObjectsTracking()
        {
        }

        /// <summary>
        /// Appends "Editing" to commandGroupName while the three tracking commands are registered,
        /// then restores it so base registration and the ribbon enable/disable calls use the
        /// original name. For group "X", the menu binds to
        /// "XEditing.&lt;TrackingManagement&gt;.__Group" and the two buttons to
        /// "XEditing.&lt;TrackingManagement&gt;.Group".
        /// </summary>
        protected override void RegisterCommands()
        {
            if (IsTrackingEnable)
            {
                var tmpGroupName = this.commandGroupName;
                this.commandGroupName = this.commandGroupName + "Editing";

                //menu for ribbon menustrip 
                tracking_manage = (CommandBag)RegisterConstantCommand()
                    .Text("跟踪管理")
                    .Image(null, Static.Properties.Resources.Tracking_32)
                    .Bind(
                        "MainRibbon",
                        string.Format("{0}.{1}.__Group", this.commandGroupName, CommandGroups.Editing.TrackingManagement)
                    );

                tracking_enable = (CommandBag)RegisterConstantCommand()
                    .Text("添加跟踪")
                    .Image(null, Static.Properties.Resources.AddTracking_32)
                    .OnEvent((sender, args) =>
                    {
                        this.EnableObjectsTracking();
                    })
                    .Trace(this.ObjectDetailType.ToString(), "Tracking", "Enable Tracking")
                    .Bind(
                        "MainRibbon",
                        string.Format("{0}.{1}.Group", this.commandGroupName, CommandGroups.Editing.TrackingManagement)
                    );

                tracking_disable = (CommandBag)RegisterConstantCommand()
                    .Text("移除跟踪")
                    .Image(null, Static.Properties.Resources.RemoveTracking_32)
                    .OnEvent((sender, args) =>
                    {
                        this.DisableObjectsTracking();
                    })
                    .Trace(this.ObjectDetailType.ToString(), "Tracking", "Disable Tracking")
                    .Bind(
                        "MainRibbon",
                        string.Format("{0}.{1}.Group", this.commandGroupName, CommandGroups.Editing.TrackingManagement)
                    );

                this.commandGroupName = tmpGroupName;
            }

            base.RegisterCommands();
        }

        /// <summary>
        /// Touches only the tracking commands, only on MainRibbon and only once they are
        /// registered; all three are enabled exactly when at least one row is selected.
        /// </summary>
        protected override void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
            if (commandBinderName == "MainRibbon" && this.tracking_manage != null)
                this.tracking_manage.Enabled = this.tracking_enable.Enabled = this.tracking_disable.Enabled = this.SelectedItems != null
                    && this.SelectedItems != null
                    && this.SelectedItems.Length > 0;
        }

        /// <summary>
        /// Query and BindGlobalCacheEvent both read FilterCollection, so it is filled before the
        /// base builds the control.
        /// </summary>
        protected override Control CreateControl()
        {
            this.FilterCollection = this.GetFilterCollection();

            return base.CreateControl();
        }

        protected abstract FilterCollection GetFilterCollection();
        protected abstract TrackingProviderType GetTrackingProvider();

        public abstract SEMObjectDetailType ObjectDetailType
        {
            get;
        }

        /// <summary>
        /// Neither forced nor appending, so this queries only when IsNeedQuery reports a change.
        /// </summary>
        public bool Query()
        {
            return this.Query(false, null);
        }

        /// <summary>
        /// Disables this group's ribbon items, clears the editor and the grid, and shows "..." with
        /// titleCount -1 while loading. Automatic title updates are suspended so that clearing the
        /// grid does not rewrite the title, and the finally block turns them back on.
        /// </summary>
        protected virtual void BeforeQuery()
        {
            var binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
                binder.SetRibbonItemsEnable(this.commandGroupName, false);

            try
            {
                this.ChangeTitleOnRowCountChangedEnabled = false;

                this.shell.RefreshEditorControl(null);
                this.shell.SetGridDataSource(new BindingList<T>());

                this.titleCount = -1;
                this.SetAppTitlePostfix("...");
            }
            finally
            {
                this.ChangeTitleOnRowCountChangedEnabled = true;
            }
        }

        /// <summary>
        /// The query callback may run off the UI thread, so RefreshCommand is marshalled through
        /// Invoke when required.
        /// </summary>
        protected virtual void AfterQuery()
        {
            var binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
                binder.SetRibbonItemsEnable(this.commandGroupName, true);
            Action action = () => {
                this.RefreshCommand("MainRibbon", null, null);
            };

            if (this.ContentControl.InvokeRequired)
                this.ContentControl.Invoke(action);
            else
                action();
        }
        
        /// <summary>
        /// Synchronized locks on this instance, so concurrent calls run one at a time. The method
        /// returns true only when a query was handed to SourceBinding. An invalid query returns
        /// false with no change. When nothing changed, it also returns false and only the status
        /// text is updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Query(bool forceAction, T[] originalObjects)
        {
            bool queried = false;

            if (this.IsValidQuery())
            {
                // forceAction 父对象,开始时间,结束时间与原来的一致,但params查询条件发生了变化,此时应该重新查询
                //
                // originalObjects 查询的前一个条件没有受Update影响，而原有的对象重新获取成功了。这对象对应是自身的对象
                // 因为在BeforeQuery里清除了对象，故需要重新装载
                // 
                // Refresh 没有任何变化，不做任何事情(刷新正常进行更新)
                if (forceAction || this.IsNeedQuery())
                {
                    // 因为只有查询时才发生变化,因此将这里的刷新CachedXXX的操作放带这.
                    this.CachedParent = GlobalCachedObject.Instance.CurrentObject;

                    // A null condition list yields a null expression, meaning no object filter.
                    var expression = GlobalCachedObject.Instance.FilterConditions == null
                        ? null
                        : FilterConverter.ConvertFilterExpression(GlobalCachedObject.Instance.FilterConditions, FilterCollection.GetObjectFilters());

                    this.performanceDateRange = GlobalCachedObject.Instance.PerformanceRange;
                    this.performanceFilter = GlobalCachedObject.Instance.PerformanceFilter;

                    // The sort is dropped when it names a performance filter property, compared
                    // case-insensitively, so the query is never ordered by a performance column.
                    if (this.OrderBy != null)
                    {
                        FilterObject[] performanceFilters = FilterCollection.GetPerformanceFilters();

                        if (performanceFilters.Any(obj => string.Compare(obj.PropertyName, this.OrderBy.OrderBy, StringComparison.InvariantCultureIgnoreCase) == 0))
                            this.OrderBy = null;
                    }

                    SEMObjectFilter param = new SEMObjectFilter(expression, this.OrderBy, null, this.ObjectDetailType);
                    // Keeps the list instance itself, because IsFilterConditionEqual compares by
                    // reference.
                    this.filterConditions = GlobalCachedObject.Instance.FilterConditions;

                    SEMAccountBase account = GlobalCachedObject.Instance.CurrentAccount;
                    

                    //2012-07-16 -- 在查询会对选择的行刷新，为保证能够返回选择行，需要更改编辑模式
                    this.KeepEditMode();

                    // Passing originalObjects switches the callback below into append mode.
                    Condition<T> condition = new Condition<T>(GlobalCachedObject.Instance.CurrentObject, param, performanceDateRange, originalObjects);

                    (this.ContentControl as DevEditingControlWrapper).SourceBinding(SEMObjectCurrencyEngine.GetDisplayCurrency(account.Currency), args =>
                    {
                        // In append mode (originalObjects set) the grid is not cleared and only
                        // the status is refreshed afterwards. Otherwise BeforeQuery and AfterQuery
                        // bracket the handler. The finally block re-enables the ribbon even if the
                        // handler throws.
                        if (this.ObjectHandler.ReadyQuery())
                        {
                            //当传入原有的对象时，说明只是追加的，故不需要进行对先前对象的清除等操作
                            var isCleanInfomation = condition.OriginalObjects == null;
                            if (isCleanInfomation)
                                this.BeforeQuery();

                            try
                            {
                                this.ObjectHandler.Query(condition, args);
                            }
                            finally
                            {
                                if (isCleanInfomation)
                                    this.AfterQuery();
                                else
                                    RefreshStatus();
                            }

                        }
                    });

                    // True means dispatched to SourceBinding; the handler may still decline
                    // through ReadyQuery.
                    queried = true;
                }
                else
                {
                    (this.ContentControl as DevEditingControlWrapper).OnActiveEditorControl();
                    // Shows the selected and total row counts from the rows already loaded.
                    this.StatusText = SR.GetString("StatusText_Selected", this.SelectedItems.Length, this.Items.Count);
                }
            }

            return queried;
        }

        /// <summary>
        /// Wraps the grid view with the performance state: performance is included only when a
        /// global range exists, and the account's display currency is used.
        /// </summary>
        private void KeepEditMode()
        {
            GridViewWrapper.Wrap(
                new PerformanceState()
                {
                    IncludePerformance = GlobalCachedObject.Instance.PerformanceRange == null ? false : true,
                    Currency = SEMObjectCurrencyEngine.GetDisplayCurrency(GlobalCachedObject.Instance.CurrentAccount.Currency)
                });
        }

        /// <summary>
        /// With no current object any query is valid. Otherwise the object's SearchEngineID must
        /// equal the detail type's integer divided by 10000, using integer division; for example,
        /// 20003 / 10000 gives 2.
        /// </summary>
        protected virtual bool IsValidQuery()
        {
            return GlobalCachedObject.Instance.CurrentObject == null ? true
                : (int)GlobalCachedObject.Instance.CurrentObject.SearchEngineID == ((int)this.ObjectDetailType) / 10000;
        }

        protected virtual bool IsNeedQuery()
        {
            // No query is needed only when three things hold: the current object is null or equals
            // CachedParent, the global range is null or equals the last range, and the filter
            // lists match by reference. A null current object or a null range counts as unchanged.
            return !((GlobalCachedObject.Instance.CurrentObject == null || GlobalCachedObject.Instance.CurrentObject.Equals(this.CachedParent))
                // 做如下判断时做如下考虑:
                //
                // 如果表格里面有绩效记录时,绩效日期范围一定有值。由于查询是后台异步查询,因此查询绩效时,绩效范围可能没有赋值,
                // 但接着会赋值,执行查询就需要根据和缓存的进行判断
                // 如果表格里面没有绩效时,绩效范围可能有值,也可能没有值,但throughputcloumn里面都没有绩效列,
                // 且第一次加载时执行的是置空的查询,因此下面的判断可以成立.切换到绩效日期时,根据和缓存的绩效范围进行比较.
                && (GlobalCachedObject.Instance.PerformanceRange == null || GlobalCachedObject.Instance.PerformanceRange.Equals(this.performanceDateRange)))
                || !this.IsFilterConditionEqual();
        }

        /// <summary>
        /// Both null means equal, exactly one null means not equal, and different counts mean not
        /// equal; otherwise items are compared in order by reference. A new list holding the same
        /// condition objects in the same order is equal, while new condition objects with the same
        /// values are not.
        /// </summary>
        bool IsFilterConditionEqual()
        {

            bool result = true;
            if (GlobalCachedObject.Instance.FilterConditions == null && filterConditions == null)
            {
                result = true;  
            }
            else if ((GlobalCachedObject.Instance.FilterConditions != null) && (filterConditions != null))
            {
                if (GlobalCachedObject.Instance.FilterConditions.Count != filterConditions.Count)
                    result = false;
                else
                {
                    FilterCondition cachedFilterCondition = null;
                    FilterCondition filterCondition = null;
                    for (int i = 0; i < filterConditions.Count; i++)
                    {
                        cachedFilterCondition = GlobalCachedObject.Instance.FilterConditions[i];
                        filterCondition = filterConditions[i];

                        //这里应该引用比较最保险，因为界面切换不会产生新的条件实例。
                        if (cachedFilterCondition == filterCondition) 
                            continue;
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            else if ((GlobalCachedObject.Instance.FilterConditions != null && filterConditions == null)
                ||(GlobalCachedObject.Instance.FilterConditions == null && filterConditions != null))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Wires the shell to this view: detail type, filters, parent checks for edited objects,
        /// double-click navigation and filter-change queries.
        /// </summary>
        protected override void BindGlobalCacheEvent(DevEditingControlWrapper shell)
        {
            shell.DetailType = this.ObjectDetailType;

            shell.FilterConllection = this.FilterCollection;
            shell.EditorFireEnsureParent += new Action<IEnumerable<SEMObjectBase>, bool>(Editor_FireEnsureParent);


            // Rows of a type above AdGroup navigate to their parent. Navigation is skipped when
            // the target is null or already the current object.
            shell.GridRowDoubleClick += (sender, e) =>
            {
                SEMObjectBase obj = e.RowData as SEMObjectBase;

                if (obj == null)
                    return;

                //绩效对象的双击事件由父对象响应
                if (obj.ObjectType > SEMObjectType.AdGroup)
                    obj = obj.Parent;

                if (obj != null && !obj.Equals(GlobalCachedObject.Instance.CurrentObject))
                    this.Navigator.Select(obj);
            };

            // The lambda parameter OrderBy shadows the field and is stored before any early
            // return. An empty T sequence stops here without querying. A non-empty or non-T obj
            // continues, and its items become originalObjects for an append query.
            shell.FilterConditionChanged += (OrderBy, obj, isForce) =>
            {
                //三个条件只发出一个Performance相关通知，从效率的角度来说，不需要三次都会通知
                this.RereshPerformanceCommand();

                this.OrderBy = OrderBy;

                IEnumerable<T> objs = obj as IEnumerable<T>;
                if (objs != null && objs.Any() == false)
                    return;

                if (!shell.IsGridSorted())
                {
                    this.OnReportCommand();
                }

                this.Query(isForce, objs == null ? null : objs.ToArray());
            };
        }

        protected virtual void RereshPerformanceCommand()
        {

        }

        /// <summary>
        /// Returns ExchangParent's result for the copied objects' type; toParent is always the
        /// current global object, whatever currentParent was.
        /// </summary>
        protected virtual bool TryGetPasteParent(SEMObjectBase currentParent, out SEMObjectBase toParent)
        {
            var result = SEMEditingUtils.ExchangParent(currentParent, SEMObjectUtils.GetObjectType(ClipboardEngine.CopiedObjects.DetailType));
            toParent = GlobalCachedObject.Instance.CurrentObject;

            return result;
        }

        /// <summary>
        /// Pastable when the detail type allows it or the OS clipboard has data ready.
        /// </summary>
        public virtual bool CanPaste()
        {
            return this.ObjectDetailType.CanPaste() || OSClipboard.GetInstance().PreparePaste();
        }

        /// <summary>
        /// currentParent becomes null when it is null or of this view's own detail type. More than
        /// 200 copied objects run through TaskRunner with a progress message. The worker then
        /// blocks Count × 2.5 ms; 400 objects give 1000 ms. Deep pastes refresh all apps of the
        /// same search engine, and the view is activated at the end.
        /// </summary>
        public void Paste(SEMObjectBase currentParent)
        {
            var copiedItems = ClipboardEngine.CopiedObjects.SelectedObjects;

            if (!this.CanPaste())
                return;

            SEMObjectBase toParent;
            if (!this.TryGetPasteParent(currentParent == null || currentParent.ObjectDetailType == this.ObjectDetailType ? null : currentParent, out toParent))
                return;

            if (ClipboardEngine.CopiedObjects.Count > 200)
            {
                TaskRunner.TaskRunnerInstance.RunAction(() =>
                {
                    TaskRunner.TaskRunnerInstance.ReportProgress(null, 100);
                    TaskRunner.TaskRunnerInstance.ReportMessage(null, SR.GetString("Editing_ProgressMessage_Paste"));
                    this.BussinessPaste(copiedItems.Cast<T>().ToArray(), toParent, ClipboardEngine.IsDeep);
                    Thread.CurrentThread.Join(Convert.ToInt32(ClipboardEngine.CopiedObjects.Count * 2.5));
                }, false, true);
            }
            else
                this.BussinessPaste(copiedItems.Cast<T>().ToArray(), toParent, ClipboardEngine.IsDeep);

            if (ClipboardEngine.IsDeep == true) 
                AppUtils.RefreshApps(SEMObjectUtils.GetSearchEngine(this.ObjectDetailType), false);

            CustomContentService.Default.ContentHost.ActivateContent(this);
        }

        /// <summary>
        /// Each item is cloned, and ToArray materializes the clones before they are handed to the
        /// handler's Paste.
        /// </summary>
        public virtual void BussinessPaste(IEnumerable<T> pasteItems, SEMObjectBase toParent, bool isDeep)


        {
            var addObjects = from c in pasteItems
                             select c.Clone() as T;

            ((ObjectHandler<T>)this.ObjectHandler).Paste(addObjects.ToArray(), toParent, isDeep);
        }

        /// <summary>
        /// With no global range both dates are DateTime.MinValue, giving "name(Perf from 01-01-0001
        /// to 01-01-0001)".
        /// </summary>
        string BuildDailyPerfFileName(string defaultName)
        {
            DateTime start = GlobalCachedObject.Instance.PerformanceRange == null ? DateTime.MinValue : GlobalCachedObject.Instance.PerformanceRange.StartTime;
            DateTime end = GlobalCachedObject.Instance.PerformanceRange == null ? DateTime.MinValue : GlobalCachedObject.Instance.PerformanceRange.EndTime;

            return defaultName + "(Perf from " + start.ToString("MM-dd-yyyy") + " to " + end.ToString("MM-dd-yyyy") + ")";
        }

        /// <summary>
        /// Casts each object to T and always passes isOverride as true.
        /// </summary>
        void Editor_FireEnsureParent(IEnumerable<SEMObjectBase> objects, bool isDeep)
        {
            this.EnsureParent(objects.Cast<T>(), isDeep, true);
        }

        protected override void EnsureParent(IEnumerable<T> children, bool isDeep, bool isOverride)
        {
            // Null or empty input returns at once; otherwise the first child's account ancestor is
            // looked up.
            if (children == null || children.Any() == false)
                return;

            var firstObject = children.First();

            var account = firstObject.GetParent(SEMObjectType.Account);
        }

        /// <summary>
        /// Clearing cachedParent makes the next IsNeedQuery see a change whenever a current object
        /// is set. A non-delayed refresh queries now. A delayed refresh on an inactive view shows
        /// the cached status title and forces a query on the next activation. A delayed refresh on
        /// an active view does nothing more.
        /// </summary>
        public void Refresh(bool delayed)
        {
            this.cachedParent = null;

            if (!delayed)
            {
                this.Query();
            }
            else
            {
                if (!this.IsActivated)
                {
                    var dic = EditingAppStatusCahche.Instance.ObjectStatusAndCount;
                    ObjectDescendantStatusAndCount cachedStatus = null;

                    if (dic.TryGetValue(this.ObjectDetailType, out cachedStatus))
                        this.RefreshStatusTitle(cachedStatus);

                    this.needRefresh = true;
                }
            }
        }

        /// <summary>
        /// 在编辑中粘贴操作
        /// </summary>
        /// <returns>行追加的数量</returns>
        private int PasteItems()
        {
            // Each OS clipboard entry becomes a new object keyed by SetItemKey. The loop stops at
            // the first failed TryCreateNew but keeps the objects already made. The return value
            // is the number created, or 0 when the clipboard is empty or nothing was created.
            if (!this.IsActivated)
                CustomContentService.Default.ActivateContent(this.AppId);

            string[] copiedItems = OSClipboard.GetInstance().GetPasteData();

            if (copiedItems != null && copiedItems.Length > 0)
            {
                List<T> objects = new List<T>(copiedItems.Length);

                T o;
                foreach (string item in copiedItems)
                {
                    if (!this.TryCreateNew(out o))
                        break;

                    this.SetItemKey(o, item);
                    objects.Add(o);
                }

                if (objects.Count > 0)
                {
                    ((ObjectHandler<T>)this.ObjectHandler).Create(objects.ToArray());
                    return objects.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Does nothing unless a derived class stores the pasted text on the new item.
        /// </summary>
        protected virtual void SetItemKey(T item, string key)
        {

        }

        protected override void PasteItem(object sender, EventArgs e)
        {
            this.PasteItems();
        }

        protected override void AddBinders()
        {
        }

        /// <summary>
        /// A null array clears the selection; Cast&lt;T&gt; throws InvalidCastException if any item
        /// is not a T.
        /// </summary>
        public void SelectItems(SEMObjectBase[] items)
        {
            this.GridViewAdapter.SelectedItems = items == null ? new T[0] : items.Cast<T>().ToArray();
        }


    }
}
