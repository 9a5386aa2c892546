using System;
using System.Collections.Generic;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Common.DXTabContent;
using System.Windows.Forms;
using VeldaBex.Concert.Core.Command;
using DevExpress.XtraBars;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// <see cref="DXTabPageControl"/> container host
    /// </summary>
    public abstract class DXTabContentHost : CustomContentHost
    {
        private DXTabPageContainerControl tabControl;
        private Dictionary<Guid, DXTabPageControl> tabPages;
        private object tabPagesLocker = new object();
        private Dictionary<Guid, bool> contentPropertyChangedEvents;

        /// <summary>
        /// Constructor
        /// </summary>
        public DXTabContentHost()
            : base()
        {
            tabControl = new DXTabPageContainerControl();
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;

            tabControl.ActivePageChanged += tabControl_ActivePageChanged;

            tabPages = new Dictionary<Guid, DXTabPageControl>();
            contentPropertyChangedEvents = new Dictionary<Guid, bool>();
        }

        private void tabControl_ActivePageChanged(object sender, EventArgs e)
        {
            PerformActiveContent();
        }

        /// <summary>
        /// Invoke this method if you have 
        /// <see cref="CustomContentService.InactivateContent(ICustomContent)"/> and 
        /// <see cref="CustomContentService.ActivateContent(ICustomContent)"/> respectively, but
        /// you must also Invoke <see cref="CustomContentHost.Clear()"/> before you call it.
        /// If you only want to call <see cref="CustomContentService.ActivateContent(ICustomContent)"/>,
        /// just use it instead. 
        /// </summary>
        protected void PerformActiveContent()
        {
            ITabPage activePage = tabControl.ActivePage;
            if (activePage != null)
            {
                object tag = activePage.Tag;
                if (tag != null)
                {
                    // The tag must be the content's Guid; any other type throws
                    // InvalidCastException.
                    CustomContentService.Default.ActivateContent((Guid)tag).ContentControl.Focus();
                }
            }
        }

        /// <summary>
        /// Returns the specified <see cref="Control"/> used as host
        /// </summary>
        public override Control HostControl
        {
            get { return tabControl; }
        }

        /// <summary>
        /// Stores all the tab pages in host
        /// </summary>
        protected Dictionary<Guid, DXTabPageControl> TabPages
        {
            get { return tabPages; }
        }

        /// <summary>
        /// Activate the first page if exist
        /// </summary>
        protected void ActivateFirstPage()
        {
            if (tabControl.TabPages.Count > 0) 
            {
                // Setting ActivePage to the page that is already active may not raise
                // ActivePageChanged, so activation is run directly here.
                if (tabControl.ActivePage == tabControl.TabPages[0])
                {
                    PerformActiveContent();
                }
                else
                {
                    // Activation then runs through ActivePageChanged.
                    tabControl.ActivePage = tabControl.TabPages[0];
                }
            }
            else 
            {
                tabControl.ActivePage = null;
            }
        }

        protected void ActivatePage(ITabPage page)
        {
            tabControl.ActivePage = page;
        }

        /// <summary>
        /// Allow subclass to preform showing procedures. For example, you must delegate your 
        /// custom view control to ITabPage with tagged
        /// </summary>
        /// <param name="content">The current <see cref="ICustomContent"/></param>
        protected override void OnActivateContent(ICustomContent content)
        {
            if (tabControl.ActivePage != null)
            {
                // Reuses the current page and replaces its content instead of creating a page for
                // this content.
                tabControl.ActivePage.Content = content.ContentControl;
            }
            else
            {
                ITabPage page = GetTabPage(content, true);
                page.Content = content.ContentControl;
                tabControl.ActivePage = page;
            }
        }

        protected override void OnInactivateContent(ICustomContent content)
        {
           tabControl.ActivePage = null;
        }

        /// <summary>
        /// Clear all generated tab pages
        /// </summary>
        public override void Clear()
        {
            tabControl.Clear();
            tabPages.Clear();
        }

        /// <summary>
        /// Returns the tab page found by the <see cref="ICustomContent"/> specified
        /// </summary>
        protected ITabPage GetTabPage(ICustomContent content, bool fireEvent)
        {
            DXTabPageControl page;

            lock (tabPagesLocker)
            {
                EventHandler<AppPropertyChangedEventArgs> eHandle = null;

                Guid cId = content.AppId;
                // Each content AppId maps to one page that is created once and reused.
                if (!tabPages.TryGetValue(cId, out page))
                {
                    page = tabControl.CreateTabPage(content, false, null, null, fireEvent);

                    if (!tabPages.ContainsKey(cId))
                    {
                        tabPages.Add(cId, page);
                    }

                    // The flag keeps the handler from being attached more than once per AppId,
                    // even after Clear empties tabPages.
                    if (!contentPropertyChangedEvents.ContainsKey(cId))
                    {
                        contentPropertyChangedEvents.Add(cId, true);
                        content.PropertyChanged += eHandle ?? (eHandle = (obj, e) =>
                        {
                            UpdateTabPage(cId, e.Property, e.Value);
                        });
                    }
                }
            }
            return page;
        }

        private void UpdateTabPage(Guid appId, AppProperty property, object value)
        {
            // Property changes can arrive from other threads; Invoke runs this method again on the
            // UI thread and blocks the caller until it finishes.
            if (tabControl.InvokeRequired)
            {
                tabControl.Invoke(new Action(() => {
                    UpdateTabPage(appId, property, value);
                }));

                return;
            }

            DXTabPageControl page;

            // Ignores changes for contents whose page was removed by Clear.
            if (tabPages.TryGetValue(appId, out page))
            {
                switch (property)
                {
                    default:
                        break;
                    case AppProperty.Title:
                        // Title values must be strings and Icon values Images, otherwise the casts
                        // throw.
                        page.Title = (string)value;
                        break;
                    case AppProperty.Icon:
                        page.Icon = (System.Drawing.Image)value;
                        break;
                }
            }
        }

        RibbonCommandBinder ribbonCommandBinder;

        RibbonCommandBinder RibbonCommandBinder
        {
            get
            {
                if (this.ribbonCommandBinder == null)
                {
                    // Returns null if the "MainRibbon" binder is missing or not a
                    // RibbonCommandBinder; a null result is looked up again on the next access.
                    this.ribbonCommandBinder = CommandService.Default.GetBinder("MainRibbon") as RibbonCommandBinder;
                }
                return this.ribbonCommandBinder;
            }
        }

        /// <summary>
        /// Absolutely suspend all <see cref="Control.Invalidate()"/> until you call
        /// <see cref="DXTabContentHost.EndUpdate()"/>. Within <see cref="ActivateContent"/> and 
        /// <see cref="InactivateContent"/>, all of the <see cref="Control.Invalidate()"/> will be
        /// suspended. 
        /// </summary>
        public override void BeginUpdate()
        {
            // BeginUpdate and EndUpdate must run on the UI thread and must stay paired.
            if (tabControl.InvokeRequired)
            {
                tabControl.Invoke(new Action(() =>
                {
                    tabControl.BeginUpdate();
                }));
                return;
            }
            tabControl.BeginUpdate();
        }

        /// <summary>
        /// End update and recover <see cref="Control.Invalidate()"/>
        /// </summary>
        public override void EndUpdate()
        {
            if (tabControl.InvokeRequired)
            {
                tabControl.Invoke(new Action(() =>
                {
                    tabControl.EndUpdate();
                }));
                return;
            }

            tabControl.EndUpdate();
        }

        /// <summary>
        /// Within <see cref="ActivateContent"/> the <see cref="Control.Invalidate()"/> will 
        /// be suspended
        /// </summary>
        /// <param name="content">The current <see cref="ICustomContent"/></param>
        public override void ActivateContent(ICustomContent content)
        {
            // If the base call throws, EndUpdate is never reached and updates stay suspended.
            BeginUpdate();
            base.ActivateContent(content);
            EndUpdate();
        }

        /// <summary>
        /// Within <see cref="InactivateContent"/> the <see cref="Control.Invalidate()"/> will 
        /// be suspended
        /// </summary>
        public override void InactivateContent(ICustomContent content)
        {
            BeginUpdate();
            base.InactivateContent(content);
            EndUpdate();
        }
    }
}
