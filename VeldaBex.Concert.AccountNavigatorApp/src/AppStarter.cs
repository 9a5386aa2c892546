/*
 * Reacts to a new selection in the account navigator by choosing the app groups, the cached
 * current account and object, and the shell window title. Start maps the selected object's detail
 * type to a reporting group and an editor group. It rebuilds the content host's groups only when
 * the detail type differs from the last one seen; otherwise it refreshes the apps when asked to. A
 * call with no account and no object shows the dashboard instead. The shared instance keeps the
 * last detail type between calls, so the outcome of each call depends on the one before it.
 */
namespace VeldaBex.Concert.AccountNavigatorApp
{
    using System;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Core.Command;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.Connector.Providers;
    using System.Windows.Forms;
    using VeldaBex.Concert.AccountNavigatorApp.Controls;
    using VeldaBex.Concert.AccountNavigatorApp.Binders;
    using VeldaBex.Concert.Static;
    using VeldaBex.Concert.SEMObjectEditing.Utils;

    public sealed class AppStarter
    {
        /// <summary>
        /// The private constructor means instances come only from the static Instance property.
        /// </summary>
        AppStarter() { }

        public static AppStarter Instance
        {
            get
            {
                // The lazy creation is done under a lock. Because the field initializer already
                // creates the instance, the null branch runs only if instance is later set back to
                // null.
                lock (locked)
                {
                    if (instance == null)
                    {
                        instance = new AppStarter();
                    }
                }
                return instance;
            }
        }

        public void Start(SEMAccountBase account, SEMObjectBase targetObject, AccountNavigatorControl control)
        {
            this.Start(account, targetObject, control, false);
        }

