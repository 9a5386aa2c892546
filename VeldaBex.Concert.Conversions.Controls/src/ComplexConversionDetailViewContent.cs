/*
 * Shows one conversion step in a read-only detail panel with its name, data source type and
 * formula. Each time the previewed object changes, the three editors are refilled from that step.
 * The formula is turned into display text using a flat list of the steps from every conversion
 * group in ExtensionData. InitializeComponent builds a two-column table whose third row takes the
 * remaining height for the multi-line formula editor.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
	public class ComplexConversionDetailViewContent : DetailViewContentBase
	{
		public ComplexConversionDetailViewContent()
		{
			// This must run before any preview change, because the editors that
			// OnPreviewingObjectChanged writes to are created here.
			this.InitializeComponent();
		}

		protected override void OnPreviewingObjectChanged(EventArgs e)
		{
			TrackingConversionStepObject obj = this.PreviewingObject;
			// With no selected step, all three fields are cleared so the previous step's values do
			// not stay visible.
			if (obj == null)
			{
				this.txtConversionName.Text = string.Empty;
				this.txtDataSourceType.Text = string.Empty;
				this.txtFormula.Text = string.Empty;
			}
			else
			{
				this.txtConversionName.Text = obj.Name;
				this.txtDataSourceType.Text = Utils.GetTrackingDataSourceTypeDisplayText(obj.TrackingDataSource);
				// Looks up the step list again on each preview change, so the formula reflects the
				// current groups.
				this.txtFormula.Text = Utils.ConvertFormulaToDisplay(obj.Formula, this.GetAvailableConversion());
			}

			// The base handler runs only after the fields are filled.
			base.OnPreviewingObjectChanged(e);
		}

		/// <summary>
		/// Flattens the steps of every conversion group into one list, in group order, so formula
		/// references can be resolved to step names. Null groups and groups with null Steps are
		/// skipped; with no ExtensionData the result is an empty list, never null.
		/// </summary>
		public IEnumerable<TrackingConversionStepObject> GetAvailableConversion()
		{
			var result = new List<TrackingConversionStepObject>();
			if (this.ExtensionData != null && this.ExtensionData.ConversionGroupList != null)
			{
				foreach (var item in this.ExtensionData.ConversionGroupList)
				{
					if (item != null && item.Steps != null)
						result.AddRange(item.Steps);
				}
			}
			return result;
		}


		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The designer container is disposed only when disposing is true, and the base disposal
		/// runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.pnlLayout = new System.Windows.Forms.TableLayoutPanel();
            this.txtDataSourceType = new DevExpress.XtraEditors.TextEdit();
            this.lblConversionName = new System.Windows.Forms.Label();
            this.lblDataSourceType = new System.Windows.Forms.Label();
            this.lblFormula = new System.Windows.Forms.Label();
            this.txtConversionName = new DevExpress.XtraEditors.TextEdit();
            this.txtFormula = new DevExpress.XtraEditors.MemoEdit();
            this.pnlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormula.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLayout
            // 
            this.pnlLayout.ColumnCount = 2;
            this.pnlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlLayout.Controls.Add(this.txtDataSourceType, 1, 1);
            this.pnlLayout.Controls.Add(this.lblConversionName, 0, 0);
            this.pnlLayout.Controls.Add(this.lblDataSourceType, 0, 1);
            this.pnlLayout.Controls.Add(this.lblFormula, 0, 2);
            this.pnlLayout.Controls.Add(this.txtConversionName, 1, 0);
            this.pnlLayout.Controls.Add(this.txtFormula, 1, 2);
            this.pnlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLayout.Location = new System.Drawing.Point(0, 0);
            this.pnlLayout.Name = "pnlLayout";
            this.pnlLayout.RowCount = 3;
            this.pnlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlLayout.Size = new System.Drawing.Size(540, 250);
            this.pnlLayout.TabIndex = 0;
            // 
            // txtDataSourceType
            // 
            this.txtDataSourceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDataSourceType.Location = new System.Drawing.Point(100, 30);
            this.txtDataSourceType.Name = "txtDataSourceType";
            this.txtDataSourceType.Properties.ReadOnly = true;
            this.txtDataSourceType.Size = new System.Drawing.Size(437, 21);
            this.txtDataSourceType.TabIndex = 4;
            // 
            // lblConversionName
            // 
            this.lblConversionName.AutoSize = true;
            this.lblConversionName.Location = new System.Drawing.Point(3, 3);
            this.lblConversionName.Margin = new System.Windows.Forms.Padding(3);
            this.lblConversionName.Name = "lblConversionName";
            this.lblConversionName.Size = new System.Drawing.Size(67, 14);
            this.lblConversionName.TabIndex = 0;
            this.lblConversionName.Text = "转化名称：";
            // 
            // lblDataSourceType
            // 
            this.lblDataSourceType.AutoSize = true;
            this.lblDataSourceType.Location = new System.Drawing.Point(3, 30);
            this.lblDataSourceType.Margin = new System.Windows.Forms.Padding(3);
            this.lblDataSourceType.Name = "lblDataSourceType";
            this.lblDataSourceType.Size = new System.Drawing.Size(91, 14);
            this.lblDataSourceType.TabIndex = 1;
            this.lblDataSourceType.Text = "转化数据来源：";
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(3, 57);
            this.lblFormula.Margin = new System.Windows.Forms.Padding(3);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(67, 14);
            this.lblFormula.TabIndex = 2;
            this.lblFormula.Text = "转化公式：";
            // 
            // txtConversionName
            // 
            this.txtConversionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConversionName.Location = new System.Drawing.Point(100, 3);
            this.txtConversionName.Name = "txtConversionName";
            this.txtConversionName.Properties.ReadOnly = true;
            this.txtConversionName.Size = new System.Drawing.Size(437, 21);
            this.txtConversionName.TabIndex = 3;
            // 
            // txtFormula
            // 
            this.txtFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormula.Location = new System.Drawing.Point(100, 57);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Properties.ReadOnly = true;
            this.txtFormula.Size = new System.Drawing.Size(437, 190);
            this.txtFormula.TabIndex = 5;
            // 
            // ComplexConversionDetailViewContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLayout);
            this.Name = "ComplexConversionDetailViewContent";
            this.Size = new System.Drawing.Size(540, 250);
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSourceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormula.Properties)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

        /// <summary>
        /// These controls are created in InitializeComponent. All three editors are ReadOnly, so
        /// their text changes only through OnPreviewingObjectChanged.
        /// </summary>
        System.Windows.Forms.TableLayoutPanel pnlLayout;
        System.Windows.Forms.Label lblConversionName;
        System.Windows.Forms.Label lblDataSourceType;
        System.Windows.Forms.Label lblFormula;
        DevExpress.XtraEditors.TextEdit txtDataSourceType;
        DevExpress.XtraEditors.TextEdit txtConversionName;
        DevExpress.XtraEditors.MemoEdit txtFormula;
    }
}
