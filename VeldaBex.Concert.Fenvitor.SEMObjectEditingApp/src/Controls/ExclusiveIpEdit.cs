/*
 * A link-style editor that holds an array of IP strings to exclude and shows either a count of
 * them or a "not set" text. Clicking the link opens ExcludeIPSettingDialog with the current array
 * and MaxIpCount. On OK, the result goes through the Value setter. That setter stores and
 * announces the array only when CompareArray reports a difference. Announcing first refreshes
 * Text, then invokes the ValueChanged handlers kept in the control's Events list, and every Text
 * change forces a relayout.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 排除IP编辑控件。
    /// </summary>
    [DefaultProperty("Value")]
    [DefaultEvent("ValueChanged")]
    public class ExclusiveIpEdit : CustomEdit
    {
        /// <summary>
        /// Unique key under which ValueChanged handlers are stored in and read from the inherited
        /// Events list.
        /// </summary>
        private static readonly object EventValueChanged = new object();
        private string[] value;

        /// <summary>
        /// 最多可以排除的排除IP数量。
        /// </summary>
        public int MaxIpCount { get; set; }

        /// <summary>
        /// 创建 <see cref="ExclusiveIpEdit"/> 类型的实例。
        /// </summary>
        public ExclusiveIpEdit() : this(null)
        {
            // Runs after the chained constructor, so it replaces any text RefreshText may have set
            // while Value was assigned null there.
            this.Text = "未设置";
            this.MaxIpCount = 20;
        }

        /// <summary>
        /// 使用指定的排除IP创建 <see cref="ExclusiveIpEdit"/> 类型的实例。
        /// </summary>
        /// <param name="value"></param>
        public ExclusiveIpEdit(string[] value)
        {
            this.Value = value;
            this.MaxIpCount = 20;
        }

        /// <summary>
        /// 获取或设置控件当前已设置的排除IP。
        /// </summary>
        public string[] Value
        {
            get { return this.value; }
            set
            {
                string[] newValue = value;
                // Assigning an array with the same contents raises nothing; a changed array is
                // kept by reference, so later edits made through the caller's array skip this
                // check and the event.
                if (!FenvitorObjectEditingUtils.CompareArray(this.value, newValue, false))
                {
                    this.value = newValue;
                    this.OnValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 当<see cref="Value"/> 属性更改时发生。
        /// </summary>
        [Description("当控件更改 ValueChanged 属性时发生。")]
        [Category("Property Changed")]
        public event EventHandler ValueChanged
        {
            add { this.Events.AddHandler(ExclusiveIpEdit.EventValueChanged, value); }
            remove { this.Events.RemoveHandler(ExclusiveIpEdit.EventValueChanged, value); }
        }

        /// <summary>
        /// 引发 <see cref="ValueChanged"/> 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="EventArgs"/> 实例。</param>
        protected void OnValueChanged(EventArgs e)
        {
            // Text is refreshed before the handlers run, so handlers already see the new count
            // text.
            this.RefreshText();

            // The entry is null when no handler is subscribed, which the check below handles.
            EventHandler eh = this.Events[ExclusiveIpEdit.EventValueChanged] as EventHandler;
            if (eh != null)
            {
                eh.Invoke(this, e);
            }
        }

        /// <summary>
        /// 刷新控件的Text属性。
        /// </summary>
        public void RefreshText()
        {
            // For example, three IPs format the count string with 3, while a null or zero-length
            // array shows the no-set description.
            if (this.Value != null && this.Value.Length > 0)
            {
                this.Text = SR.GetString("Common_SetCountDescription", this.Value.Length);
            }
            else
            {
                this.Text = SR.GetString("Common_NoSetDescription"); ;
            }
        }

        #region 屏蔽文本属性

        /// <summary>
        /// 返回或设置与此控件关联的文本。
        /// </summary>
        /// <returns>当前控件的 Text 值，或在未设置文本时返回 Empty。</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        #endregion

        /// <summary>
        /// 将控件的文本设置为空。
        /// </summary>
        public void SetNoneValueText()
        {
            this.Text = String.Empty;
        }

        /// <summary>
        /// 触发<see cref="CustomEdit.OnLinkClicked"/>事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="LinkLabelLinkClickedEventArgs"/> 实例。</param>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            // The dialog starts from the current array and the same limit, and its owner is the
            // form containing this control.
            using (ExcludeIPSettingDialog dlg = new ExcludeIPSettingDialog(this.Value, this.MaxIpCount))
            {
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // Only an OK result touches Value, so cancelling leaves both the array and
                    // Text unchanged.
                    this.Value = dlg.ExcludedIPs;
                }
            }
            // The base handler runs after the dialog has closed, so it sees the value already
            // updated.
            base.OnLinkClicked(e);
        }

        /// <summary>
        /// 触发<see cref="Control.TextChanged"/>事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The new text can need a different amount of space, so layout is redone right after
            // the change is reported.
            this.PerformLayout();
        }
    }
}
