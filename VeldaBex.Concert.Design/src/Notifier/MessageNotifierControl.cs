/*
 * Shows a notification line: a bold label with the message text and icon, followed by one link
 * label for each command in the supplied info. Init must be called before anything is shown. It
 * hides the designer-made link and builds new links through CreateLinkLabel, placing each one to
 * the right of the one before by measuring text. Clicking a built link calls that command's
 * delegate. A click on the designer link raises FireAction with the stored info's Current value.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Core.Notifier;
using DevExpress.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design.Notifier
{
    public partial class MessageNotifierControl : UserControl
    {
        /// <summary>
        /// Set by Init and read by linkContent_LinkClicked, so Init must run before that handler
        /// fires.
        /// </summary>
        MessageNotifierInfo info = null ;
        /// <summary>
        /// Overwritten by each CreateLinkLabel call, and set to null when that call's info lacks a
        /// caption or tooltip text.
        /// </summary>
        SuperToolTip superToolTip;
        internal event EventHandler FireAction;


        public MessageNotifierControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置超链接类提示消息的提示框的内容
        /// </summary>

        /// <param name="title">超级提示框的标题</param>
        /// <param name="content">超级提示框的内容</param>
        SuperToolTip GetSuperToolTip(string title, string content)
        {
            // Title item carries a 16-pixel information icon, and the body item is indented 6
            // pixels.
            SuperToolTip tip = new SuperToolTip();
            ToolTipTitleItem titleItem = new ToolTipTitleItem();
            ToolTipItem normalItem = new ToolTipItem();

            titleItem.Text = title;
            titleItem.Image = VeldaBex.Search.Presentation.
                ThemeService.Default.Theme.GetPixel16Image("Information_16");
            normalItem.LeftIndent = 6;
            normalItem.Text = content;
            tip.Items.Add(titleItem);
            tip.Items.Add(normalItem);
            return tip;
        }
        /// <summary>
        /// 更加消息请求信息显示
        /// </summary>
        /// <param name="info"></param>
        public void Init(MessageNotifierInfo info)
        {
            this.info = info;
            labelMessage.Text = info.Message;
            labelMessage.Appearance.Image = VeldaBex.Search.Presentation.ThemeService.Default.Theme.GetPixel16Image(info.MessageIcon);

            linkContent.Visible = false; 
            //判断是否有连接要显示
            bool commandShown = true; //commandShown  确定 是否 所有超链接
            // After each pass this holds the most recently placed link, which the next link is
            // measured against.
            LinkLabel firstSample = null;
            // A null or empty command list leaves only the label visible.
            if (info.CommandList != null && info.CommandList.Any())
            {
                foreach (var commandArg in info.CommandList)
                {
                    if (commandShown == true)
                    {
                        var linkLabel = CreateLinkLabel(info, commandArg);
                        using (Graphics g = this.CreateGraphics())
                        {
                            SizeF sz = g.MeasureString(info.Message, this.labelMessage.Font);
                            // Example: label at X 5 with a message measuring 100.6 pixels gives X
                            // = 5 + 100 + 26 = 131, and Y sits 3 pixels below the label's Y.
                            linkLabel.Location = new Point(this.labelMessage.Location.X + (int)sz.Width + 26,
                                this.labelMessage.Location.Y + 3);
                        }
                        firstSample = linkLabel;
                        commandShown = false;
                    }
                    else
                    {
                        var linkLabel = CreateLinkLabel(info, commandArg);
                        using (Graphics g = this.CreateGraphics())
                        {
                            SizeF sz = g.MeasureString(firstSample.Text, firstSample.Font);
                            // Example: a previous link at X 131 whose text measures 40 pixels puts
                            // this one at 131 + 40 + 6 = 177, on the same row.
                            linkLabel.Location = new Point(firstSample.Location.X + (int)sz.Width + 6, firstSample.Location.Y);
                        }
                        firstSample = linkLabel;
                    }
                }
            }

        }
        public LinkLabel CreateLinkLabel(MessageNotifierInfo info, MessageNotifierLinkCommandArgs arg)
        {

            LinkLabel link = new LinkLabel();
            link.ActiveLinkColor = Color.Blue;
            link.AutoSize = true;
            link.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            linkContent.TabStop = true;
            // The link is added to Controls here, so Init only has to position it.
            this.Controls.Add(link);
            link.Text = arg.LinkText;
            
            // The same info is passed for every link, so all links get identical tip content.
            if (!string.IsNullOrEmpty(info.Tooltip) && !string.IsNullOrEmpty(info.TooltipCaption))
            {
                superToolTip = GetSuperToolTip(info.TooltipCaption, info.Tooltip);
                toolTipController.SetSuperTip(link, superToolTip);
            }
            else
            {
                superToolTip = null;
            }
            if (arg.Command != null)
                link.LinkClicked += (sender, e) => arg.Command(link, arg);
            return link;
        }

        public void OnFireAction(object sender, EventArgs args)
        {
            if (this.FireAction != null)
            {
                this.FireAction(sender, args);
            }
        }
        private void linkContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnFireAction(sender, this.info.Current);
        }
    }
}
