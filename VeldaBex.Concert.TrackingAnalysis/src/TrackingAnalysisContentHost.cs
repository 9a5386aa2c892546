/*
 * Rebuilds the tab pages for the given app groups and tries to stay on the group that was showing
 * before. If no page from that group is added, the first page is activated instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Core;
using DXTabContent = VeldaBex.Concert.Common.DXTabContent;

namespace VeldaBex.Concert.TrackingAnalysis
{
    public class TrackingAnalysisContentHost : DXTabContentHost
    {
        public override void InitializeGroups(AppGroupSetting[] groups)
        {
            // Read before Clear, so the previous group index is still known.
            ICustomContent content = this.CurrentContent ?? this.ActivatingContent;
            AppGroupSetting currentGroupIndex = content != null ? content.AppInfo.Group : null;
            bool hasByActivate = false;
            this.BeginUpdate();
            this.Clear();
            if (base.CurrentContent != null)
            {
                base.InactivateContent(base.CurrentContent);
            }
            DXTabContent.ITabPage lastTabPage = null;
            foreach (AppGroupSetting setting in groups)
            {
                // Example: a previous index of 5 with a setting of 3 keeps 5, so no page of group
                // 3 is activated. With no previous content, int.MinValue is raised to 3 and the
                // first page of group 3 is activated.
                int tabGroupIndex = (currentGroupIndex != null) ? currentGroupIndex.Index : int.MinValue;
                if (!hasByActivate && (tabGroupIndex < setting.Index))
                {
                    tabGroupIndex = setting.Index;
                }

                IEnumerable<ICustomContent> customContents = CustomContentService.Default.GetCustomContents(setting.GroupName);
                foreach (ICustomContent item in customContents)
                {
                    // Only the first matching content becomes active; later matches get inactive
                    // pages.
                    bool activate = (!hasByActivate) && (item.AppInfo.Group.Index == tabGroupIndex);
                    if (item.AppInfo.Group.Index == setting.Index)
                    {
                        DXTabContent.ITabPage page = base.GetTabPage(item, activate);
                        if (activate)
                        {
                            hasByActivate = true;
                            lastTabPage = page;
                        }
                    }
                }
            }
            if (lastTabPage != null)
            {
                base.ActivatePage(lastTabPage);
            }
            // Fallback when no page matched the target index.
            if (!hasByActivate)
            {
                base.ActivateFirstPage();
                base.PerformActiveContent();
            }
            this.EndUpdate();
        }
    }
}
