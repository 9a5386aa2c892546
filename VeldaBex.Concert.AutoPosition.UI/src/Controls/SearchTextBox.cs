/*
 * Search box built on a DevExpress ButtonEdit whose single button switches between a search action
 * and a clear action, with the mode tracked by isQueryIconShown. In search mode, a click or Enter
 * passes the trimmed, lower-cased text to SearchButtonClicked and, when UseClearButton is set,
 * switches the button to clear mode. In clear mode, a click raises ClearButtonClicked, restores
 * search mode and empties the text. Editing the text while in clear mode also switches back to
 * search mode.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 自定义搜索框控件
    /// </summary>
    public class SearchTextBox : UserControl
    {
        /// <summary>
        /// The only child control, docked to fill; its first button is the search/clear button,
        /// addressed as Buttons[0] throughout.
        /// </summary>
        private ButtonEdit buttonEdit;

        private Action<string> onSearchButtonClicked;
        private Action onClearButtonClicked;
        /// <summary>
        /// Chooses the branch in buttonEdit_ButtonClick and is changed only by SetButtonIcon; it
        /// starts false, so until the first text change or click calls SetButtonIcon, a click takes
        /// the clear branch.
        /// </summary>
        private bool isQueryIconShown;

        public event Action<string> SearchButtonClicked
        {
            // Lock-free add: the combined delegate replaces the field only if the field still
            // holds the value it was combined from; otherwise the loop retries with the value
            // CompareExchange returned.
            add
            {
                Action<string> handler = this.onSearchButtonClicked;
                Action<string> comparand;
                do
                {
                    comparand = handler;
                    Action<string> combined = (Action<string>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<Action<string>>(ref this.onSearchButtonClicked, combined, comparand);
                }
                while (handler != comparand);
            }
            // Same retry loop, with Delegate.Remove building the remaining invocation list.
            remove
            {
                Action<string> handler = this.onSearchButtonClicked;
                Action<string> comparand;
                do
                {
                    comparand = handler;
                    Action<string> remaining = (Action<string>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<Action<string>>(ref this.onSearchButtonClicked, remaining, comparand);
                }
                while (handler != comparand);
            }
        }

        public event Action ClearButtonClicked
        {
            // Same compare-and-swap pattern as SearchButtonClicked, applied to the parameterless
            // clear handlers.
            add
            {
                Action handler = this.onClearButtonClicked;
                Action comparand;
                do
                {
                    comparand = handler;
                    Action combined = (Action)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<Action>(ref this.onClearButtonClicked, combined, comparand);
                } while (handler != comparand);
            }
            remove
            {
                Action handler = this.onClearButtonClicked;
                Action comparand;
                do
                {
                    comparand = handler;
                    Action remaining = (Action)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<Action>(ref this.onClearButtonClicked, remaining, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// 是否允许输入空格
        /// </summary>
        public bool IsAlowSearchSpace { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SearchTextBox()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the button that InitControls gives
            // its image.
            InitControls();

            this.IsAlowSearchSpace = false;
        }

        #region 组件初始化

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEdit.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.buttonEdit.Properties.NullValuePrompt = "请输入搜索词";
            this.buttonEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.buttonEdit.Size = new System.Drawing.Size(105, 21);
            this.buttonEdit.TabIndex = 0;
            this.buttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
            this.buttonEdit.EditValueChanged += new EventHandler(this.buttonEdit_EditValueChanged);
            // 
            // SearchTextBox
            // 
            this.Controls.Add(this.buttonEdit);
            this.Name = "SearchTextBox";
            this.Size = new System.Drawing.Size(105, 21);
            this.KeyDown += new KeyEventHandler(this.SearchTextBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter becomes a click on the first button, so it runs whichever branch a mouse click
            // would in the current mode; returning true reports the key as handled.
            if (keyData == Keys.Return)
            {
                this.buttonEdit.PerformClick(this.buttonEdit.Properties.Buttons[0]);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            // 按钮按钮默认是查询
            this.buttonEdit.Properties.Buttons[0].Image = Resource.Search_16;
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // 查询按钮
            if (this.isQueryIconShown)
            {
                // Nothing happens for a null or empty value, or when no one has subscribed; in
                // those cases the mode also stays as it is.
                if (this.buttonEdit.EditValue != null &&
                    !string.IsNullOrEmpty(this.buttonEdit.EditValue.ToString()))
                {
                    if (this.onSearchButtonClicked != null)
                    {
                        string keyword = this.buttonEdit.EditValue.ToString();

                        // Text made only of spaces is sent as a single space; anything else is
                        // trimmed and lower-cased, so "  Shoes " is sent as "shoes".
                        if (string.IsNullOrEmpty(keyword.Trim()))
                        {
                            this.onSearchButtonClicked(" ");
                        }
                        else
                        {
                            this.onSearchButtonClicked(keyword.Trim().ToLower());
                        }

                        // 使用清空按钮的话，如果查询完毕，则置为清空按钮
                        if (this.UseClearButton)
                        {
                            // The next text change switches the button back through
                            // buttonEdit_EditValueChanged.
                            SetButtonIcon(false);
                        }
                    }
                }
            }
            // 清空按钮
            else
            {
                // Clear handlers run before the text is emptied.
                if (this.onClearButtonClicked != null)
                {
                    this.onClearButtonClicked();
                }

                // Search mode is restored before EditValue is emptied, so the EditValueChanged
                // that follows finds isQueryIconShown true and returns early.
                SetButtonIcon(true);
                this.buttonEdit.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// 设置按钮图标
        /// </summary>
        /// <param name="isQueryIcon"></param>
        private void SetButtonIcon(bool isQueryIcon)
        {
            // Keeps the flag and the image in step; buttonEdit_ButtonClick reads the flag to pick
            // its branch.
            this.isQueryIconShown = isQueryIcon;
            this.buttonEdit.Properties.Buttons[0].Image = isQueryIcon ? Resource.Search_16 : Resource.Search_clearup_16;
        }

        /// <summary>
        /// 编辑值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_EditValueChanged(object sender, EventArgs e)
        {
            // 如果现在是查询图标，则不做处理
            if (this.isQueryIconShown)
            {
                return;
            }

            // Any edit made while in clear mode returns the button to search, so the edited text
            // can be searched again.
            SetButtonIcon(true);
        }

        /// <summary>
        /// 文本框回车事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached to the UserControl's own KeyDown; Enter triggers a search only in search
            // mode and does nothing in clear mode.
            if (e.KeyData == Keys.Return)
            {
                if (this.isQueryIconShown)
                {
                    buttonEdit_ButtonClick(this.buttonEdit, new ButtonPressedEventArgs(this.buttonEdit.Properties.Buttons[0]));
                }
            }

            // Every key that reaches this handler is marked handled, not just Enter.
            e.Handled = true;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 是否使用清空按钮
        /// </summary>
        public bool UseClearButton { get; set; }
        #endregion

        #region 公用方法

        /// <summary>
        /// 设置默认文本
        /// </summary>
        public void SetDefaultText(string text)
        {
            // The prompt appears whenever the value is empty, because
            // NullValuePromptShowForEmptyValue is set in InitializeComponent.
            this.buttonEdit.Properties.NullValuePrompt = text;
        }

        /// <summary>
        /// 清空文字
        /// </summary>
        public void ClearText()
        {
            // Unlike the clear branch, this runs no ClearButtonClicked handlers; if the value
            // changes while in clear mode, buttonEdit_EditValueChanged restores search mode.
            this.buttonEdit.EditValue = string.Empty;
        }
        #endregion
    }
}
