/*
 * Base for report tabs whose content control is a ReportControlBase. On activation it rebuilds the
 * conversion menu only if the signed-in advertiser differs from the last one seen. It then sets up
 * the date and conversion selectors, refreshes, and listens for changes to the globally cached
 * object until deactivated. InternalRefresh needs both a cached account and object, and requires
 * the account's search engine to match the subclass's detail type. It then caches the object and
 * loads data into the content control, with the status bar showing loading and then ready.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using Common = VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.DateRange;

namespace VeldaBex.Concert.Reporting.Controls
{
    public abstract class SummaryReport<T> : CustomContent<T>, IRefresh
            where T : ReportControlBase, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryReport&lt;T&gt;"/> class.
        /// </summary>
        public SummaryReport()
        {
            // long.MinValue marks that no advertiser has been seen yet, so the first activation
            // always rebuilds the conversion menu.
            this.CacheLastAdvertiserId = long.MinValue;
            this.SmallImage = ThemeService.Default.Theme.GetPixel16Image("Report_16");
        }

        private SEMObjectBase cache;
        private long CacheLastAdvertiserId;
        /// <summary>
        /// While set, a further refresh still updates the command and cache but skips loading data
        /// into the content control.
        /// </summary>
        private bool isLoadingData = false;

        /// <summary>
        /// Looked up again from the shared command service on every access.
        /// </summary>
        private CommandBag statusCommand
        {
            get { return CommandService.Default.GetConstantCommand("ShellFormStatusCommand"); }
        }

        protected string StatusText
        {
            get { return this.statusCommand.Text; }
            set
            {
                // The text is written only on change, so setting the same text again leaves the
                // command untouched.
                if (this.statusCommand.Text != value)
                {
                    this.statusCommand.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets the performance provider.
        /// </summary>
        /// <value>The performance provider.</value>
        protected abstract IPerformance PerformanceProvider
        {
            get;
        }

        /// <summary>
        /// Gets the type of the detail.
        /// </summary>
        /// <param name="type">The type.</param>
        protected abstract SEMObjectDetailType GetDetailType(SEMObjectType type);

        /// <summary>
        /// Refreshes the command.
        /// </summary>
        /// <param name="commandBinderName">Name of the command binder.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="object">The object.</param>
        protected virtual void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
        }

        /// <summary>
        /// Gets the type of the SEM object detail.
        /// </summary>
        /// <value>The type of the SEM object detail.</value>
        protected abstract SEMObjectDetailType SEMObjectDetailType
        {
            get;
        }

        /// <summary>
        /// When overridden in a derived class, creates a form control for the tab page.
        /// </summary>
        protected override System.Windows.Forms.Control CreateControl()
        {
            Control control = base.CreateControl();
            ReportControlBase contentControl = control as ReportControlBase;

            return control;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (this.ContentInstance != null)
            {
                var admin = VeldaBex.Concert.Security.SecurityService.Default.CurrentAdvertiser;
                var newAdminId = admin.Id;

                //先检查当前登陆用户是否是上一次保存配置的广告主
                var needReInitConversionsFlag = this.CacheLastAdvertiserId == long.MinValue || (this.CacheLastAdvertiserId != newAdminId);

                if (needReInitConversionsFlag)
                {
                    this.CacheLastAdvertiserId = newAdminId;
                    ContentInstance.InitializeConversionSelectorMenuItems();
                }

                // The date and conversion selectors are set up on every activation, after any menu
                // rebuild.
                ContentInstance.InitializeDateSelectControl();
                ContentInstance.InitializeConversionSelectorControl();

            }
            // 根据需要刷新当前页面
            this.SelectiveRefresh();
            // Paired with the removal in OnInactivated, so the tab reacts to cached-object changes
            // only between activation and deactivation.
            GlobalCachedObject.Instance.OnCachedObjectChanged += this.Instance_OnCachedObjectChanged;
             
        }

        void Default_CurrentAdvertiserChanged(object sender, EventArgs e)
        {
            // Rebuilds the conversion menu for the new advertiser when a content control exists.
            if (this.ContentInstance != null)
            {
                ContentInstance.InitializeConversionSelectorMenuItems();
            }
        }

        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
            GlobalCachedObject.Instance.OnCachedObjectChanged -= this.Instance_OnCachedObjectChanged;
        }

        private void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            this.SelectiveRefresh();
        }

        /// <summary>
        /// Refreshes the specified object.
        /// </summary>
        /// <param name="delayed">Refresh the specified object in delayed.</param>
        public void Refresh(bool delayed)
        {
            // A delayed refresh only drops the cached object, so the next SelectiveRefresh treats
            // the current object as changed. An immediate one reloads at once with isObjectChanged
            // set to true.
            if (delayed)
            {
                this.cache = null;
            }
            else
            {
                SEMAccountBase account = GlobalCachedObject.Instance.CurrentAccount;
                SEMObjectBase currentObject = GlobalCachedObject.Instance.CurrentObject;

                if (account != null && currentObject != null)
                {
                    this.InternalRefresh(account, currentObject, true);
                }
            }
        }

        private void SelectiveRefresh()
        {
            SEMAccountBase currentAccount = GlobalCachedObject.Instance.CurrentAccount;
            SEMObjectBase currentObject = GlobalCachedObject.Instance.CurrentObject;

            // The third argument is true only when the object differs from the cache and matches
            // this report's detail type. InternalRefresh still runs when it is false and passes
            // false on to Initialize.
            this.InternalRefresh(currentAccount, currentObject,
                (currentAccount != null && currentObject != null && this.CanRefresh(currentObject)));
        }

        private bool CanRefresh(SEMObjectBase currentObject)
        {
            // Comparing with Equals means the same object again does not count as a change; after
            // Refresh(true) the null cache makes any object count.
            return currentObject != null && !currentObject.Equals(this.cache) &&
                    currentObject.ObjectDetailType == this.SEMObjectDetailType;
        }

        /// <summary>
        /// Internals the refresh.
        /// </summary>
        /// <param name="currentObject">The current object.</param>
        /// <param name="isObjectChanged">if set to <c>true</c> [is object changed].</param>
        private void InternalRefresh(SEMAccountBase currentAccount, SEMObjectBase currentObject, bool isObjectChanged)
        {
            // An account from a different search engine than this tab's detail type is ignored
            // entirely, with no command refresh and no caching.
            if (currentAccount == null || currentObject == null) return;
            if (currentAccount.SearchEngineID != SEMObjectUtils.GetSearchEngine(this.SEMObjectDetailType)) return;
            // report主菜单刷新
            this.RefreshCommand("MainRibbon", null,null);
            // 缓存当前object
            this.cache = currentObject;
            // 刷新Reporting Control，如果已经刷新数据，则不再重新更改状态栏信息
            if (this.ContentInstance != null && !this.isLoadingData)
            {
                this.isLoadingData = true;
                this.StatusText = StringManagement.Common.SR.GetString("Reporting_Status_Loading");
                // The callback given to Initialize filters objects by name, a date range cut to
                // whole days, and the detail type the subclass maps from the object type.
                this.ContentInstance.Initialize(this.PerformanceProvider, currentAccount, currentObject, (name, startTime, endTime, type) =>
                {

                    ReportUtils.FilterObjectsByReportConditions(name, new DateRangeInfo(startTime.Date, endTime.Date), GetDetailType(type));
                }, isObjectChanged);
                this.StatusText = StringManagement.Common.SR.GetString("Reporting_Status_Ready");
                this.isLoadingData = false;
            }
        }


        protected override void RegisterCommands()
        {

        }
        protected override void AddBinders()
        {

        }
    }
}