        public void Start(SEMAccountBase account, SEMObjectBase targetObject, AccountNavigatorControl control, bool refresh)
        {
            // With no account and no object, the dashboard is shown and the cached current account
            // and object are cleared.
            if (account == null && targetObject == null)
            {
                // Resets the remembered detail type to 0, so the next object whose detail type is
                // not 0 rebuilds the groups instead of just refreshing them.
                this.lastCurrentObjectDetailType = 0;
                this.LoadDashboard();
                CommandService.Default.GetConstantCommand("ShellFormTextCommand").Text = "蓝鲸推广助手 - Beta";
                GlobalCachedObject.Instance.CurrentObject = null;
                GlobalCachedObject.Instance.CurrentAccount = null;
                return;
            }
            SEMObjectBase executorObject = targetObject;
            string editorGroupName = null;
            string reportGroupName = null;
            int selectIndex = -1;

            // Every handled detail type selects editor index 1. A type not listed leaves both
            // group names null and selectIndex at -1.
            switch (executorObject.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixAccount:
                    editorGroupName = "EditorGroup.Phoenix";
                    reportGroupName = "ReportingGroup.PhoenixAccount";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.PhoenixCampaign:
                    editorGroupName = "EditorGroup.Phoenix";
                    reportGroupName = "ReportingGroup.PhoenixCampaign";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                    editorGroupName = "EditorGroup.Phoenix";
                    reportGroupName = "ReportingGroup.PhoenixAdGroup";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.FenvitorAccount:
                    editorGroupName = "EditorGroup.Fenvitor";
                    reportGroupName = "ReportingGroup.FenvitorAccount";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.FenvitorCampaign:
                    editorGroupName = "EditorGroup.Fenvitor";
                    reportGroupName = "ReportingGroup.FenvitorCampaign";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.FenvitorAdGroup:
                    editorGroupName = "EditorGroup.Fenvitor";
                    reportGroupName = "ReportingGroup.FenvitorAdGroup";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.SogouAccount:
                    editorGroupName = "EditorGroup.Sogou";
                    reportGroupName = "ReportingGroup.SogouAccount";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.SogouCampaign:
                    editorGroupName = "EditorGroup.Sogou";
                    reportGroupName = "ReportingGroup.SogouCampaign";
                    selectIndex = 1;
                    break;
                case SEMObjectDetailType.SogouAdGroup:
                    editorGroupName = "EditorGroup.Sogou";
                    reportGroupName = "ReportingGroup.SogouAdGroup";
                    selectIndex = 1;
                    break;
            }

            // The cached account is replaced only when it differs by Equals. The current object is
            // replaced on every call.
            bool switchChanged = GlobalCachedObject.Instance.CurrentAccount == null || !GlobalCachedObject.Instance.CurrentAccount.Equals(account);
            if (switchChanged)
            {
                GlobalCachedObject.Instance.CurrentAccount = account;
            }
            GlobalCachedObject.Instance.CurrentObject = executorObject;
            // Groups are rebuilt only when the object kind changes, e.g. Fenvitor campaign to Fenvitor ad
            // group. Selecting another object of the same kind only refreshes, and only when
            // refresh is set.
            if (lastCurrentObjectDetailType != executorObject.ObjectDetailType)
            {
                lastCurrentObjectDetailType = executorObject.ObjectDetailType;
                // The reporting group gets index -2 when the selection change came from the
                // contextual node, which makes the host activate the editor page at selectIndex.
                // Otherwise it gets -1, and the previously shown page's index decides.
                CustomContentService.Default.ContentHost.InitializeGroups(new AppGroupSetting[] {
                        new AppGroupSetting(reportGroupName, control.FireSelectedChangedEventFromContextualNode ? -2 : -1),
                        new AppGroupSetting(editorGroupName, selectIndex)
                    });
            }
            else if (refresh) //如果需要刷新，就调用该方法
            {
                // Runs only when the detail type is unchanged and the caller asked for a refresh.
                AppUtils.RefreshApps(targetObject.SearchEngineID, true);
            }
            // The contextual-node flag applies to one Start call only, so it is cleared whether or
            // not groups were rebuilt.
            control.FireSelectedChangedEventFromContextualNode = false;
            if (GlobalCachedObject.Instance.CurrentAccount != null && GlobalCachedObject.Instance.CurrentObject != null)
            {
                // Skipped when the account passed in was null, because CurrentAccount then holds
                // null.
                AppUtils.RefreshAppStatus(GlobalCachedObject.Instance.CurrentAccount.ID, GlobalCachedObject.Instance.CurrentObject.ObjectDetailType, GlobalCachedObject.Instance.CurrentObject.ID);
            }
            // The title is the object's ancestor-qualified name followed by a fixed application
            // title suffix.
            CommandService.Default.GetConstantCommand("ShellFormTextCommand").Text = GetObjectFullName(targetObject) + " - 蓝鲸推广助手 - Beta";
        }

        void LoadDashboard()
        {
            // The dashboard is loaded as a single group built with the one-argument
            // AppGroupSetting constructor.
            CustomContentService.Default.ContentHost.InitializeGroups(new AppGroupSetting[] { new AppGroupSetting("Dashboard") });
        }

        string GetObjectFullName(SEMObjectBase obj)
        {
            string fullName = obj.Name;
            // Only objects ranked above Account get a prefix. For an object named AG1 whose
            // parents are C1 and then A1, both ranked at or above Account, the result is "A1 - C1
            // - AG1".
            if (obj.ObjectType > SEMObjectType.Account)
            {
                while (obj.Parent != null)
                {
                    // Ancestors ranked below Account are walked through but left out of the name.
                    if (obj.Parent.ObjectType >= SEMObjectType.Account)
                    {
                        fullName = obj.Parent.Name + " - " + fullName;
                    }
                    obj = obj.Parent;
                }
            }
            return fullName;
        }

        /// <summary>
        /// Detail type of the object that last caused a group rebuild. It starts as 0 and is reset
        /// to 0 by the dashboard path.
        /// </summary>
        SEMObjectDetailType lastCurrentObjectDetailType;
        static readonly object locked = new object();

        static AppStarter instance = new AppStarter();
    }

}
