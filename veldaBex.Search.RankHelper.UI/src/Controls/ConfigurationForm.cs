/*
 * Runs a domain settings dialog for one task. A tree on the left lists two setting rows, and the
 * right panel shows the page for the focused row. Each page is built the first time its row gets
 * focus and is then kept on that row's SettingItem. OnLoad fills settingList and wires the focus
 * and OK handlers. When OK is pressed, Save first runs CheckData, which compares competitor
 * domains and names against the own domains, the account's main domains, the account user name and
 * the own-domain alias. Only after that does Save validate and save each page that was opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.RankHelper.Management;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Search.Presentation.Controls;
using System.Linq;
using DevExpress.XtraEditors;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// One dialog per task. The task is passed to every page it creates, and its AccountID drives
    /// the stored-domain lookups in CheckData.
    /// </summary>
    public class ConfigurationForm : SageForm
    {
        /// <summary>
        /// Null until OnLoad runs InitializeData. Through its items, it also holds every page
        /// created so far.
        /// </summary>
        private List<SettingItem> settingList;
        /// <summary>
        /// Set by the constructor and never replaced.
        /// </summary>
        private TaskEntity _task;
        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl panelRight;
        private PanelControl panelLeft;
        private TreeList treeList;
        private TreeListColumn treeListColName;
        private TreeListColumn treeListColId;

        /// <summary>
        /// This is true only when the focused node is the own-domain item (ItemId 2). It is false
        /// before the data has been loaded.
        /// </summary>
        public bool IsAdvertiserSettingNodeFocused
        {
            get
            {
                bool result=false;
                if (settingList!=null)
                {
                    TreeListNode focusNode =  treeList.FocusedNode;
                    if (focusNode != null)
                    {
                        SettingItem item= treeList.GetDataRecordByNode(focusNode) as SettingItem;
                        if (item!=null && item.ItemId==2)
                        {
                            result = true;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// InitializeComponent only builds controls. Data and handlers are added in OnLoad, so the
        /// tree is empty until the form loads.
        /// </summary>
        public ConfigurationForm(TaskEntity task)
        {
            _task = task;
            InitializeComponent();
        }
        /// <summary>
        /// 事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitializeData();
        }


        private void InitializeData()
        {
            // The ids matter: 1 builds the competitor page and 2 builds the own-domain page in
            // TreeList_AfterFocusNode. IsAdvertiserSettingNodeFocused also tests for 2.
            settingList = new List<SettingItem>();
            settingList.Add(new SettingItem { ItemId = 1, DisplayName = "设置竞争对手域名" });
            settingList.Add(new SettingItem { ItemId = 2, DisplayName = "设置自身域名" });
            // The handler is attached before the data source and focus are set. Setting the
            // initial focus then creates and shows that node's page.
            treeList.FocusedNodeChanged += TreeList_AfterFocusNode;
            treeList.DataSource = settingList;
            // After load, only the focused row has a page. The other row's ContentControl stays
            // null until it is clicked, and CheckData falls back or skips checks on that basis.
            treeList.FocusedNode = treeList.Nodes.LastNode;
            // btnOK has no DialogResult of its own, so the dialog closes on OK only when Save sets
            // DialogResult and calls Close.
            btnOK.Click += Save;
            
        }

        /// <summary>
        /// Handles OK. It runs CheckData, then walks settingList in order, validating each opened
        /// page and saving it if it changed.
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            try
            {
                // The cross-page checks run before each page's own validation. A conflict stops
                // the save before anything is written.
                if (!CheckData())
                    return;
                foreach (SettingItem item in settingList)
                {
                    // Rows whose page was never created have nothing to validate or save and are
                    // skipped.
                    if (null != item.ContentControl)
                    {
                        if ((item.ContentControl as ISettingBase).ValidateData())
                        {
                            // A page is written only when its content has changed.
                            if ((item.ContentControl as ISettingBase).CheckIsChange())
                            {
                                (item.ContentControl as ISettingBase).Save();
                            }
                        }
                        else
                        {
                            // When a page fails validation, the dialog stays open. Pages earlier
                            // in settingList have already been saved by this point.
                            return;
                        }
                    }

                }
                // OK lets the caller tell a completed save from Cancel, which closes with
                // DialogResult.Cancel through btnCancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Exception exception = DomainUtils.HandleException(FindForm(), ex);
                // The exception is rethrown only when HandleException returns non-null.
                if (exception != null)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns false after showing one error message for the first conflict found. Checks run
        /// in this order: account main domains, own domains, advertiser name, own-domain alias.
        /// </summary>
        private bool CheckData()
        {
            List<string> advertisterDomains = null;
            List<string> competitorDomains = null;
            List<string> competitorNameList=null;
            PhoenixAccountCookie _cookie = PhoenixAccountCookie.GetSingleAccountCookie();
            // With no cookie, advertiserName is empty, and the name check then looks for an empty
            // competitor name.
            string advertiserName = _cookie != null ? _cookie.BaiduAccount.UserName : string.Empty;
            string advertisterDomainAlias = string.Empty;
            foreach (SettingItem item in settingList)
            {
                if (item.ContentControl is CompetitorSettingControl)
                {
                    // The page's domains are lower-cased into a new list; the comparisons below
                    // also ignore case.
                    competitorDomains = (item.ContentControl as CompetitorSettingControl).CompetitorDomainList.Select(c => { return c.ToLower(); }).ToList();
                    // Names are kept as entered and lower-cased only at comparison time.
                    competitorNameList = (item.ContentControl as CompetitorSettingControl).CompetitorNameList;
                }
                else if (item.ContentControl is AdvertiserSettingControl)
                {
                    advertisterDomains = (item.ContentControl as AdvertiserSettingControl).AdvertiserDomainList.Select(c => { return c.ToLower(); }).ToList();
                    advertisterDomainAlias = (item.ContentControl as AdvertiserSettingControl).AdvertiserDomainAlias;
                }

            }
            // If the own-domain page was never opened, its list comes from the stored domains of
            // Type 0.
            if (advertisterDomains == null)
            {
                // Stored domains are lower-cased the same way as the page lists.
                advertisterDomains = RankHelperBusiness.Default.GetDomains(_task.AccountID).Where(d => d.Type == 0).Select(d => { return d.Domain.ToLower(); }).ToList();
            }
            // Domain and alias checks run only when the competitor page has been opened. Otherwise
            // competitorDomains stays null and the save passes this step.
            if (advertisterDomains != null && competitorDomains != null)
            {
                int repeatAmountToMainDomainPair = advertisterDomains.Count(c => competitorDomains.Exists(a =>
                                                                                                                                string.Compare(a.StartsWith("www.") ? a : "www." + a,
                                                                                                                                               c.StartsWith("www.") ? c : "www." + c,
                                                                                                                                               true) == 0));
                // This counts the same matching pairs as the previous count, but from the
                // competitor side. A save is stopped if either count is non-zero.
                int repeatAmountToAlias = competitorDomains.Count(c => advertisterDomains.Exists(a =>
                                                                                                                                string.Compare(a.StartsWith("www.") ? a : "www." + a,
                                                                                                                                               c.StartsWith("www.") ? c : "www." + c,
                                                                                                                                               true) == 0));
                // These are the account's main domains. A null result is treated as an empty list,
                // so this check then finds nothing.
                string[] accountOpenDomains = RankHelperBusiness.Default.GetMainDomains(_task.AccountID) ?? new string[] {};
                int repeatAmountToDomain = competitorDomains.Count(c => accountOpenDomains.ToList().Exists(a =>
                                                                                                                             string.Compare(a.StartsWith("www.") ? a : "www." + a,
                                                                                                                                            c.StartsWith("www.") ? c : "www." + c,
                                                                                                                                           true) == 0));
                // This check is reported first, so a domain that is both a main domain and an own
                // domain shows the main-domain message.
                if (repeatAmountToDomain>0)
                {
                    SimpleMessageBox.Show("竞争对手域名和自身主域名不能重复！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                if (repeatAmountToMainDomainPair != 0 || repeatAmountToAlias != 0)
                {
                    SimpleMessageBox.Show("竞争对手域名和自身域名不能重复！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                // This check and the next one compare names lower-cased, so "ABC" matches "abc".
                if (competitorNameList.Select(k => k.ToLower()).ToList().Contains(advertiserName.ToLower()))
                {
                    SimpleMessageBox.Show("不能将广告主名称设置为竞争对手别名！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // With an empty alias, this matches only an empty competitor name.
                if (competitorNameList.Select(k => k.ToLower()).ToList().Contains(advertisterDomainAlias.ToLower()))
                {
                    SimpleMessageBox.Show("不能将自身域名别名设置为竞争对手别名！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Reached when every check passes, or when the competitor page was never opened.
            return true;
        }


        /// <summary>
        /// Runs on every focus change, including the first one set in InitializeData.
        /// </summary>
        private void TreeList_AfterFocusNode(object sender, NodeEventArgs e)
        {
            object node = treeList.GetDataRecordByNode(treeList.FocusedNode);
            SettingItem item=node as SettingItem;
            // Each page is created on first focus and kept on its item. Switching nodes reuses it,
            // so unsaved edits survive.
            if (item.ContentControl==null)
            {
                // Only ItemId 1 and 2 get a page. Any other id would leave ContentControl null.
                switch (item.ItemId)
                {
                    case 1:
                        item.ContentControl = new CompetitorSettingControl(_task);
                        break;
                    case 2:
                        item.ContentControl = new AdvertiserSettingControl(_task);
                        break;
                }
            }
            // The panel is cleared first so that only one page is shown at a time.
            panelRight.Controls.Clear();
            // Controls.Clear removes pages without disposing them, so the page kept on its item
            // can be added back later with its state intact.
            item.ContentControl.Dock = DockStyle.Fill;
            panelRight.Controls.Add(item.ContentControl);
        }

        /// <summary>
        /// components is disposed only on managed disposal, before the base form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size dialog: MinimumSize equals MaximumSize at 700x511. The tree fills
        /// the left panel and shows only DisplayName, sorted ascending, with no headers or grid
        /// lines.
        /// </summary>
        private void InitializeComponent()
        {
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            panelRight = new PanelControl();
            panelLeft = new PanelControl();
            treeList = new TreeList();
            treeListColName = new TreeListColumn();
            treeListColId = new TreeListColumn();
            ((ISupportInitialize)panelRight).BeginInit();
            ((ISupportInitialize)panelLeft).BeginInit();
            panelLeft.SuspendLayout();
            ((ISupportInitialize)treeList).BeginInit();
            SuspendLayout();
            // btnOK
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOK.Location = new Point(515, 439);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 21);
            btnOK.TabIndex = 3;
            btnOK.Text = "确定(&O)";
            // btnCancel
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(597, 439);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 21);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "取消(&C)";
            // panelRight
            panelRight.Appearance.BackColor = Color.White;
            panelRight.Appearance.Options.UseBackColor = true;
            panelRight.Location = new Point(219, 11);
            panelRight.LookAndFeel.UseDefaultLookAndFeel = false;
            panelRight.LookAndFeel.UseWindowsXPTheme = true;
            panelRight.Name = "panelRight";
            panelRight.Size = new Size(453, 423);
            panelRight.TabIndex = 7;
            // panelLeft
            panelLeft.Appearance.BackColor = Color.White;
            panelLeft.Appearance.Options.UseBackColor = true;
            panelLeft.Controls.Add(treeList);
            panelLeft.Location = new Point(12, 11);
            panelLeft.LookAndFeel.UseDefaultLookAndFeel = false;
            panelLeft.LookAndFeel.UseWindowsXPTheme = true;
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new Size(201, 423);
            panelLeft.TabIndex = 9;
            // treeList
            treeList.Appearance.FocusedCell.BackColor = Color.FromArgb(235, 236, 239);
            treeList.Appearance.FocusedCell.BackColor2 = Color.FromArgb(235, 236, 239);
            treeList.Appearance.FocusedCell.BorderColor = Color.FromArgb(224, 224, 224);
            treeList.Appearance.FocusedCell.GradientMode = LinearGradientMode.Vertical;
            treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            treeList.Appearance.FocusedRow.GradientMode = LinearGradientMode.ForwardDiagonal;
            treeList.BorderStyle = BorderStyles.NoBorder;
            treeList.Columns.AddRange(new TreeListColumn[] { treeListColName, treeListColId });
            treeList.Dock = DockStyle.Fill;
            treeList.Location = new Point(4, 4);
            treeList.Name = "treeList";
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowFocusedFrame = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowRoot = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.Padding = new Padding(3);
            treeList.RowHeight = 30;
            treeList.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            treeList.Size = new Size(193, 414);
            treeList.TabIndex = 6;
            // treeListColName
            treeListColName.FieldName = "DisplayName";
            treeListColName.Name = "treeListColName";
            treeListColName.OptionsColumn.AllowEdit = false;
            treeListColName.SortOrder = SortOrder.Ascending;
            treeListColName.Visible = true;
            treeListColName.VisibleIndex = 0;
            // treeListColId
            treeListColId.FieldName = "ItemId";
            treeListColId.Name = "treeListColId";
            // ConfigurationForm
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(684, 473);
            Controls.Add(panelLeft);
            Controls.Add(panelRight);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            MaximizeBox = false;
            MaximumSize = new Size(700, 511);
            MinimizeBox = false;
            MinimumSize = new Size(700, 511);
            Name = "ConfigurationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "广告域名设置";
            ((ISupportInitialize)panelRight).EndInit();
            ((ISupportInitialize)panelLeft).EndInit();
            panelLeft.ResumeLayout(false);
            ((ISupportInitialize)treeList).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// One row of the left tree. ContentControl stays null until the row is first focused. Save
        /// expects it to implement ISettingBase.
        /// </summary>
        public class SettingItem
        {
            /// <summary>
            /// 1 or 2 selects which page TreeList_AfterFocusNode creates.
            /// </summary>
            public int ItemId { get; set; }
            /// <summary>
            /// Shown through treeListColName, which sorts rows by this text.
            /// </summary>
            public string DisplayName { get; set; }
            /// <summary>
            /// Created on first focus and reused. Save and CheckData treat null as a page the user
            /// never opened.
            /// </summary>
            public UserControl ContentControl { get; set; }
        }
    }
}
