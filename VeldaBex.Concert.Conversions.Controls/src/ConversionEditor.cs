/*
 * A DevExpress WinForms control for editing a conversion's group, data source type and name, with
 * a type-specific sub-editor hosted in pnlEditor below those fields. The constructor registers a
 * provider that links cboDataSourceType to pnlEditor. It then subscribes to the provider's editor
 * events, so the control's height follows the active sub-editor and sub-editor edits are passed
 * on. OnLoad fills the group list, sets read-only state from EditingStyle, builds the tooltip and
 * gathers existing step names; later group or style changes refresh only once IsLoaded is set.
 * DownloadData fills the fields from EditingConversion, UploadData writes them back, and
 * GetErrorMessage validates them first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using VeldaBex.Hosting.TrackingObjectModel;

using DevExpress.XtraEditors;

using Utils = VeldaBex.Concert.Conversions.Utils;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.Conversions.Controls
{
	public class ConversionEditor : ConversionEditorBase
	{
		/// <summary>
		/// Registration key for the data source type provider; only its object identity matters,
		/// since DataSourceTypeProvider looks the provider up by this same instance.
		/// </summary>
		private static readonly object KeyDataSourceTypeProvider = new object();

		/// <summary>
		/// Height of the rows above the sub-editor; ResizeByDataSourceTypeEditor adds it to the
		/// active sub-editor's height, so a 100-pixel sub-editor makes this control 165 high.
		/// </summary>
		private const int OriginalHeight = 65;

		private System.ComponentModel.IContainer components;
		private PictureEdit picSourceTypeTip;
		private TextEdit txtConversionName;
		private DevExpress.XtraEditors.LabelControl lblConversionName;
		private ImageComboBoxEdit cboGroup;
		private ImageComboBoxEdit cboDataSourceType;
		private DevExpress.XtraEditors.LabelControl lblGroup;
		private PanelControl pnlEditor;
		private DevExpress.XtraEditors.LabelControl lblDataSourceType;
		/// <summary>
		/// Trimmed names of steps in the existing groups, without the step being edited and without
		/// repeats; filled only in OnLoad and checked case-insensitively by GetErrorMessage.
		/// </summary>
		private List<string> lstExistingName = new List<string>();
		public ConversionEditor()
		{
			InitializeComponent();

			// Must run before the event hookups below, because DataSourceTypeProvider reads the
			// provider back through KeyDataSourceTypeProvider.
			RegisterEditorProvider(
				KeyDataSourceTypeProvider,
				new ImageComboBoxRelatedEditorProvider<TrackingDataSourceType, DataSourceTypeEditor>(
					cboDataSourceType, pnlEditor, DataSourceTypeEditorFactory.Factory));

			DataSourceTypeProvider.EditorActived += DataSourceTypeProvider_EditorActived;
			DataSourceTypeProvider.EditorInactived += DataSourceTypeProvider_EditorInactived;
			DataSourceTypeProvider.ActiveEditorChanged += DataSourceTypeProvider_ActiveEditorChanged;

			// Only types that Utils reports as selectable are listed, and each item's Value is the
			// enum's int, which is why later code tests EditValue with "is int".
			cboDataSourceType.Properties.Items.AddRange(
				(from p in Utils.DataSourceTypeDescription
				 where Utils.IsTrackingDataSourceTypeSelectable(p.Key)
				 select new ImageComboBoxItem()
				 {
					 Description = p.Value,
					 Value = (int)p.Key
				 }).ToArray());

			// All three fields and each active sub-editor share one handler, so any edit raises a
			// single OnEditValueChanged for the host.
			cboGroup.EditValueChanged += Editor_EditValueChanged;
			cboDataSourceType.EditValueChanged += Editor_EditValueChanged;
			txtConversionName.EditValueChanged += Editor_EditValueChanged;

			this.picSourceTypeTip.ToolTipController = Utils.IntroductionToolTipController;
		}

		/// <summary>
		/// Matches the 600-pixel width that the designer gives this control and pnlEditor.
		/// </summary>
		public override int FixedWidth
		{
			get
			{
				return 600;
			}
		}

		protected ImageComboBoxRelatedEditorProvider<TrackingDataSourceType, DataSourceTypeEditor> DataSourceTypeProvider
		{
			get
			{
				return GetEditorProvider<ImageComboBoxRelatedEditorProvider<TrackingDataSourceType, DataSourceTypeEditor>>(KeyDataSourceTypeProvider);
			}
		}

		/// <summary>
		/// Set at the end of OnLoad; until then the change overrides skip refreshing, because
		/// OnLoad does that work itself.
		/// </summary>
		public bool IsLoaded { get; private set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The group items are rebuilt before EditValue is set, so the ParentId can match an
			// item.
			ReloadGroupSelection();

			RefreshEditingMode();

			if (EditingConversion == null)
			{
				cboGroup.EditValue = null;
			}
			else
			{
				cboGroup.EditValue = EditingConversion.ParentId;
			}

			// Runs after RefreshEditingMode because the tooltip text depends on whether the type
			// combo is read-only.
			RefreshDataSourceTypeToolTip();

			if (ExistingConversionGroups != null)
			{
				foreach (var existingConversionGroup in ExistingConversionGroups)
				{
					if (existingConversionGroup != null)
					{
						foreach (var existingStep in existingConversionGroup.Steps)
						{
							if (existingStep != null)
							{
								// Skips the step being edited, so renaming a step to its own
								// current name is not reported as a duplicate. With no
								// conversion set, no step is skipped.
								if (EditingConversion != null && EditingConversion.Id == existingStep.Id)
								{
									continue;
								}

								var existingStepName = (existingStep.Name ?? string.Empty).Trim();
								if (!lstExistingName.Contains(existingStepName))
								{
									lstExistingName.Add(existingStepName);
								}
							}
						}
					}
				}
			}

			IsLoaded = true;
		}

		protected override void OnExistingConversionGroupsChanged(EventArgs e)
		{
			// Before the first load this is skipped, since OnLoad reloads the groups and the
			// tooltip anyway.
			if (IsLoaded)
			{
				ReloadGroupSelection();

				RefreshDataSourceTypeToolTip();
			}

			base.OnExistingConversionGroupsChanged(e);
		}

		protected override void OnEditingStyleChanged(EventArgs e)
		{
			if (IsLoaded)
			{
				RefreshEditingMode();

				RefreshDataSourceTypeToolTip();
			}

			base.OnEditingStyleChanged(e);
		}

		private void ReloadGroupSelection()
		{
			// The selection is saved across Clear and restored afterwards, so rebuilding the items
			// keeps the chosen group id.
			var value = cboGroup.EditValue;

			cboGroup.Properties.Items.Clear();

			if (ExistingConversionGroups != null)
			{
				cboGroup.Properties.Items.AddRange(
				(from p in ExistingConversionGroups
				 where Utils.CanAppendConversion(p)
				 select new ImageComboBoxItem()
				 {
					 Description = p.Name,
					 Value = p.Id
				 }).ToArray());
			}

			cboGroup.EditValue = value;
		}

		private void RefreshEditingMode()
		{
			// Only a new conversion may pick its group and source type; in any other style both
			// are locked, leaving the name and sub-editor editable.
			if (EditingStyle == EditConversionStyles.New)
			{
				cboDataSourceType.Properties.ReadOnly
					= cboGroup.Properties.ReadOnly
					= false;
			}
			else
			{
				cboDataSourceType.Properties.ReadOnly
					= cboGroup.Properties.ReadOnly
					= true;
			}
		}

		private void RefreshDataSourceTypeToolTip()
		{
			string toolTipText = null;

			// When read-only, the tooltip shows the current type's text, or every tooltip when no
			// valid type is set; when editable, it shows the text of each listed type, one per
			// line.
			if (cboDataSourceType.Properties.ReadOnly)
			{
				if (cboDataSourceType.EditValue is int &&
					Enum.IsDefined(typeof(TrackingDataSourceType), (TrackingDataSourceType)(int)cboDataSourceType.EditValue))
				{
					var sourceType = (TrackingDataSourceType)(int)cboDataSourceType.EditValue;
					toolTipText = Utils.DataSourceTypeToolTips[sourceType];
				}
				else
				{
					toolTipText = string.Join(Environment.NewLine, Utils.DataSourceTypeToolTips.Values.ToArray());
				}
			}
			else
			{
				var texts = (from ImageComboBoxItem p in cboDataSourceType.Properties.Items
							 where p.Value is int &&
							 Enum.IsDefined(typeof(TrackingDataSourceType), (TrackingDataSourceType)(int)p.Value)
							 select Utils.DataSourceTypeToolTips[(TrackingDataSourceType)(int)p.Value]).ToArray();

				toolTipText = string.Join(Environment.NewLine, texts);
			}

			picSourceTypeTip.ToolTip = toolTipText;
		}

		/// <summary>
		/// Hooks are added here and removed in EditorInactived, so an editor that is swapped out no
		/// longer resizes this control or raises edits.
		/// </summary>
		private void DataSourceTypeProvider_EditorActived(object sender, ConversionEditorEventArgs e)
		{
			var editor = e.Editor as DataSourceTypeEditor;

			if (editor != null)
			{
				editor.SizeChanged += DataSourceTypeEditor_SizeChanged;
				editor.EditValueChanged += Editor_EditValueChanged;
			}
		}

		private void DataSourceTypeProvider_EditorInactived(object sender, ConversionEditorEventArgs e)
		{
			var editor = e.Editor as DataSourceTypeEditor;

			if (editor != null)
			{
				editor.EditValueChanged -= Editor_EditValueChanged;
				editor.SizeChanged -= DataSourceTypeEditor_SizeChanged;
			}
		}

		private void DataSourceTypeProvider_ActiveEditorChanged(object sender, EventArgs e)
		{
			ResizeByDataSourceTypeEditor(DataSourceTypeProvider.ActiveEditor);
		}

		private void DataSourceTypeEditor_SizeChanged(object sender, EventArgs e)
		{
			ResizeByDataSourceTypeEditor(DataSourceTypeProvider.ActiveEditor);
		}

		private void Editor_EditValueChanged(object sender, EventArgs e)
		{
			OnEditValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// With no active editor, the height falls back to OriginalHeight alone.
		/// </summary>
		private void ResizeByDataSourceTypeEditor(DataSourceTypeEditor editor)
		{
			var height = 0;

			if (editor != null)
			{
				height = editor.Height;
			}

			this.Height = height + OriginalHeight;
		}

		public override void DownloadData()
		{
			base.DownloadData();

			var conversion = EditingConversion;
			// With no conversion set, the fields keep whatever they already hold.
			if (conversion != null)
			{
				cboGroup.EditValue = conversion.ParentId;

				if (conversion.TrackingDataSource != null)
				{
					// A null TrackingDataSource clears the combo, which GetErrorMessage then
					// reports as missing.
					cboDataSourceType.EditValue = (int)conversion.TrackingDataSource;
				}
				else
				{
					cboDataSourceType.EditValue = null;
				}

				txtConversionName.EditValue = conversion.Name;
			}
		}

		public override void UploadData()
		{
			base.UploadData();

			var conversion = EditingConversion;
			if (conversion != null)
			{
				// Expects cboGroup to hold a long, which GetErrorMessage checks; unboxing any
				// other value fails here.
				conversion.ParentId = (long)cboGroup.EditValue;
				// The group name is taken from the combo's displayed text, not looked up from the
				// groups.
				conversion.ParentName = cboGroup.Text;
				if (cboDataSourceType.EditValue is int)
				{
					conversion.TrackingDataSource = (TrackingDataSourceType)(int)cboDataSourceType.EditValue;
				}
				else
				{
					conversion.TrackingDataSource = null;
				}
				conversion.Name = (string)txtConversionName.EditValue;
			}
		}

		public override string GetErrorMessage()
		{
			// The checks run in a fixed order and the first failure is returned, so a missing
			// group is reported before any name problem.
			if (cboGroup.EditValue == null || !(cboGroup.EditValue is long))
			{
				return StringManagement.Conversions.SR.GetString("EditConversionForm_GroupRequired");
			}
			if (cboDataSourceType.EditValue == null || !(cboDataSourceType.EditValue is int))
			{
				return StringManagement.Conversions.SR.GetString("EditConversionForm_DataSourceTypeRequired");
			}

			// The name is trimmed before each check, so "  ab  " is tested as "ab" and a name of
			// spaces only counts as empty.
			var name = ((txtConversionName.EditValue as string) ?? string.Empty).Trim();

			if (string.Empty.Equals(name))
			{
				return StringManagement.Conversions.SR.GetString("EditConversionForm_ConversionNameRequired");
			}

			if (name.Length > Utils.ConversionNameMaxLength)
			{
				return StringManagement.Conversions.SR.GetString("EditConversionForm_NameOverflow");
			}

			if (name.Any(p => Utils.UnexpectedCharsInName.Contains(p)))
			{
				// The message lists every disallowed character, separated by spaces.
				return StringManagement.Conversions.SR.GetString("EditConversionForm_UnexpectedCharsInName", string.Join(" ", Utils.UnexpectedCharsInName.Select(p => p.ToString()).ToArray()));
			}
			// Matching ignores case, so "Step" is rejected when an existing step is named "step".
			if (lstExistingName.Any(p => string.Equals(p, name, StringComparison.InvariantCultureIgnoreCase)))
			{
				return StringManagement.Conversions.SR.GetString("EditConversionForm_ExistName");
			}

			// Base checks run only after every field here is valid.
			return base.GetErrorMessage();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container before the base control is disposed.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConversionEditor));
			this.picSourceTypeTip = new DevExpress.XtraEditors.PictureEdit();
			this.txtConversionName = new DevExpress.XtraEditors.TextEdit();
			this.lblConversionName = new DevExpress.XtraEditors.LabelControl();
			this.cboGroup = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cboDataSourceType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.lblGroup = new DevExpress.XtraEditors.LabelControl();
			this.lblDataSourceType = new DevExpress.XtraEditors.LabelControl();
			this.pnlEditor = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.picSourceTypeTip.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboDataSourceType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// picSourceTypeTip
			// 
			this.picSourceTypeTip.EditValue = resources.GetObject("picSourceTypeTip.EditValue");
			this.picSourceTypeTip.Location = new System.Drawing.Point(583, 3);
			this.picSourceTypeTip.Name = "picSourceTypeTip";
			this.picSourceTypeTip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.picSourceTypeTip.Properties.Appearance.Options.UseBackColor = true;
			this.picSourceTypeTip.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.picSourceTypeTip.Size = new System.Drawing.Size(16, 16);
			this.picSourceTypeTip.TabIndex = 15;
			// 
			// txtConversionName
			// 
			this.txtConversionName.Location = new System.Drawing.Point(80, 30);
			this.txtConversionName.Name = "txtConversionName";
			this.txtConversionName.Size = new System.Drawing.Size(180, 21);
			this.txtConversionName.TabIndex = 14;
			// 
			// lblConversionName
			// 
			this.lblConversionName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblConversionName.Location = new System.Drawing.Point(0, 30);
			this.lblConversionName.Margin = new System.Windows.Forms.Padding(0);
			this.lblConversionName.Name = "lblConversionName";
			this.lblConversionName.Size = new System.Drawing.Size(80, 21);
			this.lblConversionName.TabIndex = 13;
			this.lblConversionName.Text = "转化名称：";
			// 
			// cboGroup
			// 
			this.cboGroup.Location = new System.Drawing.Point(80, 0);
			this.cboGroup.Margin = new System.Windows.Forms.Padding(0);
			this.cboGroup.Name = "cboGroup";
			this.cboGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboGroup.Properties.Sorted = true;
			this.cboGroup.Size = new System.Drawing.Size(180, 21);
			this.cboGroup.TabIndex = 10;
			// 
			// cboDataSourceType
			// 
			this.cboDataSourceType.Location = new System.Drawing.Point(400, 0);
			this.cboDataSourceType.Margin = new System.Windows.Forms.Padding(0);
			this.cboDataSourceType.Name = "cboDataSourceType";
			this.cboDataSourceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboDataSourceType.Properties.Sorted = true;
			this.cboDataSourceType.Size = new System.Drawing.Size(180, 21);
			this.cboDataSourceType.TabIndex = 12;
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblGroup.Location = new System.Drawing.Point(0, 0);
			this.lblGroup.Margin = new System.Windows.Forms.Padding(0);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(80, 21);
			this.lblGroup.TabIndex = 9;
			this.lblGroup.Text = "转化分组：";
			// 
			// lblDataSourceType
			// 
			this.lblDataSourceType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblDataSourceType.Location = new System.Drawing.Point(320, 0);
			this.lblDataSourceType.Margin = new System.Windows.Forms.Padding(0);
			this.lblDataSourceType.Name = "lblDataSourceType";
			this.lblDataSourceType.Size = new System.Drawing.Size(80, 21);
			this.lblDataSourceType.TabIndex = 11;
			this.lblDataSourceType.Text = "转化数据来源：";
			// 
			// pnlEditor
			// 
			this.pnlEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlEditor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlEditor.Location = new System.Drawing.Point(0, 60);
			this.pnlEditor.Name = "pnlEditor";
			this.pnlEditor.Size = new System.Drawing.Size(600, 0);
			this.pnlEditor.TabIndex = 16;
			// 
			// ConversionEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlEditor);
			this.Controls.Add(this.picSourceTypeTip);
			this.Controls.Add(this.txtConversionName);
			this.Controls.Add(this.lblConversionName);
			this.Controls.Add(this.cboGroup);
			this.Controls.Add(this.cboDataSourceType);
			this.Controls.Add(this.lblGroup);
			this.Controls.Add(this.lblDataSourceType);
			this.Name = "ConversionEditor";
			this.Size = new System.Drawing.Size(600, 60);
			((System.ComponentModel.ISupportInitialize)(this.picSourceTypeTip.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboDataSourceType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
