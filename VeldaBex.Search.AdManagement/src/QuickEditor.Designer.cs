using System.ComponentModel;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.AdManagement.Filter;
using VeldaBex.Search.Presentation.Controls;
using System;
namespace VeldaBex.Search.AdManagement
{
    partial class QuickEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SEMObjectSplitContainer splitMainLayout;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel editStatusLbl;
        private RalreNexStrip ralreNexStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetRecentChanged;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpload;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowProgress;
        private SageMenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenAccount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvanceEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDownLoadUpload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGetRecentChanged;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowProgress;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDownload;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOperation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemKeyword;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIdea;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFindDuplicateKeyword;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvancedSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSupport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFeedback;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLicense;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripStatusLabel statusBarCount;
        private System.Windows.Forms.ToolStripStatusLabel statusBarMessage;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddAdGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddAdGroups;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddKeyword;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddKeywords;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddAd;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddAds;
        private System.Windows.Forms.ToolStripLabel BaiduLogo;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteAdGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItemRevertAdGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteKeyword;
        private System.Windows.Forms.ToolStripMenuItem menuItemRevertKeyword;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteAd;
        private System.Windows.Forms.ToolStripMenuItem menuItemRevertAd;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddCampaign;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteCampaign;
        private System.Windows.Forms.ToolStripMenuItem menuItemRevertCampaign;
        private System.Windows.Forms.ToolStripMenuItem menuItemDeleteKeywords;
        private System.Windows.Forms.ToolStripButton toolStripButtonDownloadAccount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReplaceText;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAppendText;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvancedUrl;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdvancedBid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAccount;
        private System.Windows.Forms.ToolStripMenuItem menuItemRevertAccount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickEditor));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.editStatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.ralreNexStrip1 = new VeldaBex.Search.Presentation.Controls.RalreNexStrip();
            this.toolStripButtonGetRecentChanged = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDownloadAccount = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowProgress = new System.Windows.Forms.ToolStripButton();
            this.BaiduLogo = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1 = new VeldaBex.Search.Presentation.Controls.SageMenuStrip();
            this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAdvanceEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReplaceText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAppendText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdvancedUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdvancedBid = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDownLoadUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGetRecentChanged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShowProgress = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRevertAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddCampaign = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteCampaign = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRevertCampaign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddAdGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddAdGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteAdGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRevertAdGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddKeywords = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteKeywords = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRevertKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIdea = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddAd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddAds = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteAd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRevertAd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFindDuplicateKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdvancedSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.splitMainLayout = new VeldaBex.SEMObjects.Design.SEMObjectSplitContainer();
            this.statusStrip1.SuspendLayout();
            this.ralreNexStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.splitMainLayout.SuspendLayout();
            this.SuspendLayout();

            //
            // statusStrip1
            //
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarCount,
            this.editStatusLbl,
            this.statusBarMessage});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            //
            // statusBarCount
            //
            this.statusBarCount.Name = "statusBarCount";
            resources.ApplyResources(this.statusBarCount, "statusBarCount");
            //
            // editStatusLbl
            //
            resources.ApplyResources(this.editStatusLbl, "editStatusLbl");
            this.editStatusLbl.Name = "editStatusLbl";
            this.editStatusLbl.Spring = true;
            //
            // statusBarMessage
            //
            this.statusBarMessage.Name = "statusBarMessage";
            resources.ApplyResources(this.statusBarMessage, "statusBarMessage");
            //
            // ralreNexStrip1
            //
            this.ralreNexStrip1.ImageScalingSize = new System.Drawing.Size(70, 24);
            this.ralreNexStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonGetRecentChanged,
            this.toolStripButtonDownloadAccount,
            this.toolStripButtonUpload,
            this.toolStripButtonShowProgress,
            this.BaiduLogo});
            this.ralreNexStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.ralreNexStrip1, "ralreNexStrip1");
            this.ralreNexStrip1.Name = "ralreNexStrip1";
            this.ralreNexStrip1.StyleName = "TopToolStrip";
            //
            // toolStripButtonGetRecentChanged
            //
            resources.ApplyResources(this.toolStripButtonGetRecentChanged, "toolStripButtonGetRecentChanged");
            this.toolStripButtonGetRecentChanged.Name = "toolStripButtonGetRecentChanged";
            this.toolStripButtonGetRecentChanged.Padding = new System.Windows.Forms.Padding(4);
            //
            // toolStripButtonDownloadAccount
            //
            resources.ApplyResources(this.toolStripButtonDownloadAccount, "toolStripButtonDownloadAccount");
            this.toolStripButtonDownloadAccount.Name = "toolStripButtonDownloadAccount";
            this.toolStripButtonDownloadAccount.Padding = new System.Windows.Forms.Padding(4);
            //
            // toolStripButtonUpload
            //
            resources.ApplyResources(this.toolStripButtonUpload, "toolStripButtonUpload");
            this.toolStripButtonUpload.Name = "toolStripButtonUpload";
            this.toolStripButtonUpload.Padding = new System.Windows.Forms.Padding(4);
            //
            // toolStripButtonShowProgress
            //
            resources.ApplyResources(this.toolStripButtonShowProgress, "toolStripButtonShowProgress");
            this.toolStripButtonShowProgress.Name = "toolStripButtonShowProgress";
            this.toolStripButtonShowProgress.Padding = new System.Windows.Forms.Padding(4);
            //
            // BaiduLogo
            //
            this.BaiduLogo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.BaiduLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BaiduLogo.Name = "BaiduLogo";
            this.BaiduLogo.Padding = new System.Windows.Forms.Padding(4);
            resources.ApplyResources(this.BaiduLogo, "BaiduLogo");
            this.BaiduLogo.Click += new System.EventHandler(this.BaiduLogo_Click);
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemDownLoadUpload,
            this.ToolStripMenuItemOperation,
            this.ToolStripMenuItemTool,
            this.ToolStripMenuItemHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.StyleName = "MenuToolStrip";
            //
            // ToolStripMenuItemFile
            //
            this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpenAccount,
            this.toolStripMenuItemExport,
            this.toolStripMenuItemExit});
            this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
            this.ToolStripMenuItemFile.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemFile, "ToolStripMenuItemFile");
            //
            // toolStripMenuItemOpenAccount
            //
            this.toolStripMenuItemOpenAccount.Name = "toolStripMenuItemOpenAccount";
            resources.ApplyResources(this.toolStripMenuItemOpenAccount, "toolStripMenuItemOpenAccount");
            this.toolStripMenuItemOpenAccount.Click += new System.EventHandler(this.toolStripMenuItemOpenAccount_Click);
            //
            // toolStripMenuItemExport
            //
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            resources.ApplyResources(this.toolStripMenuItemExport, "toolStripMenuItemExport");
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            //
            // toolStripMenuItemExit
            //
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            //
            // ToolStripMenuItemEdit
            //
            this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItem1,
            this.toolStripMenuItemAdvanceEdit});
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemEdit, "ToolStripMenuItemEdit");
            //
            // toolStripMenuItemCut
            //
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            resources.ApplyResources(this.toolStripMenuItemCut, "toolStripMenuItemCut");
            //
            // toolStripMenuItemCopy
            //
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
            //
            // toolStripMenuItemPaste
            //
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            //
            // toolStripMenuItemDelete
            //
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            //
            // toolStripMenuItemAdvanceEdit
            //
            this.toolStripMenuItemAdvanceEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemReplaceText,
            this.toolStripMenuItemAppendText,
            this.toolStripMenuItemAdvancedUrl,
            this.toolStripMenuItemAdvancedBid});
            this.toolStripMenuItemAdvanceEdit.Name = "toolStripMenuItemAdvanceEdit";
            resources.ApplyResources(this.toolStripMenuItemAdvanceEdit, "toolStripMenuItemAdvanceEdit");
            //
            // toolStripMenuItemReplaceText
            //
            this.toolStripMenuItemReplaceText.Name = "toolStripMenuItemReplaceText";
            resources.ApplyResources(this.toolStripMenuItemReplaceText, "toolStripMenuItemReplaceText");
            //
            // toolStripMenuItemAppendText
            //
            this.toolStripMenuItemAppendText.Name = "toolStripMenuItemAppendText";
            resources.ApplyResources(this.toolStripMenuItemAppendText, "toolStripMenuItemAppendText");
            //
            // toolStripMenuItemAdvancedUrl
            //
            this.toolStripMenuItemAdvancedUrl.Name = "toolStripMenuItemAdvancedUrl";
            resources.ApplyResources(this.toolStripMenuItemAdvancedUrl, "toolStripMenuItemAdvancedUrl");
            //
            // toolStripMenuItemAdvancedBid
            //
            this.toolStripMenuItemAdvancedBid.Name = "toolStripMenuItemAdvancedBid";
            resources.ApplyResources(this.toolStripMenuItemAdvancedBid, "toolStripMenuItemAdvancedBid");
            //
            // ToolStripMenuItemDownLoadUpload
            //
            this.ToolStripMenuItemDownLoadUpload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGetRecentChanged,
            this.toolStripMenuItemDownload,
            this.toolStripMenuItemUpload,
            this.toolStripMenuItem2,
            this.toolStripMenuItemShowProgress});
            this.ToolStripMenuItemDownLoadUpload.Name = "ToolStripMenuItemDownLoadUpload";
            this.ToolStripMenuItemDownLoadUpload.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemDownLoadUpload, "ToolStripMenuItemDownLoadUpload");
            //
            // toolStripMenuItemGetRecentChanged
            //
            this.toolStripMenuItemGetRecentChanged.Name = "toolStripMenuItemGetRecentChanged";
            resources.ApplyResources(this.toolStripMenuItemGetRecentChanged, "toolStripMenuItemGetRecentChanged");
            //
            // toolStripMenuItemDownload
            //
            this.toolStripMenuItemDownload.Name = "toolStripMenuItemDownload";
            resources.ApplyResources(this.toolStripMenuItemDownload, "toolStripMenuItemDownload");
            //
            // toolStripMenuItemUpload
            //
            this.toolStripMenuItemUpload.Name = "toolStripMenuItemUpload";
            resources.ApplyResources(this.toolStripMenuItemUpload, "toolStripMenuItemUpload");
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            //
            // toolStripMenuItemShowProgress
            //
            this.toolStripMenuItemShowProgress.Name = "toolStripMenuItemShowProgress";
            resources.ApplyResources(this.toolStripMenuItemShowProgress, "toolStripMenuItemShowProgress");
            //
            // ToolStripMenuItemOperation
            //
            this.ToolStripMenuItemOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAccount,
            this.toolStripMenuItemPlan,
            this.toolStripMenuItemUnit,
            this.toolStripMenuItemKeyword,
            this.toolStripMenuItemIdea});
            this.ToolStripMenuItemOperation.Name = "ToolStripMenuItemOperation";
            this.ToolStripMenuItemOperation.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemOperation, "ToolStripMenuItemOperation");
            //
            // toolStripMenuItemAccount
            //
            this.toolStripMenuItemAccount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRevertAccount});
            this.toolStripMenuItemAccount.Name = "toolStripMenuItemAccount";
            resources.ApplyResources(this.toolStripMenuItemAccount, "toolStripMenuItemAccount");
            //
            // menuItemRevertAccount
            //
            this.menuItemRevertAccount.Name = "menuItemRevertAccount";
            resources.ApplyResources(this.menuItemRevertAccount, "menuItemRevertAccount");
            //
            // toolStripMenuItemPlan
            //
            this.toolStripMenuItemPlan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddCampaign,
            this.menuItemDeleteCampaign,
            this.menuItemRevertCampaign});
            this.toolStripMenuItemPlan.Name = "toolStripMenuItemPlan";
            resources.ApplyResources(this.toolStripMenuItemPlan, "toolStripMenuItemPlan");
            //
            // menuItemAddCampaign
            //
            this.menuItemAddCampaign.Name = "menuItemAddCampaign";
            resources.ApplyResources(this.menuItemAddCampaign, "menuItemAddCampaign");
            //
            // menuItemDeleteCampaign
            //
            this.menuItemDeleteCampaign.Name = "menuItemDeleteCampaign";
            resources.ApplyResources(this.menuItemDeleteCampaign, "menuItemDeleteCampaign");
            //
            // menuItemRevertCampaign
            //
            this.menuItemRevertCampaign.Name = "menuItemRevertCampaign";
            resources.ApplyResources(this.menuItemRevertCampaign, "menuItemRevertCampaign");
            //
            // toolStripMenuItemUnit
            //
            this.toolStripMenuItemUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddAdGroup,
            this.menuItemAddAdGroups,
            this.menuItemDeleteAdGroup,
            this.menuItemRevertAdGroup});
            this.toolStripMenuItemUnit.Name = "toolStripMenuItemUnit";
            resources.ApplyResources(this.toolStripMenuItemUnit, "toolStripMenuItemUnit");
            //
            // menuItemAddAdGroup
            //
            resources.ApplyResources(this.menuItemAddAdGroup, "menuItemAddAdGroup");
            this.menuItemAddAdGroup.Name = "menuItemAddAdGroup";
            //
            // menuItemAddAdGroups
            //
            resources.ApplyResources(this.menuItemAddAdGroups, "menuItemAddAdGroups");
            this.menuItemAddAdGroups.Name = "menuItemAddAdGroups";
            //
            // menuItemDeleteAdGroup
            //
            this.menuItemDeleteAdGroup.Name = "menuItemDeleteAdGroup";
            resources.ApplyResources(this.menuItemDeleteAdGroup, "menuItemDeleteAdGroup");
            //
            // menuItemRevertAdGroup
            //
            this.menuItemRevertAdGroup.Name = "menuItemRevertAdGroup";
            resources.ApplyResources(this.menuItemRevertAdGroup, "menuItemRevertAdGroup");
            //
            // toolStripMenuItemKeyword
            //
            this.toolStripMenuItemKeyword.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddKeyword,
            this.menuItemAddKeywords,
            this.menuItemDeleteKeyword,
            this.menuItemDeleteKeywords,
            this.menuItemRevertKeyword});
            this.toolStripMenuItemKeyword.Name = "toolStripMenuItemKeyword";
            resources.ApplyResources(this.toolStripMenuItemKeyword, "toolStripMenuItemKeyword");
            //
            // menuItemAddKeyword
            //
            resources.ApplyResources(this.menuItemAddKeyword, "menuItemAddKeyword");
            this.menuItemAddKeyword.Name = "menuItemAddKeyword";
            //
            // menuItemAddKeywords
            //
            resources.ApplyResources(this.menuItemAddKeywords, "menuItemAddKeywords");
            this.menuItemAddKeywords.Name = "menuItemAddKeywords";
            //
            // menuItemDeleteKeyword
            //
            this.menuItemDeleteKeyword.Name = "menuItemDeleteKeyword";
            resources.ApplyResources(this.menuItemDeleteKeyword, "menuItemDeleteKeyword");
            //
            // menuItemDeleteKeywords
            //
            resources.ApplyResources(this.menuItemDeleteKeywords, "menuItemDeleteKeywords");
            this.menuItemDeleteKeywords.Name = "menuItemDeleteKeywords";
            //
            // menuItemRevertKeyword
            //
            this.menuItemRevertKeyword.Name = "menuItemRevertKeyword";
            resources.ApplyResources(this.menuItemRevertKeyword, "menuItemRevertKeyword");
            //
            // toolStripMenuItemIdea
            //
            this.toolStripMenuItemIdea.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddAd,
            this.menuItemAddAds,
            this.menuItemDeleteAd,
            this.menuItemRevertAd});
            this.toolStripMenuItemIdea.Name = "toolStripMenuItemIdea";
            resources.ApplyResources(this.toolStripMenuItemIdea, "toolStripMenuItemIdea");
            //
            // menuItemAddAd
            //
            resources.ApplyResources(this.menuItemAddAd, "menuItemAddAd");
            this.menuItemAddAd.Name = "menuItemAddAd";
            //
            // menuItemAddAds
            //
            resources.ApplyResources(this.menuItemAddAds, "menuItemAddAds");
            this.menuItemAddAds.Name = "menuItemAddAds";
            //
            // menuItemDeleteAd
            //
            this.menuItemDeleteAd.Name = "menuItemDeleteAd";
            resources.ApplyResources(this.menuItemDeleteAd, "menuItemDeleteAd");
            //
            // menuItemRevertAd
            //
            this.menuItemRevertAd.Name = "menuItemRevertAd";
            resources.ApplyResources(this.menuItemRevertAd, "menuItemRevertAd");
            //
            // ToolStripMenuItemTool
            //
            this.ToolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFindDuplicateKeyword,
            this.toolStripMenuItemAdvancedSearch,
            this.toolStripMenuItem4,
            this.toolStripMenuItemSetting});
            this.ToolStripMenuItemTool.Name = "ToolStripMenuItemTool";
            this.ToolStripMenuItemTool.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemTool, "ToolStripMenuItemTool");
            //
            // toolStripMenuItemFindDuplicateKeyword
            //
            this.toolStripMenuItemFindDuplicateKeyword.Name = "toolStripMenuItemFindDuplicateKeyword";
            resources.ApplyResources(this.toolStripMenuItemFindDuplicateKeyword, "toolStripMenuItemFindDuplicateKeyword");
            //
            // toolStripMenuItemAdvancedSearch
            //
            this.toolStripMenuItemAdvancedSearch.Name = "toolStripMenuItemAdvancedSearch";
            resources.ApplyResources(this.toolStripMenuItemAdvancedSearch, "toolStripMenuItemAdvancedSearch");
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            //
            // toolStripMenuItemSetting
            //
            this.toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
            resources.ApplyResources(this.toolStripMenuItemSetting, "toolStripMenuItemSetting");
            //
            // ToolStripMenuItemHelp
            //
            this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSupport,
            this.toolStripMenuItemFeedback,
            this.toolStripMenuItemCheckUpdate,
            this.toolStripMenuItem5,
            this.toolStripMenuItemLicense,
            this.toolStripMenuItemAbout});
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            this.ToolStripMenuItemHelp.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            resources.ApplyResources(this.ToolStripMenuItemHelp, "ToolStripMenuItemHelp");
            //
            // toolStripMenuItemSupport
            //
            this.toolStripMenuItemSupport.Name = "toolStripMenuItemSupport";
            resources.ApplyResources(this.toolStripMenuItemSupport, "toolStripMenuItemSupport");
            this.toolStripMenuItemSupport.Click += new System.EventHandler(this.toolStripMenuItemSupport_Click);
            //
            // toolStripMenuItemFeedback
            //
            this.toolStripMenuItemFeedback.Name = "toolStripMenuItemFeedback";
            resources.ApplyResources(this.toolStripMenuItemFeedback, "toolStripMenuItemFeedback");
            this.toolStripMenuItemFeedback.Click += new System.EventHandler(this.toolStripMenuItemFeedback_Click);
            //
            // toolStripMenuItemCheckUpdate
            //
            this.toolStripMenuItemCheckUpdate.Name = "toolStripMenuItemCheckUpdate";
            resources.ApplyResources(this.toolStripMenuItemCheckUpdate, "toolStripMenuItemCheckUpdate");
            this.toolStripMenuItemCheckUpdate.Click += new System.EventHandler(this.toolStripMenuItemCheckUpdate_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            //
            // toolStripMenuItemLicense
            //
            this.toolStripMenuItemLicense.Name = "toolStripMenuItemLicense";
            resources.ApplyResources(this.toolStripMenuItemLicense, "toolStripMenuItemLicense");
            this.toolStripMenuItemLicense.Click += new System.EventHandler(this.toolStripMenuItemLicense_Click);
            //
            // toolStripMenuItemAbout
            //
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            //
            // splitMainLayout
            //
            resources.ApplyResources(this.splitMainLayout, "splitMainLayout");
            this.splitMainLayout.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMainLayout.Name = "splitMainLayout";
            this.splitMainLayout.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SCMainLayout_SplitterMoved);
            //
            // QuickEditor
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitMainLayout);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ralreNexStrip1);
            this.Controls.Add(this.menuStrip1);
            this.HelpButton = true;
            this.Name = "QuickEditor";
            this.StyleName = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuickEditor_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickEditor_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ralreNexStrip1.ResumeLayout(false);
            this.ralreNexStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitMainLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
