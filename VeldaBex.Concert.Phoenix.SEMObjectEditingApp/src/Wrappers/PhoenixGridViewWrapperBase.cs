using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VeldaBex.Concert.SEMObjectEditing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraEditors.Repository;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Design;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup;
using System.Globalization;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// Base wrapper for grids of search-advertising objects. It adds fixed editing-status and
    /// validation-status icon columns, icon-based filter popups for them, input-method control per
    /// column, decimal cell formatting, a struck-through style for rows marked for deletion, and a
    /// currency culture for cost columns taken from the current account.
    /// </summary>
    public abstract class PhoenixGridViewWrapperBase<T> : DevGridViewStateWrapper<T> where T : SEMObjectBase
    {
        public PhoenixGridViewWrapperBase(GridView gridView)
            : base(gridView)
        {
            // Columns must exist before the filter-popup handlers can compare against them.
            InitializeComponent();

            Wrapping.ShowFilterPopupListBox += Wrapping_ShowFilterPopupListBox;
            Wrapping.ShowFilterPopupCheckedListBox += Wrapping_ShowFilterPopupCheckedListBox;

            // The handler body is empty, so cache changes have no effect on this grid.
            GlobalCachedObject.Instance.OnCachedObjectChanged += Instance_OnCachedObjectChanged;
            Wrapping.ShownEditor += Wrapping_ShownEditor;

            this.Wrapping.CustomDrawCell += new RowCellCustomDrawEventHandler(Wrapping_CustomDrawCell);
        }

        void Wrapping_ShowFilterPopupCheckedListBox(object sender, FilterPopupCheckedListBoxEventArgs e)
        {
            CustomColumnFilterPopupEventArgs args = new CustomColumnFilterPopupEventArgs(e.Column);
            // The column's own handling runs first. External subscribers are raised afterwards and
            // can replace CustomPopup or clear Handled.
            OnCustomColumnFilterPopup(args);

            if (args.CustomPopup != null && args.Handled)
            {
                // The custom popup is told which column it filters before it is shown.
                args.CustomPopup.FilteringColumn = e.Column;
                e.CheckedComboBox.PopupFormSize = args.CustomPopup.EditingControl.Size;
                // Outside clicks must not close the popup. It closes when the custom control
                // raises Completed.
                e.CheckedComboBox.CloseOnOuterMouseClick = false;

                e.CheckedComboBox.Popup += (tmpSender, tmpE) =>
                    {
                        DevExpress.Utils.Win.IPopupControl popup = tmpSender as DevExpress.Utils.Win.IPopupControl;
                        DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm popupWindow = popup.PopupWindow as DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm;

                        if (popup != null && popupWindow != null)
                        {
                            var tmpPopup = args.CustomPopup;
                            tmpPopup.Completed += (tmpSender2, tmpE2) =>
                                {
                                    popup.ClosePopup();
                                };

                            // Only AutoDispose popups are tied to the window's lifetime. Others
                            // stay owned by whoever created them.
                            if (args.CustomPopup.AutoDispose)
                            {
                                popupWindow.Disposed += (tmpSender3, tmpE3) =>
                                    {
                                        tmpPopup.Dispose();
                                    };
                            }

                            // The default checked list is removed and the custom editing control
                            // fills the whole popup window instead.
                            popupWindow.Controls.Clear();
                            popupWindow.ClientSize = tmpPopup.EditingControl.Size;
                            popupWindow.Controls.Add(tmpPopup.EditingControl);
                            tmpPopup.EditingControl.Dock = DockStyle.Fill;
                        }
                    };

                // Registered only when a custom popup handled the column, so every other column
                // keeps the default close behaviour.
                e.CheckedComboBox.CloseUp += (tmpSender3, tmpE3) =>
                    {
                        if (tmpE3.CloseMode == PopupCloseMode.Normal)
                        {
                            // On a normal close the combo must not accept its own checked values,
                            // so that only the content hosted in the custom popup sets the filter.
                            tmpE3.AcceptValue = false;
                        }
                    };
            }
        }

        #region CustomColumnFilterPopup

        /// <summary>
        /// A single static lock object, so adding and removing handlers is serialized across every
        /// instance of this generic type.
        /// </summary>
        private static readonly object EventCustomColumnFilterPopup = new object();

        /// <summary>
        /// 当列表弹出菜单的时候，显示内容。这个是供我们自定义弹出菜单的。弹出菜单为ListBox的时候使用Wrapping.ShowFilterPopupListBox.弹出菜单为CheckedListBox的时候使用Wrapping.ShowFilterPopupCheckedListBox
        /// </summary>
        public event CustomColumnFilterPopupEventHandler CustomColumnFilterPopup
        {
            add
            {
                lock (EventCustomColumnFilterPopup)
                {
                    handlerCustomColumnFilterPopup += value;
                }
            }
            remove
            {
                lock (EventCustomColumnFilterPopup)
                {
                    handlerCustomColumnFilterPopup -= value;
                }
            }
        }

        CustomColumnFilterPopupEventHandler handlerCustomColumnFilterPopup;
        protected virtual void OnCustomColumnFilterPopup(CustomColumnFilterPopupEventArgs e)
        {
            // The two status columns get an enum popup with one icon and tooltip per status value.
            // Any other column is left to subscribers.
            if (e.Column == EditingStatusColumn)
            {
                List<CustomColumnFilterObject> objs = new List<CustomColumnFilterObject>();

                foreach (var v in ObjectExtensionUtils.ListSEMObjectStatus)
                {
                    Image image = null;
                    string tooltip = string.Empty;
                    image = ObjectExtensionUtils.GetImageAndTooltipByEditingStatus(v, out tooltip);

                    objs.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = tooltip,
                        Value = v,
                        Image = image
                    });
                }

                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(objs)
                {
                    Title = "编辑状态"
                };
                e.Handled = true;
            }
            else if (e.Column == ValidationStatusColumn)
            {
                List<CustomColumnFilterObject> objs = new List<CustomColumnFilterObject>();

                foreach (var v in ObjectExtensionUtils.ListSEMObjectState)
                {
                    Image image = null;
                    string tooltip = string.Empty;
                    image = ObjectExtensionUtils.GetImageAndTooltipByValidationStatus(v, out tooltip);

                    objs.Add(new CustomColumnFilterObject()
                    {
                        DisplayText = tooltip,
                        Value = v,
                        Image = image
                    });
                }

                e.CustomPopup = new CustomcolumnFilterEnumEditingControl(objs)
                {
                    Title = "验证状态"
                };
                e.Handled = true;
            }

            // Subscribers see the event args after the built-in status popups have been assigned.
            if (handlerCustomColumnFilterPopup != null)
            {
                handlerCustomColumnFilterPopup(this, e);
            }
        }

        #endregion

        void Wrapping_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var col = e.Column;
            var value = e.CellValue;

            if (col != null && col.ColumnType == typeof(decimal) && value is decimal)
            {
                // Cell text goes through the column's DisplayFormat, so the culture assigned to
                // cost columns in OnCultureChanged applies here too.
                e.DisplayText = col.DisplayFormat.GetDisplayText((double)(decimal)e.CellValue);
            }
        }

        /// <summary>
        /// 获取字符串中小数点后的位数
        /// </summary>
        /// <param name="str">需要获取信息的字符串</param>
        /// <returns>小数位数</returns>
        int GetBitsAfterPoint(string str)
        {
            // Counts digits after the last '.', plus two when the string ends in '%'. For example,
            // "12.345%" gives 2 + 3 = 5, "0.5" gives 1, "10" gives 0, and an empty string gives 0.
            int result = 0;

            //如果包含百分号，去掉百分号并多计两位
            if (str.EndsWith("%"))
            {
                result += 2;
                str = str.Remove(str.Length - 1);
            }

            int pointIndex = str.LastIndexOf('.');
            if (pointIndex >= 0)
            {
                result += str.Length - pointIndex - 1;
            }

            return result;
        }

        void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
        }

        #region Custom Filter

        /// <summary>
        /// 这些数据列在编辑时关闭输入法
        /// </summary>
        protected List<GridColumn> ImeOffColumns
        {
            get
            {
                // Created on first access, so derived classes can add columns at any time without
                // initializing the list.
                if (imeOffColumns == null)
                {
                    imeOffColumns = new List<GridColumn>();
                }

                return imeOffColumns;
            }
        }

        List<GridColumn> imeOffColumns;

        void Wrapping_ShownEditor(object sender, EventArgs e)
        {
            GridView gridView = sender as GridView;
            // Editors are reused between columns, so the mode is set on every show. NoControl
            // returns non-listed columns to the inherited input-method behaviour.
            if (ImeOffColumns.Contains(gridView.FocusedColumn))
            {
                gridView.ActiveEditor.ImeMode = System.Windows.Forms.ImeMode.Disable;
            }
            else
            {
                gridView.ActiveEditor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            }
        }

        /// <summary>
        /// 使用InitializeComponent做为ColumnFillter的初始化方法
        /// </summary>
        void InitializeComponent()
        {
            picEditingStatus = new RepositoryItemPictureEdit()
            {
                NullText = " "
            };
            picValidationStatus = new RepositoryItemPictureEdit()
            {
                NullText = " "
            };

            EditingStatusColumn = new GridColumn()
            {
                FieldName = "LocalStatusExtension",
                Caption = "本地状态",
                Width = 30,
                VisibleIndex = 0,
                ColumnEdit = picEditingStatus
            };
            EditingStatusColumn.OptionsColumn.AllowShowHide = false;
            EditingStatusColumn.OptionsColumn.FixedWidth = true;
            EditingStatusColumn.OptionsColumn.ShowCaption = false;
            EditingStatusColumn.OptionsColumn.AllowEdit = false;
            EditingStatusColumn.OptionsColumn.AllowSort = DefaultBoolean.True;

            EditingStatusColumn.FieldNameSortGroup = "LocalStatusFilterBy";
            EditingStatusColumn.OptionsFilter.FilterBySortField = DefaultBoolean.True;
            EditingStatusColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

            ValidationStatusColumn = new GridColumn()
            {
                FieldName = "LocalStateExtension",
                Caption = "验证状态",
                Width = 30,
                VisibleIndex = 1,
                ColumnEdit = picValidationStatus,
            };
            ValidationStatusColumn.OptionsColumn.AllowShowHide = false;
            ValidationStatusColumn.OptionsColumn.FixedWidth = true;
            ValidationStatusColumn.OptionsColumn.ShowCaption = false;
            ValidationStatusColumn.OptionsColumn.AllowEdit = false;
            ValidationStatusColumn.OptionsColumn.AllowSort = DefaultBoolean.True;

            ValidationStatusColumn.FieldNameSortGroup = "LocalStateFilterBy";
            ValidationStatusColumn.OptionsFilter.FilterBySortField = DefaultBoolean.True;
            ValidationStatusColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
        }

        protected GridColumn EditingStatusColumn
        {
            get;
            private set;
        }

        protected GridColumn ValidationStatusColumn
        {
            get;
            private set;
        }

        /// <summary>
        /// The list-box popup is only ever widened, never narrowed, to fit the widest status text
        /// plus its icon.
        /// </summary>
        void Wrapping_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            Size size = e.ComboBox.PopupFormSize;
            int max = 0;
            if (e.Column == EditingStatusColumn)
            {
                max = GetMaxWidth<SEMObjectStatus>(e.ComboBox, ObjectExtensionUtils.GetImageAndToolTipByLocalStatus);
                // Owner-drawn items show the status icon next to its text.
                e.ComboBox.DrawItem += EditingStatusFilterPopupListBox_DrawItem;
            }
            else if (e.Column == ValidationStatusColumn)
            {
                max = GetMaxWidth<SEMObjectState>(e.ComboBox, ObjectExtensionUtils.GetImageAndToolTipByState);
                e.ComboBox.DrawItem += ValidationStatusFilterPopupListBox_DrawItem;
            }

            size.Width = Math.Max(size.Width, max);
            e.ComboBox.PopupFormSize = size;
        }

        void EditingStatusFilterPopupListBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            FilterItem item = e.Item as FilterItem;
            if (item != null && item.Value is SEMObjectStatus)
            {
                SEMObjectStatus v = (SEMObjectStatus)item.Value;
                string toolTip = string.Empty;
                Image img = ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(v, out toolTip);
                // A status with no tooltip text is drawn with the localized default label instead
                // of blank text.
                if (string.IsNullOrEmpty(toolTip))
                {
                    toolTip = SR.GetString("EditingStatus_Original");
                }

                DevGridColumnFilterItemPainter.DrawColumnFilterItem(e.Graphics, e.Bounds, img,
                    toolTip, e.Appearance.BackColor, e.Appearance.ForeColor, e.Appearance.Font);
                e.Handled = true;
            }
        }

        void ValidationStatusFilterPopupListBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            FilterItem item = e.Item as FilterItem;
            if (item != null && item.Value is SEMObjectState)
            {
                SEMObjectState v = (SEMObjectState)item.Value;
                string toolTip = string.Empty;
                Image img = ObjectExtensionUtils.GetImageAndToolTipByState(v, out toolTip);
                // Same fallback as for the editing status, using the normal-validation label.
                if (string.IsNullOrEmpty(toolTip))
                {
                    toolTip = SR.GetString("ValidationStatus_Normal");
                }

                DevGridColumnFilterItemPainter.DrawColumnFilterItem(e.Graphics, e.Bounds, img,
                    toolTip, e.Appearance.BackColor, e.Appearance.ForeColor, e.Appearance.Font);
                e.Handled = true;
            }
        }

        delegate Image GetImageAndTextHandler<T1>(T1 value, out string text);

        /// <summary>
        /// Measures every status value found in the combo's filter items, using the combo's own
        /// font on a temporary editor's graphics. Both are disposed afterwards.
        /// </summary>
        int GetMaxWidth<T0>(RepositoryItemComboBox comboBox, GetImageAndTextHandler<T0> handler)
        {
            var items = GetCustomFilterItems<T0>(comboBox);
            int max = 0;

            using (ComboBoxEdit edit = (ComboBoxEdit)comboBox.CreateEditor())
            using (Graphics g = edit.CreateGraphics())
            {
                string text;
                foreach (var v in items)
                {
                    text = string.Empty;
                    handler(v, out text);
                    // With no tooltip text, the enum value's name is measured, so the width is
                    // still non-zero.
                    if (string.IsNullOrEmpty(text))
                    {
                        text = v.ToString();
                    }

                    // 16 is the icon width reserved in front of the text.
                    max = Math.Max(max, GetFilterItemWidth(g, 16, text, comboBox.Appearance.Font));
                }
            }

            return max;
        }

        int GetFilterItemWidth(Graphics grfx, int imageWidth, string displayText, Font font)
        {
            // Rounded up so fractional text widths never clip the last character. For example,
            // 57.2 px plus 16 plus 5 gives 79 px.
            int textWidth = Size.Ceiling(grfx.MeasureString(displayText, font)).Width;

            return textWidth + imageWidth + 5;
        }

        T0[] GetCustomFilterItems<T0>(RepositoryItemComboBox edit)
        {
            List<T0> list = new List<T0>();

            FilterItem item;
            foreach (object v in edit.Items)
            {
                item = v as FilterItem;
                // Items whose value is not of the requested type are skipped. An empty combo
                // yields an empty array, and the resulting width is 0.
                if (item != null && item.Value is T0)
                {
                    list.Add((T0)item.Value);
                }
            }

            return list.ToArray();
        }
        #endregion

        private RepositoryItemPictureEdit picEditingStatus;
        private RepositoryItemPictureEdit picValidationStatus;

        /// <summary>
        /// Each derived grid names the column that receives focus in the add-new row.
        /// </summary>
        protected virtual GridColumn GetDefaultAddNewRowColumn()
        {
            return null;
        }

        protected override GridColumn DefaultAddNewRowColumn
        {
            get
            {
                return GetDefaultAddNewRowColumn();
            }
        }

        protected override DevExpress.XtraGrid.Columns.GridColumn[] GetPerformanceColumns()
        {
            return base.GetPerformanceColumns();
        }

        protected sealed override void WrapColumns()
        {
            // The account is read from the global cache every time columns are wrapped, before the
            // base wrapping runs. The culture only changes when the account differs.
            this.CurrentAccount = GlobalCachedObject.Instance.CurrentAccount;

            base.WrapColumns();
        }

        protected override GridColumn[] GetObjectColumns()
        {
            // Union drops duplicates, so the status columns appear once even if the base already
            // lists them.
            return base.GetObjectColumns().Union(new GridColumn[]
            { 
                EditingStatusColumn, ValidationStatusColumn
            }).ToArray();
        }

        protected override void CustomRowStyle(T item, int rowHandle, DevExpress.XtraGrid.Views.Base.GridRowCellState rowState, DevExpress.Utils.AppearanceObject appearance)
        {
            // The existing font style is kept and Strikeout is added on top, so bold or italic
            // rows stay that way.
            if (item.LocalStatus == SEMObjectStatus.ForDeleting)
            {
                appearance.Font = new Font(appearance.Font, appearance.Font.Style | FontStyle.Strikeout);
                appearance.ForeColor = Color.Gray;
            }
        }

        public SEMAccountBase CurrentAccount
        {
            get
            {
                return this.currentAccount;
            }
            set
            {
                // Assigning the same account again raises no change, so the culture is not
                // recomputed.
                if (!Object.Equals(currentAccount, value))
                {
                    this.currentAccount = value;
                    OnCurrentAccountChanged(EventArgs.Empty);
                }
            }
        }

        SEMAccountBase currentAccount;

        protected virtual void OnCurrentAccountChanged(EventArgs e)
        {
            CultureInfo culture = null;
            var acc = this.CurrentAccount;
            // With no account, a null culture is passed on to the cost column formats.
            if (acc != null)
            {
                culture = SEMObjectCurrencyEngine.GetCultureInfoByCurrency(acc.Currency);
            }

            this.Culture = culture;
        }

        public CultureInfo Culture
        {
            get
            {
                return culture;
            }
            set
            {
                // Reassigning an equal culture does not touch the column formats.
                if (!Object.Equals(culture, value))
                {
                    culture = value;
                    OnCultureChanged(EventArgs.Empty);
                }
            }
        }

        CultureInfo culture;

        /// <summary>
        /// Each wrapper formats its own currency columns with the culture.
        /// </summary>
        protected virtual void OnCultureChanged(EventArgs e)
        {
        }
    }
}
