/*
 * Base content for the quality score reports. It hosts a control of type T and keeps a snapshot of
 * the globally current object, refreshing that snapshot when the current object changes to one of
 * the same detail type. Activation takes the snapshot before subscribing to the global change
 * event, and inactivation unsubscribes, so changes are followed only while the content is active.
 */
using System;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Phoenix.Reporting.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    public abstract class QualityScoreAppBase<T> : CustomContent<T>, IRefresh where T : QualityScoreReportControlBase, new()
    {
        public QualityScoreAppBase()
        {
            SmallImage = Search.Presentation.ThemeService.Default.Theme.GetPixel16Image("Report_16");
        }

        private CommandBag statusCommand
        {
            get
            {
                return CommandService.Default.GetConstantCommand("ShellFormStatusCommand");
            }
        }

        protected string StatusText
        {
            get
            {
                return statusCommand.Text;
            }

            set
            {
                // The status is written only when the text differs, so setting an unchanged value
                // does nothing.
                if (statusCommand.Text!=value)
                    statusCommand.Text = value;
            }
        }


        protected virtual void RefreshCommand(string commandBinderName, string groupName,object @object)
        {
        }

        SEMObjectBase objectChangedCache;
        protected override void OnActivated(EventArgs e)
        {

            (ContentInstance as QualityScoreReportControlBase).BeforeLoadControl += new Action(ContentInstance_BeforeLoadControl);
            base.OnActivated(e);
            // The snapshot is taken before subscribing, so the change handler has a value to
            // compare against once events arrive.
            this.Refresh(false);
            GlobalCachedObject.Instance.OnCachedObjectChanged += new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
        }

        void ContentInstance_BeforeLoadControl()
        {
        }

        void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            // The handler acts only while active and only when both objects are non-null with
            // equal detail types. For example, with a campaign snapshot, a newly current campaign
            // takes a new snapshot, while a keyword leaves the snapshot unchanged. A null snapshot
            // blocks every later refresh from this handler.
            if (IsActivated && obj != null && objectChangedCache != null
                && objectChangedCache.ObjectDetailType == obj.ObjectDetailType )
            {
                this.Refresh(false);
            }
        }

        public void Refresh(bool delayed)
        {

            objectChangedCache = GlobalCachedObject.Instance.CurrentObject;
        }


        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            GlobalCachedObject.Instance.OnCachedObjectChanged -= new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
            (ContentInstance as QualityScoreReportControlBase).AfterLoadControl += new Action(ContentInstance_AfterLoadControl);
        }

        void ContentInstance_AfterLoadControl()
        {
        }

        protected override void RegisterCommands()
        {
        }

        protected override void AddBinders()
        {
        }

        protected abstract VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get;
        }
    }
}
