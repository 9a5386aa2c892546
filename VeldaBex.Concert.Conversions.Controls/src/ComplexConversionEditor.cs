/*
 * An editor for a conversion defined by a formula over other conversion steps. When the existing
 * groups change, it gathers their distinct steps and keeps only those that are usable: not the
 * edited conversion itself, with a data source other than Excel import, and verified as Done.
 * These are sorted by name and, once loaded, handed to the formula editor's list. DownloadData and
 * UploadData convert the formula between its stored and display forms against that same set.
 * GetErrorMessage rejects a blank formula and otherwise returns FormulaValidator's message or the
 * base message.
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

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Popup;

namespace VeldaBex.Concert.Conversions.Controls {
    public class ComplexConversionEditor : DataSourceTypeEditor {
        #region Constructors and Properties

        public ComplexConversionEditor() {
            InitializeComponent();
            // Starts as an empty sequence so that reloading or converting before any group
            // notification works on no steps.
            this.availableConversions = new TrackingConversionStepObject[0];
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // The list is filled before IsLoaded is set; group changes raised earlier only rebuild
            // the query.
            this.ReloadConversionList();
            this.IsLoaded = true;
        }

        protected override void OnExistingConversionGroupsChanged(EventArgs e) {
            List<TrackingConversionStepObject> steps = new List<TrackingConversionStepObject>();

            if (this.ExistingConversionGroups != null) {
                foreach (var conversion in this.ExistingConversionGroups) {
                    if (conversion != null && conversion.Steps != null) {
                        steps.AddRange(conversion.Steps);
                    }
                }
            }

            // This is a deferred LINQ query, so IsConversionAvailable runs again on each
            // enumeration and reflects EditingConversion at that moment rather than when the
            // groups changed.
            this.availableConversions = steps
                .Distinct()
                .Where(p => this.IsConversionAvailable(p))
                .OrderBy(p => p.Name);

            if (this.IsLoaded) {
                this.ReloadConversionList();
            }

            base.OnExistingConversionGroupsChanged(e);
        }
        public bool IsLoaded { get; private set; }      
 
        /// <summary>
        /// ToArray runs the deferred filter and sort, taking a snapshot for the editor's list.
        /// </summary>
        private void ReloadConversionList() {
            this.editor.Conversions.Clear();
            this.editor.Conversions.AddRange(this.availableConversions.ToArray());
        }

        /// <summary>
        /// A step is usable only when it is non-null, is not the conversion being edited, has a
        /// data source other than ExcelImport, and has VerifiedStatus Done. Steps with no source or
        /// status are excluded.
        /// </summary>
        private bool IsConversionAvailable(TrackingConversionStepObject conversion) {
            if (conversion == null) {
                return false;
            }

            // Editing new conversion or edit an exising conversion.
            if (this.EditingConversion != null
                && this.EditingConversion.Id == conversion.Id) {
                    return false;
            }

            if (!conversion.TrackingDataSource.HasValue
                || conversion.TrackingDataSource.Value == TrackingDataSourceType.ExcelImport) {
                    return false;
            }

            if (!conversion.VerifiedStatus.HasValue 
                || conversion.VerifiedStatus.Value != ConversionStepStatus.Done) {
                    return false;
            }

            return true;
        }
        #endregion

        #region Overridden Methods
        public override void DownloadData() {
            base.DownloadData();

            var conversion = this.EditingConversion;
            if (conversion == null) {
                this.editor.Formula = null;
                return;
            }

            // The display form is built against the currently available steps, so changing the
            // groups or the edited conversion changes how the formula is translated.
            this.editor.Formula = conversion.Formula.ConvertFormulaToDisplay(this.availableConversions);
        }

        public override void UploadData() {
            base.UploadData();
            
            var conversion = this.EditingConversion;
            if (conversion == null) {
                this.editor.Formula = null;
                return;
            }

            // The same available set maps the display formula back to its stored value.
            conversion.Formula = this.editor.Formula.ConvertFormulaToValue(this.availableConversions);
        }

        private void editor_EditValueChanged(object sender, EventArgs e) {
            this.OnEditValueChanged(EventArgs.Empty);
        }

        public override string GetErrorMessage() {
            // A formula made only of whitespace counts as missing; the validator below still
            // receives the untrimmed text.
            string formula = (this.editor.Formula ?? string.Empty).Trim();

            if (string.Empty.Equals(formula)) {
                return SR.GetString(SR.EditConversionForm.FormulaRequired);
            }

            ValidateFormulaContext context = new ValidateFormulaContext(this.editor.Formula,
                                                                        this.availableConversions);
            return
                FormulaValidator.ValidateFormula(context) ??
                base.GetErrorMessage();
        }
        #endregion


        #region Component Generated Code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblConversionPrompt = new DevExpress.XtraEditors.LabelControl();
            this.pnlFormulaPrompt = new DevExpress.XtraEditors.LabelControl();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.editor = new FormulaEditor();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConversionPrompt
            // 
            this.lblConversionPrompt.Location = new System.Drawing.Point(500, 160);
            this.lblConversionPrompt.Name = "lblConversionPrompt";
            this.lblConversionPrompt.Size = new System.Drawing.Size(84, 84);
            this.lblConversionPrompt.TabIndex = 8;
            this.lblConversionPrompt.Text = "双击添加转化至\r\n公式编辑器。\r\n\r\n您可以使用的运\r\n算符号有：\'+ - \r\n* / ( ) . 0-9\'";
            // 
            // pnlFormulaPrompt
            // 
            this.pnlFormulaPrompt.Location = new System.Drawing.Point(500, 12);
            this.pnlFormulaPrompt.Name = "pnlFormulaPrompt";
            this.pnlFormulaPrompt.Size = new System.Drawing.Size(84, 70);
            this.pnlFormulaPrompt.TabIndex = 7;
            this.pnlFormulaPrompt.Text = "转化的计算包含\r\n利润率系数，默\r\n认为100%。可\r\n以在转化管理中\r\n更改此系数。";
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.editor);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(484, 324);
            this.pnlContent.TabIndex = 0;
            // 
            // editor
            // 
            this.editor.Location = new System.Drawing.Point(15, 10);
            this.editor.Name = "editor";
            this.editor.Size = new System.Drawing.Size(450, 300);
            this.editor.TabIndex = 0;
            this.editor.EditValueChanged += new System.EventHandler(this.editor_EditValueChanged);
            // 
            // ComplexConversionEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblConversionPrompt);
            this.Controls.Add(this.pnlFormulaPrompt);
            this.Controls.Add(this.pnlContent);
            this.Name = "ComplexConversionEditor";
            this.Size = new System.Drawing.Size(600, 324);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Holds the deferred query built from the latest group change; it is enumerated by the
        /// list reload, the formula conversions and the validation.
        /// </summary>
        private IEnumerable<TrackingConversionStepObject> availableConversions;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private DevExpress.XtraEditors.LabelControl pnlFormulaPrompt;
        private DevExpress.XtraEditors.LabelControl lblConversionPrompt;
        private FormulaEditor editor;
        #endregion

    }
}
