using System;
using VeldaBex.Concert.TrackingAnalysis.Common;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    partial class TrackingAnalysisTodayStatControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView1 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.PolygonGradientFillOptions polygonGradientFillOptions1 = new DevExpress.XtraCharts.PolygonGradientFillOptions();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions2 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnPV = new System.Windows.Forms.RadioButton();
            this.rbtnDuration = new System.Windows.Forms.RadioButton();
            this.rbtnUV = new System.Windows.Forms.RadioButton();
            this.rbtnBounceRate = new System.Windows.Forms.RadioButton();
            this.rbtnIP = new System.Windows.Forms.RadioButton();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.trackingAnalysisGridControl = new TrackingAnalysisGridControl();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.chartControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 196);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.rbtnPV, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbtnDuration, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbtnUV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbtnBounceRate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbtnIP, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(51, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(528, 26);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rbtnPV
            // 
            this.rbtnPV.AutoSize = true;
            this.rbtnPV.Location = new System.Drawing.Point(3, 3);
            this.rbtnPV.Name = "rbtnPV";
            this.rbtnPV.Size = new System.Drawing.Size(75, 17);
            this.rbtnPV.TabIndex = 0;
            this.rbtnPV.TabStop = true;
            this.rbtnPV.Text = "浏览量PV";
            this.rbtnPV.UseVisualStyleBackColor = true;
            // 
            // rbtnDuration
            // 
            this.rbtnDuration.AutoSize = true;
            this.rbtnDuration.Location = new System.Drawing.Point(423, 3);
            this.rbtnDuration.Name = "rbtnDuration";
            this.rbtnDuration.Size = new System.Drawing.Size(97, 17);
            this.rbtnDuration.TabIndex = 0;
            this.rbtnDuration.TabStop = true;
            this.rbtnDuration.Text = "平均停留时长";
            this.rbtnDuration.UseVisualStyleBackColor = true;
            // 
            // rbtnUV
            // 
            this.rbtnUV.AutoSize = true;
            this.rbtnUV.Location = new System.Drawing.Point(108, 3);
            this.rbtnUV.Name = "rbtnUV";
            this.rbtnUV.Size = new System.Drawing.Size(76, 17);
            this.rbtnUV.TabIndex = 0;
            this.rbtnUV.TabStop = true;
            this.rbtnUV.Text = "访客数UV";
            this.rbtnUV.UseVisualStyleBackColor = true;
            // 
            // rbtnBounceRate
            // 
            this.rbtnBounceRate.AutoSize = true;
            this.rbtnBounceRate.Location = new System.Drawing.Point(318, 3);
            this.rbtnBounceRate.Name = "rbtnBounceRate";
            this.rbtnBounceRate.Size = new System.Drawing.Size(61, 17);
            this.rbtnBounceRate.TabIndex = 0;
            this.rbtnBounceRate.TabStop = true;
            this.rbtnBounceRate.Text = "跳出率";
            this.rbtnBounceRate.UseVisualStyleBackColor = true;
            // 
            // rbtnIP
            // 
            this.rbtnIP.AutoSize = true;
            this.rbtnIP.Location = new System.Drawing.Point(213, 3); 
            this.rbtnIP.Name = "rbtnIP";
            this.rbtnIP.Size = new System.Drawing.Size(47, 17);
            this.rbtnIP.TabIndex = 0;
            this.rbtnIP.TabStop = true;
            this.rbtnIP.Text = "IP数";
            this.rbtnIP.UseVisualStyleBackColor = true;
            // 
            // chartControl
            // 
            this.chartControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartControl.BorderOptions.Visible = false;
            xyDiagram1.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram1.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
            xyDiagram1.AxisX.DateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
            xyDiagram1.AxisX.DateTimeOptions.FormatString = "HH:mm";
            xyDiagram1.AxisX.MinorCount = 1;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl.Diagram = xyDiagram1;
            this.chartControl.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartControl.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chartControl.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartControl.Legend.EquallySpacedItems = false;
            this.chartControl.Legend.Margins.Bottom = 1;
            this.chartControl.Legend.Margins.Left = 1;
            this.chartControl.Legend.Margins.Right = 1;
            this.chartControl.Legend.Margins.Top = 1;
            this.chartControl.Location = new System.Drawing.Point(3, 29);
            this.chartControl.Name = "chartControl";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            pointSeriesLabel1.Antialiasing = true;
            pointSeriesLabel1.LineVisible = true;
            pointSeriesLabel1.Visible = false;
            series1.Label = pointSeriesLabel1;
            series1.LegendText = "昨日{0}";
            series1.Name = "Series Yesterday";
            pointOptions1.ArgumentDateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
            pointOptions1.ArgumentDateTimeOptions.FormatString = "HH:mm";
            series1.PointOptions = pointOptions1;
            areaSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(226)))));
            areaSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            polygonGradientFillOptions1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))), ((int)(((byte)(166)))));
            areaSeriesView1.FillStyle.Options = polygonGradientFillOptions1;
            areaSeriesView1.MarkerOptions.Visible = false;
            series1.View = areaSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            pointSeriesLabel2.Angle = 0;
            pointSeriesLabel2.LineVisible = true;
            pointSeriesLabel2.Visible = false;
            series2.Label = pointSeriesLabel2;
            series2.LegendText = "今日{0}";
            series2.Name = "Series Today";
            pointOptions2.ArgumentDateTimeOptions.Format = DevExpress.XtraCharts.DateTimeFormat.Custom;
            pointOptions2.ArgumentDateTimeOptions.FormatString = "HH:mm";
            series2.PointOptions = pointOptions2;
            lineSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(184)))), ((int)(((byte)(115)))));
            lineSeriesView1.LineMarkerOptions.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineSeriesView1.LineMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Square;
            series2.View = lineSeriesView1;
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            pointSeriesLabel3.LineVisible = true;
            this.chartControl.SeriesTemplate.Label = pointSeriesLabel3;
            this.chartControl.SeriesTemplate.View = lineSeriesView2;            
            this.chartControl.Size = new System.Drawing.Size(644, 164);
            this.chartControl.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.trackingAnalysisGridControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 196);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(650, 254);
            this.panel2.TabIndex = 1;
            // 
            // trackingAnalysisGridControl
            // 
            this.trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.Hour;
            this.trackingAnalysisGridControl.DataSource = null;
            this.trackingAnalysisGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackingAnalysisGridControl.EnableSearch = false;
            this.trackingAnalysisGridControl.Location = new System.Drawing.Point(0, 0);
            this.trackingAnalysisGridControl.Name = "trackingAnalysisGridControl";
            this.trackingAnalysisGridControl.OriginalDataSource = null;
            this.trackingAnalysisGridControl.Size = new System.Drawing.Size(650, 254);
            this.trackingAnalysisGridControl.TabIndex = 0;
            // 
            // TrackingAnalysisTodayStatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TrackingAnalysisTodayStatControl";
            this.Size = new System.Drawing.Size(650, 450);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rbtnPV;
        private System.Windows.Forms.RadioButton rbtnDuration;
        private System.Windows.Forms.RadioButton rbtnUV;
        private System.Windows.Forms.RadioButton rbtnBounceRate;
        private System.Windows.Forms.RadioButton rbtnIP;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private System.Windows.Forms.Panel panel2;
        private TrackingAnalysisGridControl trackingAnalysisGridControl;
    }
}
