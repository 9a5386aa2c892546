using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public partial class AutoPositionMainForm : RibbonForm
    {
        /// <summary>
        /// 试用权限检查失败时提示并关闭软件
        /// </summary>
        private void CloseOnInvalidUser(string msg)
        {
            SimpleMessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
        }

        /// <summary>
        /// 试用到期：“是”停止所有任务后继续使用其他账户，“否”重新启动软件进入限制模式
        /// </summary>
        private void HandlePermissionExpired(PermissionExpiredEventArgs eventArgs, string msg)
        {
            if (IsDisposed || eventArgs.IsInvalidUser || eventArgs.ExpiredAccounts == null || !eventArgs.ExpiredAccounts.Any())
            {
                return;
            }
            if (SimpleMessageBox.Show(this, msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AutoBidManagement.QuitAutoBid();
            }
            else
            {
                Restart();
            }
        }
    }
}
