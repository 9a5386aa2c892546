/*
 * Shows the navigators supplied by NavigatorService as groups in a DevExpress NavBarControl and
 * keeps the bar's active group and the active navigator in step. InitializeGroup loads a group's
 * navigators as empty headers, one per AppId. When the base class activates a navigator, Show
 * fills that group with the navigator's control or item links the first time, then makes it
 * active. Selecting a group in the bar activates the matching navigator, found through the group
 * name that holds the AppId. navigatorStatus records per AppId whether content has been attached,
 * and it is also the lock shared by loading, showing and hiding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using VeldaBex.Concert.Core;
using DevExpress.Utils;

namespace VeldaBex.Concert.Common
{
    public class RibbonNavigatorHost : NavigatorHost
    {
        private NavBarControl host;
        /// <summary>
        /// Maps each navigator's AppId to its NavBarGroup, so visibility changes and content can be
        /// routed back to the right group.
        /// </summary>
        private Dictionary<Guid, NavBarGroup> groups;
        /// <summary>
        /// AppId to a flag that is true once a control or item links have been attached to the
        /// group; a key exists for every navigator added.
        /// </summary>
        private Dictionary<Guid, bool> navigatorStatus = new Dictionary<Guid, bool>();
        public RibbonNavigatorHost(NavBarControl hostControl)
        {
            host = hostControl;
            host.ActiveGroupChanged += new NavBarGroupEventHandler(host_ActiveGroupChanged);
            host.MouseDown += new MouseEventHandler(host_MouseDown);
            this.groups = new Dictionary<Guid, NavBarGroup>();
        }

        void host_MouseDown(object sender, MouseEventArgs e)
        {
            var now = DateTime.Now;

            NavBarHitInfo hitInfo = host.CalcHitInfo(e.Location);

            // Only presses on a header other than the active one are intercepted; clicks inside
            // the active group pass through.
            if (hitInfo.Group!=null&&hitInfo.Group!=host.ActiveGroup)
            {
                var navigator = hitInfo.Group.Tag as INavigator;

                ////没有权限
                if (!navigator.Available)
                {
                    // Marking the DX mouse args handled stops the NavBar from processing the
                    // press, so the group does not become active.
                    DevExpress.Utils.DXMouseEventArgs dxArgs = DXMouseEventArgs.GetMouseArgs(e);
                    dxArgs.Handled = true;
                    return;
                }

                // A NavigatorButtonApp header acts as a button: the press is swallowed so the
                // group is not switched to, and the button's click runs instead.
                if (navigator!=null&&navigator is NavigatorButtonApp)
                {
                    DevExpress.Utils.DXMouseEventArgs dxArgs = DXMouseEventArgs.GetMouseArgs(e);
                    dxArgs.Handled = true;
                    (navigator as NavigatorButtonApp).PerformButtonClick();
                }
                
            }
            
        }

        void host_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            // Group names are the AppId strings set in AddNavigator, so comparing the name with
            // each key finds the navigator to activate. Groups without a matching name are
            // ignored.
            var activatedGroup = host.ActiveGroup;
            if (activatedGroup != null)
            {
                foreach (Guid gid in groups.Keys)
                {
                    if (activatedGroup.Name == gid.ToString())
                    {
                        NavigatorService.Default.ActivateNavigator(gid);
                        break;
                    }
                }
            }
        }

        #region INavigatorHost 接口实现

        public override void InitializeGroup(string group)
        {
            LoadNavigators(NavigatorService.Default.GetNavigators(group));
        }

        protected override void OnActivateNavigator(INavigator navigator)
        {
            if (navigator != null)
            {
                Show(navigator);
            }
        }

        protected override void OnInactivateNavigator(INavigator navigator)
        {
            if (navigator != null)
            {
                Hide(navigator);
            }
        }

        #endregion

        /// <summary>
        /// Adds a header for each navigator under the lock; AddNavigator skips AppIds already
        /// known, so loading the same group twice adds nothing new.
        /// </summary>
        private void LoadNavigators(IEnumerable<INavigator> navigators)
        {
            lock (navigatorStatus)
            {
                foreach (var navigator in navigators)
                {
                    AddNavigator(navigator);
                }

                // Count() enumerates the sequence a second time after the loop.
                if (navigators.Count() == 1)
                {
                    var groupClient = new NavBarGroup("1");
                    groupClient.Name = "1";
                    host.Groups.Add(groupClient);
                    host.Groups.Remove(groupClient);
                }
            }
        }

        private void AddNavigator(INavigator navigator)
        {
            Guid navigatorId = navigator.AppId;
            // A duplicate AppId is ignored, so the first navigator registered with an id keeps its
            // group.
            if (!navigatorStatus.ContainsKey(navigatorId))
            {
                navigatorStatus.Add(navigatorId, false);

                var group = new NavBarGroup(navigator.Title);
                // The group starts with no client area and no content; Show attaches a control or
                // item links later.
                group.GroupClientHeight = 0;
                // The name carries the AppId so that host_ActiveGroupChanged can map the group
                // back to its navigator.
                group.Name = navigatorId.ToString();
                group.GroupStyle = NavBarGroupStyle.ControlContainer;
                //set small image
                group.SmallImage = navigator.SmallImage;
                group.GroupCaptionUseImage = NavBarImage.Large;

                group.Tag = navigator;

                groups.Add(navigatorId, group);
                host.Groups.Add(group);

                group.Visible = navigator.Visible;
                // The handler looks the group up by the sender's AppId rather than capturing this
                // group, and it ignores senders that are not INavigator.
                navigator.VisibleChanged += (sender, e) =>
                {
                    var n = sender as INavigator;
                    NavBarGroup g;
                    if (n != null && groups.TryGetValue(n.AppId, out g))
                    {
                        MakeGroupVisible(g, n.Visible);
                    }
                };
            }
        }

        private void MakeGroupVisible(NavBarGroup group, bool visible)
        {
            // VisibleChanged may fire off the UI thread; Invoke re-enters this method on the
            // control's thread, where the else branch sets Visible.
            if (host.InvokeRequired)
            {
                host.Invoke(new Action<NavBarGroup, bool>(MakeGroupVisible), group, visible);
            }
            else
            {
                group.Visible = visible;
            }
        }

        private void AddNavigatorControl(Guid appId, Control navigatorControl)
        {
            // Set before the group lookup, so the content counts as attached even if no group
            // exists for appId.
            navigatorStatus[appId] = true;
            //add navigator to host
            navigatorControl.Dock = DockStyle.Fill;
            // The control starts hidden; Show makes it visible after it has been attached.
            navigatorControl.Visible = false;

            NavBarGroup group;
            if (groups.TryGetValue(appId, out group))
            {
                NavBarGroupControlContainer ctContainer = new NavBarGroupControlContainer();
                host.Controls.Add(ctContainer);
                group.ControlContainer = ctContainer;
                ctContainer.Controls.Add(navigatorControl);

                // Making the group active raises the host's ActiveGroupChanged handler.
                host.ActiveGroup = group;
            }
        }

        private void AddNavigatorItems(Guid appId, List<NavigatorItem> navigatorItems)
        {
            navigatorStatus[appId] = true;
            //add navigator to host

            NavBarGroup group;
            if (groups.TryGetValue(appId, out group))
            {
                List<NavBarItem> itemList = new List<NavBarItem>();
                List<NavBarItemLink> linkList = new List<NavBarItemLink>();

                foreach (var item in navigatorItems)
                {
                    NavBarItem newItem = new NavBarItem();
                    newItem.Caption = item.Caption;
                    newItem.LargeImage = item.LargeImage;
                    newItem.Name = item.Caption;
                    newItem.SmallImage = item.SmallImage;
                    // The Tag holds the source NavigatorItem, which the click handler reads back
                    // through the link to call ClickItem.
                    newItem.Tag = item;

                    newItem.LinkClicked += (sender, e) =>
                    {
                        var navigatorItem = e.Link.Item.Tag as NavigatorItem;
                        if (navigatorItem != null)
                        {
                            navigatorItem.ClickItem();
                        }
                    };

                    itemList.Add(newItem);
                    linkList.Add(new NavBarItemLink(newItem));
                }

                host.Items.AddRange(itemList.ToArray());
                group.ItemLinks.AddRange(linkList.ToArray());
                // Switching from ControlContainer to SmallIconsText makes the group list its links
                // instead of a hosted control.
                group.GroupStyle = NavBarGroupStyle.SmallIconsText;

                host.AllowSelectedLink = true;

                host.ActiveGroup = group;
                // With an empty list there is no link to select or click.
                if (linkList.Count > 0)
                {
                    // Selecting and clicking the first link runs the first item as soon as the
                    // group is shown.
                    group.SelectedLinkIndex = 0;
                    group.SelectedLink.PerformClick();
                }
            }
        }

        private void Show(INavigator navigator)
        {
            //navigator item
            var navigatorItems = navigator.NavigatorItems;

            //navigator control
            var navigatorControl = navigator.NavigatorControl;

            Guid appId = navigator.AppId;

            lock (navigatorStatus)
            {
                bool addControl;

                // On a miss TryGetValue leaves addControl false, so a navigator not yet loaded is
                // added here and its content attached below.
                if (!navigatorStatus.TryGetValue(appId, out addControl))
                {
                    AddNavigator(navigator);
                }

                // Content is attached only once per AppId, because AddNavigatorControl and
                // AddNavigatorItems set the flag. If both the control and the items are null, the
                // flag stays false and this branch runs again on every show.
                if (!addControl)
                {
                    if (navigatorControl != null)
                    {
                        AddNavigatorControl(appId, navigatorControl);
                    }

                    if (navigatorItems != null)
                    {
                        AddNavigatorItems(appId, navigatorItems);
                    }
                }

            }

            // Outside the lock, the control is shown on every activation, whether it was attached
            // just now or earlier.
            if (navigatorControl != null)
            {
                navigatorControl.Visible = true;
            }
        }

        private void Hide(INavigator navigator)
        {
            lock (navigatorStatus)
            {
                bool userControl;
                if (navigatorStatus.TryGetValue(navigator.AppId, out userControl))
                {
                    // Only navigators whose content was attached are hidden; the control is
                    // hidden, not removed, so a later Show reuses it.
                    if (userControl)
                    {
                        if (navigator.NavigatorControl != null)
                        {
                            navigator.NavigatorControl.Visible = false;
                        }
                    }
                }
            }
        }
    }
}
