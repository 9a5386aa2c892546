using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Export;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.ContentBase;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Contents
{
    public abstract partial class PhoenixEditingApp<T> : QueryEditingApp<T>
        where T : SEMObjectBase
    {
        /// <summary>
        /// Swaps a grid filter column bound to a status property for an unbound column whose editor
        /// is an image combo box, so the filter editor offers one icon-and-text entry per enum
        /// value instead of a raw field.
        /// </summary>
        private sealed class ImageColumnFilterTricker<TEnum>
        {
            #region Constructor

            public ImageColumnFilterTricker(String fieldName, String filterCaption, String filterFieldName, GetImageAndToolTipFunc<TEnum> func)
            {
                FieldName = fieldName;
                FilterCaption = filterCaption;
                FilterFieldName = filterFieldName;
                GetInformationFunc = func;
            }

            #endregion

            #region Properties

            public String FieldName
            {
                get;
                private set;
            }

            public String FilterCaption
            {
                get;
                private set;
            }

            public String FilterFieldName
            {
                get;
                private set;
            }

            public GetImageAndToolTipFunc<TEnum> GetInformationFunc
            {
                get;
                private set;
            }

            #endregion
            #region Public Methods

            /// <summary>
            /// Does nothing when the collection has no column named FieldName, so it is safe to
            /// call on views that lack the status column. The replacement is appended at the end,
            /// so the filter's position in the collection changes.
            /// </summary>
            public void TrickFilterCollection(FilterColumnCollection filters, TEnum[] values)
            {
                FilterColumn filter = filters[FieldName];
                if (filter != null)
                {
                    filters.Remove(filter);
                    RepositoryItemImageComboBox edit = CreateEdit(values);
                    filter = CreateUnboundFilter(edit);
                    filters.Add(filter);
                }
            }

            #endregion
            #region Private Methods

            private ImageComboBoxItem AppendItem(RepositoryItemImageComboBox edit, TEnum value)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                // The item is added to the editor before its image is looked up, so an exception
                // from GetInformationFunc leaves a half-filled item in the list.
                edit.Items.Add(item);

                String tooltip;
                Image image = GetInformationFunc(value, out tooltip);
                // Images are only attached when the item exposes an ImageCollection and the
                // callback returned an image; otherwise the entry shows text alone with its
                // default image index.
                ImageCollection images = item.Images as ImageCollection;
                if (images != null && image != null)
                {
                    images.Images.Add(image);
                    // Each image is appended, so ImageIndex is the item's own position in the
                    // shared collection; the first image with an image gets 0, the next 1, and so
                    // on.
                    item.ImageIndex = images.Images.Count - 1;
                }
                // Falls back to the enum's name when the callback gives no tooltip, so every entry
                // has a visible description.
                item.Description = String.IsNullOrEmpty(tooltip) ? value.ToString() : tooltip;
                // The stored value is the enum's Int32 value, not the enum itself; a TEnum whose
                // underlying value does not fit Int32 makes Convert.ChangeType throw.
                item.Value = (Int32)Convert.ChangeType(value, typeof(Int32));
                return item;
            }

            private UnboundFilterColumn CreateUnboundFilter(RepositoryItemImageComboBox edit)
            {
                // Filtering uses equality only, with the column typed as TEnum while the items
                // hold Int32 values.
                return new UnboundFilterColumn(FilterCaption, FilterFieldName, typeof(TEnum), edit, FilterColumnClauseClass.EQ);
            }

            private RepositoryItemImageComboBox CreateEdit(TEnum[] values)
            {
                RepositoryItemImageComboBox edit = new RepositoryItemImageComboBox();
                edit.SmallImages = new ImageCollection
                                                                     {
                                                                         ImageSize = new Size(16, 16)
                                                                     };
                // The image collection is created here and has no other owner, so it is released
                // when the editor is disposed.
                edit.Disposed += Edit_Disposed;
                foreach (TEnum item in values)
                {
                    AppendItem(edit, item);
                }
                return edit;
            }

            private void Edit_Disposed(Object sender, EventArgs e)
            {
                RepositoryItemImageComboBox edit = sender as RepositoryItemImageComboBox;
                if (edit != null)
                {
                    ImageCollection images;
                    if ((images = edit.SmallImages as ImageCollection) != null)
                    {
                        images.Dispose();
                    }
                }
            }

            #endregion
        }

        public abstract SEMObjectType EditingObjectType { get; }
        SEMObjectDetailType detailType;
        
        private ImageColumnFilterTricker<SEMObjectStatus> EditingStatusTricker { get; set; }
        private ImageColumnFilterTricker<SEMObjectState> ValidationStatusTricker { get; set; }

        /// <summary>
        /// Calls virtual and abstract members (EditingObjectType and the status field-name
        /// properties) from the constructor, so derived overrides run before the derived
        /// constructor body and must not depend on derived fields.
        /// </summary>
        public PhoenixEditingApp()
        {
            EditingStatusTricker = new ImageColumnFilterTricker<SEMObjectStatus>(EditingStatusFieldName, EditingStatusFilterCaption, EditingStatusFilterFieldName, GetImageAndTooltipByEditingStatus);
            ValidationStatusTricker = new ImageColumnFilterTricker<SEMObjectState>(ValidationStatusFieldName, ValidationStatusFilterCaption, ValidationStatusFilterFieldName, GetImageAndTooltipByValidationStatus);
            detailType = SEMObjectUtils.GetObjectDetailType(SearchEngineType.Phoenix, EditingObjectType);
            // Command group names are built from this value, so it has to be set before
            // RegisterCommands binds commands.
            commandGroupName = ObjectDetailType.ToString();
        }

        protected override TrackingProviderType GetTrackingProvider()
        {
            return TrackingProviderType.Phoenix;
        }

        protected override Connector.Providers.ISEMObjectsProvider GetObjectProvider()
        {
            return PhoenixObjectHandlerService.Instance.SEMObjectsProvider;
        }

        protected void ExportObjects(IEnumerable<SEMObjectBase> selectedObjects, SEMObjectDetailType exportObjectType)
        {
            String fileName;
            // Suggested file name, e.g. "MyAccount Campaign 03-15-2024"; the account prefix is
            // dropped when no account is selected.
            String objectInfo = (GlobalCachedObject.Instance.CurrentAccount == null ? String.Empty : GlobalCachedObject.Instance.CurrentAccount.Name + " " )
                                + SEMObjectUtils.GetObjectDetailTypeText(exportObjectType)
                                + " " + DateTime.Now.ToString("MM-dd-yyyy");
            String dialogTitle = String.Format("Export {0}", SEMObjectUtils.GetObjectDetailTypeText(exportObjectType));
            DialogResult dr = ExportUtility.ShowSaveFileDialog(objectInfo, ExportUtility.FileFilterExportAccount, ExportFileType.XLS, dialogTitle, out fileName);

            if (dr == DialogResult.OK)
            {
                ExportParameter parameter;
                // Without a cached performance range the export covers the last 7 days ending now.
                if (GlobalCachedObject.Instance.PerformanceRange != null)
                {
                    // The first argument false asks for the object export without daily
                    // performance; ExportObjectsPerformance passes true.
                    parameter = new ExportParameter(false, GlobalCachedObject.Instance.PerformanceRange.StartTime, GlobalCachedObject.Instance.PerformanceRange.EndTime, fileName, exportObjectType);
                }
                else
                {
                    parameter = new ExportParameter(false, DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)), DateTime.Now, fileName, exportObjectType);
                }

                using (new WaitCursor())
                {
                    PhoenixExportManagement.GetInstance(GetObjectProvider()).SaveExportFile(selectedObjects, parameter);
                }
            }
        }

        protected void ExportObjectsPerformance(IEnumerable<SEMObjectBase> selectedObjects, SEMObjectDetailType exportObjectType)
        {
            String fileName;
            String objectInfo = (GlobalCachedObject.Instance.CurrentAccount == null ? String.Empty : GlobalCachedObject.Instance.CurrentAccount.Name + " " )
                                + SEMObjectUtils.GetObjectDetailTypeText(exportObjectType)
                                + " performance " + DateTime.Now.ToString("MM-dd-yyyy");
            String dialogTitle = String.Format("Export {0} Performance", SEMObjectUtils.GetObjectDetailTypeText(exportObjectType));
            DialogResult dr = ExportUtility.ShowSaveFileDialog(objectInfo, ExportUtility.FileFilterExportAccount, ExportFileType.XLS, dialogTitle, out fileName);

            if (dr == DialogResult.OK)
            {
                ExportParameter parameter;
                if (GlobalCachedObject.Instance.PerformanceRange != null)
                {
                    parameter = new ExportParameter(true, GlobalCachedObject.Instance.PerformanceRange.StartTime, GlobalCachedObject.Instance.PerformanceRange.EndTime, fileName, exportObjectType);
                }
                else
                {
                    parameter = new ExportParameter(true, DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)), DateTime.Now, fileName, exportObjectType);
                }

                using (new WaitCursor())
                {
                    // Unlike the plain export, this path also needs the reports provider to fetch
                    // daily performance.
                    PhoenixExportManagement.GetInstance(GetObjectProvider(), PhoenixObjectHandlerService.Instance.ReportsProvider).SaveExportDailyPerformanceFile(selectedObjects, parameter);
                }
            }
        }

        protected virtual String EditingStatusFieldName
        {
            get { return "LocalStatusExtension"; }
        }

        protected virtual String EditingStatusFilterCaption
        {
            get { return SR.GetString("LocalStatusColumn"); }
        }

        protected virtual String EditingStatusFilterFieldName
        {
            get { return "LocalStatusFilterBy"; }
        }
        
        protected virtual String ValidationStatusFieldName
        {
            get { return "LocalStateExtension"; }
        }

        protected virtual String ValidationStatusFilterCaption
        {
            get { return SR.GetString("LocalStateColumn"); }
        }

        protected virtual String ValidationStatusFilterFieldName
        {
            get { return "LocalStateFilterBy"; }
        }

        protected override DevEditingControlWrapper CreateShell()
        {
            DevEditingControlWrapper shell = base.CreateShell();
            shell.CustomColumnFilter += new CustomFilterColumnEventHandler(shell_CustomColumnFilter);
            return shell;
        }

        /// <summary>
        /// The status columns show images, so their filters are replaced by image combo boxes
        /// listing every status.
        /// </summary>
        private void shell_CustomColumnFilter(object sender, CustomFilterColumnEventArgs e)
        {
            EditingStatusTricker.TrickFilterCollection(e.Filters, ObjectExtensionUtils.ListSEMObjectStatus.ToArray());
            ValidationStatusTricker.TrickFilterCollection(e.Filters, ObjectExtensionUtils.ListSEMObjectState.ToArray());
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return detailType; }
        }

        protected override IStateWrapper<GridView> CreateGridViewWrapper(GridView gridView)
        {
            return EditingFactory.Instance.WrapperFactory.Factory(EditingObjectType, gridView);
        }

        protected override TriggerAndResultAdapter<T, Condition, GridView> CreateGridViewAdapter(GridView gridView)
        {
            return EditingFactory.Instance.AdapterFactory.Factory(EditingObjectType, gridView) as TriggerAndResultAdapter<T, Condition, GridView>;
        }

        protected override FilterCollection GetFilterCollection()
        {
            return EditingFactory.Instance.FilterFactory.Factory(EditingObjectType);
        }

        protected override ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            return new SearchPanelInitializer();
        }

        private static Image GetImageAndTooltipByEditingStatus(SEMObjectStatus value, out String tooltip)
        {
            Image image = ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(value, out tooltip);
            if (String.IsNullOrEmpty(tooltip))
            {
                tooltip = SR.GetString("EditingStatus_Original");
            }
            return image;
        }

        private static Image GetImageAndTooltipByValidationStatus(SEMObjectState value, out String tooltip)
        {
            Image image = ObjectExtensionUtils.GetImageAndToolTipByState(value, out tooltip);
            if (String.IsNullOrEmpty(tooltip))
            {
                tooltip = SR.GetString("ValidationStatus_Normal");
            }
            return image;
        }

        private delegate Image GetImageAndToolTipFunc<TEnum>(TEnum value, out String toolTip);

        public SEMObjectBase CurrentNavigatingObject
        {
            get { return GlobalCachedObject.Instance.CurrentObject; }
        }

        /// <summary>
        /// count reports how many objects the export covers, while the returned sequence may hold
        /// only a single root object that the exporter expands.
        /// </summary>
        protected virtual IEnumerable<SEMObjectBase> GetExportingObjects(bool exportAll, out int count)
        {
            if (exportAll)
            {
                SEMObjectBase currentObject = GlobalCachedObject.Instance.CurrentObject;
                if (currentObject == null)
                {
                    count = 0;
                    return new SEMObjectBase[0];
                }
                else
                {
                    List<T> items = Items;
                    // In export-all mode count is the number of loaded items, not the length of
                    // the returned array.
                    count = items == null ? 0 : items.Count;
                    // Relies on SEMObjectType ordering: a greater value is a deeper object, so a
                    // selected child is replaced by its ancestor of the edited type. A shallower
                    // current object is exported as is.
                    if (currentObject.ObjectType > EditingObjectType)
                    {
                        currentObject = currentObject.GetParent(EditingObjectType);
                    }
                    return new SEMObjectBase[] { currentObject };
                }
            }
            else
            {
                // A null selection is treated as empty, so count is 0 and an empty array is
                // returned.
                T[] items = SelectedItems ?? new T[0];
                count = items.Length;
                return items;
            }
        }
    }
}
