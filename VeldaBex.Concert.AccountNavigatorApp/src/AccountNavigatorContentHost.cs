/*
 * Rebuilds the content host's tab pages from a list of app groups and chooses which page to
 * activate. InitializeGroups first removes editor groups when the advertiser lacks the
 * QueryCollection permission, then queues the rebuild on TreeNodeQueueManagement. The queued
 * delegate clears the host and creates a page for every content of every remaining group. It
 * activates the first content whose group index matches a target index worked out per group from
 * the content shown before. If nothing matches, the first page is activated instead.
 */
namespace VeldaBex.Concert.AccountNavigatorApp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.Concert.AccountNavigatorApp.Controls;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Core.Command;
    using VeldaBex.Concert.SEMObjectEditing.Utils;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.Common;
    using VeldaBex.Concert.Common.DXTabContent;
    using VeldaBex.Concert.Security;
    using VeldaBex.Concert.AccountNavigatorApp.TreeNodeQueue; 

    public class AccountNavigatorContentHost : DXTabContentHost
    {
        /// <summary>
        /// 对初始化菜单栏和菜单调整
        /// 使用了委托TreeNodeQueueManagement,使操作更顺。
        /// </summary>
        public override void InitializeGroups(AppGroupSetting[] groups)
        {
            // Without the QueryCollection permission, groups whose names start with EditorGroup
            // (in any case) are dropped, so none of their contents get pages.
            if (!SecurityService.Default.GetCurrentAdvertiserFunctionalPermissions().Contains(AdvertiserFunctionalPermission.QueryCollection))
            {
                groups = groups.Where(g => !g.GroupName.StartsWith("EditorGroup", StringComparison.InvariantCultureIgnoreCase)).ToArray();
            }
            // The rebuild runs later as a queued delegate, so it reads CurrentContent when it
            // runs, together with the groups array captured here after filtering.
            TreeNodeQueueManagement.Instance.AddQueue(delegate
            {
                // The group of the previously shown content decides which new page is chosen, by
                // matching on the same group index.
                ICustomContent content = this.CurrentContent ?? this.ActivatingContent;
                AppGroupSetting group = content != null ? content.AppInfo.Group : null;
                string commandName = null;
                // Only the part before the first dot is compared, so "ReportingGroup.FenvitorAccount"
                // yields "ReportingGroup".
                if (group != null)
                    commandName = group.GroupName.Split('.')[0];

                bool isInputFound = false;
                this.BeginUpdate();
                try
                {
                    this.Clear();
                    if (this.CurrentContent != null)
                        this.InactivateContent(this.CurrentContent);

                    bool isInitializeDropMenu = false;
                    ITabPage pageActivate = null;
                    foreach (AppGroupSetting g in groups)
                    {
                        // int.MinValue means "no target" for this group, and every group after the
                        // first activated page keeps it.
                        int index = int.MinValue;
                        if (!isInputFound)
                        {
                            if (g.GroupName.IndexOf("ReportingGroup") == 0)//数据页
                            {
                                // A reporting group passed with index -2 activates none of its own
                                // pages and makes each later group target its own Index.
                                if (g.Index == -2)
                                {
                                    isInitializeDropMenu = true;
                                }
                                else if (string.Compare(commandName, "ReportingGroup", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    // When coming from a reporting page, the target is the index
                                    // of that previous page's group.
                                    index = group.Index;
                                }

                            }
                            else if (g.GroupName.IndexOf("InsightsGroup") == 0)
                            {
                                if (g.Index == -2)
                                {
                                    isInitializeDropMenu = true;
                                }
                                else if (string.Compare(commandName, "InsightsGroup", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    index = group.Index;
                                }


                            }
                            else if (isInitializeDropMenu) //数据菜单特殊设置
                            {
                                // After a -2 group has been seen, an editor group passed with
                                // index 1 selects its content whose group index is 1.
                                index = g.Index;
                            }
                            else if (string.Compare(commandName, "EditorGroup", StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                // When coming from an editor page, the target is the larger of the
                                // two indexes: previous 0 and group 1 gives 1, previous 3 and
                                // group 1 gives 3.
                                index = group.Index;
                                if (index < g.Index)
                                {
                                    index = g.Index;
                                }
                            }
                        }

                        IEnumerable<ICustomContent> contents = CustomContentService.Default.GetCustomContents(g.GroupName);

                        foreach (ICustomContent content01 in contents)
                        {
                            // A page is created for every content, but only the first match is
                            // made active; isInputFound stops any later match.
                            bool active01 = !isInputFound && content01.AppInfo.Group.Index == index;
                            ITabPage page = base.GetTabPage(content01, active01);
                            if (active01)
                            {
                                isInputFound = true;
                                pageActivate = page;
                            }
                        }
                    }
                    if (pageActivate != null)
                        this.ActivatePage(pageActivate);
                    // When no content matched, for example after a dashboard, the first page is
                    // activated and its content is performed.
                    if (!isInputFound)
                    {
                        this.ActivateFirstPage();
                        this.PerformActiveContent();
                    }
                }
                finally
                {
                    // Runs even if page creation throws, which balances the BeginUpdate call.
                    this.EndUpdate();
                }
            });
        }
    }
}
