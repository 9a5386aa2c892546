/*
 * Shows a read-only preview of one tracking conversion step in a table layout. When the previewed
 * object changes, OnPreviewingObjectChanged either blanks the fields or refills them through
 * RefreshData, then calls the base. RefreshData formats each value through Utils display-text
 * helpers. It shows or hides the click-id/coefficient pair by resizing layout columns 4 and 5 to
 * match the monitor type, and it reloads the URL table. The grid is bound once to that table in
 * the constructor, so later updates only change its rows.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;
using DevExpress.Data.Filtering;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// AFS转化对象预览控件类
    /// </summary>
    public partial class AFSConversionDetailViewContent : DetailViewContentBase
    {
        /// <summary>
        /// “跟踪网址”数据表
        /// </summary>
        private DataTable tblTrackingUrl;

        /// <summary>
        /// 初始化预览控件类的新实例
        /// </summary>
        public AFSConversionDetailViewContent()
            : base()
        {
            InitializeComponent();

            // 创建“跟踪网址”数据列表
            tblTrackingUrl = new DataTable();
            // The column name must equal the grid column's FieldName "TrackingUrl" set in the
            // designer, or the grid shows empty cells.
            tblTrackingUrl.Columns.Add("TrackingUrl", typeof(string));
            // Bound once here, so RefreshData and ClearData only change rows and the grid keeps
            // following the same table.
            gdcTrackingUrl.DataSource = tblTrackingUrl;
        }

        /// <summary>
        /// 引发当前预览对象改变事件
        /// </summary>
        /// <param name="e">预览对象改变事件参数</param>
        protected override void OnPreviewingObjectChanged(EventArgs e)
        {
            TrackingConversionStepObject conversion = PreviewingObject;
            if (null == conversion)
            {
                // 当前预览对象为空时，清空预览项
                ClearData();
            }
            else
            {
                // 刷新当前预览对象
                RefreshData(conversion);
            }

            base.OnPreviewingObjectChanged(e);
        }

        /// <summary>
        /// 刷新预览数据
        /// </summary>
        /// <param name="conversion">AFS转化对象</param>
        private void RefreshData(TrackingConversionStepObject conversion)
        {
            // 刷新基本属性
            txtConversionName.Text = conversion.Name;
            txtVerifyStatus.Text = Utils.GetVerifyStatusDisplayText(conversion.VerifiedStatus);
            txtMonitorType.Text = Utils.GetMonitorTypeDisplayText(conversion.MonitorType);
            txtCookieValidity.Text = Utils.GetCookieValidityDisplayText(conversion.CookieValidDays);
            txtDataSourceType.Text = Utils.GetTrackingDataSourceTypeDisplayText(conversion.TrackingDataSource);

            // 刷新点击Id/ID属性
            if (null != conversion.MonitorType)
            {
                // Columns 4 and 5 hold lblClickId and txtClickId. PageClick and PageView reuse
                // that pair with a different caption and value, and every other type collapses it.
                switch (conversion.MonitorType.Value)
                {
                    case MonitorType.PageClick:     // 页面点击
                        lblClickId.Text = SR.GetString("ConversionPropertyLabelFormat", SR.GetString("ConversionProperty_ClickId"));
                        // Column 4 sizes to the label, and column 5 becomes a percent column again
                        // so the text box gets room beside the other percent columns.
                        SetColumnVisible(4, SizeType.AutoSize, 0);
                        SetColumnVisible(5, SizeType.Percent, 50);
                        lblClickId.Visible = txtClickId.Visible = true;
                        txtClickId.Text = Utils.GetClickIdDisplayText(conversion.ClickId);
                        break;
                    case MonitorType.PageView:      // 页面浏览
                        lblClickId.Text = SR.GetString("ConversionPropertyLabelFormat", SR.GetString("ConversionProperty_Coefficient"));
                        SetColumnVisible(4, SizeType.AutoSize, 0);
                        SetColumnVisible(5, SizeType.Percent, 50);
                        lblClickId.Visible = txtClickId.Visible = true;
                        txtClickId.Text = Utils.GetCoefficientDisplayText(conversion.CoefficientOf);
                        break;
                    default:
                        // Hiding the controls alone would leave column 5's designer percent width
                        // empty, so both columns are set to absolute zero to close the gap.
                        SetColumnVisible(4, SizeType.Absolute, 0);
                        SetColumnVisible(5, SizeType.Absolute, 0);
                        // Cleared so a value from an earlier object does not stay in the hidden
                        // box.
                        txtClickId.Text = string.Empty;
                        lblClickId.Visible = txtClickId.Visible = false;
                        break;
                }
            }
            else
            {
                // A null monitor type is handled the same as an unlisted type.
                SetColumnVisible(4, SizeType.Absolute, 0);
                SetColumnVisible(5, SizeType.Absolute, 0);
                txtClickId.Text = string.Empty;
                lblClickId.Visible = txtClickId.Visible = false;
            }

            // 刷新跟踪网址属性
            tblTrackingUrl.Rows.Clear();
            // With no URL collection, the table stays empty because its rows were cleared just
            // above.
            if (null != conversion.DestinationUrls)
            {
                foreach (string issueUrl in conversion.DestinationUrls)
                {
                    // A null entry becomes empty and is skipped, as is a whitespace-only one. For
                    // example, "  abc " is added as "abc". Duplicates are kept and order is
                    // preserved.
                    var trimedIssueUrl = (issueUrl ?? string.Empty).Trim();
                    if (!string.Empty.Equals(trimedIssueUrl))
                    {
                        tblTrackingUrl.Rows.Add(trimedIssueUrl);
                    }
                }
            }
        }

        /// <summary>
        /// 清空预览项
        /// </summary>
        private void ClearData()
        {
            // Only the texts and rows are blanked. The click-id label's visibility and the widths
            // of columns 4 and 5 stay as the last RefreshData left them.
            txtConversionName.Text = string.Empty;
            txtVerifyStatus.Text = string.Empty;
            txtMonitorType.Text = string.Empty;
            txtCookieValidity.Text = string.Empty;
            txtDataSourceType.Text = string.Empty;
            txtClickId.Text = string.Empty;
            tblTrackingUrl.Rows.Clear();
        }

        /// <summary>
        /// 设置列的显示属性
        /// </summary>
        /// <param name="columnIndex">列索引</param>
        /// <param name="sizeType">大小生成条件</param>
        /// <param name="width">列宽</param>
        private void SetColumnVisible(int columnIndex, SizeType sizeType, int width)
        {
            // 设置大小生成条件属性
            tblLayout.ColumnStyles[columnIndex].SizeType = sizeType;
            // 设置列宽属性
            tblLayout.ColumnStyles[columnIndex].Width = width;
        }
    }
}
