namespace VeldaBex.PhoenixManagementObjects.Design
{
	partial class PhoenixConfirmChangeControl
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
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixConfirmChangeControl));
			this.panel = new System.Windows.Forms.Panel();
			this.labDescription = new System.Windows.Forms.Label();
			this.labName = new System.Windows.Forms.Label();
			this.colorKeyConflict = new VeldaBex.SEMObjects.Design.ColorKeyControl();
			this.colorKeyUnpublished = new VeldaBex.SEMObjects.Design.ColorKeyControl();
			this.colorKeyPublished = new VeldaBex.SEMObjects.Design.ColorKeyControl();
			this.labMessage = new System.Windows.Forms.Label();
			this.btClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSizeChange)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxSizeChange
			// 
			resources.ApplyResources(this.pictureBoxSizeChange, "pictureBoxSizeChange");
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.Controls.Add(this.labDescription);
			this.panel.Controls.Add(this.labName);
			this.panel.Controls.Add(this.colorKeyConflict);
			this.panel.Controls.Add(this.colorKeyUnpublished);
			this.panel.Controls.Add(this.colorKeyPublished);
			this.panel.Name = "panel";
			// 
			// labDescription
			// 
			resources.ApplyResources(this.labDescription, "labDescription");
			this.labDescription.Name = "labDescription";
			this.labDescription.UseCompatibleTextRendering = true;
			// 
			// labName
			// 
			resources.ApplyResources(this.labName, "labName");
			this.labName.Name = "labName";
			// 
			// colorKeyConflict
			// 
			resources.ApplyResources(this.colorKeyConflict, "colorKeyConflict");
			this.colorKeyConflict.BackColor = System.Drawing.Color.Salmon;
			this.colorKeyConflict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorKeyConflict.ContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.colorKeyConflict.ContentForeColor = System.Drawing.SystemColors.ControlText;
			this.colorKeyConflict.Name = "colorKeyConflict";
			// 
			// colorKeyUnpublished
			// 
			resources.ApplyResources(this.colorKeyUnpublished, "colorKeyUnpublished");
			this.colorKeyUnpublished.BackColor = System.Drawing.Color.MediumOrchid;
			this.colorKeyUnpublished.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorKeyUnpublished.ContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.colorKeyUnpublished.ContentForeColor = System.Drawing.SystemColors.ControlText;
			this.colorKeyUnpublished.Name = "colorKeyUnpublished";
			// 
			// colorKeyPublished
			// 
			resources.ApplyResources(this.colorKeyPublished, "colorKeyPublished");
			this.colorKeyPublished.BackColor = System.Drawing.Color.GreenYellow;
			this.colorKeyPublished.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorKeyPublished.ContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.colorKeyPublished.ContentForeColor = System.Drawing.SystemColors.ControlText;
			this.colorKeyPublished.Name = "colorKeyPublished";
			// 
			// labMessage
			// 
			resources.ApplyResources(this.labMessage, "labMessage");
			this.labMessage.Name = "labMessage";
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// PhoenixConfirmChangeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.labMessage);
			this.Controls.Add(this.panel);
			this.MaxHeight = 136;
			this.Name = "PhoenixConfirmChangeControl";
			resources.ApplyResources(this, "$this");
			this.Controls.SetChildIndex(this.pictureBoxSizeChange, 0);
			this.Controls.SetChildIndex(this.panel, 0);
			this.Controls.SetChildIndex(this.labMessage, 0);
			this.Controls.SetChildIndex(this.btClose, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSizeChange)).EndInit();
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Label labName;
		private VeldaBex.SEMObjects.Design.ColorKeyControl colorKeyPublished;
		private VeldaBex.SEMObjects.Design.ColorKeyControl colorKeyUnpublished;
		private VeldaBex.SEMObjects.Design.ColorKeyControl colorKeyConflict;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.Label labMessage;
		private System.Windows.Forms.Button btClose;
	}
}
