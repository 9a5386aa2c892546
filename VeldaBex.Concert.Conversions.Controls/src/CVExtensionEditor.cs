/*
 * Edits one decimal value on the conversion being edited, as an extension of
 * MonitorExtensionEditor. DownloadData copies EditingConversion.CoefficientOf into the calculator
 * editor, or clears the editor when there is no conversion. UploadData writes the editor's Value
 * back. GetErrorMessage rejects values of zero or below before falling back to the base check.
 * Each edit in the calculator is passed on as the base class's edit-changed notification.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Conversions;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.Conversions.Controls {
    /// <summary>
    /// 销售量监测的扩展编辑器
    /// </summary>
    public partial class CVExtensionEditor: MonitorExtensionEditor {
        /// <summary>
        /// Construct
        /// </summary>
        public CVExtensionEditor() {
            // InitializeComponent must run first so that calProfitMargin and picProfitMargin exist
            // before the handler and tooltip are attached.
            InitializeComponent();

            // 值改变事件
            calProfitMargin.EditValueChanged += Editor_EditValueChanged;

            // 设置Tip说明
            this.picProfitMargin.ToolTip = SR.GetString("ToolTips_ProfitMargin");
            this.picProfitMargin.ToolTipController = Utils.IntroductionToolTipController;
        }


        /// <summary>
        /// 上传数据
        /// </summary>
        public override void UploadData() {
            // The base data is written first; when no conversion is being edited, this editor
            // writes nothing of its own.
            base.UploadData();

            var obj = EditingConversion;
            if(obj == null) {
                return;
            }

            // 获取堆上来的值
            obj.CoefficientOf = this.calProfitMargin.Value;
        }

        /// <summary>
        /// 下载数据
        /// </summary>
        public override void DownloadData() {
            base.DownloadData();

            var obj = EditingConversion;
            if(obj != null) {
                calProfitMargin.Value = obj.CoefficientOf;
            } else {
                // Clearing EditValue empties the editor, so it does not keep the previous
                // conversion's number or the designer default of 100.
                calProfitMargin.EditValue = null;
            }
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <returns>错误信息</returns>
        public override string GetErrorMessage() {
            // This check runs before the base check, so a value such as 0 or -5 reports this
            // message even when the base would also return an error.
            if(calProfitMargin.Value <= 0) {
                return "利润率需要是一个大于0的数值。";
            }

            return base.GetErrorMessage();
        }

        private void Editor_EditValueChanged(Object sender, EventArgs e) {
            // The event is raised again with EventArgs.Empty, so base listeners get neither the
            // calculator as sender nor its original arguments.
            OnEditValueChanged(EventArgs.Empty);
        }
    }
}
