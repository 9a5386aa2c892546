/*
 * Edits a list of IP exclusions in two forms: full addresses typed one per line in a rich text
 * box, and prefix entries typed as two octets into three text-box pairs and stored as "a.b.*.*".
 * The constructor sorts the incoming list by whether its third dot-separated part is "*", fills
 * the pairs and the text box, and shows or hides the advanced tab. When the form closes with OK,
 * OnFormClosing cleans and checks the list, highlights bad lines, checks the pairs and the count
 * limit, and cancels the close on failure while showing a message. The flags ip_cancel and
 * advanceIP_cancel carry validation state between the TextChanged handlers and that check, and
 * callers read the result through ExcludedIPs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{

    public class ExcludeIPSettingDialog : SageForm
    {
        /// <summary>
        /// Not const because the constructor formats the limit into it once, before the form is
        /// built.
        /// </summary>
        private string OVER_MAX_COUNT = "过滤IP个数不允许超过{0}，请删减。";
        private const string ERROR_IP = "IP排除,存在错误,请修改。";
        private const string ERROR_ADVANCEDIP = "高级IP排除,存在错误,请修改。";
        private int MaxIpCount = 30;
        private const int MaxAdvancedIPConunt = 3;
        private bool IsclearIps = false;
        /// <summary>
        /// Entries from the constructor's list whose third part is not "*"; they go into the rich
        /// text box.
        /// </summary>
        private IEnumerable<string> excluedips;
        /// <summary>
        /// Entries whose third part is "*"; they fill the txt1..txt6 pairs.
        /// </summary>
        private IEnumerable<string> excluedadvancedips;
        private System.ComponentModel.IContainer components;
        private RichTextBox rtbExcludedIPs;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PictureBox picError;
        private Panel panelError;
        private Label lblError;
        private LinkLabel llblClear3;
        private LinkLabel llblClear2;
        private LinkLabel llblClear1;
        private Label label7;
        private TextBox txt6;
        private TextBox txt4;
        private TextBox txt2;
        private TextBox txt5;
        private TextBox txt3;
        private TextBox txt1;
        private Panel palContainer;
        private Panel pnlExcludeIP_leftInfo;
        private Label label8;
        private SplitContainer sctbase;
        private DevExpress.XtraTab.XtraTabControl tctl;
        private DevExpress.XtraTab.XtraTabPage tabPageExcludeIP;
        private DevExpress.XtraTab.XtraTabPage tabPageADExcludeIP;
        private SplitContainer sctADExcludeIP;
        private SplitContainer sctExcludeIP;
        private SplitContainer sctControlArea;
        private Label label3;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label1;
        private Label lblDesc;
        private Label label2;

        /// <summary>
        /// Set during OnFormClosing when a line fails validation or the line count exceeds
        /// MaxIpCount.
        /// </summary>
        private bool ip_cancel = false;
        /// <summary>
        /// Shared by both TextChanged handlers and ValidateAdvancedIps, so the most recent edit or
        /// check decides its value.
        /// </summary>
        private bool advanceIP_cancel = false;

        public ExcludeIPSettingDialog(IEnumerable<string> excludedIPs,int maxIpCount, bool showAdvancedIPPag)
        {
            this.MaxIpCount = maxIpCount;
            // The message must be formatted here, because the closing check uses it as it stands.
            this.OVER_MAX_COUNT = string.Format(this.OVER_MAX_COUNT, maxIpCount);
            // ApplyResource and InitControl touch controls, so they must run after
            // InitializeComponent creates them.
            InitializeComponent();
            ApplyResource();
            if (showAdvancedIPPag)
            {
                // Index 1 is tabPageADExcludeIP, the second page added to tctl.
                this.tctl.TabPages[1].PageVisible = true;
            }
            else
            {
                this.tctl.TabPages[1].PageVisible = false;
            }
            InitControl(excludedIPs);
        }

        /// <summary>
        /// Uses a limit of 20 and hides the advanced tab.
        /// </summary>
        public ExcludeIPSettingDialog(IEnumerable<string> excludedIPs)
            : this(excludedIPs, 20,false)
        {

        }


        private void InitControl(IEnumerable<string> excludedIPs)
        {
            string tempip= string.Empty;
            if (excludedIPs != null && excludedIPs.Any())
            {
                // Every entry must have at least three dot-separated parts, or indexing [2]
                // throws; for example "203.0.*.*" splits into "203", "0", "*", "*" and counts as
                // advanced.
                excluedadvancedips=excludedIPs.Where(p => p.Split('.')[2].ToString() == "*");
                excluedips = excludedIPs.Where(p => p.Split('.')[2].ToString() != "*");
                //高级IP排除
                if (excluedadvancedips != null&&excluedadvancedips.Any())
                {
                    int cur = 1;
                    foreach (string ips in excluedadvancedips)
                    {
                        string[] strIp=ips.Split('.');
                        // Entry n fills txt(2n-1) and txt(2n): the first goes to txt1/txt2, the
                        // third to txt5/txt6; a fourth advanced entry would find no txt7, and
                        // indexing [0] on the empty result throws.
                        this.Controls.Find("txt" + (cur * 2 - 1).ToString(), true)[0].Text = strIp[0].ToString();
                        this.Controls.Find("txt" + (cur * 2).ToString(), true)[0].Text = strIp[1].ToString();
                        cur++;
                    }
                }
                //IP排除
                if (excluedips != null && excluedips.Any())
                {
                    tempip = string.Join(Environment.NewLine, excluedips.ToArray());
                }
                // Setting the text raises no TextChanged on the pair boxes, but setting the txt
                // boxes above does, so they are already coloured by their validators.
                rtbExcludedIPs.AppendText(tempip);
                

            }
            this.picError.Image = VeldaBex.Concert.Static.Properties.Resources.Error_16;
            this.panelError.Visible = false;
        }

        private void ApplyResource()
        {
            this.Text = SR.GetString("Controls_ExcludedIPsForm_Title");
            this.lblDesc.Text = SR.GetString("Controls_ExcludedIPsForm_Desc", MaxIpCount);
            this.btnOK.Text = SR.GetString("Controls_OK");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
            this.sctbase.IsSplitterFixed = true;
            this.sctExcludeIP.IsSplitterFixed = true;
            this.sctControlArea.IsSplitterFixed = true;
            this.sctADExcludeIP.IsSplitterFixed = true;

        }

        /// <summary>
        /// 去除空行的IP串
        /// </summary>
        public string OriginalExcludIP
        {
            // Strips only leading and trailing newlines and spaces; blank lines inside the text
            // remain.
            get { return this.rtbExcludedIPs.Text.Trim(new char[] { '\n', ' ' }); }
        }

        public string[] ExcludedIPs
        {
            get
            {
                return GetExcludedIPs();
            }
        }

        /// <summary>
        /// 获取IP排除地址和高级IP排除地址
        /// </summary>
        /// <returns></returns>
        private string[] GetExcludedIPs()
        {
            List<string> excludedIPs = new List<string>();
            //获取ip编辑框中的ip
            foreach (string ip in rtbExcludedIPs.Lines)
            {
                if (string.Compare(ip, string.Empty, StringComparison.InvariantCultureIgnoreCase) != 0)
                    excludedIPs.Add(ip);
            }
            //添加高级IP排除编辑框中的ip
            GetExcludedAdvancedIPs(excludedIPs);
            if (excludedIPs.Count != 0)
            {
                return excludedIPs.Distinct().ToArray();
            }
            return null;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            panelError.Visible = false;
            // Validation runs only for OK; Cancel closes without any checks.
            if (DialogResult == DialogResult.OK)
            {
                #region IP排除规则验证
                //ip排除是否符合规则
                rtbExcludedIPs.SelectionColor = Color.Red;
                rtbExcludedIPs.SelectionFont = new Font(rtbExcludedIPs.Font, System.Drawing.FontStyle.Bold);
                int iStart = 0;
                int iCount = 0;
                ip_cancel = false;
                // Rewrites the box as trimmed, non-blank, distinct lines, so the offsets below
                // match the cleaned text.
                rtbExcludedIPs.Lines = rtbExcludedIPs.Lines.Where(p => !string.IsNullOrEmpty(p.Trim())).Select(p => p.Trim()).Distinct().ToArray();

                foreach (string ip in rtbExcludedIPs.Lines)
                {

                    iStart = iCount;
                    iCount += ip.Length + 1;
                    if (!string.IsNullOrEmpty(ip))
                    {
                        if (!PhoenixObjectEditingUtils.ValidateIP(ip))
                        {
                            rtbExcludedIPs.Select(iStart, ip.Length);
                            rtbExcludedIPs.SelectionColor = Color.Red;
                            rtbExcludedIPs.SelectionFont = new Font(rtbExcludedIPs.Font, System.Drawing.FontStyle.Bold);
                            ip_cancel = true;
                        }
                        else
                        {
                            rtbExcludedIPs.Select(iStart, ip.Length);
                            // Valid lines are reset so that red bold from an earlier failed
                            // attempt does not stay.
                            rtbExcludedIPs.SelectionColor = this.ForeColor;
                            rtbExcludedIPs.SelectionFont = this.Font;
                        }
                    }
                }
                if (rtbExcludedIPs.Lines.Length == 0)
                    ip_cancel = false;
                #endregion
                ValidateAdvancedIps();//检查高级IP排除是否符合规则

                #region 高级IP排除验证
                //高级IP排除是否符合规则
                if (advanceIP_cancel)
                {
                    // When both checks fail, ERROR_IP below overwrites this text, so only the list
                    // error is shown.
                    lblError.Text = ERROR_ADVANCEDIP;
                    this.panelError.Visible = true;
                }
                #endregion
                //IP排除数量符合规则
                if (ip_cancel)
                {
                    lblError.Text = ERROR_IP;
                    this.panelError.Visible = true;
                }
                else
                {
                    // The count limit is checked only when every line is well formed.
                    if (rtbExcludedIPs.Lines.Count(ip => !string.IsNullOrEmpty(ip)) > MaxIpCount)
                    {
                        ip_cancel = true;
                        lblError.Text = OVER_MAX_COUNT;
                        this.panelError.Visible = true;
                    }
                }

                // Cancelling keeps the dialog open so the user can correct the highlighted input.
                e.Cancel = ip_cancel || advanceIP_cancel;
            }
            base.OnFormClosing(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {

            base.OnClosing(e);
            // VerifyInputRational returns true, so this override never adds a cancel of its own.
            if (!VerifyInputRational())
            {
                e.Cancel = true;
            }

        }

        private bool VerifyInputRational()
        {
            return true;
        }

        private void rtbExcludedIPs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                try
                {
                    IDataObject iData = Clipboard.GetDataObject();

                    if (iData.GetDataPresent(DataFormats.StringFormat))
                    {
                        // Marks the key as handled so the control's own paste does not run as well
                        // as the one below.
                        e.Handled = true;

                        string copiedStringToGo = (string)Clipboard.GetData(DataFormats.StringFormat);

                        // Replaces the clipboard with only its plain-string form, so Paste inserts
                        // unformatted text; the clipboard keeps only that format afterwards.
                        // Exceptions are swallowed, and no paste then happens.
                        Clipboard.Clear();
                        Clipboard.SetData(DataFormats.StringFormat, copiedStringToGo);
                        rtbExcludedIPs.Paste();
                    }
                }
                catch { }

            }

        }

        private void ValidateAdvancedIps()
        {

            List<string> ips = new List<string>();
            // A pair counts when either box has text, unlike GetExcludedAdvancedIPs, which needs
            // both; a half-filled pair such as "10" and "" is checked as "10..*.*".
            if (txt1.Text != "" || txt2.Text != "")
            {
                ips.Add(txt1.Text + "." + txt2.Text + ".*.*");
            }
            if (txt3.Text != "" || txt4.Text != "")
            {
                ips.Add(txt3.Text + "." + txt4.Text + ".*.*");
            }
            if (txt5.Text != "" || txt6.Text != "")
            {
                ips.Add(txt5.Text + "." + txt6.Text + ".*.*");
            }
            if (ips.Count > 0)
            {
                foreach (var ip in ips)
                {
                    if (!PhoenixObjectEditingUtils.ValidateAdvanceIP(ip))
                    {
                        // Only ever sets the flag; it becomes false again only in the TextChanged
                        // handlers.
                        advanceIP_cancel = true;
                    }
                }


            }
        }

        /// <summary>
        /// Wired to txt1, txt3 and txt5. An empty box counts as valid, restores the normal look and
        /// clears the shared flag.
        /// </summary>
        private void Text_ValidateAdvancedIps_start(object sender, EventArgs e)
        {
            TextBox tbx = sender as TextBox;
            if (tbx.Text != "")
            {
                if (!PhoenixObjectEditingUtils.ValidateAdvanceIP_Start(tbx.Text))
                {
                    tbx.BackColor = System.Drawing.Color.Red;
                    tbx.Font = new Font(rtbExcludedIPs.Font, System.Drawing.FontStyle.Bold);
                    advanceIP_cancel = true;
                    return;
                }
            }
            tbx.BackColor = System.Drawing.Color.White;
            tbx.Font = this.Font;
            advanceIP_cancel = false;
        }

        /// <summary>
        /// Wired to txt2, txt4 and txt6, and checked with the end-octet rule; otherwise it behaves
        /// the same as the start handler.
        /// </summary>
        private void Text_ValidateAdvancedIps_end(object sender, EventArgs e)
        {
            TextBox tbx = sender as TextBox;
            if (tbx.Text != "")
            {
                if (!PhoenixObjectEditingUtils.ValidateAdvanceIP_End(tbx.Text))
                {
                    tbx.BackColor = System.Drawing.Color.Red;
                    tbx.Font = new Font(rtbExcludedIPs.Font, System.Drawing.FontStyle.Bold);
                    advanceIP_cancel = true;
                    return;
                }
            }
            tbx.BackColor = System.Drawing.Color.White;
            tbx.Font = this.Font;
            advanceIP_cancel = false;
        }

        private void ClearAdvancedIps(object senders, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel tbx = senders as LinkLabel;
            // Matches the Tag set in InitializeComponent. Clearing the boxes raises TextChanged,
            // which restores their colours and resets advanceIP_cancel.
            switch (tbx.Tag.ToString())
            {
                case "Clear1":
                    txt1.Text = txt2.Text = "";
                    break;
                case "Clear2":
                    txt3.Text = txt4.Text = "";
                    break;
                case "Clear3":
                    txt5.Text = txt6.Text = "";
                    break;
                default:
                    return;
            }
        }

        private void GetExcludedAdvancedIPs(IList<string> ips)
        {
            // Only pairs with both boxes filled are appended, in order txt1/txt2, txt3/txt4,
            // txt5/txt6.
            if (!string.IsNullOrEmpty(txt1.Text) && !string.IsNullOrEmpty(txt2.Text) && txt1.Text != "" && txt2.Text != "")
            {
                ips.Add(txt1.Text + "." + txt2.Text +".*.*");
            }
            if (!string.IsNullOrEmpty(txt3.Text) && !string.IsNullOrEmpty(txt4.Text) && txt3.Text != "" && txt4.Text != "")
            {
                ips.Add(txt3.Text + "." + txt4.Text + ".*.*");
            }
            if (!string.IsNullOrEmpty(txt5.Text) && !string.IsNullOrEmpty(txt6.Text) && txt5.Text != "" && txt6.Text != "")
            {
                ips.Add(txt5.Text + "." + txt6.Text + ".*.*");
            }
        }

        #region Finalize code in ide

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Builds the layout and wires the events: txt1, txt3 and txt5 to the start validator,
        /// txt2, txt4 and txt6 to the end validator, the three links to ClearAdvancedIps, and
        /// Ctrl+V on the rich text box. btnOK and btnCancel carry DialogResult values, so clicking
        /// either closes the form and drives OnFormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            rtbExcludedIPs = new System.Windows.Forms.RichTextBox();
            pnlExcludeIP_leftInfo = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            palContainer = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            txt2 = new System.Windows.Forms.TextBox();
            llblClear3 = new System.Windows.Forms.LinkLabel();
            txt3 = new System.Windows.Forms.TextBox();
            txt5 = new System.Windows.Forms.TextBox();
            llblClear2 = new System.Windows.Forms.LinkLabel();
            txt1 = new System.Windows.Forms.TextBox();
            llblClear1 = new System.Windows.Forms.LinkLabel();
            label7 = new System.Windows.Forms.Label();
            txt4 = new System.Windows.Forms.TextBox();
            txt6 = new System.Windows.Forms.TextBox();
            panelError = new System.Windows.Forms.Panel();
            lblError = new System.Windows.Forms.Label();
            picError = new System.Windows.Forms.PictureBox();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            sctbase = new System.Windows.Forms.SplitContainer();
            tctl = new DevExpress.XtraTab.XtraTabControl();
            tabPageExcludeIP = new DevExpress.XtraTab.XtraTabPage();
            sctADExcludeIP = new System.Windows.Forms.SplitContainer();
            lblDesc = new System.Windows.Forms.Label();
            tabPageADExcludeIP = new DevExpress.XtraTab.XtraTabPage();
            sctExcludeIP = new System.Windows.Forms.SplitContainer();
            label2 = new System.Windows.Forms.Label();
            sctControlArea = new System.Windows.Forms.SplitContainer();
            pnlExcludeIP_leftInfo.SuspendLayout();
            palContainer.SuspendLayout();
            panelError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picError)).BeginInit();
            sctbase.Panel1.SuspendLayout();
            sctbase.Panel2.SuspendLayout();
            sctbase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tctl)).BeginInit();
            tctl.SuspendLayout();
            tabPageExcludeIP.SuspendLayout();
            sctADExcludeIP.Panel1.SuspendLayout();
            sctADExcludeIP.Panel2.SuspendLayout();
            sctADExcludeIP.SuspendLayout();
            tabPageADExcludeIP.SuspendLayout();
            sctExcludeIP.Panel1.SuspendLayout();
            sctExcludeIP.Panel2.SuspendLayout();
            sctExcludeIP.SuspendLayout();
            sctControlArea.Panel1.SuspendLayout();
            sctControlArea.Panel2.SuspendLayout();
            sctControlArea.SuspendLayout();
            SuspendLayout();
            // 
            // rtbExcludedIPs
            // 
            rtbExcludedIPs.AcceptsTab = true;
            rtbExcludedIPs.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            rtbExcludedIPs.Location = new System.Drawing.Point(26, 0);
            rtbExcludedIPs.Margin = new System.Windows.Forms.Padding(0);
            rtbExcludedIPs.Name = "rtbExcludedIPs";
            rtbExcludedIPs.ScrollBars = (System.Windows.Forms.RichTextBoxScrollBars)((System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical | System.Windows.Forms.RichTextBoxScrollBars.ForcedHorizontal));
            rtbExcludedIPs.Size = new System.Drawing.Size(288, 179);
            rtbExcludedIPs.TabIndex = 0;
            rtbExcludedIPs.Text = "";
            rtbExcludedIPs.KeyDown += new System.Windows.Forms.KeyEventHandler(rtbExcludedIPs_KeyDown);
            // 
            // pnlExcludeIP_leftInfo
            // 
            pnlExcludeIP_leftInfo.BackColor = System.Drawing.Color.Transparent;
            pnlExcludeIP_leftInfo.Controls.Add(label8);
            pnlExcludeIP_leftInfo.Dock = System.Windows.Forms.DockStyle.Right;
            pnlExcludeIP_leftInfo.Location = new System.Drawing.Point(317, 0);
            pnlExcludeIP_leftInfo.Name = "pnlExcludeIP_leftInfo";
            pnlExcludeIP_leftInfo.Size = new System.Drawing.Size(195, 204);
            pnlExcludeIP_leftInfo.TabIndex = 1;
            // 
            // label8
            // 
            label8.Dock = System.Windows.Forms.DockStyle.Fill;
            label8.Location = new System.Drawing.Point(0, 0);
            label8.Name = "label8";
            label8.Padding = new System.Windows.Forms.Padding(10);
            label8.Size = new System.Drawing.Size(195, 204);
            label8.TabIndex = 0;
            label8.Text = "小提示:      \r\n\r\n您可将IP地址的最后一段设为*, \r\n以屏蔽一段地址内的广告展现.  \r\n\r\n例如:   \r\n\r\n203.0.113.3   \r\n\r\n203.0.113.*    ";
            // 
            // palContainer
            // 
            palContainer.BackColor = System.Drawing.Color.Transparent;
            palContainer.Controls.Add(label6);
            palContainer.Controls.Add(label5);
            palContainer.Controls.Add(label4);
            palContainer.Controls.Add(label1);
            palContainer.Controls.Add(label3);
            palContainer.Controls.Add(txt2);
            palContainer.Controls.Add(llblClear3);
            palContainer.Controls.Add(txt3);
            palContainer.Controls.Add(txt5);
            palContainer.Controls.Add(llblClear2);
            palContainer.Controls.Add(txt1);
            palContainer.Controls.Add(llblClear1);
            palContainer.Controls.Add(label7);
            palContainer.Controls.Add(txt4);
            palContainer.Controls.Add(txt6);
            palContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            palContainer.Location = new System.Drawing.Point(0, 0);
            palContainer.Name = "palContainer";
            palContainer.Size = new System.Drawing.Size(512, 202);
            palContainer.TabIndex = 15;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(147, 107);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(67, 25);
            label6.TabIndex = 21;
            label6.Text = ". * . *";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(147, 56);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(67, 25);
            label5.TabIndex = 20;
            label5.Text = ". * . *";
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(70, 107);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(23, 33);
            label4.TabIndex = 19;
            label4.Text = ".";
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(70, 56);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(23, 33);
            label1.TabIndex = 18;
            label1.Text = ".";
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(69, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(23, 33);
            label3.TabIndex = 17;
            label3.Text = ".";
            // 
            // txt2
            // 
            txt2.Location = new System.Drawing.Point(92, 11);
            txt2.Name = "txt2";
            txt2.Size = new System.Drawing.Size(49, 22);
            txt2.TabIndex = 1;
            txt2.Tag = "1";
            txt2.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_end);
            // 
            // llblClear3
            // 
            llblClear3.AutoSize = true;
            llblClear3.Font = new System.Drawing.Font("Tahoma", 15.75F);
            llblClear3.Location = new System.Drawing.Point(223, 107);
            llblClear3.Name = "llblClear3";
            llblClear3.Size = new System.Drawing.Size(54, 25);
            llblClear3.TabIndex = 14;
            llblClear3.TabStop = true;
            llblClear3.Tag = "Clear3";
            llblClear3.Text = "清空";
            llblClear3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ClearAdvancedIps);
            // 
            // txt3
            // 
            txt3.Location = new System.Drawing.Point(11, 56);
            txt3.Name = "txt3";
            txt3.Size = new System.Drawing.Size(49, 22);
            txt3.TabIndex = 2;
            txt3.Tag = "2";
            txt3.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_start);
            // 
            // txt5
            // 
            txt5.Location = new System.Drawing.Point(11, 107);
            txt5.Name = "txt5";
            txt5.Size = new System.Drawing.Size(49, 22);
            txt5.TabIndex = 4;
            txt5.Tag = "3";
            txt5.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_start);
            // 
            // llblClear2
            // 
            llblClear2.AutoSize = true;
            llblClear2.Font = new System.Drawing.Font("Tahoma", 15.75F);
            llblClear2.Location = new System.Drawing.Point(223, 56);
            llblClear2.Name = "llblClear2";
            llblClear2.Size = new System.Drawing.Size(54, 25);
            llblClear2.TabIndex = 13;
            llblClear2.TabStop = true;
            llblClear2.Tag = "Clear2";
            llblClear2.Text = "清空";
            llblClear2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ClearAdvancedIps);
            // 
            // txt1
            // 
            txt1.Location = new System.Drawing.Point(11, 11);
            txt1.Name = "txt1";
            txt1.Size = new System.Drawing.Size(49, 22);
            txt1.TabIndex = 0;
            txt1.Tag = "1";
            txt1.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_start);
            // 
            // llblClear1
            // 
            llblClear1.AutoSize = true;
            llblClear1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            llblClear1.Location = new System.Drawing.Point(223, 8);
            llblClear1.Name = "llblClear1";
            llblClear1.Size = new System.Drawing.Size(54, 25);
            llblClear1.TabIndex = 12;
            llblClear1.TabStop = true;
            llblClear1.Tag = "Clear1";
            llblClear1.Text = "清空";
            llblClear1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(ClearAdvancedIps);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(147, 11);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(67, 25);
            label7.TabIndex = 11;
            label7.Text = ". * . *";
            // 
            // txt4
            // 
            txt4.Location = new System.Drawing.Point(93, 56);
            txt4.Name = "txt4";
            txt4.Size = new System.Drawing.Size(49, 22);
            txt4.TabIndex = 3;
            txt4.Tag = "2";
            txt4.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_end);
            // 
            // txt6
            // 
            txt6.Location = new System.Drawing.Point(93, 107);
            txt6.Name = "txt6";
            txt6.Size = new System.Drawing.Size(49, 22);
            txt6.TabIndex = 5;
            txt6.Tag = "3";
            txt6.TextChanged += new System.EventHandler(Text_ValidateAdvancedIps_end);
            // 
            // panelError
            // 
            panelError.Controls.Add(lblError);
            panelError.Controls.Add(picError);
            panelError.Dock = System.Windows.Forms.DockStyle.Fill;
            panelError.Location = new System.Drawing.Point(0, 0);
            panelError.Name = "panelError";
            panelError.Size = new System.Drawing.Size(324, 31);
            panelError.TabIndex = 2;
            // 
            // lblError
            // 
            lblError.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Bottom);
            lblError.AutoSize = true;
            lblError.Location = new System.Drawing.Point(29, 7);
            lblError.Name = "lblError";
            lblError.Size = new System.Drawing.Size(0, 14);
            lblError.TabIndex = 2;
            // 
            // picError
            // 
            picError.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Bottom);
            picError.Location = new System.Drawing.Point(9, 8);
            picError.Margin = new System.Windows.Forms.Padding(0);
            picError.Name = "picError";
            picError.Size = new System.Drawing.Size(16, 16);
            picError.TabIndex = 1;
            picError.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Bottom);
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(116, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消(&C)";
            // 
            // btnOK
            // 
            btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
            | System.Windows.Forms.AnchorStyles.Bottom);
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(26, 0);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(80, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定(&O)";
            // 
            // sctbase
            // 
            sctbase.BackColor = System.Drawing.Color.FromArgb(228, 230, 235);
            sctbase.Dock = System.Windows.Forms.DockStyle.Fill;
            sctbase.Location = new System.Drawing.Point(0, 0);
            sctbase.Name = "sctbase";
            sctbase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sctbase.Panel1
            // 
            sctbase.Panel1.Controls.Add(tctl);
            // 
            // sctbase.Panel2
            // 
            sctbase.Panel2.Controls.Add(sctControlArea);
            sctbase.Size = new System.Drawing.Size(533, 304);
            sctbase.SplitterDistance = 269;
            sctbase.TabIndex = 16;
            // 
            // tctl
            // 
            tctl.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            tctl.Location = new System.Drawing.Point(9, 3);
            tctl.Name = "tctl";
            tctl.SelectedTabPage = tabPageExcludeIP;
            tctl.Size = new System.Drawing.Size(518, 264);
            tctl.TabIndex = 17;
            tctl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageExcludeIP, tabPageADExcludeIP });
            // 
            // tabPageExcludeIP
            // 
            tabPageExcludeIP.Controls.Add(sctADExcludeIP);
            tabPageExcludeIP.Name = "tabPageExcludeIP";
            tabPageExcludeIP.Size = new System.Drawing.Size(512, 237);
            tabPageExcludeIP.Text = "IP排除";
            // 
            // sctADExcludeIP
            // 
            sctADExcludeIP.Dock = System.Windows.Forms.DockStyle.Fill;
            sctADExcludeIP.Location = new System.Drawing.Point(0, 0);
            sctADExcludeIP.Name = "sctADExcludeIP";
            sctADExcludeIP.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sctADExcludeIP.Panel1
            // 
            sctADExcludeIP.Panel1.Controls.Add(lblDesc);
            // 
            // sctADExcludeIP.Panel2
            // 
            sctADExcludeIP.Panel2.Controls.Add(rtbExcludedIPs);
            sctADExcludeIP.Panel2.Controls.Add(pnlExcludeIP_leftInfo);
            sctADExcludeIP.Size = new System.Drawing.Size(512, 237);
            sctADExcludeIP.SplitterDistance = 29;
            sctADExcludeIP.TabIndex = 17;
            // 
            // lblDesc
            // 
            lblDesc.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            lblDesc.BackColor = System.Drawing.Color.Transparent;
            lblDesc.Location = new System.Drawing.Point(0, 0);
            lblDesc.Name = "lblDesc";
            lblDesc.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            lblDesc.Size = new System.Drawing.Size(491, 35);
            lblDesc.TabIndex = 2;
            lblDesc.Text = "您最多可以输入30个IP地址,每个地址一行.";
            // 
            // tabPageADExcludeIP
            // 
            tabPageADExcludeIP.Controls.Add(sctExcludeIP);
            tabPageADExcludeIP.Name = "tabPageADExcludeIP";
            tabPageADExcludeIP.Size = new System.Drawing.Size(512, 237);
            tabPageADExcludeIP.Text = "高级IP排除";
            // 
            // sctExcludeIP
            // 
            sctExcludeIP.Dock = System.Windows.Forms.DockStyle.Fill;
            sctExcludeIP.Location = new System.Drawing.Point(0, 0);
            sctExcludeIP.Name = "sctExcludeIP";
            sctExcludeIP.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sctExcludeIP.Panel1
            // 
            sctExcludeIP.Panel1.Controls.Add(label2);
            // 
            // sctExcludeIP.Panel2
            // 
            sctExcludeIP.Panel2.Controls.Add(palContainer);
            sctExcludeIP.Size = new System.Drawing.Size(512, 237);
            sctExcludeIP.SplitterDistance = 31;
            sctExcludeIP.TabIndex = 18;
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Location = new System.Drawing.Point(0, 0);
            label2.Name = "label2";
            label2.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            label2.Size = new System.Drawing.Size(512, 31);
            label2.TabIndex = 2;
            label2.Text = "您最多可以设置3个高级IP排除地址.";
            // 
            // sctControlArea
            // 
            sctControlArea.Dock = System.Windows.Forms.DockStyle.Fill;
            sctControlArea.Location = new System.Drawing.Point(0, 0);
            sctControlArea.Name = "sctControlArea";
            // 
            // sctControlArea.Panel1
            // 
            sctControlArea.Panel1.Controls.Add(panelError);
            // 
            // sctControlArea.Panel2
            // 
            sctControlArea.Panel2.Controls.Add(btnCancel);
            sctControlArea.Panel2.Controls.Add(btnOK);
            sctControlArea.Size = new System.Drawing.Size(533, 31);
            sctControlArea.SplitterDistance = 324;
            sctControlArea.TabIndex = 17;
            // 
            // ExcludeIPSettingDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(533, 304);
            Controls.Add(sctbase);
            Font = new System.Drawing.Font("Tahoma", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExcludeIPSettingDialog";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "IP排除列表";
            pnlExcludeIP_leftInfo.ResumeLayout(false);
            palContainer.ResumeLayout(false);
            palContainer.PerformLayout();
            panelError.ResumeLayout(false);
            panelError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picError)).EndInit();
            sctbase.Panel1.ResumeLayout(false);
            sctbase.Panel2.ResumeLayout(false);
            sctbase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tctl)).EndInit();
            tctl.ResumeLayout(false);
            tabPageExcludeIP.ResumeLayout(false);
            sctADExcludeIP.Panel1.ResumeLayout(false);
            sctADExcludeIP.Panel2.ResumeLayout(false);
            sctADExcludeIP.ResumeLayout(false);
            tabPageADExcludeIP.ResumeLayout(false);
            sctExcludeIP.Panel1.ResumeLayout(false);
            sctExcludeIP.Panel2.ResumeLayout(false);
            sctExcludeIP.ResumeLayout(false);
            sctControlArea.Panel1.ResumeLayout(false);
            sctControlArea.Panel2.ResumeLayout(false);
            sctControlArea.ResumeLayout(false);
            ResumeLayout(false);

        }

    }
}
