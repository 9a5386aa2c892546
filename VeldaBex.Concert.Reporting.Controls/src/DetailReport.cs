/*
 * Hosts a report whose content follows the globally current account and object. On activation it
 * refreshes the date selector, rebinds if the current object has changed and matches this report's
 * detail type, and starts listening for cache changes, which run the same check until
 * deactivation. The last object rendered is kept in cache, so an unchanged selection is not bound
 * again, and Refresh(true) clears it so the next check rebinds. CreateControl must have run before
 * any rebind, because InternalRefresh uses the layout control directly. Clicking a performance
 * item opens another view filtered by that item's ID and the selected dates.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Hosting.DateRange;
using System;
using System.Globalization;
using System.Windows.Forms;
using FilterLogicalOperator = VeldaBex.Concert.SEMObjectManagement.FilterLogicalOperator;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// 典型报表类。
    /// </summary>
    /// <remarks>
    /// 本类依赖<see cref="LayoutControl"/>所提供的布局功能。
    /// </remarks>
    public abstract class DetailReport : CustomContent, SEMObjectEditing.IRefresh
    {
        //保存当前对象，用于本地数据绑定
        SEMObjectBase cache;
        //报表布局，属于一种报表组件。
        DateSelectorPerformanceLayoutControl control;

        /// <summary>
        /// 获取用于提供报表数据的接口。
        /// </summary>
        protected abstract IPerformance PerformanceProvider { get; }

        /// <summary>
        /// 获取当前表对应的网页界面类型。
        /// </summary>
        /// <param name="type">对象类型。</param>
        /// <returns>网页界面类型值。
        /// <para>若<paramref name="type"/>为<see cref="SEMObjectType.SEMAccount"/>，使用地区作为报表特征。</para>
        /// <para>若<paramref name="type"/>为<see cref="SEMObjectType.AdGroup"/>，使用关键词作为报表特征。</para>
        /// <para>若<paramref name="type"/>为<see cref="SEMObjectType.CreativeGroup"/>，使用创意作为报表特征。</para>
        /// </returns>        
        protected abstract SEMObjectDetailType GetDetailType(SEMObjectType type);

        /// <summary>
        /// 使用网页界面类型。
        /// </summary>
        protected abstract SEMObjectDetailType SEMObjectDetailType { get; }

        /// <summary>
        /// 布局信息。
        /// </summary>
        protected abstract LayoutRowCollection LayoutInfo { get; }

        /// <summary>
        /// 设置或读取状态文本。
        /// </summary>
        protected string StatusText
        {
            get
            {
                return statusCommand.Text;
            }
            set
            {
                // Writes only when the text differs, so setting the same status again leaves the
                // shared status command untouched.
                if (statusCommand.Text != value)
                {
                    statusCommand.Text = value;
                }
            }
        }

        /// <summary>
        /// 尝试应用更改后的最新数据。
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // control is null until CreateControl has run; an activation before that skips the
            // selector refresh.
            if (control != null)
                control.RefreshDataSelector();
            SelectiveRefresh();
            // Added on each activation and removed on deactivation. Removal works with a fresh
            // delegate because delegates for the same method and instance compare equal.
            GlobalCachedObject.Instance.OnCachedObjectChanged += new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
        }

        /// <summary>
        /// 取消应用更改后的最新数据的行为。
        /// </summary>
        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
            GlobalCachedObject.Instance.OnCachedObjectChanged -= new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
        }

        private void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            SelectiveRefresh();
        }

        #region IRefresh Members

        /// <summary>
        /// 根据需求更新界面。
        /// </summary>
        public void Refresh(bool delayed)
        {
            // With delayed true nothing is loaded now; clearing cache makes CanRefresh accept the
            // current object at the next activation or cache change. With false the current object
            // is applied at once, without the detail type and cache checks.
            if (delayed)
            { //需要时重新读取数据并呈现界面
                cache = null;
            }
            else
            { //立即读取数据并呈现界面
                var account = GlobalCachedObject.Instance.CurrentAccount;
                var child = GlobalCachedObject.Instance.CurrentObject;
                if (account != null && child != null)
                    InternalRefresh(account, child);
            }
        }

        #endregion

        /// <summary>
        /// 按条件决定更新界面。
        /// 
        /// </summary>
        private void SelectiveRefresh()
        {
            var account = GlobalCachedObject.Instance.CurrentAccount;
            var child = GlobalCachedObject.Instance.CurrentObject;
            // Example: if the current object equals cache, or its detail type belongs to another
            // report, no rebind happens and the status is set to Ready.
            if (account != null && child != null && CanRefresh(child))
                InternalRefresh(account, child);
            else
                StatusText = SR.GetString("Reporting_Status_Ready");
        }

        private bool CanRefresh(SEMObjectBase currentObject)
        {
            // Comparing against cache is how an unchanged selection is skipped, and the detail
            // type check keeps objects meant for other reports out.
            return currentObject != null
                && !currentObject.Equals(cache)
                && currentObject.ObjectDetailType == SEMObjectDetailType;
        }

        private CommandBag statusCommand
        {
            get
            {
                // Looked up by name on each access, so the status text is read from and written to
                // the shell's shared status command.
                return CommandService.Default.GetConstantCommand("ShellFormStatusCommand");
            }
        }


        /// <summary>
        /// 创建报表布局控件。
        /// </summary>
        /// <returns>创建的控件。</returns>
        protected override Control CreateControl()
        {
            // The search engine derived from SEMObjectDetailType decides whether the date selector
            // gets the Bing-specific range menu.
            control = new DateSelectorPerformanceLayoutControl(PerformanceProvider, LayoutInfo,
                 SEMObjectUtils.GetSearchEngine(SEMObjectDetailType));

            control.Command += (sender, e) =>
                {
                    // Commands whose argument is not a PerformanceCommandArgument are ignored.
                    var argument = e.CommandArgument as PerformanceCommandArgument;
                    if (argument == null) return;

                    // Builds a filter that matches the object whose ID the clicked item carried.
                    var filter = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.And);
                    filter.AddFilterElement(new FilterElement("ID", argument.Value, FilterComparer.Equal));

                    var engine = SEMObjectUtils.GetSearchEngine(SEMObjectDetailType);
                    var type = argument.ObjectType;
                    SEMObjectDetailType detailType;
                    // Creatives are mapped per engine here and not through GetObjectDetailType; an
                    // engine other than the three listed gives None.
                    if (type == SEMObjectType.Creative)//特殊处理图文广告
                    {
                        switch (engine)
                        {
                            case SearchEngineType.GoogleAdWords:
                                detailType = SEMObjectDetailType.GoogleAdgroupAd;
                                break;
                            case SearchEngineType.YahooSponsor:
                                detailType = SEMObjectDetailType.YahooCreatives;
                                break;
                            case SearchEngineType.BingAdCenter:
                                detailType = SEMObjectDetailType.BingCreatives;
                                break;
                            default:
                                detailType = SEMObjectDetailType.None;
                                break;
                        }
                    }
                    else
                    {
                        detailType = SEMObjectUtils.GetObjectDetailType(engine, type);
                    }
                    // Dates are cut to midnight before navigation, so the target view receives
                    // whole days from the selector's range.
                    AppUtils.GotoApp(filter, detailType, control.StartDate.Date, control.EndDate.Date);
                };
            return control;
        }

        private void InternalRefresh(SEMAccountBase currentAccount, SEMObjectBase currentObject)
        {
            StatusText = SR.GetString("Reporting_Status_Loading");

            // Recorded before Apply, so any SelectiveRefresh for the same object, including one
            // reached while Apply runs, is skipped.
            cache = currentObject;

            // Passing true for autoBind makes every binder initialize and then bind with the
            // selector's current dates.
            control.Apply(currentAccount, currentObject, GetAccountCultureInfo(currentAccount), true);

            StatusText = SR.GetString("Reporting_Status_Ready");
        }

        /// <summary>
        /// 点击链接时，按指定的报表条件筛选对象。
        /// </summary>
        /// <param name="item">报表条件的名称。</param>
        /// <param name="startDate">开始时间。</param>
        /// <param name="endDate">截止时间。</param>
        /// <param name="type">当前正在查看的对象。</param>
        protected void Execute(string item, DateTime startDate, DateTime endDate, SEMObjectType type)
        {
            // This item name, matched case-insensitively, produces no filtering.
            if (string.Equals(item, "Values of all metrics", StringComparison.OrdinalIgnoreCase))
                return;
            // Both dates are cut to midnight, and the detail type comes from the subclass's
            // mapping of the viewed object type.
            ReportUtils.FilterObjectsByReportConditions(item,
                new DateRangeInfo(startDate.Date, endDate.Date), GetDetailType(type));
        }

        #region CustomContent 成员

        /// <summary>
        /// 注册命令行命令。
        /// </summary>
        protected override void RegisterCommands()
        {
        }

        /// <summary>
        /// 添加绑定器。
        /// </summary>
        protected override void AddBinders()
        {
        }

        #endregion

        /// <summary>
        /// 当为数据绑定数据时，获取MSN账户货币、Google账户、Yahoo账户货币的文化。
        /// </summary>
        /// <param name="account">账户对象。</param>
        /// <returns>文化信息。</returns>
        protected virtual CultureInfo GetAccountCultureInfo(SEMAccountBase account)
        {
            // The culture is taken from the account's currency; override this to choose another
            // culture for the whole report.
            return SEMObjectCurrencyEngine.GetCultureInfoByCurrency(account.Currency);
        }
    }
}
