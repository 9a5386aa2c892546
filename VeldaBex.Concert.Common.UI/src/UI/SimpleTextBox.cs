/*
 * A modal message dialog that stands in for MessageBox: the static Show overloads fill in defaults
 * and call ShowCore, which doubles ampersands, builds the form and returns the result of
 * ShowDialog. The constructor stores the button set. AdjustFormSize then grows the form from the
 * measured text size and picks the icon, and ShowButtons sets up to three buttons with localized
 * captions, DialogResult values and even spacing, all before the text is assigned. On Load,
 * AbortRetryIgnore and YesNo boxes grey out the system menu's close command, and a clicked link in
 * the label passes its link data to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Common.UI
{
	/// <summary>
    /// 显示 VeldaBex.Concert 系统中统一的消息框，提供了与 MessageBox 相同的消息框样式。
	/// </summary>
    /// <remarks>消息框通常用于向用户发送需要立即获取响应的消息。</remarks>
    public class SimpleTextBox : Search.Presentation.Controls.SageForm
    {
        /// <summary>
        /// 获取窗口的系统菜单
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

        /// <summary>
        /// Win32 call that sets the enabled state of a system-menu item; with no by-position flag
        /// set, the item argument is read as a command id such as SC_CLOSE.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        /// <summary>
        /// 系统菜单中的关闭菜单项
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        private const int MF_ENABLED = 0x0000;
        /// <summary>
        /// MF_GRAYED and MF_DISABLED are combined (value 3) when the close command is switched off,
        /// so it is both unselectable and drawn grey.
        /// </summary>
        private const int MF_GRAYED = 0x0001;
        private const int MF_DISABLED = 0x0002;
        
        /// <summary>
        /// 所需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 消息框的文本
        /// </summary>
        private System.Windows.Forms.Panel panelText;
        /// <summary>
        /// 文本标签
        /// </summary>
		private System.Windows.Forms.LinkLabel lblText;
        /// <summary>
        /// 第一个按钮
        /// </summary>
		private DevExpress.XtraEditors.SimpleButton button1;
        /// <summary>
        /// 包含消息框图象的区域
        /// </summary>
        private System.Windows.Forms.Panel panelIcon;
        /// <summary>
        /// 消息框图象
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox;
        /// <summary>
        /// 第二个按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton button2;
        /// <summary>
        /// 第三个按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton button3;
        /// <summary>
        /// 用于放置按钮的面板
        /// </summary>
        private System.Windows.Forms.Panel panelButtons;
        /// <summary>
        /// 上方间隔面板
        /// </summary>
        private System.Windows.Forms.Panel panelTop;
        /// <summary>
        /// 下方间隔面板
        /// </summary>
        private System.Windows.Forms.Panel panelBottom;
        /// <summary>
        /// 左侧间隔面板
        /// </summary>
        private System.Windows.Forms.Panel panelLeft;
        /// <summary>
        /// 右侧间隔面板
        /// </summary>
        private System.Windows.Forms.Panel panelRight;
        /// <summary>
        /// Holds the text, icon, button, top and bottom panels; the form itself holds only this
        /// panel and the left and right spacers.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// 确定显示哪些按钮
        /// </summary>
        private MessageBoxButtons buttons;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true and the container
            // exists; base.Dispose then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleTextBox));
            this.panelText = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.LinkLabel();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.button3 = new DevExpress.XtraEditors.SimpleButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelText.SuspendLayout();
            this.panelIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.lblText);
            resources.ApplyResources(this.panelText, "panelText");
            this.panelText.Name = "panelText";
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";
			this.lblText.Links.Add(95, 116, "http://soft.vendor.example");
			this.lblText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            // 
            // panelIcon
            // 
            this.panelIcon.Controls.Add(this.pictureBox);
            resources.ApplyResources(this.panelIcon, "panelIcon");
            this.panelIcon.Name = "panelIcon";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.button3);
            this.panelButtons.Controls.Add(this.button2);
            this.panelButtons.Controls.Add(this.button1);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelText);
            this.panel1.Controls.Add(this.panelIcon);
            this.panel1.Controls.Add(this.panelButtons);
            this.panel1.Controls.Add(this.panelTop);
            this.panel1.Controls.Add(this.panelBottom);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleTextBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CMessageBox_Load);
            this.panelText.ResumeLayout(false);
            this.panelIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 表示消息框最小宽度
        /// </summary>
        private int minWidth = 200;
        /// <summary>
        /// 表示消息框最大宽度
        /// </summary>
        private int maxWidth = 500;
        /// <summary>
        /// 表示消息框最小高度
        /// </summary>
        private int minHeight = 36;
        /// <summary>
        /// 消息框图象的宽度
        /// </summary>
        private int iconWidth = 48;


        /// <summary>
        /// 消息框默认构造函数。
        /// </summary>
        private SimpleTextBox()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        /// <summary>
        /// 消息框的构造函数
        /// </summary>
        /// <param name="text">提示内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">消息框中包含哪些按钮</param>
        /// <param name="icon">消息框中包含的图标</param>
        /// <param name="defaultButton">默认选项</param>
        private SimpleTextBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            : this()
        {
            // Stored first because ShowButtons switches on it, and CMessageBox_Load reads it later
            // to decide whether to disable the close command.
            this.buttons = buttons;

            //  根据提示内容的长短显示消息框的尺寸，调整控件的位置
            AdjustFormSize(text, icon);

            //  决定显示消息框中的哪些按钮，及其位置
            ShowButtons(defaultButton);

            // Caption and message are applied after sizing; AdjustFormSize measures the text
            // argument directly, not the label.
            this.Text = caption;
            this.lblText.Text = text;
        }


        #region 外观尺寸

        /// <summary>
        /// 根据消息内容的长短、消息类型 调整消息提示框的大小
        /// </summary>
        /// <param name="text"></param>
        /// <param name="icon"></param>
        private void AdjustFormSize(string text, MessageBoxIcon icon)
        {
            Size size;
            // A temporary Graphics from the form measures with the form's Font and is disposed at
            // the end of the block.
            using (Graphics graphics = CreateGraphics())
            {
                int height;
                int width;

                //  显示的字符数如果超过maxWidth 则超出部分显示在下一行
                SizeF sizeF = graphics.MeasureString(text, Font, maxWidth);
                // Height comes from the measurement wrapped at maxWidth, and width comes from an
                // unwrapped measurement. A long message therefore reports its full line length,
                // which the width step below caps at maxWidth.
                height = (int)(Math.Ceiling(sizeF.Height));
                width = (int)(Math.Ceiling(graphics.MeasureString(text, Font).Width));

                size = new Size(width, height);  //  设了最大宽度，由此得到的宽度和高度就是实际使用的宽度和高度
            }

            #region 调整消息框图象 消息框的大小位置
            // Messages no wider than minWidth leave the form width alone and only set the icon.
            // Otherwise the form grows by the capped text width minus minWidth plus 30: a
            // 350-pixel text with an icon adds 350 − 200 + 30 = 180, and a 700-pixel text is
            // capped to 500 and adds 330.
            if (size.Width > minWidth)
            {
                int deltaWidth;
                if (icon == MessageBoxIcon.None)
                {
                    // With no icon the icon panel is hidden and iconWidth is also taken off, so
                    // the same 350-pixel text adds 350 − 248 + 30 = 132 instead of 180.
                    panelIcon.Visible = false;

                    //  调整消息框的宽度
                    deltaWidth = (size.Width < maxWidth ? size.Width : maxWidth) - (this.minWidth + this.iconWidth) + 30;
                }
                else
                {
                    panelIcon.Visible = true;
                    this.pictureBox.Image = ShowImage(icon);

                    //  调整消息框的宽度
                    deltaWidth = (size.Width < maxWidth ? size.Width : maxWidth) - minWidth + 30;
                }
                //  消息提示框的宽度始终要保证显示所有的提示信息
                this.Width += deltaWidth;
            }
            else
            {
                // Narrow messages keep the form's width but still show or hide the icon the same
                // way.
                if (icon == MessageBoxIcon.None)
                    panelIcon.Visible = false;
                else
                {
                    panelIcon.Visible = true;
                    this.pictureBox.Image = ShowImage(icon);
                }
            }

            // Extra height is the wrapped text height beyond minHeight: text measuring 60 pixels
            // high adds 24, and 36 or less leaves the height as designed.
            if (size.Height > minHeight)
            {
                //  调整消息框的高度
                int deltaHeight = size.Height - minHeight;
                this.Height += deltaHeight;
            }
            #endregion
        }

        #endregion

        #region 显示按钮

        /// <summary>
        /// 根据buttons 和 defaultButton 的参数 决定消息框中显示的按钮及其处于激活状态的按钮
        /// </summary>
        private void ShowButtons(MessageBoxDefaultButton defaultButton)
        {
            // Each case shows the needed buttons from left to right, takes captions from BaseSR
            // and sets each button's DialogResult, which ShowDialog returns when that button is
            // clicked. A value with no case leaves the buttons and CancelButton as designed.
            switch (buttons)
            {
                // No CancelButton is set here, so Esc maps to no button; CMessageBox_Load also
                // disables the close command for this set.
                case MessageBoxButtons.AbortRetryIgnore:
                    button1.Visible = true;
                    button2.Visible = true;
                    button3.Visible = true;

                    button1.Text = BaseSR.GetString("AbortButtonText");
                    button2.Text = BaseSR.GetString("RetryButtonText");
                    button3.Text = BaseSR.GetString("IgnoreButtonText");

                    button1.DialogResult = DialogResult.Abort;
                    button2.DialogResult = DialogResult.Retry;
                    button3.DialogResult = DialogResult.Ignore;

                    AdjustButtonPosition(3);
                    break;

                case MessageBoxButtons.OK:
                    button1.Visible = true;

                    button1.Text = BaseSR.GetString("OkayButtonText");
                    button1.DialogResult = DialogResult.OK;

                    // With a single button, OK doubles as CancelButton, so pressing Esc also
                    // returns DialogResult.OK.
                    this.CancelButton = button1;

                    AdjustButtonPosition(1);
                    break;

                case MessageBoxButtons.OKCancel:
                    button1.Visible = true;
                    button2.Visible = true;

                    button1.Text = BaseSR.GetString("OkayButtonText");
                    button2.Text = BaseSR.GetString("CancelButtonText");

                    button1.DialogResult = DialogResult.OK;
                    button2.DialogResult = DialogResult.Cancel;

                    this.CancelButton = button2;

                    AdjustButtonPosition(2);
                    break;

                case MessageBoxButtons.RetryCancel:
                    button1.Visible = true;
                    button2.Visible = true;

                    button1.Text = BaseSR.GetString("RetryButtonText");
                    button2.Text = BaseSR.GetString("CancelButtonText");

                    button1.DialogResult = DialogResult.Retry;
                    button2.DialogResult = DialogResult.Cancel;

                    this.CancelButton = button2;

                    AdjustButtonPosition(2);
                    break;

                // Like AbortRetryIgnore, YesNo sets no CancelButton and has its close command
                // disabled on Load.
                case MessageBoxButtons.YesNo:
                    button1.Visible = true;
                    button2.Visible = true;

                    button1.Text = BaseSR.GetString("YesButtonText");
                    button2.Text = BaseSR.GetString("NoButtonText");

                    button1.DialogResult = DialogResult.Yes;
                    button2.DialogResult = DialogResult.No;

                    AdjustButtonPosition(2);
                    break;

                case MessageBoxButtons.YesNoCancel:
                    button1.Visible = true;
                    button2.Visible = true;
                    button3.Visible = true;

                    button1.Text = BaseSR.GetString("YesButtonText");
                    button2.Text = BaseSR.GetString("NoButtonText");
                    button3.Text = BaseSR.GetString("CancelButtonText");

                    button1.DialogResult = DialogResult.Yes;
                    button2.DialogResult = DialogResult.No;
                    button3.DialogResult = DialogResult.Cancel;

                    // In this set Cancel is the third button, so button3 becomes the Esc target.
                    this.CancelButton = button3;

                    AdjustButtonPosition(3);
                    break;
            }

            // Button1 is given focus directly; Button2 and Button3 are instead moved to tab index
            // 0 so they come first in the tab order.
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:        
                    button1.Focus();
                    break;
                case MessageBoxDefaultButton.Button2:
                    button2.TabIndex = 0;
                    break;
                case MessageBoxDefaultButton.Button3:
                    button3.TabIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// 根据按钮个数 调整按钮的位置 使之均匀分布
        /// </summary>
        /// <param name="count">消息框中按钮的个数</param>
        private void AdjustButtonPosition(int count)
        {
            // Centres the group in panelButtons with 8-pixel gaps, treating every button as
            // button1's width: a 300-pixel panel with two 75-pixel buttons puts button1 at (300 −
            // 8 − 150) / 2 = 71 and button2 at 71 + 75 + 8 = 154. Vertical positions are kept.
            int width = panelButtons.Width; //  获得放置按钮的面板的宽度
            int n = (width - (count - 1) * 8 - button1.Width * count) / 2;  //  求得为了达到均匀分布 按钮1所在的位置

            button1.Location = new Point(n, button1.Location.Y);

            // A count of 1 moves only button1; each further button is placed one gap after the
            // previous one.
            if(count>=2)
                button2.Location = new Point(button1.Location.X + button1.Width + 8, button2.Location.Y);

            if(count==3)
                button3.Location = new Point(button2.Location.X + button2.Width + 8, button3.Location.Y);
        }

        #endregion

        /// <summary>
        /// 显示不同类型的图象
        /// </summary>
        /// <param name="icon">图象类型</param>
        /// <returns></returns>
        private Image ShowImage(MessageBoxIcon icon)
        {
            // MessageBoxIcon aliases share values with these members (Hand and Stop with Error,
            // Asterisk with Information, Exclamation with Warning), so they pick the same images.
            // Any other value falls back to the information image.
            switch (icon)
            {
                case MessageBoxIcon.Error:  //  表示错误
                    return Resources.Message_Error_32;

                case MessageBoxIcon.Information:    //  表示告知
                    return Resources.Message_Info_32;

                case MessageBoxIcon.Question:   //  表示询问
                    return Resources.Message_Help_32;

                case MessageBoxIcon.Warning: //  表示警告
                    return Resources.Message_Warning_32;

                default:
                    return Resources.Message_Info_32;
            }
        }

        /// <summary>
        /// 禁用消息框的关闭按钮
        /// </summary>
        private void CMessageBox_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has stored buttons and the window has a handle,
            // which DisableCloseButton needs to reach the system menu.
            switch (buttons)
            {
                //  只有这两种形式的消息框需要禁用关闭按钮 使该消息框一定要对用户的要求作出响应
                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.YesNo:
                    DisableCloseButton();
                    break;
            }
        }

        /// <summary>
        /// 禁用消息框的关闭按钮
        /// </summary>
        private void DisableCloseButton()
        {
            // The system menu is user32's; elsewhere (Mono on Linux) the close box stays enabled.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            // A bRevert of 0 returns the menu in use rather than restoring the default one.
            IntPtr hMenu = GetSystemMenu(Handle, 0);

            //  禁用关闭按钮
            EnableMenuItem(hMenu, SC_CLOSE, MF_DISABLED | MF_GRAYED);
        }


        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        private static DialogResult ShowCore(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The text is escaped before the form is built, so sizing measures the escaped string;
            // the using block disposes the form after ShowDialog returns the DialogResult.
            using (SimpleTextBox messageBox = new SimpleTextBox(ReplaceChar(text), caption, buttons, icon, defaultButton))
            {
                return messageBox.ShowDialog(owner);
                
            }
        }

        /// <summary>
        /// 替换掉会造成内容丢失的提示信息字符
        /// </summary>
        /// <param name="text">提示信息文本</param>
        /// <returns>替换完成的文本</returns>
        private static string ReplaceChar(string text)
        {
            // Labels treat a single & as a mnemonic prefix and hide it, so each & is doubled to
            // show literally; a null text throws here.
            return text.Replace("&", "&&");
        }

        #region 10个重载方法

        /// <summary>
        /// Every overload forwards to ShowCore. Omitted arguments default to an empty caption, an
        /// OK button, no icon and the first button as default, and overloads without an owner pass
        /// null.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return ShowCore(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return ShowCore(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return ShowCore(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return ShowCore(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowCore(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return ShowCore(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowCore(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowCore(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowCore(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowCore(owner, text, caption, buttons, icon, defaultButton);
        }

        #endregion

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Marks the clicked link as visited by finding its index in the label's collection,
			// then passes its link data to Process.Start.
			lblText.Links[lblText.Links.IndexOf(e.Link)].Visited = true;

			System.Diagnostics.Process.Start(e.Link.LinkData.ToString());

		}
    }
}
