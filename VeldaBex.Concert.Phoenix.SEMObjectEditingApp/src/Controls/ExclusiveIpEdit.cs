/*
 * A link-style editor for a list of excluded IP addresses. Clicking it opens
 * ExcludeIPSettingDialog with the current list, the IP limit and an account-or-campaign flag, and
 * an OK result is written back through Value. The Value setter compares the old and new arrays
 * with CompareArray. Only when they differ does it store the new array and call OnValueChanged,
 * which first refreshes Text with a count description and then raises ValueChanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    [DefaultEvent("ValueChanged"), DefaultProperty("Value")]
    public class ExclusiveIpEdit : CustomEdit
    {
        #region Defnines
        /// <summary>
        /// OnLinkClicked compares OperatedSemobject against these two values; only the account
        /// value switches the dialog to account mode.
        /// </summary>
        private const string PHOENIXCAMPAIGN = "PhoenixCampaign";
        private const string PHOENIXACCOUNT = "PhoenixAccount";
         
        private string[] value;
        /// <summary>
        /// The ValueChanged handlers are stored in Events under this key; because it is static, one
        /// key serves every instance.
        /// </summary>
        static readonly object EventValueChanged = new object();
        #endregion
     

        #region Parameters
        /// <summary>
        /// 最大支持排除匹配IP的数量
        /// </summary>
        public int MaxIpCount { get; set; }

        /// <summary>
        /// 当前设置的对象类型：PhoenixCampaign或者PhoenixAccount
        /// </summary>
        public string OperatedSemobject { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// 初始化。
        /// </summary>
        public ExclusiveIpEdit() : this(null)
        {
            // This runs after this(null), so the literal replaces any text produced while the
            // chained constructor assigned Value.
            Text = "未设置";
            MaxIpCount = 20;
        }

        /// <summary>
        /// 基于指定的排除IP列表初始化。
        /// </summary>
        /// <param name="value">排除IP列表</param>
        public ExclusiveIpEdit(string[] value)
        {
            Value = value;
            MaxIpCount = 20;
        }
        #endregion

        #region IPSettingEdit method
        /// <summary>
        /// 获取或设置排除IP列表。
        /// </summary>
        public string[] Value
        {
            get { return value; }
            set
            {
                var tmp = value;
                // Assigning an array that CompareArray treats as equal keeps the stored reference
                // and raises no event.
                if (!(PhoenixObjectEditingUtils.CompareArray(this.value, tmp, false)))
                {
                    this.value = tmp;
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 当控件更改 ValueChanged 属性时发生。
        /// </summary>
        [Category("Property Changed"), Description("当控件更改 ValueChanged 属性时发生。")]
        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EventValueChanged, value); }
            remove { Events.RemoveHandler(EventValueChanged, value); }
        }

        /// <summary>
        /// 引发 ValueChanged 事件。
        /// </summary>
        /// <param name="e"> Empty </param>
        protected void OnValueChanged(EventArgs e)
        {
            // Text is refreshed before handlers run, so a ValueChanged handler already sees the
            // new count text.
            RefreshText();
            var tmp = Events[EventValueChanged] as EventHandler;
            if (tmp != null)
            {
                tmp(this, e);
            }
        }

        /// <summary>
        /// 刷新编辑框中的文字描述
        /// </summary>
        public void RefreshText()
        {
            // Null and zero-length lists both show the no-set description; a list of three IPs,
            // for example, passes 3 as the count argument.
            if (Value != null && Value.Length > 0)
            {
                Text = SR.GetString("Common_SetCountDescription", Value.Length);
            }
            else
            {
                Text = SR.GetString("Common_NoSetDescription");
            }
        }
        #endregion

        #region inherited method
        /// <summary>
        /// 获取或设置与该控件关联的文本。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public void SetNoneValueText()
        {
            Text = string.Empty;
        }

        /// <summary>
        /// 当点击链接时弹出窗口进行编辑。
        /// </summary>
        /// <param name="e"> LinkLabelLinkClickedEventArgs </param>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            bool isAccount = false;
            // A null or unrecognized OperatedSemobject falls to the default branch, so the dialog
            // opens in campaign mode.
            switch (this.OperatedSemobject)
            {
                case PHOENIXACCOUNT:

                    isAccount = true;
                    break;

                case PHOENIXCAMPAIGN:

                    isAccount = false;
                    break;

                default:

                    isAccount = false;
                    break;
            }

            using (var dialog = new ExcludeIPSettingDialog(Value,this.MaxIpCount,isAccount))
            {
                // Cancel leaves Value untouched. OK goes through the setter, so ValueChanged fires
                // only if the dialog returned a different list. FindForm supplies the owner
                // window.
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    this.Value = dialog.ExcludedIPs;
                }
            }
            base.OnLinkClicked(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Forces a layout pass so the control can adjust to text of a new length.
            this.PerformLayout();
        }
        #endregion
    }
}
