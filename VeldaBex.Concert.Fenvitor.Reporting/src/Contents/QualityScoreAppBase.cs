/*
 * Base and concrete apps for the account, campaign and ad group quality score reports. The base
 * hosts a control derived from QualityScoreReportControlBase, sets a 16-pixel icon, and exposes
 * the shell status text. On activation it runs base activation, records the global current object
 * through Refresh, and subscribes to GlobalCachedObject changes. Inactivation removes that
 * subscription. While the app is active, a change to an object whose detail type matches the
 * recorded one records the current object again.
 */
using System;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Fenvitor.Reporting.Controls;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Connector;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.Handlers;

namespace VeldaBex.Concert.Fenvitor.Reporting.Contents
{
    /// <summary>
    /// The new() constraint requires T to have a public parameterless constructor; all three
    /// concrete apps use QualityScoreReportControlBase itself.
    /// </summary>
    public abstract class QualityScoreAppBase<T> : CustomContent<T>, IRefresh where T : QualityScoreReportControlBase, new()
    {
        /// <summary>
        /// The object that was current at the last Refresh; the change handler compares its detail
        /// type with the changed object's type.
        /// </summary>
        SEMObjectBase objectChangedCache;

        public QualityScoreAppBase()
        {
            SmallImage = ThemeService.Default.Theme.GetPixel16Image("Report_16");
        }

        CommandBag statusCommand
        {
            get
            {
                // Looked up by name on every access, so the shell's status command is not held by
                // this app.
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
                // Writes only when the text differs, so setting the same text again does nothing.
                if (statusCommand.Text != value) statusCommand.Text = value;
            }
        }

        protected abstract SEMObjectDetailType SEMObjectDetailType
        {
            get;
        }

        protected virtual void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
        }

        protected override void OnActivated(EventArgs e)
        {
            ((QualityScoreReportControlBase)ContentInstance).BeforeLoadControl += ContentInstance_BeforeLoadControl;
            base.OnActivated(e);
            // Refresh runs before the subscription, so objectChangedCache is already set when
            // change events start to arrive.
            this.Refresh(false);

            GlobalCachedObject.Instance.OnCachedObjectChanged += new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);
        }

        void ContentInstance_BeforeLoadControl()
        {
        }

        void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            // All four conditions must hold: the app is active, and the changed object and the
            // recorded object are both non-null with equal detail types. An object of any other
            // detail type is ignored.
            if (this.IsActivated && obj != null && objectChangedCache != null && objectChangedCache.ObjectDetailType == obj.ObjectDetailType)
                Refresh(false);
        }

        public void Refresh(bool delayed)
        {
            // Only records the global current object; the delayed argument has no effect here.
            objectChangedCache = GlobalCachedObject.Instance.CurrentObject;
        }

        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in OnActivated.
            GlobalCachedObject.Instance.OnCachedObjectChanged -= new Action<SEMObjectBase>(Instance_OnCachedObjectChanged);

            ((QualityScoreReportControlBase)ContentInstance).AfterLoadControl += ContentInstance_AfterLoadControl;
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
    }

    [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA9", "FenvitorAccountQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAccount|1")]
    public class AccountQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
        public AccountQualityScoreReportApp()
        {
            // The quality score titles are fixed strings here rather than lookups in a string
            // table.
            this.Title = "账户质量度报告";
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAccountReport;
            }
        }
    }

    [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA7", "FenvitorAdGroupQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAdGroup|1")]
    public class AdGroupQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
        public AdGroupQualityScoreReportApp()
        {
            this.Title = "推广单元质量度报告";
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAdGroupReport;
            }
        }
    }

    [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA8", "FenvitorCampaignQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorCampaign|1")]
    public class CampaignQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
        public CampaignQualityScoreReportApp()
        {
            this.Title = "推广计划质量度报告";
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorCampaignReport;
            }
        }

    }

}
