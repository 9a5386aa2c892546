using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using DevExpress.Utils.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class CustomColumnFilterQualityScoreEditingControl
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl gboBody;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.CheckEdit chk3;
        private DevExpress.XtraEditors.CheckEdit chk22;
        private DevExpress.XtraEditors.CheckEdit chk21;
        private DevExpress.XtraEditors.CheckEdit chk13;
        private DevExpress.XtraEditors.CheckEdit chk12;
        private DevExpress.XtraEditors.CheckEdit chk11;
        private DevExpress.XtraEditors.CheckEdit chkNull;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv11;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv12;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv13;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv21;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv22;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsv3;
        private CustomColumnFilterQualityScoreEditingControl.QualityScoreView qsvNull;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.gboBody = new DevExpress.XtraEditors.GroupControl();
            this.chk3 = new DevExpress.XtraEditors.CheckEdit();
            this.chk22 = new DevExpress.XtraEditors.CheckEdit();
            this.chk21 = new DevExpress.XtraEditors.CheckEdit();
            this.chk13 = new DevExpress.XtraEditors.CheckEdit();
            this.chk12 = new DevExpress.XtraEditors.CheckEdit();
            this.chk11 = new DevExpress.XtraEditors.CheckEdit();
            this.chkNull = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.qsv11 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsv12 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsv13 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsv21 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsv22 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsv3 = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            this.qsvNull = new CustomColumnFilterQualityScoreEditingControl.QualityScoreView();
            ((System.ComponentModel.ISupportInitialize)(gboBody)).BeginInit();
            gboBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk11.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gboBody
            // 
            this.gboBody.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gboBody.Controls.Add(this.chkNull);
            this.gboBody.Controls.Add(this.chk3);
            this.gboBody.Controls.Add(this.chk22);
            this.gboBody.Controls.Add(this.chk21);
            this.gboBody.Controls.Add(this.chk13);
            this.gboBody.Controls.Add(this.chk12);
            this.gboBody.Controls.Add(this.chk11);
            this.gboBody.Controls.Add(this.btnCancel);
            this.gboBody.Controls.Add(this.btnAccept);
            this.gboBody.Controls.Add(this.qsv11);
            this.gboBody.Controls.Add(this.qsv12);
            this.gboBody.Controls.Add(this.qsv13);
            this.gboBody.Controls.Add(this.qsv21);
            this.gboBody.Controls.Add(this.qsv22);
            this.gboBody.Controls.Add(this.qsv3);
            this.gboBody.Controls.Add(this.qsvNull);
            this.gboBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboBody.Location = new System.Drawing.Point(0, 0);
            this.gboBody.Name = "gboBody";
            this.gboBody.Size = new System.Drawing.Size(96, 203);
            this.gboBody.TabIndex = 1;
            // 
            // chkNull
            // 
            this.chkNull.Location = new System.Drawing.Point(5, 25);
            this.chkNull.Name = "chkNull";
            this.chkNull.Properties.Caption = "无";
            this.chkNull.Size = new System.Drawing.Size(20, 19);
            this.chkNull.TabIndex = 11;
            this.chkNull.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk3
            // 
            this.chk3.Location = new System.Drawing.Point(5, 175);
            this.chk3.Name = "chk3";
            this.chk3.Properties.Caption = "三星词";
            this.chk3.Size = new System.Drawing.Size(20, 19);
            this.chk3.TabIndex = 10;
            this.chk3.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk22
            // 
            this.chk22.Location = new System.Drawing.Point(5, 150);
            this.chk22.Name = "chk22";
            this.chk22.Properties.Caption = "二星易优化";
            this.chk22.Size = new System.Drawing.Size(20, 19);
            this.chk22.TabIndex = 9;
            this.chk22.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk21
            // 
            this.chk21.Location = new System.Drawing.Point(5, 125);
            this.chk21.Name = "chk21";
            this.chk21.Properties.Caption = "二星难优化";
            this.chk21.Size = new System.Drawing.Size(20, 19);
            this.chk21.TabIndex = 8;
            this.chk21.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk13
            // 
            this.chk13.Location = new System.Drawing.Point(5, 100);
            this.chk13.Name = "chk13";
            this.chk13.Properties.Caption = "一星易优化";
            this.chk13.Size = new System.Drawing.Size(20, 19);
            this.chk13.TabIndex = 7;
            this.chk13.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk12
            // 
            this.chk12.Location = new System.Drawing.Point(5, 75);
            this.chk12.Name = "chk12";
            this.chk12.Properties.Caption = "一星普通难度";
            this.chk12.Size = new System.Drawing.Size(20, 19);
            this.chk12.TabIndex = 6;
            this.chk12.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk11
            // 
            this.chk11.Location = new System.Drawing.Point(5, 50);
            this.chk11.Name = "chk11";
            this.chk11.Properties.Caption = "一星难优化";
            this.chk11.Size = new System.Drawing.Size(20, 19);
            this.chk11.TabIndex = 5;
            this.chk11.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(51, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAccept.Location = new System.Drawing.Point(5, 175);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(40, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "确定";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // qsvNull
            // 
            this.qsvNull.Location = new System.Drawing.Point(31, 27);
            this.qsvNull.Name = "qsvNull";
            this.qsvNull.QualityScore = null;
            this.qsvNull.Size = new System.Drawing.Size(48, 16);
            this.qsvNull.TabIndex = 11;
            this.qsvNull.Tag = this.chkNull;
            this.qsvNull.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv11
            // 
            this.qsv11.Location = new System.Drawing.Point(31, 52);
            this.qsv11.Name = "qsv11";
            this.qsv11.QualityScore = new Nullable<int>(11);
            this.qsv11.Size = new System.Drawing.Size(48, 16);
            this.qsv11.TabIndex = 11;
            this.qsv11.Tag = this.chk11;
            this.qsv11.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv12
            // 
            this.qsv12.Location = new System.Drawing.Point(31, 77);
            this.qsv12.Name = "qsv12";
            this.qsv12.QualityScore = new Nullable<int>(12);
            this.qsv12.Size = new System.Drawing.Size(48, 16);
            this.qsv12.TabIndex = 12;
            this.qsv12.Tag = this.chk12;
            this.qsv12.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv13
            // 
            this.qsv13.Location = new System.Drawing.Point(31, 102);
            this.qsv13.Name = "qsv13";
            this.qsv13.QualityScore = new Nullable<int>(13);
            this.qsv13.Size = new System.Drawing.Size(48, 16);
            this.qsv13.TabIndex = 13;
            this.qsv13.Tag = this.chk13;
            this.qsv13.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv21
            // 
            this.qsv21.Location = new System.Drawing.Point(31, 127);
            this.qsv21.Name = "qsv21";
            this.qsv21.QualityScore = new Nullable<int>(21);
            this.qsv21.Size = new System.Drawing.Size(48, 16);
            this.qsv21.TabIndex = 14;
            this.qsv21.Tag = this.chk21;
            this.qsv21.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv22
            // 
            this.qsv22.Location = new System.Drawing.Point(31, 152);
            this.qsv22.Name = "qsv22";
            this.qsv22.QualityScore = new Nullable<int>(22);
            this.qsv22.Size = new System.Drawing.Size(48, 16);
            this.qsv22.TabIndex = 15;
            this.qsv22.Tag = this.chk22;
            this.qsv22.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv3
            // 
            this.qsv3.Location = new System.Drawing.Point(31, 177);
            this.qsv3.Name = "qsv3";
            this.qsv3.QualityScore = new Nullable<int>(3);
            this.qsv3.Size = new System.Drawing.Size(48, 16);
            this.qsv3.TabIndex = 16;
            this.qsv3.Tag = this.chk3;
            this.qsv3.Click += new System.EventHandler(this.qsv_Click);
            // 
            // CustomColumnFilterQualityScoreEditingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboBody);
            this.Name = "CustomColumnFilterQualityScoreEditingControl";
            this.Size = new System.Drawing.Size(96, 228);
            ((System.ComponentModel.ISupportInitialize)(gboBody)).EndInit();
            this.gboBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk11.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        public class QualityScoreView : Control
        {
            private const int StarWidth = 16;
            private const int StarHeight = 16;

            private int? _qualityScore = null;

            public QualityScoreView()
            {
                this.Size = new Size(48, 16);
                BackgroundImage = _qualityScore.GetQualityScoreImage();
            }

            public int? QualityScore
            {
                get { return this._qualityScore; }
                set
                {
                    if (this._qualityScore != value)
                    {
                        this._qualityScore = value;
                        BackgroundImage = _qualityScore.GetQualityScoreImage();
                    }
                }
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                this.Size = new Size(48, 16);
            }
        }


        #endregion
    }
}
