using System;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    public class RankGlobalSettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fileManagergroupBox = new System.Windows.Forms.GroupBox();
            this.OpenFilebutton = new System.Windows.Forms.Button();
            this.ChangePathButton = new System.Windows.Forms.Button();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.saveTypegroupBox = new System.Windows.Forms.GroupBox();
            this.SaveAppointRadioButton = new System.Windows.Forms.RadioButton();
            this.SaveAllRadioButton = new System.Windows.Forms.RadioButton();
            this.IsAutoSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ConfirmButton = new System.Windows.Forms.Button();
            this.lblBaiduEnginePatternTitle = new System.Windows.Forms.Label();
            this.gbBaiduEnginePattern = new System.Windows.Forms.GroupBox();
            this.lblBaiduPcPatternTitle = new System.Windows.Forms.Label();
            this.lblBaiduMobilePatternTitle = new System.Windows.Forms.Label();
            this.rbPcQuickPattern = new DevExpress.XtraEditors.CheckEdit();
            this.rbPcStandardPattern = new DevExpress.XtraEditors.CheckEdit();
            this.rbMobileStandardPattern = new DevExpress.XtraEditors.CheckEdit();
            this.rbMobileQuickPattern = new DevExpress.XtraEditors.CheckEdit();
            this.fileManagergroupBox.SuspendLayout();
            this.saveTypegroupBox.SuspendLayout();
            this.gbBaiduEnginePattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbPcQuickPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPcStandardPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMobileStandardPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMobileQuickPattern.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fileManagergroupBox
            // 
            this.fileManagergroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileManagergroupBox.Controls.Add(this.OpenFilebutton);
            this.fileManagergroupBox.Controls.Add(this.ChangePathButton);
            this.fileManagergroupBox.Controls.Add(this.filePathTextBox);
            this.fileManagergroupBox.Controls.Add(this.label1);
            this.fileManagergroupBox.Location = new System.Drawing.Point(12, 248);
            this.fileManagergroupBox.Name = "fileManagergroupBox";
            this.fileManagergroupBox.Size = new System.Drawing.Size(551, 110);
            this.fileManagergroupBox.TabIndex = 5;
            this.fileManagergroupBox.TabStop = false;
            this.fileManagergroupBox.Text = "文件管理";
            // 
            // OpenFilebutton
            // 
            this.OpenFilebutton.Location = new System.Drawing.Point(120, 76);
            this.OpenFilebutton.Name = "OpenFilebutton";
            this.OpenFilebutton.Size = new System.Drawing.Size(75, 23);
            this.OpenFilebutton.TabIndex = 3;
            this.OpenFilebutton.Text = "打开文件夹";
            this.OpenFilebutton.UseVisualStyleBackColor = true;
            this.OpenFilebutton.Click += new System.EventHandler(this.OpenFilebutton_Click);
            // 
            // ChangePathButton
            // 
            this.ChangePathButton.Location = new System.Drawing.Point(24, 76);
            this.ChangePathButton.Name = "ChangePathButton";
            this.ChangePathButton.Size = new System.Drawing.Size(75, 23);
            this.ChangePathButton.TabIndex = 2;
            this.ChangePathButton.Text = "更改目录";
            this.ChangePathButton.UseVisualStyleBackColor = true;
            this.ChangePathButton.Click += new System.EventHandler(this.ChangePathButton_Click);
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Enabled = false;
            this.filePathTextBox.Location = new System.Drawing.Point(23, 46);
            this.filePathTextBox.Name = "filePathTextBox";
            this.filePathTextBox.ReadOnly = true;
            this.filePathTextBox.Size = new System.Drawing.Size(475, 21);
            this.filePathTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "把存档文件保存到此文件夹中：";
            // 
            // saveTypegroupBox
            // 
            this.saveTypegroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveTypegroupBox.Controls.Add(this.SaveAppointRadioButton);
            this.saveTypegroupBox.Controls.Add(this.SaveAllRadioButton);
            this.saveTypegroupBox.Location = new System.Drawing.Point(12, 147);
            this.saveTypegroupBox.Name = "saveTypegroupBox";
            this.saveTypegroupBox.Size = new System.Drawing.Size(551, 78);
            this.saveTypegroupBox.TabIndex = 4;
            this.saveTypegroupBox.TabStop = false;
            this.saveTypegroupBox.Text = "保存类型";
            // 
            // SaveAppointRadioButton
            // 
            this.SaveAppointRadioButton.AutoSize = true;
            this.SaveAppointRadioButton.Location = new System.Drawing.Point(23, 47);
            this.SaveAppointRadioButton.Name = "SaveAppointRadioButton";
            this.SaveAppointRadioButton.Size = new System.Drawing.Size(197, 16);
            this.SaveAppointRadioButton.TabIndex = 1;
            this.SaveAppointRadioButton.TabStop = true;
            this.SaveAppointRadioButton.Text = "仅保存定时任务,手动查询不保存";
            this.SaveAppointRadioButton.UseVisualStyleBackColor = true;
            // 
            // SaveAllRadioButton
            // 
            this.SaveAllRadioButton.AutoSize = true;
            this.SaveAllRadioButton.Location = new System.Drawing.Point(23, 21);
            this.SaveAllRadioButton.Name = "SaveAllRadioButton";
            this.SaveAllRadioButton.Size = new System.Drawing.Size(71, 16);
            this.SaveAllRadioButton.TabIndex = 0;
            this.SaveAllRadioButton.Text = "全部保存";
            this.SaveAllRadioButton.UseVisualStyleBackColor = true;
            // 
            // IsAutoSaveCheckBox
            // 
            this.IsAutoSaveCheckBox.AutoSize = true;
            this.IsAutoSaveCheckBox.Location = new System.Drawing.Point(12, 123);
            this.IsAutoSaveCheckBox.Name = "IsAutoSaveCheckBox";
            this.IsAutoSaveCheckBox.Size = new System.Drawing.Size(96, 16);
            this.IsAutoSaveCheckBox.TabIndex = 3;
            this.IsAutoSaveCheckBox.Text = "开启自动存档";
            this.IsAutoSaveCheckBox.UseVisualStyleBackColor = true;
            this.IsAutoSaveCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Location = new System.Drawing.Point(488, 364);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "取消";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfirmButton.Location = new System.Drawing.Point(407, 364);
            this.ConfirmButton.Name = "ConfirmButton";
            this.ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this.ConfirmButton.TabIndex = 6;
            this.ConfirmButton.Text = "确认";
            this.ConfirmButton.UseVisualStyleBackColor = true;
            this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // lblBaiduEnginePatternTitle
            // 
            this.lblBaiduEnginePatternTitle.AutoSize = true;
            this.lblBaiduEnginePatternTitle.Location = new System.Drawing.Point(12, 9);
            this.lblBaiduEnginePatternTitle.Name = "lblBaiduEnginePatternTitle";
            this.lblBaiduEnginePatternTitle.Size = new System.Drawing.Size(101, 12);
            this.lblBaiduEnginePatternTitle.TabIndex = 8;
            this.lblBaiduEnginePatternTitle.Text = "百度实况调词模式";
            // 
            // gbBaiduEnginePattern
            // 
            this.gbBaiduEnginePattern.Controls.Add(this.rbMobileStandardPattern);
            this.gbBaiduEnginePattern.Controls.Add(this.rbMobileQuickPattern);
            this.gbBaiduEnginePattern.Controls.Add(this.rbPcStandardPattern);
            this.gbBaiduEnginePattern.Controls.Add(this.rbPcQuickPattern);
            this.gbBaiduEnginePattern.Controls.Add(this.lblBaiduMobilePatternTitle);
            this.gbBaiduEnginePattern.Controls.Add(this.lblBaiduPcPatternTitle);
            this.gbBaiduEnginePattern.Location = new System.Drawing.Point(14, 24);
            this.gbBaiduEnginePattern.Name = "gbBaiduEnginePattern";
            this.gbBaiduEnginePattern.Size = new System.Drawing.Size(549, 85);
            this.gbBaiduEnginePattern.TabIndex = 9;
            this.gbBaiduEnginePattern.TabStop = false;
            // 
            // lblBaiduPcPatternTitle
            // 
            this.lblBaiduPcPatternTitle.AutoSize = true;
            this.lblBaiduPcPatternTitle.Location = new System.Drawing.Point(20, 27);
            this.lblBaiduPcPatternTitle.Name = "lblBaiduPcPatternTitle";
            this.lblBaiduPcPatternTitle.Size = new System.Drawing.Size(89, 12);
            this.lblBaiduPcPatternTitle.TabIndex = 0;
            this.lblBaiduPcPatternTitle.Text = "百度凤巢计算机";
            // 
            // lblBaiduMobilePatternTitle
            // 
            this.lblBaiduMobilePatternTitle.AutoSize = true;
            this.lblBaiduMobilePatternTitle.Location = new System.Drawing.Point(20, 53);
            this.lblBaiduMobilePatternTitle.Name = "lblBaiduMobilePatternTitle";
            this.lblBaiduMobilePatternTitle.Size = new System.Drawing.Size(101, 12);
            this.lblBaiduMobilePatternTitle.TabIndex = 1;
            this.lblBaiduMobilePatternTitle.Text = "百度凤巢移动设备";
            // 
            // rbPcQuickPattern
            // 
            this.rbPcQuickPattern.EditValue = true;
            this.rbPcQuickPattern.Location = new System.Drawing.Point(160, 23);
            this.rbPcQuickPattern.Name = "rbPcQuickPattern";
            this.rbPcQuickPattern.Properties.Caption = "快速模式";
            this.rbPcQuickPattern.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPcQuickPattern.Properties.RadioGroupIndex = 0;
            this.rbPcQuickPattern.Size = new System.Drawing.Size(75, 19);
            this.rbPcQuickPattern.TabIndex = 6;
            // 
            // rbPcStandardPattern
            // 
            this.rbPcStandardPattern.Location = new System.Drawing.Point(270, 23);
            this.rbPcStandardPattern.Name = "rbPcStandardPattern";
            this.rbPcStandardPattern.Properties.Caption = "标准模式";
            this.rbPcStandardPattern.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPcStandardPattern.Properties.RadioGroupIndex = 0;
            this.rbPcStandardPattern.Size = new System.Drawing.Size(75, 19);
            this.rbPcStandardPattern.TabIndex = 7;
            // 
            // rbMobileStandardPattern
            // 
            this.rbMobileStandardPattern.Location = new System.Drawing.Point(270, 51);
            this.rbMobileStandardPattern.Name = "rbMobileStandardPattern";
            this.rbMobileStandardPattern.Properties.Caption = "标准模式";
            this.rbMobileStandardPattern.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMobileStandardPattern.Properties.RadioGroupIndex = 1;
            this.rbMobileStandardPattern.Size = new System.Drawing.Size(75, 19);
            this.rbMobileStandardPattern.TabIndex = 9;
            this.rbMobileStandardPattern.TabStop = false;
            // 
            // rbMobileQuickPattern
            // 
            this.rbMobileQuickPattern.EditValue = true;
            this.rbMobileQuickPattern.Location = new System.Drawing.Point(160, 51);
            this.rbMobileQuickPattern.Name = "rbMobileQuickPattern";
            this.rbMobileQuickPattern.Properties.Caption = "快速模式";
            this.rbMobileQuickPattern.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMobileQuickPattern.Properties.RadioGroupIndex = 1;
            this.rbMobileQuickPattern.Size = new System.Drawing.Size(75, 19);
            this.rbMobileQuickPattern.TabIndex = 8;
            // 
            // RankGlobalSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 395);
            this.Controls.Add(this.gbBaiduEnginePattern);
            this.Controls.Add(this.lblBaiduEnginePatternTitle);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ConfirmButton);
            this.Controls.Add(this.fileManagergroupBox);
            this.Controls.Add(this.saveTypegroupBox);
            this.Controls.Add(this.IsAutoSaveCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RankGlobalSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全局设置";
            this.fileManagergroupBox.ResumeLayout(false);
            this.fileManagergroupBox.PerformLayout();
            this.saveTypegroupBox.ResumeLayout(false);
            this.saveTypegroupBox.PerformLayout();
            this.gbBaiduEnginePattern.ResumeLayout(false);
            this.gbBaiduEnginePattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbPcQuickPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPcStandardPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMobileStandardPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMobileQuickPattern.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox fileManagergroupBox;
        private System.Windows.Forms.Button OpenFilebutton;
        private System.Windows.Forms.Button ChangePathButton;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox saveTypegroupBox;
        private System.Windows.Forms.RadioButton SaveAppointRadioButton;
        private System.Windows.Forms.RadioButton SaveAllRadioButton;
        private System.Windows.Forms.CheckBox IsAutoSaveCheckBox;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button ConfirmButton;
        private System.Windows.Forms.Label lblBaiduEnginePatternTitle;
        private System.Windows.Forms.GroupBox gbBaiduEnginePattern;
        private System.Windows.Forms.Label lblBaiduMobilePatternTitle;
        private System.Windows.Forms.Label lblBaiduPcPatternTitle;
        private DevExpress.XtraEditors.CheckEdit rbPcQuickPattern;
        private DevExpress.XtraEditors.CheckEdit rbPcStandardPattern;
        private DevExpress.XtraEditors.CheckEdit rbMobileStandardPattern;
        private DevExpress.XtraEditors.CheckEdit rbMobileQuickPattern;

        private VeldaBex.Concert.RankHelper.Management.RankGlobalSettingProperty _globalSettingProperty;
        /// <summary>
        /// 设置是否自动保存
        /// </summary>
        public bool isAutoSave
        {
            get
            {
                if (IsAutoSaveCheckBox.Checked == true)
                {
                    return true;
                }
                return false;
            }
            set
            {
                IsAutoSaveCheckBox.Checked = value;
            }

        }
        /// <summary>
        /// 设置保存类型
        /// </summary>
        public int SaveType
        {
            get
            {
                if (SaveAllRadioButton.Checked == true)
                {
                    return 0;
                }
                return 1;
            }
            set
            {
                if (value == 0)
                {
                    SaveAllRadioButton.Checked = true;
                }
                else
                {
                    SaveAppointRadioButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// 设置保存文件路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePathTextBox.Text;
            }
            set
            {
                filePathTextBox.Text = value;
            }
        }

        public int PhoenixPcPattern
        {
            get
            {
                return rbPcQuickPattern.Checked ? 0 : 1;
            }
            set
            {
                if (value == 1)
                {
                    rbPcStandardPattern.Checked = true;
                }
                else
                {
                    rbPcQuickPattern.Checked = true;
                }
            }
        }

        public int PhoenixMobilePattern
        {
            get
            {
                return rbMobileQuickPattern.Checked ? 0 : 1;
            }
            set
            {
                if (value == 1)
                {
                    rbMobileStandardPattern.Checked = true;
                }
                else
                {
                    rbMobileQuickPattern.Checked = true;
                }
            }
        }

        public RankGlobalSettingForm()
        {
            InitializeComponent();
            this.Icon = Resource.RankHelper;
            fileManagergroupBox.Enabled = false;
            saveTypegroupBox.Enabled = false;
        }

        public void ShowRankGlobalSetting(VeldaBex.Concert.RankHelper.Management.RankGlobalSettingProperty property)
        {
            _globalSettingProperty = property;
            //载入保存配置文件模块
            VeldaBex.Concert.RankHelper.Management.RankSaveFolderProperty saveFolderPropertyEntity = property.RankSaveFolderProperty;
            if (saveFolderPropertyEntity.isAutoSave == true)
            {
                //自动保存开启
                IsAutoSaveCheckBox.Checked = true;
                saveTypegroupBox.Enabled = true;
                fileManagergroupBox.Enabled = true;

                if (saveFolderPropertyEntity.SaveType == 0)
                {
                    SaveAllRadioButton.Checked = true;
                }
                else
                {
                    SaveAppointRadioButton.Checked = true;
                }
                filePathTextBox.Text = saveFolderPropertyEntity.FilePath;
            }
            else
            {
                fileManagergroupBox.Enabled = false;
                saveTypegroupBox.Enabled = false;

                if (saveFolderPropertyEntity.SaveType == 0)
                {
                    SaveAllRadioButton.Checked = true;
                }
                else
                {
                    SaveAppointRadioButton.Checked = true;
                }
                if (string.IsNullOrEmpty(saveFolderPropertyEntity.FilePath))
                    FilePath = System.AppDomain.CurrentDomain.BaseDirectory;
                else
                    FilePath = saveFolderPropertyEntity.FilePath;
            }

            VeldaBex.Concert.RankHelper.Management.BaiduCrawlerPattern patternEntity = property.BaiduCrawlerPattern;
            PhoenixPcPattern = patternEntity.PcPattern;
            PhoenixMobilePattern = patternEntity.MobilePattern;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (saveTypegroupBox.Enabled==true)
            {
                saveTypegroupBox.Enabled = false;
                fileManagergroupBox.Enabled = false;
            }
            else
            {
                saveTypegroupBox.Enabled = true;
                fileManagergroupBox.Enabled = true;
            }
    
        }
        /// <summary>
        /// 设置确认信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            if (isAutoSave == true && string.IsNullOrEmpty(FilePath))
            {
                VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(this,
                    "请设置存档文件文件夹!",
                    "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }
            
            VeldaBex.Concert.RankHelper.Management.RankSaveFolderProperty saveFolderProperty = _globalSettingProperty.RankSaveFolderProperty;
            saveFolderProperty.isAutoSave = this.isAutoSave;
            saveFolderProperty.SaveType = this.SaveType;
            saveFolderProperty.FilePath = this.FilePath;

            VeldaBex.Concert.RankHelper.Management.BaiduCrawlerPattern patternEntity =
                _globalSettingProperty.BaiduCrawlerPattern;
            patternEntity.PcPattern = this.PhoenixPcPattern;
            patternEntity.MobilePattern = this.PhoenixMobilePattern;

            VeldaBex.Concert.RankHelper.Management.RankGlobalSettingHelper.Instance
                .SaveRankGlobalSetting(_globalSettingProperty);

            //更新爬虫模式
            Veldabex.Net.SharedService.CrawlerModel mode =
                Veldabex.Net.SharedService.CrawlerModel.VipAccountSingleProxy;
            if (rbMobileStandardPattern.Checked && rbPcStandardPattern.Checked)
                mode = Veldabex.Net.SharedService.CrawlerModel.NormalAccountSingleProxy;

            Veldabex.Net.CrawlerEngine.UpdateCrawlerMode(mode);

            this.Close();
        }

        private void ChangePathButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog path = new System.Windows.Forms.FolderBrowserDialog();
            path.SelectedPath = this.filePathTextBox.Text;
            if (path.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filePathTextBox.Text = path.SelectedPath;
            }
        }

        private void OpenFilebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(FilePath))
                    return;

                string pathfolder = this.filePathTextBox.Text;
                System.Diagnostics.Process.Start("explorer.exe", pathfolder);
            }
            catch (Exception ex)
            {
                VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(string.Format("操作失败,错误如下：\r\n{0}",ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
          
           
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }




    }
}
