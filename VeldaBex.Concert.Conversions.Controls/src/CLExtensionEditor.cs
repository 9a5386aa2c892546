/*
 * A dropdown editor for choosing a conversion's click ID. The constructor first fills the dropdown
 * with every known click ID. OnLoad then rebuilds the list so that it leaves out IDs already used
 * by other click-type steps in the existing conversion groups. It also locks the choice when an
 * existing click conversion is being edited, and only afterwards marks the control loaded and
 * starts forwarding edits. Later changes to the groups or to the edited conversion rebuild the
 * list only once the control is loaded. DownloadData and UploadData move ClickId between the
 * conversion and the dropdown, and GetErrorMessage requires an integer ID before deferring to the
 * base checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using VeldaBex.Concert.StringManagement.Conversions;

using VeldaBex.Hosting.TrackingObjectModel;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.Conversions.Controls {
    public class CLExtensionEditor : MonitorExtensionEditor {
        #region Constructors and Properties

        /// <summary>
        /// The initial items are unfiltered; OnLoad clears them and adds back only the IDs that are
        /// still free.
        /// </summary>
        public CLExtensionEditor() {
            InitializeComponent();
            this.cboClickId.Properties.Items.AddRange(
                        Utils.ClickIdDescription
                                   .Select(p => { 
                                            var item = new ImageComboBoxItem();
                                            item.Description = p.Value;
                                            item.Value = p.Key;
                                            return item;
                                        })
                                   .ToArray());
            
            this.picClickId.ToolTip = SR.GetString(SR.ToolTips.ClickId);
            this.picClickId.ToolTipController = Utils.IntroductionToolTipController;
        }

        /// <summary>
        /// Set at the end of OnLoad; the change overrides check it so that notifications arriving
        /// before the first load do not rebuild the list early.
        /// </summary>
        public bool IsLoaded { get; private set; }       
        #endregion

        #region Overridden methods

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this.RefreshClickIdSelection();

            // An existing click conversion keeps its ID, so the dropdown is made read-only instead
            // of offering other IDs.
            if (this.EditingConversion.MonitorType == MonitorType.Click
                && this.EditingStyle == EditConversionStyles.Edit) {
                    this.cboClickId.Properties.ReadOnly = true;
            }

            this.IsLoaded = true;
            // The handler is attached only here, so value changes made earlier in loading are not
            // forwarded through OnEditValueChanged.
            this.cboClickId.EditValueChanged += new EventHandler(cboClickId_EditValueChanged);
        }

        private void cboClickId_EditValueChanged(object sender, EventArgs e) {
            this.OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Before loading, OnLoad performs the first rebuild, so only later group changes need one
        /// here.
        /// </summary>
        protected override void OnExistingConversionGroupsChanged(EventArgs e) {
            if (this.IsLoaded) {
                this.RefreshClickIdSelection();
            }
            base.OnExistingConversionGroupsChanged(e);
        }

        protected override void OnEditingConversionChanged(EventArgs e) {
            if (this.IsLoaded) {
                this.RefreshClickIdSelection();
            }

            base.OnEditingConversionChanged(e);
        }

        /// <summary>
        /// Rebuilds the dropdown from Utils.ClickIdDescription, skipping every ID whose display
        /// text matches, ignoring case, the display text of a click step's ID in another
        /// conversion.
        /// </summary>
        private void RefreshClickIdSelection() {
            string selectedClickId = this.cboClickId.EditValue as string;
            this.cboClickId.Properties.Items.Clear();

            List<TrackingConversionStepObject> steps = new List<TrackingConversionStepObject>();
            foreach (var item in this.ExistingConversionGroups) {
                // Null groups, and groups with no Steps list, are skipped rather than failing.
                if (item != null && item.Steps != null) {
                    steps.AddRange(item.Steps);
                }
            }

            // Steps without a MonitorType are dropped along with non-click steps.
            steps = steps
                    .Distinct()
                    .Where(p => p.MonitorType.HasValue && p.MonitorType.Value == MonitorType.Click)
                    .ToList();

            // Remove self from duplication.
            if (this.EditingConversion != null) {
                // When no step has the edited conversion's Id, self is null and Remove leaves the
                // list unchanged.
                TrackingConversionStepObject  self = steps.FirstOrDefault(p => p.Id == this.EditingConversion.Id);
                steps.Remove(self);
            }

            foreach (var clickId in Utils.ClickIdDescription.Keys) {
                // A key that is empty or all whitespace is never treated as taken and is always
                // offered. Any other key is skipped when GetClickIdDisplayText maps both it and a
                // remaining step's ClickId to the same text, even if the raw IDs differ.
                if (!string.Empty.Equals(clickId.Trim())
                    && steps.Find(p => string.Equals(Utils.GetClickIdDisplayText(p.ClickId),
                                                    Utils.GetClickIdDisplayText(clickId),
                                                    StringComparison.InvariantCultureIgnoreCase))
                        != null) {
                    continue;
                }

                var desc = new ImageComboBoxItem();
                desc.Description = Utils.ClickIdDescription[clickId];
                desc.Value = clickId;

                this.cboClickId.Properties.Items.Add(desc);
            }
        }

        /// <summary>
        /// The selection is trimmed and a blank result is stored as null; for example " 7 " is
        /// saved as "7" and "  " becomes null.
        /// </summary>
        public override void UploadData() {
            base.UploadData();

            var conversion = this.EditingConversion;
            if (conversion != null) {
                string value = (this.cboClickId.EditValue as string ?? string.Empty).Trim();
                value = string.Empty.Equals(value) ? null : value;

                conversion.ClickId = value;
            }
        }

        /// <summary>
        /// A missing ClickId is shown as an empty string, so the dropdown appears unselected.
        /// </summary>
        public override void DownloadData() {
            base.DownloadData();

            var conversion = this.EditingConversion;
            if (conversion == null) {
                this.cboClickId.EditValue = null;
                return;
            }

            this.cboClickId.EditValue = conversion.ClickId ?? string.Empty;
        }

        /// <summary>
        /// Only a value that int.TryParse accepts passes; for example "12" goes on to the base
        /// checks, while null or "abc" returns the ClickIdRequired message.
        /// </summary>
        public override string GetErrorMessage() {
            string clickId = this.cboClickId.EditValue as string;
            int id;

            if (clickId == null || !int.TryParse(clickId, out id)) {
                return SR.GetString(SR.EditConversionForm.ClickIdRequired);
            }

            return base.GetErrorMessage();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLExtensionEditor));
            this.picClickId = new DevExpress.XtraEditors.PictureEdit();
            this.cboClickId = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblClickId = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picClickId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClickId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picClickId
            // 
            this.picClickId.EditValue = resources.GetObject("picClickId.EditValue");
            this.picClickId.Location = new System.Drawing.Point(264, 3);
            this.picClickId.Name = "picClickId";
            this.picClickId.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picClickId.Properties.Appearance.Options.UseBackColor = true;
            this.picClickId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picClickId.Size = new System.Drawing.Size(16, 16);
            this.picClickId.TabIndex = 15;
            // 
            // cboClickId
            // 
            this.cboClickId.Location = new System.Drawing.Point(80, 0);
            this.cboClickId.Name = "cboClickId";
            this.cboClickId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboClickId.Properties.Sorted = true;
            this.cboClickId.Size = new System.Drawing.Size(180, 21);
            this.cboClickId.TabIndex = 14;
            // 
            // lblClickId
            // 
            this.lblClickId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblClickId.Location = new System.Drawing.Point(0, 0);
            this.lblClickId.Name = "lblClickId";
            this.lblClickId.Size = new System.Drawing.Size(80, 21);
            this.lblClickId.TabIndex = 13;
            this.lblClickId.Text = "点击ID：";
            // 
            // CLExtensionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picClickId);
            this.Controls.Add(this.cboClickId);
            this.Controls.Add(this.lblClickId);
            this.Name = "CLExtensionEditor";
            ((System.ComponentModel.ISupportInitialize)(this.picClickId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClickId.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit picClickId;
        /// <summary>
        /// Item values are click ID strings, so EditValue is read back with "as string".
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit cboClickId;
        private DevExpress.XtraEditors.LabelControl lblClickId;
        #endregion
    }
}
