/*
 * A single shared starter loads the content of a chosen analysis item into the current content
 * host. Start either empties the host when given null, or rebuilds the host's tab groups from the
 * item's app group. It skips the rebuild when the same item is started again, unless the start is
 * forced.
 */
using VeldaBex.Concert.TrackingAnalysis.Controls;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.TrackingAnalysis
{
    public sealed class AppStarter
    {
        private AppStarter()
        { }


        /// <summary>
        /// Item whose group was loaded last, compared by reference; null after a null start, so the
        /// next start always rebuilds.
        /// </summary>
        private AnalysisNavigatorItem lastItem = null;

        private static AppStarter instance = null;
        private static object syncObj = new object();

        public static AppStarter Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncObj)
                    {
                        if (instance == null)
                        {
                            instance = new AppStarter();
                        }
                    }
                }
                return AppStarter.instance;
            }
        }

        public void Start(AnalysisNavigatorItem item, bool forceStart)
        {

            if (item == null)
            {
                lastItem = item;

                CustomContentService.Default.ContentHost.Clear();
                if (CustomContentService.Default.ContentHost.CurrentContent != null)
                {
                    CustomContentService.Default.ContentHost.InactivateContent(CustomContentService.Default.ContentHost.CurrentContent);
                }
          
                return;
            }

            // Only a different item or forceStart rebuilds; OnActivated forces it because it has
            // just reset the host.
            if (lastItem == null || lastItem!=item || forceStart)
            {
                lastItem = item;
                AppGroupSetting[] setting = new AppGroupSetting[] { item.RelatedApp.AppInfo.Group };
                CustomContentService.Default.ContentHost.InitializeGroups(setting);

            }
        }

    }
}
