/*
 * Lets a user enter an activation code, submits it to the account service and shows a loading
 * overlay during the check. The click handler rejects an empty code, then passes the service call
 * to ThreadWorker.Start with a completion delegate that hides the overlay. An expiry later than
 * now counts as success, which sets DialogResult to OK and closes the dialog; anything else,
 * including an exception, shows a failure message.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    /// <summary>
    /// 账户激活窗口
    /// </summary>
    public partial class ActivateAccountDialog : Form
    {
        /// <summary>
        /// 等待窗口
        /// </summary>
        private LoadingCircleDriver loadingCircle;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ActivateAccountDialog()
        {
            InitializeComponent();
            // The overlay is bound to this form once here and reused on every click.
            loadingCircle = LoadingCircleDriver.GetLoadingCircle(this);
            this.loadingCircle.SetLoadingText("正在激活.....");
        }

        #region 点击激活按钮
        /// <summary>
        /// 点击激活按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming turns an all-space entry such as "   " into an empty code, which is
            // rejected before any service call.
            string code = txtBoxCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBox.Show("请输入激活码", "", MessageBoxButtons.OK);
                return;
            }
            loadingCircle.ShowLoading();

            //启动线程
            ThreadWorker.Start(new Action(() =>
            {
                TimeReflect tr;
                //验证账户激活码
                try
                {
                    tr = ServiceFactory.AccountService.ActivationCode(code);
                }
                catch (Exception)
                {
                    // A service exception becomes null, so it takes the same failure branch as an
                    // invalid or expired code.
                    tr = null;
                }

                //验证成功
                if (tr != null && tr.time > DateTime.Now)
                {
                    MessageBox.Show("激活成功，有效期至" + tr.time.ToString("yyyy-MM-dd") + "。", "激活提示", MessageBoxButtons.OK);
                    // Setting OK lets a caller that showed this dialog modally tell that
                    // activation succeeded.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("激活失败，可能原因：激活码过期或者无效。", "激活提示", MessageBoxButtons.OK);
                }

            }),
             new Action<ThreadWorkerCompletedEventArg>(arg =>
             {
                 loadingCircle.HideLoading();
             }));




        }
        #endregion

    }
}
