/*
 * Shows the current advertiser's conversion groups and their conversions in a grouped grid. A
 * detail panel shows the focused conversion, and ribbon buttons add, edit, delete and export. On
 * load, RefreshData fetches the groups on a ThreadWorker. The nested DataSourceCreator turns them
 * into two views of the same data: a group list, and a flat DataTable bound to the grid with one
 * row per conversion, or one placeholder row for an empty group. Focus changes drive the button
 * states and the preview. Deletes run on workers that call the provider first and then update the
 * creator, and the refresh and delete starters share lockBody and one loading circle over pnlBody.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Concert.Common;
using System.Diagnostics;
using VeldaBex.Threading;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Conversions.Providers;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Owns one DataSourceCreator for its whole life. The constructor binds the grid to the
    /// creator's table and the detail view to its group list, so later changes go through the
    /// creator instead of rebinding either control.
    /// </summary>
    public class ManageConversionForm : XtraForm
    {
        /// <summary>
        /// Guards the three worker fields and the creation of the loading circle. RefreshData,
        /// DeleteGroup, DeleteConversion and BodyLoadingCircle take it; the completion callbacks
        /// clear their worker field without it.
        /// </summary>
        private readonly object lockBody = new object();

        /// <summary>
        /// Filled on first use through BodyLoadingCircle. RefreshData calls ShowLoading on this
        /// field directly, but only after going through the property in the line before.
        /// </summary>
        private LoadingCircleDriver circleBody;
        /// <summary>
        /// Each worker field holds the running worker of its kind, or null. Its completion callback
        /// sets it back to null, and the matching Clean method cancels a still-running one before
        /// the next start.
        /// </summary>
        private ThreadWorker workRefreshData;
        private ThreadWorker<TrackingConversionObject> workDeleteGroup;
        private ThreadWorker<TrackingConversionStepObject> workDeleteConversion;

        public ManageConversionForm()
        {
            // Must run first: CalcMinimumHeight reads the designer sizes, and the lines below
            // assign into controls that InitializeComponent creates.
            this.InitializeComponent();
            // Minimum height of the bottom panel is the detail view's minimum plus the padding
            // each enclosing control adds around it, counted up to but not including pnlBottom.
            // With the designer sizes: 94 (cdvConversion minimum) + (132 − 128) from pnlView +
            // (138 − 132) from pnlBottom = 104.
            CalcMinimumHeight(this.cdvConversion, this.pnlBottom);
            // Grid handlers wired in InitializeComponent, such as RowCountChanged and
            // FocusedRowChanged, read creator, so it is created before the grid gets its data
            // source.
            this.creator = new DataSourceCreator();

            // Registering the table with Components means the form's Dispose also disposes it.
            this.Components.Add(creator.DataSource);

            // Binding the creator's own table lets rows that the creator adds or removes later
            // appear in the grid without rebinding.
            this.gdcConversion.DataSource = this.creator.DataSource;
            // The detail view gets the same list object the creator fills and empties in place, so
            // it sees groups added or removed later.
            this.cdvConversion.ConversionGroupList = this.creator.ConversionGroupList;
        }

        /// <summary>
        /// Walks from contentControl up its parents, adding each parent's height minus the child's
        /// height. The walk stops at containerControl or at the top of the parent chain. The total
        /// becomes containerControl's minimum height; the minimum width is set to 0.
        /// </summary>
        private void CalcMinimumHeight(Control contentControl, Control containerControl)
        {
            // Starts from the content's declared minimum, not its current height, so the result
            // holds when the content is at its smallest.
            int height = contentControl.MinimumSize.Height;
            Control control = contentControl;
            // The walk stops before adding anything around the container itself. If
            // containerControl is not an ancestor, it goes up to the top parent and adds every
            // level.
            while (control != null && control.Parent != null && control != containerControl)
            {
                Control parent = control.Parent as Control;
                // The parent's height minus the child's is the padding that level adds; for
                // example, pnlView at 132 around cdvConversion at 128 adds 4.
                height += parent.Height - control.Height;

                control = parent;
            }

            containerControl.MinimumSize = new Size(0, height);
        }

        #region Protected Properties

        /// <summary>
        /// Created lazily under a lock on the form; InitializeComponent normally has already
        /// created it.
        /// </summary>
        protected System.ComponentModel.IContainer Components
        {
            get
            {
                // The first check skips the lock once the container exists. The second check, made
                // under the lock on the form, keeps two callers from each creating a container.
                if (this.components == null)
                    lock (this)
                    {
                        if (this.components == null)
                        {
                            this.components = new System.ComponentModel.Container();
                        }
                    }

                return this.components;
            }
        }

        /// <summary>
        /// Read from the shared instance on every access, never cached. RefreshDataCore and both
        /// delete cores call it from their worker bodies.
        /// </summary>
        protected IConversionManageProvider Provider
        {
            get { return ConversionManageProvider.Instance; }
        }

        /// <summary>
        /// CurrentAdvertiser is read from this service each time it is used. RefreshDataCore tests
        /// it for null before taking its Id.
        /// </summary>
        protected SecurityService SecurityService
        {
            get { return SecurityService.Default; }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// The first load starts only after the base Load handling, so the grid stays empty until
        /// the worker's completion callback runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RefreshData();
        }

        /// <summary>
        /// Disposing components also disposes the DataTable the constructor registered, and the
        /// designer's ribbonController, which was created with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The grid groups on the numeric GroupId. This replaces the shown group text with the
        /// group's Name. If no matching group is in the list, the default text is kept.
        /// </summary>
        private void gdvConversion_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Only group rows carry GridGroupRowInfo. Data rows fail the cast and keep their
            // normal drawing.
            GridGroupRowInfo groupInfo = e.Info as GridGroupRowInfo;
            if (groupInfo != null)
            {
                object groupValue = groupInfo.EditValue;
                // EditValue is the grouped GroupId, which is a long. A value of any other type, or
                // a missing creator or list, keeps the default group text.
                if ((groupValue is long) && this.creator != null && this.creator.ConversionGroupList != null)
                {
                    long groupId = (long)groupValue;
                    // Null entries are skipped. If two groups share an id, the first one in the
                    // list gives the name.
                    TrackingConversionObject group = this.creator.ConversionGroupList.FirstOrDefault(p => { return p != null && p.Id == groupId; });
                    if (group != null)
                        groupInfo.GroupText = group.Name;
                }
            }
        }

        private void gdvConversion_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            int rowHandle = e.FocusedRowHandle;

            TrackingConversionObject group;
            TrackingConversionStepObject conversion;
            // A group row resolves to the group only, a conversion row to both, a placeholder row
            // to the group only, and an invalid handle (for example, in an empty grid) to neither.
            this.GetRowInfo(rowHandle, out group, out conversion);

            // Edit and delete depend only on whether something resolved. A group row or a
            // placeholder row therefore enables them, and they then act on the group.
            if (group == null && conversion == null)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            // Export is judged from the same resolved pair, so it is off for group and placeholder
            // rows.
            this.btnExportTrackingCode.Enabled = this.CanExportTrackingCode(group, conversion);

            // The detail panel is shown only while a real conversion row is focused. Group rows
            // and placeholder rows hide it.
            bool newBottomVisible = (conversion != null);
            // Acts only when visibility actually changes. The pnlGrid height shift below is then
            // applied once per show or hide and never adds up across repeated focus moves.
            if (newBottomVisible != this.pnlBottom.Visible)
            {
                this.pnlBottom.Visible = newBottomVisible;
                this.sptBottom.Visible = newBottomVisible;

                int sptHeight = this.sptBottom.Height;
                // pnlGrid is anchored, not docked, so its height is adjusted by hand by the
                // splitter height (5 in the designer) whenever the splitter appears or disappears.
                this.pnlGrid.Height += (newBottomVisible ? sptHeight : -sptHeight);

                // Showing the panel shrinks the grid area, so the focused row is scrolled back
                // into view.
                if (newBottomVisible)
                    this.gdvConversion.MakeRowVisible(e.FocusedRowHandle, true);
            }

            // Set on every focus change, even while the panel is hidden, so the preview always
            // matches the focused row.
            this.cdvConversion.PreviewObject = conversion;

            // MultiSelect is on, so selection is reset to the focused row alone. This keeps the
            // selection matching what the buttons act on.
            this.gdvConversion.ClearSelection();
            this.gdvConversion.SelectRow(rowHandle);
        }

        /// <summary>
        /// Group rows can never collapse. Together with the hidden expand buttons, every group
        /// stays expanded.
        /// </summary>
        private void gdvConversion_GroupRowCollapsing(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Union removes duplicates by the element type's equality. Groups whose Steps is null add
        /// nothing. The result is lazy and is evaluated when enumerated.
        /// </summary>
        private IEnumerable<TrackingConversionStepObject> GetExistingConversions()
        {
            // Each group maps to its Steps, with an empty array in place of null, so the Union
            // below never receives a null sequence.
            IEnumerable<TrackingConversionStepObject[]> conversionsCollection = this
                .creator
                .ConversionGroupList
                .Select(p => { return p.Steps ?? new TrackingConversionStepObject[0]; });

            IEnumerable<TrackingConversionStepObject> conversions = new TrackingConversionStepObject[0];
            // Each pass wraps the previous sequence in another Union. For groups A, B and C the
            // result is ((empty ∪ A) ∪ B) ∪ C, built only when a caller enumerates it.
            foreach (TrackingConversionStepObject[] stepsCollection in conversionsCollection)
                conversions = conversions.Union(stepsCollection);

            return conversions;
        }

        /// <summary>
        /// A new conversion needs at least one group to go into, and the total number of
        /// conversions must stay below Utils.MaxConversionCount. A new group is allowed only while
        /// the group count is below Utils.MaxConversionGroupCount.
        /// </summary>
        private void gdvConversion_RowCountChanged(object sender, EventArgs e)
        {
            // Both counts come from the group list, not from grid rows, so placeholder rows never
            // count. Groups with 3 and 0 steps give conversionsCount 3, while the grid shows 4
            // rows.
            int groupsCount = creator.ConversionGroupList.Count;
            int conversionsCount = creator.ConversionGroupList.Sum(p => { return p.Steps == null ? 0 : p.Steps.Length; });

            // The comparison is strictly less than, so the button turns off as soon as the total
            // reaches the maximum, and also when there are no groups at all.
            btnNewItem.Enabled = (groupsCount > 0 && conversionsCount < Utils.MaxConversionCount);
            btnNewGroup.Enabled = (groupsCount < Utils.MaxConversionGroupCount);
        }

        #endregion

        #region Sync Methods

        /// <summary>
        /// Any running refresh is cancelled and dropped before a new one starts. lockBody
        /// serialises this with the delete starters, which also touch the loading circle and worker
        /// fields.
        /// </summary>
        public void RefreshData()
        {
            lock (this.lockBody)
            {
                this.CleanRefreshWorker();

                // BodyLoadingCircle takes lockBody again inside this lock. Monitor locks can be
                // re-entered by the same thread, so this does not block; it also makes sure
                // circleBody is set before the next line.
                this.BodyLoadingCircle.SetLoadingText(SR.GetString("Loading"));
                this.circleBody.ShowLoading();

                // RefreshDataCore is the worker body. CompleteRefreshData is the completion
                // callback that hides the circle and clears this field.
                this.workRefreshData = ThreadWorker.Start(
                    RefreshDataCore,
                    CompleteRefreshData);
            }
        }

        /// <summary>
        /// Created on first use over pnlBody. The double check under lockBody keeps a second circle
        /// from being created when two callers arrive at once.
        /// </summary>
        private LoadingCircleDriver BodyLoadingCircle
        {
            get
            {
                if (this.circleBody == null)
                    lock (this.lockBody)
                    {
                        if (this.circleBody == null)
                        {
                            this.circleBody = LoadingCircleDriver.GetLoadingCircle(this.pnlBody);
                        }
                    }

                return this.circleBody;
            }

        }

        /// <summary>
        /// Runs as the worker body. The data is cleared first, so a failed fetch or a missing
        /// advertiser leaves an empty grid rather than stale rows.
        /// </summary>
        private void RefreshDataCore()
        {
            // Clear
            this.creator.Clear();

            // Try get data.
            if (this.SecurityService.CurrentAdvertiser != null)
            {
                long advertiserId = this.SecurityService.CurrentAdvertiser.Id;
                TrackingConversionObject[] conversions = this.Provider.GetConversionCollection(advertiserId, null);

                // AppendGroups ignores a null result, which leaves the table cleared and empty.
                this.creator.AppendGroups(conversions);
            }
        }

        private TrackingConversionStepObject GetConversion(IEnumerable<TrackingConversionObject> groups, string id)
        {
            foreach (TrackingConversionObject group in groups)
            {
                TrackingConversionStepObject[] steps = group.Steps;
                var conversion = steps.FirstOrDefault(p => { return string.Equals(p.DAConversionId, id, StringComparison.InvariantCultureIgnoreCase); });

                if (conversion != null)
                    return conversion;
            }
            return null;
        }

        /// <summary>
        /// An error while loading closes the form. A cancelled load neither closes it nor expands
        /// groups. The grid view is refreshed in every case.
        /// </summary>
        private void CompleteRefreshData(ThreadWorkerCompletedEventArg e)
        {
            // The console trace runs before any state changes, so every completion is reported,
            // cancelled or not.
            this.ShowAsyncResult(e);

            // Cleat flag
            this.workRefreshData = null;

            // The circle is hidden whatever the outcome, and before an error can close the form.
            this.BodyLoadingCircle.HideLoading();
            if (!e.IsCancelled)
            {
                if (e.Error != null)
                {
                    ExceptionUtils.HandleException(e.Error, this);
                    // After the error is handled, the form closes instead of staying open over the
                    // data that RefreshDataCore cleared at its start.
                    this.Close();
                }
                else
                {
                    // Groups are expanded only after a successful load. GroupRowCollapsing then
                    // keeps them from ever closing.
                    this.gdvConversion.ExpandAllGroups();
                }
            }

            // Runs after a cancel too, since the worker may already have cleared or partly filled
            // the table before stopping.
            this.gdvConversion.RefreshData();
        }

        private void CleanRefreshWorker()
        {
            if (this.workRefreshData != null)
            {
                // A finished worker is simply dropped; only a running one is sent Cancel. Cancel
                // is asked for, not waited on.
                if (this.workRefreshData.Status == ThreadWorkerStatus.Running)
                    this.workRefreshData.Cancel();

                this.workRefreshData = null;
            }
        }

        #endregion

        #region Async Methods

        /// <summary>
        /// Looks up a conversion by group id and then by conversion id. It returns null when either
        /// is missing or the group has no Steps.
        /// </summary>
        private TrackingConversionStepObject GetConversionObject(long groupId, long conversionId)
        {
            TrackingConversionObject group = this
                .creator
                .ConversionGroupList
                .FirstOrDefault(p => { return p.Id == groupId; });

            if (group != null && group.Steps != null)
            {
                return group.Steps.FirstOrDefault(p => { return p.Id == conversionId; });
            }

            return null;
        }

        /// <summary>
        /// Reads the focused row, not the selection. FocusedRowChanged resets the selection to the
        /// focused row, so the two agree.
        /// </summary>
        private void GetSelectedRowInfo(out TrackingConversionObject group, out TrackingConversionStepObject conversion)
        {
            this.GetRowInfo(this.gdvConversion.FocusedRowHandle, out group, out conversion);
        }

        /// <summary>
        /// Negative handles are group rows, and their group value is the GroupId column, because
        /// the view groups on colGroup. Placeholder rows carry a GroupId but a DBNull Id, so they
        /// yield the group with a null conversion. Edit and delete therefore act on the group when
        /// a placeholder row is focused.
        /// </summary>
        private void GetRowInfo(int rowHandle, out TrackingConversionObject group, out TrackingConversionStepObject conversion)
        {
            long? groupId = null, conversionId = null;

            if (rowHandle < 0)
            {
                object groupValue = this.gdvConversion.GetGroupRowValue(rowHandle);
                if (groupValue is long)
                    groupId = (long)groupValue;
            }
            else
            {
                DataRow row = this.gdvConversion.GetDataRow(rowHandle);
                // GetDataRow gives null for a handle without a data row. A GroupId that is not a
                // long leaves both results null.
                if (row != null && row["GroupId"] is long)
                {
                    groupId = (long)row["GroupId"];

                    if (row["Id"] is long)
                        conversionId = (long)row["Id"];
                }
            }

            TrackingConversionObject[] conversionGroups = this.creator.ConversionGroupList.ToArray();
            // Group ids are matched by value. With duplicate ids, the first group in the list is
            // chosen.
            group = groupId == null ? null : conversionGroups.FirstOrDefault(p => p.Id == groupId.Value);

            // A conversion id with no matching step in its group gives a null conversion, the same
            // result as a placeholder row.
            if (group != null && group.Steps != null && conversionId != null)
            {
                conversion = group.Steps.FirstOrDefault(p => p.Id == conversionId.Value);
            }
            else
                conversion = null;
        }

        /// <summary>
        /// Cancels any earlier group delete still running, shows the loading circle, and runs the
        /// delete on a worker. CompleteDeleteGroup hides the circle.
        /// </summary>
        private void DeleteGroup(TrackingConversionObject group)
        {
            lock (this.lockBody)
            {
                this.CleanDeleteGroupWorker();

                this.BodyLoadingCircle.ShowLoading();
                // The group goes to the worker as its argument, so DeleteGroupCore gets the object
                // chosen at click time instead of rereading the focused row.
                this.workDeleteGroup = ThreadWorker<TrackingConversionObject>.Start(
                    this.DeleteGroupCore,
                    group,
                    this.CompleteDeleteGroup);
            }
        }

        /// <summary>
        /// The provider call comes before the local removal. If the provider throws, the local list
        /// and table are left unchanged and the error reaches CompleteDeleteGroup.
        /// </summary>
        private void DeleteGroupCore(TrackingConversionObject group)
        {
            if (group != null)
            {
                long groupId = group.Id;

                long[] ids = new long[] { groupId };
                // The provider gets a one-element id array and the current advertiser's Id. That
                // Id is read when the worker runs, not when the delete was requested.
                this.Provider.DeleteConversions(SecurityService.CurrentAdvertiser.Id, ids, null);

                // RemoveGroup drops the group's rows and its list entry. It runs only after the
                // provider call returns without throwing.
                this.creator.RemoveGroup(groupId);
            }
        }

        private void CompleteDeleteGroup(ThreadWorkerCompletedEventArg e)
        {
            this.ShowAsyncResult(e);

            // Cleat flag
            this.workDeleteGroup = null;

            // Re-runs the focus handler with the current handle, because removing rows can change
            // what that handle points to without raising FocusedRowChanged. This refreshes the
            // button states and the preview.
            this.gdvConversion_FocusedRowChanged(gdvConversion, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(0, gdvConversion.FocusedRowHandle));

            // Utils.HandleException may return an exception to report. Its message is shown as
            // information, and a null result shows nothing.
            if (e.Error != null)
            {
                var ex = Utils.HandleException(this, e.Error);
                if (ex != null)
                    SimpleMessageBox.Show(ex.Message, SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The circle is hidden last, after the focus refresh and any message box have run.
            this.BodyLoadingCircle.HideLoading();
        }

        private void CleanDeleteGroupWorker()
        {
            if (this.workDeleteGroup != null)
            {
                if (this.workDeleteGroup.Status == ThreadWorkerStatus.Running)
                    this.workDeleteGroup.Cancel();

                this.workDeleteGroup = null;
            }
        }

        /// <summary>
        /// Same pattern as DeleteGroup, for a single conversion.
        /// </summary>
        private void DeleteConversion(TrackingConversionStepObject conversion)
        {
            lock (this.lockBody)
            {
                this.CleanDeleteConversionWorker();

                this.BodyLoadingCircle.ShowLoading();
                // The conversion object chosen at click time is passed as the worker argument, as
                // in DeleteGroup.
                this.workDeleteConversion = ThreadWorker<TrackingConversionStepObject>.Start(
                    this.DeleteConversionCore,
                    conversion,
                    this.CompleteDeleteConversion);
            }
        }

        /// <summary>
        /// The provider deletion runs first, so a failed call leaves the row and the group's Steps
        /// untouched.
        /// </summary>
        private void DeleteConversionCore(TrackingConversionStepObject conversion)
        {
            if (conversion != null)
            {
                long conversionId = conversion.Id;

                TrackingConversionStepObject[] conversions = new TrackingConversionStepObject[] { conversion };
                // Unlike DeleteGroupCore, which passes ids, this passes the whole step object in a
                // one-element array.
                this.Provider.DeleteConversionSteps(SecurityService.CurrentAdvertiser.Id, conversions, null);

                // If this was the group's last conversion, RemoveConversion adds a placeholder
                // row, so the group header stays in the grid.
                this.creator.RemoveConversion(conversionId);
            }
        }

        private void CompleteDeleteConversion(ThreadWorkerCompletedEventArg e)
        {
            this.ShowAsyncResult(e);

            // Cleat flag
            this.workDeleteConversion = null;

            // Same as after a group delete: re-evaluates buttons and preview for whatever row now
            // holds focus.
            this.gdvConversion_FocusedRowChanged(gdvConversion, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(0, gdvConversion.FocusedRowHandle));

            if (e.Error != null)
            {
                var ex = Utils.HandleException(this, e.Error);
                if (ex != null)
                    SimpleMessageBox.Show(ex.Message, SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Hidden only after the focus refresh and any message box, as in CompleteDeleteGroup.
            this.BodyLoadingCircle.HideLoading();
        }

        private void CleanDeleteConversionWorker()
        {
            if (this.workDeleteConversion != null)
            {
                if (this.workDeleteConversion.Status == ThreadWorkerStatus.Running)
                    this.workDeleteConversion.Cancel();

                this.workDeleteConversion = null;
            }
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Export is offered only for a focused conversion whose tracking data source is set and
        /// equals JavaScriptTrackingCode. Groups and placeholders never qualify.
        /// </summary>
        private bool CanExportTrackingCode(TrackingConversionObject group, TrackingConversionStepObject conversion)
        {
            if (group != null && conversion != null && conversion.TrackingDataSource != null)
            {
                // TrackingDataSource is nullable, and Value is read only after the null test
                // above.
                return (conversion.TrackingDataSource.Value == TrackingDataSourceType.JavaScriptTrackingCode);
            }

            return false;
        }

        /// <summary>
        /// Diagnostic trace to the console. StackTrace(1) skips this method, so frame 0 is the
        /// completion callback that called it. The original console colour is restored at the end.
        /// </summary>
        private void ShowAsyncResult(ThreadWorkerCompletedEventArg args)
        {
            // The original colour is saved first, so the last line of the method can put it back
            // after the DarkCyan output.
            ConsoleColor color = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.DarkCyan;
            Console.WriteLine("-------------------- Async Invoke Result _-------------------");
            Console.WriteLine("ThreadId: {0}", args.ThreadId.ToString().ToUpper());

            // Calc caller method.
            StackTrace trace = new StackTrace(1, false);
            string callbackName = trace.GetFrame(0).GetMethod().Name;
            Console.WriteLine("Callback Method: {0}", callbackName);

            Console.WriteLine("    IsCancelled: {0}", args.IsCancelled);
            if (args.Error == null)
                Console.WriteLine("    No Exception Occurs.");
            else
            {
                Console.WriteLine("    Exception:");
                Console.WriteLine("        Type:    {0}", args.Error.GetType().FullName);
                Console.WriteLine("        Message: {0}", args.Error.Message);
            }
            Console.WriteLine("-------------------------------------------------------------");
            Console.ForegroundColor = color;
        }

        #endregion

        #region 内部包装类
        /// <summary>
        /// Keeps two views of the same data in step: ConversionGroupList holds the group objects,
        /// and DataSource holds one flat row per conversion for the grid. A group with no
        /// conversions is given one placeholder row whose Id is DBNull. Without that row the grid
        /// would have nothing to group on, and the group would vanish from view.
        /// </summary>
        private class DataSourceCreator : IDataSourceCreator, IDisposable
        {
            /// <summary>
            /// 构造函数。
            /// </summary>
            public DataSourceCreator()
            {
                // Both views start empty, and later changes through this class keep them in step.
                this.ConversionGroupList = new List<TrackingConversionObject>();
                this.DataSource = CreateEmptyDataSource();
            }

            /// <summary>
            /// 释放资源。
            /// </summary>
            public void Dispose()
            {
                // Disposes only the table; the group list holds no resources.
                this.DataSource.Dispose();
            }

            private DataTable CreateEmptyDataSource()
            {
                // Id and GroupId are typed long, so the "is long" tests elsewhere tell conversion
                // rows from placeholders, whose Id stays DBNull. The other columns hold display
                // text written by ApplyConversionData.
                return new DataTable()
                {
                    Columns =
                            {
                                { "Id", typeof(long) },
                                { "Name", typeof(string) },
                                { "TrackingUrls", typeof(string) },
                                { "MonitorType", typeof(string) },
                                { "CookieValidity", typeof(string) },
                                { "DataSourceType", typeof(string) },
                                { "VerifyStatus", typeof(string) },
                                { "GroupId", typeof(long) }
                            }
                };
            }

            /// <summary>
            /// 获取数据源。
            /// </summary>
            public DataTable DataSource { get; private set; }

            /// <summary>
            /// 向数据源中追加转化组数据。
            /// </summary>
            /// <param name="groups"></param>
            public void AppendGroups(TrackingConversionObject[] groups)
            {
                // A null array adds nothing, and AppendGroup skips null entries inside it.
                if (groups != null)
                {
                    foreach (var g in groups)
                        AppendGroup(g);
                }
            }

            /// <summary>
            /// 向数据源中追加转化组数据。
            /// </summary>
            /// <param name="group"></param>
            public void AppendGroup(TrackingConversionObject group)
            {
                // The group is added to the list before its rows, so the list and the table agree
                // once the method returns.
                if (group != null)
                {
                    // Append group definition.
                    this.ConversionGroupList.Add(group);

                    // Append conversion definitions.
                    DataRow row;
                    // Each non-null step becomes one row. Its GroupId comes from the step's
                    // ParentId, not from group.Id.
                    foreach (TrackingConversionStepObject conversion in group.Steps)
                    {
                        if (conversion != null)
                        {
                            row = this.DataSource.NewRow();
                            ApplyConversionData(conversion, row);
                            this.DataSource.Rows.Add(row);
                        }
                    }

                    // Create an empty row if current group does not have any conversion.
                    if (!this.HasConversion(group.Id))
                        CreateEmptyRow(group.Id);
                }
            }

            /// <summary>
            /// 向已有的组中添加转化数据。
            /// </summary>
            public void AppendConversions(TrackingConversionStepObject[] conversions)
            {
                // Each element goes through AppendConversion. The first one whose parent is not
                // loaded throws, and the elements before it stay added.
                if (conversions != null)
                {
                    foreach (var c in conversions)
                        AppendConversion(c);
                }
            }

            /// <summary>
            /// 向已有的组中添加转化数据。
            /// </summary>
            public void AppendConversion(TrackingConversionStepObject conversion)
            {
                if (conversion != null)
                {
                    // Append to group definition.
                    var parent = this.ConversionGroupList.FirstOrDefault(p => { return p.Id == conversion.ParentId; });
                    if (parent != null)
                    {
                        var steps = new List<TrackingConversionStepObject>();
                        if (parent.Steps != null)
                            steps.AddRange(parent.Steps);
                        steps.Add(conversion);
                        // Steps is replaced with a new, longer array instead of being changed in
                        // place. Code holding the old array keeps the old contents.
                        parent.Steps = steps.ToArray();

                        // Remove empty row if need.
                        var emptyRow = this.GetEmptyRow(conversion.ParentId);
                        // Only the first placeholder of the group is removed, and it goes before
                        // the new row is added, so the group is never left with both.
                        if (emptyRow != null)
                            this.DataSource.Rows.Remove(emptyRow);

                        // Append conversion definition.
                        var row = this.DataSource.NewRow();
                        ApplyConversionData(conversion, row);
                        this.DataSource.Rows.Add(row);
                    }
                    else
                    {
                        string errMsg = "The parent group of the new added conversion cannot be found.";
                        errMsg += Environment.NewLine + "conversion.ParentId = " + conversion.ParentId;
                        // A conversion whose ParentId matches no loaded group is rejected, and
                        // neither the list nor the table is changed.
                        throw new ArgumentException(errMsg, "conversion");
                    }
                }
            }

            /// <summary>
            /// Every display column gets text from an extension method on the matching property.
            /// Only Id and GroupId keep their raw long values.
            /// </summary>
            private void ApplyConversionData(TrackingConversionStepObject conversion, DataRow row)
            {
                row["Id"] = conversion.Id;
                row["Name"] = conversion.Name;
                row["TrackingUrls"] = conversion.DestinationUrls.GetTrackingUrlsDisplayText();
                row["MonitorType"] = conversion.MonitorType.GetMonitorTypeDisplayText();
                row["CookieValidity"] = conversion.CookieValidDays.GetCookieValidityDisplayText();
                row["DataSourceType"] = conversion.TrackingDataSource.GetTrackingDataSourceTypeDisplayText();
                row["VerifyStatus"] = conversion.VerifiedStatus.GetVerifyStatusDisplayText();

                row["GroupId"] = conversion.ParentId;
            }

            /// <summary>
            /// 按照指定的 ID 移除已有的转化。
            /// </summary>
            /// <param name="id"></param>
            public void RemoveConversion(long id)
            {
                // The owning group is read from the row's GroupId, not from the conversion object.
                // If no row has this id, nothing is removed.
                var row = this.GetConversionDataRow(id);
                if (row != null)
                {
                    // The cast holds because only rows with a long Id are found, and
                    // ApplyConversionData, which writes those rows, also sets GroupId.
                    long groupId = (long)row["GroupId"];

                    var group = this.ConversionGroupList.FirstOrDefault(p => { return p.Id == groupId; });
                    if (group != null && group.Steps != null)
                    {
                        var conversion = group.Steps.FirstOrDefault(p => { return p.Id == id; });
                        if (conversion != null)
                        {
                            var steps = new List<TrackingConversionStepObject>(group.Steps);
                            steps.Remove(conversion);

                            // Steps gets a new array without that step, the reverse of what
                            // AppendConversion does when adding.
                            group.Steps = steps.ToArray();
                        }
                    }

                    // Remove the row data.
                    this.DataSource.Rows.Remove(row);

                    // Add an empty row if current group does not have any conversion.
                    if (!this.HasConversion(groupId))
                    {
                        // Add an empty row to keep the group.
                        var emptyRow = this.GetEmptyRow(groupId);
                        // Checked first, so this path never adds a second placeholder for the same
                        // group.
                        if (emptyRow == null)
                            CreateEmptyRow(groupId);
                    }
                }
            }

            /// <summary>
            /// 按照指定的 ID 移除已有的组。
            /// </summary>
            /// <param name="id"></param>
            public void RemoveGroup(long id)
            {
                // Remove related rows from data source.
                var rows = from row in this.DataSource.Rows.Cast<DataRow>()
                           where (long)row["GroupId"] == id
                           select row;

                var allRows = rows.ToArray(); // Use temp array to void error caused by removing rows from an enumerable collection.
                // The group's list entry is removed during the first pass of this loop. A group
                // leaves the list only if it has at least one row, which its placeholder provides
                // when it has no conversions.
                foreach (var row in allRows)
                {
                    // Remove the group definition.
                    var group = this.ConversionGroupList.FirstOrDefault(p => { return p.Id == id; });
                    if (group != null)
                        this.ConversionGroupList.Remove(group);

                    // Remove the row data.
                    this.DataSource.Rows.Remove(row);
                }
            }

            /// <summary>
            /// 清空数据源。
            /// </summary>
            public void Clear()
            {
                // Both views are emptied together. The list object itself is kept, so the detail
                // view's reference to it stays valid.
                this.ConversionGroupList.Clear();
                this.DataSource.Rows.Clear();
            }

            /// <summary>
            /// 判断指定的组内是否包含转化对象。
            /// </summary>
            public bool HasConversion(long groupId)
            {
                // Placeholder rows are excluded because their Id is DBNull.
                return this
                    .DataSource
                    .Rows
                    .Cast<DataRow>()
                    .Any(p => { return (long)p["GroupId"] == groupId && p["Id"] != null && p["Id"] != DBNull.Value; });
            }

            /// <summary>
            /// Returns the group's first placeholder row, or null if it has none.
            /// </summary>
            private DataRow GetEmptyRow(long groupId)
            {
                return this
                    .DataSource
                    .Rows
                    .Cast<DataRow>()
                    .FirstOrDefault(p => { return (long)p["GroupId"] == groupId && this.IsEmptyRow(p); });
            }

            private bool IsEmptyRow(DataRow row)
            {
                // A null Id counts as empty along with DBNull, so either marks a placeholder.
                object id = row["Id"];
                return id == null || id == DBNull.Value;
            }

            /// <summary>
            /// Id is left unset, and so DBNull; that is the mark IsEmptyRow and HasConversion rely
            /// on.
            /// </summary>
            private void CreateEmptyRow(long groupId)
            {
                var row = this.DataSource.NewRow();
                // The other display columns also stay DBNull; Name holds the placeholder text from
                // SR.
                row["Name"] = SR.GetString("ConversionGrid_EmptyRow"); // 空行以标示。
                row["GroupId"] = groupId;

                this.DataSource.Rows.Add(row);
            }

            /// <summary>
            /// 获取已有的分组的集合。
            /// </summary>
            public List<TrackingConversionObject> ConversionGroupList { get; private set; }

            /// <summary>
            /// 刷新指定 Id 的对象。
            /// </summary>
            /// <param name="conversionId"></param>
            public void RefreshConversion(long conversionId)
            {
                // Re-applies the display text to the existing row from the conversion object held
                // in the group list. Nothing happens if either the row or the object is missing.
                var row = this.GetConversionDataRow(conversionId);
                if (row != null)
                {
                    // The cast holds for the same reason as in RemoveConversion: only conversion
                    // rows have a long Id, and they always have a GroupId.
                    long groupId = (long)row["GroupId"];
                    var conversion = this.FindConversion(groupId, conversionId);
                    if (conversion != null)
                    {
                        this.ApplyConversionData(conversion, row);
                    }
                }
            }

            /// <summary>
            /// Matches only rows whose Id is a long, so placeholder rows never match; the first
            /// match wins.
            /// </summary>
            private DataRow GetConversionDataRow(long conversionId)
            {
                return this
                    .DataSource
                    .Rows
                    .Cast<DataRow>()
                    .FirstOrDefault(p => { return (p["Id"] is long) && ((long)p["Id"]) == conversionId; });
            }

            /// <summary>
            /// Returns null when the group, its Steps, or the step is missing. Duplicate ids
            /// resolve to the first match.
            /// </summary>
            public TrackingConversionStepObject FindConversion(long groupId, long conversionId)
            {
                var group = this.ConversionGroupList.FirstOrDefault(p => { return p.Id == groupId; });
                if (group != null && group.Steps != null)
                {
                    return group.Steps.FirstOrDefault(p => { return p.Id == conversionId; });
                }

                return null;
            }
        }
        #endregion

        #region 内部接口定义
        /// <summary>
        /// Assigned once in the constructor and never replaced. Refreshes clear and refill it in
        /// place, so the controls bound to it stay valid.
        /// </summary>
        private IDataSourceCreator creator;
        /// <summary>
        /// The form works with the creator only through this interface, which also makes it
        /// IDisposable.
        /// </summary>
        private interface IDataSourceCreator : IDisposable
        {
            DataTable DataSource { get; }

            void AppendGroup(TrackingConversionObject group);
            void AppendGroups(TrackingConversionObject[] groups);

            void AppendConversion(TrackingConversionStepObject conversion);

            void RemoveGroup(long groupId);
            void RemoveConversion(long conversion);

            void Clear();

            bool HasConversion(long groupId);

            List<TrackingConversionObject> ConversionGroupList { get; }

            void RefreshConversion(long conversionId);
            TrackingConversionStepObject FindConversion(long groupId, long conversionId);
        }
        #endregion

        #region 初始化控件状态
        private void btnNewGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing null opens the editor with no existing group. It gets the live group list as
            // ExistingGroups.
            using (var frm = new EditConversionGroupForm(null))
            {
                frm.ExistingGroups = this.creator.ConversionGroupList;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the returned group is only appended locally. It receives a placeholder
                    // row if it produces no conversion rows.
                    this.creator.AppendGroup(frm.EditingObject);
                }
            }
        }

        private void btnNewItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TrackingConversionObject group;
            TrackingConversionStepObject conversion;
            // The group of the focused row, if any, is passed to the edit form as its starting
            // choice; it may be null.
            this.GetSelectedRowInfo(out group, out conversion);

            // The editor gets a snapshot array of the groups, plus the focused group as its
            // starting choice.
            using (var frm = new EditConversionForm(this.creator.ConversionGroupList.ToArray(), group))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // AppendConversion throws ArgumentException if the new conversion's ParentId
                    // matches no loaded group, and the row-locating code below is then skipped.
                    this.creator.AppendConversion(frm.EditingConversion);

                    #region 定位行
                    long conversionId = frm.EditingConversion.Id; // 创建的新的 Id
                    long groupId = frm.EditingConversion.ParentId;// 创建的新的组 Id

                    // Locates the newly added row, skipping rows that are detached or deleted. Its
                    // index in the table is then mapped to the grid's row handle so that focus
                    // moves to it.
                    var row = this
                        .creator
                        .DataSource
                        .Rows
                        .Cast<DataRow>()
                        .FirstOrDefault(p =>
                        {
                            return p.RowState != DataRowState.Detached &&
                            p.RowState != DataRowState.Deleted &&
                            p["Id"] is long && (long)p["Id"] == conversionId &&
                            (long)p["GroupId"] == groupId;
                        });

                    // 定位新添加的行
                    if (row != null)
                    {
                        // IndexOf gives the row's position in the table. GetRowHandle maps that
                        // data-source index to the grid's handle, which differs from the on-screen
                        // order because the view groups and sorts.
                        int rowIndex = this.creator.DataSource.Rows.IndexOf(row);
                        if (rowIndex >= 0)
                        {
                            int rowHandle = this.gdvConversion.GetRowHandle(rowIndex);
                            this.gdvConversion.FocusedRowHandle = rowHandle;
                        }
                    }
                    #endregion
                }
            }
        }

        private void btnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TrackingConversionObject group;
            TrackingConversionStepObject conversion;
            this.GetSelectedRowInfo(out group, out conversion);

            // A null conversion with a group means a group row or a placeholder row is focused, so
            // the group editor opens instead.
            if (conversion == null)
            {
                // Edit group
                if (group != null)
                {
                    using (var frm = new EditConversionGroupForm(group))
                    {
                        frm.ExistingGroups = this.creator.ConversionGroupList;
                        // The dialog result is not checked, and nothing in the grid is refreshed
                        // after the group editor closes.
                        frm.ShowDialog(this);
                    }
                }
            }
            else
            {
                if (conversion != null)
                {
                    // A conversion that other conversions use cannot be edited. The warning lists
                    // the names of the conversions that use it, and the method returns without
                    // opening the editor.
                    var conversions = conversion.GetConversionUsers(this.GetExistingConversions());
                    if (conversions.Any())
                    {
                        string msg = SR.GetString("ManageConversionForm_EditingUsedConversion");
                        // The names of the conversions that use this one follow the warning text,
                        // one per line.
                        msg += Environment.NewLine + string.Join(Environment.NewLine, conversions.Select(p => { return p.Name; }).ToArray());
                        SimpleMessageBox.Show(this, msg, SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Edit conversion
                using (var frm = new EditConversionForm(this.creator.ConversionGroupList.ToArray(), conversion))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Refresh grid view
                        this.creator.RefreshConversion(frm.EditingConversion.Id);

                        // Refresh detail view
                        this.cdvConversion.RefreshView();
                    }
                }
            }
        }

        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TrackingConversionObject group;
            TrackingConversionStepObject conversion;
            this.GetSelectedRowInfo(out group, out conversion);

            // Nothing happens when neither is resolved; FocusedRowChanged also disables the button
            // in that case.
            if (group != null || conversion != null)
            {
                if (conversion != null)
                {
                    // A conversion still used by others cannot be deleted; its users are listed
                    // and nothing is asked or removed.
                    var conversions = conversion.GetConversionUsers(this.GetExistingConversions());
                    if (conversions.Any())
                    {
                        string msg = SR.GetString("ManageConversionForm_DeletingUsedConversion");
                        msg += Environment.NewLine + string.Join(Environment.NewLine, conversions.Select(p => { return p.Name; }).ToArray());
                        SimpleMessageBox.Show(this, msg, SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // One confirmation prompt serves both the group delete and the conversion delete.
                if (SimpleMessageBox.Show(this, SR.GetString("ManageConversionForm_DeleteConversionPrompt"), SR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // With no conversion focused, the whole group is deleted, along with its rows.
                    if (conversion == null) // Delete group
                        this.DeleteGroup(group);
                    else // Delete conversion
                        this.DeleteConversion(conversion);
                }
            }
        }

        private void btnExportTrackingCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int rowHandle = this.gdvConversion.FocusedRowHandle;

            TrackingConversionObject group;
            TrackingConversionStepObject conversion;
            this.GetSelectedRowInfo(out group, out conversion);

            // Checked again on click, since the button's state reflects only the last focus
            // change.
            if (this.CanExportTrackingCode(group, conversion))
            {
                using (var frm = new ExportTrackingCodeDialog(conversion))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        private void btnConfigureConversion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var frm = new ConfigureConversionForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void btnConfigureTrackingUrl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var frm = new ConfigureTrackingUrlForm())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent creates this. The Components property creates a container only if
        /// that has not happened.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlBody;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarSubItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnNewGroup;
        private DevExpress.XtraBars.BarButtonItem btnNewItem;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnExportTrackingCode;
        /// <summary>
        /// Its Visibility is set to Never, so its sub-items appear only where they are also linked
        /// directly, as btnConfigureTrackingUrl is.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem btnConfiguration;
        private DevExpress.XtraBars.BarButtonItem btnConfigureConversion;
        private DevExpress.XtraBars.BarButtonItem btnConfigureTrackingUrl;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpgHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraGrid.GridControl gdcConversion;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvConversion;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTrackingUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colMonitorType;
        private DevExpress.XtraGrid.Columns.GridColumn colCookieValidity;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceType;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private DevExpress.XtraBars.BarAndDockingController ribbonController;
        private ConversionDetailView cdvConversion;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private DevExpress.XtraEditors.PanelControl pnlView;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        /// <summary>
        /// Starts hidden. The constructor gives it a minimum height through CalcMinimumHeight, and
        /// FocusedRowChanged shows and hides it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SplitterControl sptBottom;

        /// <summary>
        /// The view groups on colGroup (GroupCount 1, sorted ascending), so the grid's group rows
        /// correspond to GroupId values and have negative handles. The bottom panel starts hidden
        /// and the edit, delete, export and new-conversion buttons start disabled until focus and
        /// row counts enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageConversionForm));
            this.pnlBody = new DevExpress.XtraEditors.PanelControl();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.gdcConversion = new DevExpress.XtraGrid.GridControl();
            this.gdvConversion = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrackingUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonitorType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCookieValidity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sptBottom = new DevExpress.XtraEditors.SplitterControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.pnlView = new DevExpress.XtraEditors.PanelControl();
            this.cdvConversion = new ConversionDetailView();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.btnNew = new DevExpress.XtraBars.BarSubItem();
            this.btnNewGroup = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportTrackingCode = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfiguration = new DevExpress.XtraBars.BarSubItem();
            this.btnConfigureConversion = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfigureTrackingUrl = new DevExpress.XtraBars.BarButtonItem();
            this.rpgHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlView)).BeginInit();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonController)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Appearance.Options.UseBackColor = true;
            this.pnlBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBody.Controls.Add(this.pnlContent);
            this.pnlBody.Controls.Add(this.sptBottom);
            this.pnlBody.Controls.Add(this.pnlBottom);
            this.pnlBody.Controls.Add(this.ribbon);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(784, 562);
            this.pnlBody.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContent.Controls.Add(this.pnlGrid);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 98);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(784, 321);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Controls.Add(this.gdcConversion);
            this.pnlGrid.Location = new System.Drawing.Point(6, 6);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(772, 309);
            this.pnlGrid.TabIndex = 9;
            // 
            // gdcConversion
            // 
            this.gdcConversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcConversion.Location = new System.Drawing.Point(2, 2);
            this.gdcConversion.MainView = this.gdvConversion;
            this.gdcConversion.Name = "gdcConversion";
            this.gdcConversion.Size = new System.Drawing.Size(768, 305);
            this.gdcConversion.TabIndex = 6;
            this.gdcConversion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvConversion});
            // 
            // gdvConversion
            // 
            this.gdvConversion.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.gdvConversion.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gdvConversion.Appearance.GroupRow.Options.UseFont = true;
            this.gdvConversion.Appearance.GroupRow.Options.UseForeColor = true;
            this.gdvConversion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdvConversion.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTrackingUrl,
            this.colMonitorType,
            this.colCookieValidity,
            this.colSourceType,
            this.colState,
            this.colGroup});
            this.gdvConversion.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gdvConversion.GridControl = this.gdcConversion;
            this.gdvConversion.GroupCount = 1;
            this.gdvConversion.Name = "gdvConversion";
            this.gdvConversion.OptionsBehavior.AutoExpandAllGroups = true;
            this.gdvConversion.OptionsBehavior.Editable = false;
            this.gdvConversion.OptionsFilter.AllowFilterEditor = false;
            this.gdvConversion.OptionsMenu.EnableColumnMenu = false;
            this.gdvConversion.OptionsMenu.EnableFooterMenu = false;
            this.gdvConversion.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdvConversion.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gdvConversion.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gdvConversion.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gdvConversion.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvConversion.OptionsSelection.MultiSelect = true;
            this.gdvConversion.OptionsView.EnableAppearanceEvenRow = true;
            this.gdvConversion.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gdvConversion.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gdvConversion.OptionsView.ShowGroupPanel = false;
            this.gdvConversion.OptionsView.ShowHorzLines = false;
            this.gdvConversion.OptionsView.ShowIndicator = false;
            this.gdvConversion.OptionsView.ShowVertLines = false;
            this.gdvConversion.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gdvConversion.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroup, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gdvConversion.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gdvConversion_CustomDrawGroupRow);
            this.gdvConversion.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gdvConversion_GroupRowCollapsing);
            this.gdvConversion.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdvConversion_FocusedRowChanged);
            this.gdvConversion.RowCountChanged += new System.EventHandler(this.gdvConversion_RowCountChanged);
            // 
            // colName
            // 
            this.colName.Caption = "转化名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 120;
            // 
            // colTrackingUrl
            // 
            this.colTrackingUrl.Caption = "跟踪网址";
            this.colTrackingUrl.FieldName = "TrackingUrls";
            this.colTrackingUrl.Name = "colTrackingUrl";
            this.colTrackingUrl.OptionsColumn.AllowMove = false;
            this.colTrackingUrl.OptionsFilter.AllowFilter = false;
            this.colTrackingUrl.Visible = true;
            this.colTrackingUrl.VisibleIndex = 1;
            this.colTrackingUrl.Width = 84;
            // 
            // colMonitorType
            // 
            this.colMonitorType.Caption = "监控类型";
            this.colMonitorType.FieldName = "MonitorType";
            this.colMonitorType.Name = "colMonitorType";
            this.colMonitorType.OptionsColumn.AllowMove = false;
            this.colMonitorType.OptionsColumn.FixedWidth = true;
            this.colMonitorType.OptionsFilter.AllowFilter = false;
            this.colMonitorType.Visible = true;
            this.colMonitorType.VisibleIndex = 2;
            this.colMonitorType.Width = 100;
            // 
            // colCookieValidity
            // 
            this.colCookieValidity.Caption = "Cookie有效期";
            this.colCookieValidity.FieldName = "CookieValidity";
            this.colCookieValidity.Name = "colCookieValidity";
            this.colCookieValidity.OptionsColumn.AllowMove = false;
            this.colCookieValidity.OptionsColumn.FixedWidth = true;
            this.colCookieValidity.OptionsFilter.AllowFilter = false;
            this.colCookieValidity.Visible = true;
            this.colCookieValidity.VisibleIndex = 3;
            this.colCookieValidity.Width = 80;
            // 
            // colSourceType
            // 
            this.colSourceType.Caption = "转化数据来源";
            this.colSourceType.FieldName = "DataSourceType";
            this.colSourceType.Name = "colSourceType";
            this.colSourceType.OptionsColumn.AllowMove = false;
            this.colSourceType.OptionsColumn.FixedWidth = true;
            this.colSourceType.OptionsFilter.AllowFilter = false;
            this.colSourceType.Visible = true;
            this.colSourceType.VisibleIndex = 4;
            this.colSourceType.Width = 120;
            // 
            // colState
            // 
            this.colState.Caption = "审核状态";
            this.colState.FieldName = "VerifyStatus";
            this.colState.Name = "colState";
            this.colState.OptionsColumn.AllowMove = false;
            this.colState.OptionsColumn.FixedWidth = true;
            this.colState.OptionsFilter.AllowFilter = false;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 5;
            this.colState.Width = 80;
            // 
            // colGroup
            // 
            this.colGroup.Caption = "转化分组";
            this.colGroup.FieldName = "GroupId";
            this.colGroup.Name = "colGroup";
            this.colGroup.OptionsColumn.AllowMove = false;
            this.colGroup.OptionsColumn.FixedWidth = true;
            this.colGroup.OptionsFilter.AllowFilter = false;
            this.colGroup.Visible = true;
            this.colGroup.VisibleIndex = 6;
            this.colGroup.Width = 80;
            // 
            // sptBottom
            // 
            this.sptBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sptBottom.Location = new System.Drawing.Point(0, 419);
            this.sptBottom.Name = "sptBottom";
            this.sptBottom.Size = new System.Drawing.Size(784, 5);
            this.sptBottom.TabIndex = 4;
            this.sptBottom.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.pnlView);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 424);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(784, 138);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Visible = false;
            // 
            // pnlView
            // 
            this.pnlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlView.Controls.Add(this.cdvConversion);
            this.pnlView.Location = new System.Drawing.Point(6, 0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(772, 132);
            this.pnlView.TabIndex = 10;
            // 
            // cdvConversion
            // 
            this.cdvConversion.Appearance.BackColor = System.Drawing.Color.White;
            this.cdvConversion.Appearance.Options.UseBackColor = true;
            this.cdvConversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdvConversion.Location = new System.Drawing.Point(2, 2);
            this.cdvConversion.MinimumSize = new System.Drawing.Size(584, 94);
            this.cdvConversion.Name = "cdvConversion";
            this.cdvConversion.PreviewObject = null;
            this.cdvConversion.Size = new System.Drawing.Size(768, 128);
            this.cdvConversion.TabIndex = 7;
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ribbon.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("编辑", new System.Guid("84b97a75-328b-43c0-b5e3-c7d7cb0684fc"))});
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Blue;
            this.ribbon.Controller = this.ribbonController;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btnNew,
            this.btnEdit,
            this.btnDelete,
            this.btnExportTrackingCode,
            this.btnConfiguration,
            this.btnNewGroup,
            this.btnNewItem,
            this.btnConfigureConversion,
            this.btnConfigureTrackingUrl});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 19;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpgHome});
            this.ribbon.SelectedPage = this.rpgHome;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(784, 98);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.TransparentEditors = true;
            // 
            // ribbonController
            // 
            this.ribbonController.LookAndFeel.SkinName = "Lilian";
            this.ribbonController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ribbonController.PropertiesBar.AllowLinkLighting = false;
            // 
            // btnNew
            // 
            this.btnNew.Caption = "新建";
            this.btnNew.CategoryGuid = new System.Guid("84b97a75-328b-43c0-b5e3-c7d7cb0684fc");
            this.btnNew.Glyph = ((System.Drawing.Image)(resources.GetObject("btnNew.Glyph")));
            this.btnNew.Id = 1;
            this.btnNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewItem, true)});
            this.btnNew.Name = "btnNew";
            this.btnNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.Caption = "新建转化分组";
            this.btnNewGroup.Glyph = ((System.Drawing.Image)(resources.GetObject("btnNewGroup.Glyph")));
            this.btnNewGroup.Id = 15;
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewGroup_ItemClick);
            // 
            // btnNewItem
            // 
            this.btnNewItem.Caption = "新建转化";
            this.btnNewItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnNewItem.Glyph")));
            this.btnNewItem.Id = 16;
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Enabled = false;
            this.btnNewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewItem_ItemClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "编辑";
            this.btnEdit.CategoryGuid = new System.Guid("84b97a75-328b-43c0-b5e3-c7d7cb0684fc");
            this.btnEdit.Enabled = false;
            this.btnEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.btnEdit.Id = 5;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "删除";
            this.btnDelete.CategoryGuid = new System.Guid("84b97a75-328b-43c0-b5e3-c7d7cb0684fc");
            this.btnDelete.Enabled = false;
            this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.btnDelete.Id = 6;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnExportTrackingCode
            // 
            this.btnExportTrackingCode.Caption = "导出跟踪代码";
            this.btnExportTrackingCode.Enabled = false;
            this.btnExportTrackingCode.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportTrackingCode.Glyph")));
            this.btnExportTrackingCode.Id = 8;
            this.btnExportTrackingCode.Name = "btnExportTrackingCode";
            this.btnExportTrackingCode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnExportTrackingCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportTrackingCode_ItemClick);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Caption = "配置";
            this.btnConfiguration.Glyph = ((System.Drawing.Image)(resources.GetObject("btnConfiguration.Glyph")));
            this.btnConfiguration.Id = 14;
            this.btnConfiguration.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnConfigureConversion),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnConfigureTrackingUrl, true)});
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnConfiguration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnConfigureConversion
            // 
            this.btnConfigureConversion.Caption = "配置标准转化";
            this.btnConfigureConversion.Glyph = ((System.Drawing.Image)(resources.GetObject("btnConfigureConversion.Glyph")));
            this.btnConfigureConversion.Id = 17;
            this.btnConfigureConversion.Name = "btnConfigureConversion";
            this.btnConfigureConversion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfigureConversion_ItemClick);
            // 
            // btnConfigureTrackingUrl
            // 
            this.btnConfigureTrackingUrl.Caption = "过滤跟踪网址";
            this.btnConfigureTrackingUrl.Glyph = ((System.Drawing.Image)(resources.GetObject("btnConfigureTrackingUrl.Glyph")));
            this.btnConfigureTrackingUrl.Id = 18;
            this.btnConfigureTrackingUrl.LargeGlyph = VeldaBex.Concert.Static.Properties.Resources.Filter_32;
            this.btnConfigureTrackingUrl.Name = "btnConfigureTrackingUrl";
            this.btnConfigureTrackingUrl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnConfigureTrackingUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfigureTrackingUrl_ItemClick);
            // 
            // rpgHome
            // 
            this.rpgHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.rpgHome.Name = "rpgHome";
            this.rpgHome.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnNew);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnEdit);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnDelete);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "编辑";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnExportTrackingCode);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "导出";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnConfiguration);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnConfigureTrackingUrl);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "工具";
            // 
            // ManageConversionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.pnlBody);
            this.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(616, 508);
            this.Name = "ManageConversionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "转化管理";
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlView)).EndInit();
            this.pnlView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonController)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
