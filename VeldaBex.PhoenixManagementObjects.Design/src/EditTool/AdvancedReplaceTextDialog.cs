/*
 * Finds text in one property, or a group of properties, of the keyword or ad objects held by a
 * SelectedObject. It then either rewrites those properties in place or adds edited copies.
 * InitControl fills the property combo box from one of two static tables, chosen by the active
 * object's type. On Find, btnFind_Click builds a literal regex and FindMatchSEMObjects filters the
 * objects, recording in selectedPropertys which property names apply. After the user confirms, a
 * GetReplaceSEMObjectsResults overload computes the new values. Each manager call runs through
 * TaskRunner while the UI thread blocks on an AutoResetEvent, and then the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    public class AdvancedReplaceTextDialog : SageForm
    {
        /// <summary>
        /// One combo box entry: Text is the label shown, through ToString, and also the key
        /// FindMatchSEMObjects compares against. Property is the single property name it maps to,
        /// or null for the combined choices.
        /// </summary>
        private class PropertyObject {
            public string Text { get; set; }
            public string Property { get; set; }
            public PropertyObject(string text, string property) {
                this.Text = text;
                this.Property = property;
            }
            public override string ToString() {
                return this.Text;
            }
        }

        /// <summary>
        /// Shared by all dialog instances and filled once by the static constructor. List order is
        /// display order, so the first entry is the default selection.
        /// </summary>
        private static readonly List<PropertyObject> keywordPropertys = new List<PropertyObject>();
        private static readonly List<PropertyObject> adPropertys = new List<PropertyObject>();
        /// <summary>
        /// Property names touched by the current Find. It is recreated at the start of
        /// btnFind_Click and filled by FindMatchSEMObjects, so both replace paths depend on that
        /// call having run first.
        /// </summary>
        private List<string> selectedPropertys;
        /// <summary>
        /// Objects handed to UpdateObjects for one property. It is reset to the full match set on
        /// each loop pass and narrowed to online objects for the Keyword property.
        /// </summary>
        private IEnumerable<SEMObjectBase> replaceObjects;

        private SelectedObject selectedObject;
        private SEMObjectType objectType;
        private SEMObjectDetailType objectDetailType;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label2;
        private CustomTextBox txtFindText;
        private System.Windows.Forms.CheckBox cboxMatchCase;
        private System.Windows.Forms.CheckBox cboxMatchWord;
        private CustomTextBox txtReplaceText;
        private System.Windows.Forms.CheckBox cboxCopy;
        private SageButton btnFind;
        private SageButton btnCancel;
        private System.Windows.Forms.ComboBox cbPropertys;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Set to true only after the copy path has finished copying every group, so callers can
        /// tell that new objects were added.
        /// </summary>
        public bool IsAddSEMObject { get; set; }
        
        /// <summary>
        /// Entries with a null Property stand for several properties at once. FindMatchSEMObjects
        /// expands them into selectedPropertys.
        /// </summary>
        static AdvancedReplaceTextDialog() {
            keywordPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_KeywordName, PhoenixKeywordProperty.Keyword.ToString()));
            keywordPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_KeywordLinkUrl, PhoenixKeywordProperty.LinkUrl.ToString()));
            keywordPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_KeywordAll, null));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_AdName, PhoenixAdProperty.Title.ToString()));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_AdDecription1, PhoenixAdProperty.Description1.ToString()));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_AdDecription2, PhoenixAdProperty.Description2.ToString()));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_AdNameAndDescription, null));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_ShowUrl, PhoenixAdProperty.ShowUrl.ToString()));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_LinkUrl, PhoenixAdProperty.LinkUrl.ToString()));
            adPropertys.Add(new PropertyObject(SR.EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl, null));
        }

        /// <summary>
        /// InitializeComponent must run before InitControl, because InitControl fills cbPropertys
        /// and edits lblTitle.
        /// </summary>
        public AdvancedReplaceTextDialog(SelectedObject selectedObj) {
            InitializeComponent();
            this.selectedObject = selectedObj;
            InitControl();
        }

        /// <summary>
        /// Only keyword and ad objects add entries to the combo box. The keyword case also appends
        /// a warning to the title. Selecting index 0 makes the first table entry the default.
        /// </summary>
        private void InitControl() {
            this.objectType = this.selectedObject.ActiveObject.ObjectType;
            this.objectDetailType = this.selectedObject.ActiveObject.ObjectDetailType;
            switch (this.objectType) {
                case SEMObjectType.PhoenixKeyword:
                    this.cbPropertys.Items.AddRange(keywordPropertys.ToArray());
                    this.lblTitle.Text += "(" + SR.UploadedKeywordReplaceWarning + ")";
                    break;
                case SEMObjectType.PhoenixAd:
                    this.cbPropertys.Items.AddRange(adPropertys.ToArray());
                    break;
            }
            this.cbPropertys.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Find is enabled only when the search text has a non-whitespace character. For example, "
        /// " disables it and " a" enables it.
        /// </summary>
        private void txtFindText_TextChanged(object sender, EventArgs e) {
            this.btnFind.Enabled = this.txtFindText.Text.Trim() != string.Empty;
        }

        private void btnFind_Click(object sender, EventArgs e) {
            this.selectedPropertys = new List<string>();
            // Escaping makes the search literal. For example, "a.b" becomes a\.b, which matches
            // only the text "a.b" and not "axb".
            string input = Regex.Escape(PhoenixObjectUtils.NormalizedString(this.txtFindText.Text));
            Regex regex;
            // The designer checks Match case by default, so searches are case-sensitive unless the
            // user clears it.
            RegexOptions regexOption = this.cboxMatchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
            // With this box checked the pattern is anchored at both ends, so the whole property
            // value must equal the search text. "shoe" then matches "shoe" but not "red shoe".
            if (this.cboxMatchWord.Checked) {
                regex = new Regex(string.Format(@"^{0}$", input), regexOption);
            } else {
                regex = new Regex(input, regexOption);
            }
            // ToList runs the lazy query once, using the checkbox states as they are now. Counting
            // it twice afterwards does not re-evaluate the filters.
            IEnumerable<SEMObjectBase> findObjects = this.FindMatchSEMObjects(regex).ToList();
            if (findObjects == null || findObjects.Count() == 0) {
                EditToolUtils.ShowInvalidAdvancedEditMessage();
                return;
            }
            // The user confirms with the number of matched objects. If they decline, nothing
            // changes and the dialog stays open.
            if (EditToolUtils.ConfirmAdvancedEdit(findObjects.Count())) {
                using (new WaitCursor(this)) {
                    // Copy mode leaves the originals unchanged and adds edited duplicates.
                    // Otherwise each selected property is overwritten on the matched objects
                    // themselves.
                    if (this.cboxCopy.Checked) {
                        // The copies are built on the UI thread before the background action
                        // starts, so the action only has to hand them to the manager.
                        IEnumerable<SEMObjectBase> results = this.GetReplaceSEMObjectsResults(findObjects, regex);
                        // The UI thread blocks on this event until the background action signals
                        // it. Setting it in the finally block keeps WaitOne from hanging if
                        // CopyObjects throws.
                        var autoEvent = new AutoResetEvent(false);
                        TaskRunner.TaskRunnerInstance.RunAction(() => {
                            try {
                                // Copies are grouped by their Parent, so each CopyObjects call
                                // adds one parent's copies under that same parent.
                                IEnumerable<IGrouping<SEMObjectBase, SEMObjectBase>> groupByResults = results.GroupBy(item => item.Parent);
                                foreach (var group in groupByResults) {
                                    SEMObjectManagementManager.Manager.CopyObjects(group.Key, group.Key, group.Key.ChildObjectDetailType, group, true);
                                }
                                this.IsAddSEMObject = true;
                            } finally {
                                autoEvent.Set();
                            }
                        }, false, true);
                        autoEvent.WaitOne();
                    } else {
                        // One UpdateObjects call is made per property name. For example, the
                        // combined ad URL choice produces two passes, ShowUrl then LinkUrl.
                        foreach (var property in this.selectedPropertys) {
                            // replaceObjects is reset on every pass because the Keyword pass
                            // narrows it, and a later pass must start again from every match.
                            this.replaceObjects = findObjects;
                            // This call may replace replaceObjects, so results and replaceObjects
                            // line up one-to-one in order. UpdateObjects relies on that pairing.
                            IEnumerable<string> results = this.GetReplaceSEMObjectsResults(findObjects, property, regex);
                            // The pass is skipped when narrowing left no objects, such as a
                            // Keyword pass where no match is online.
                            if (this.replaceObjects.Count() > 0) {
                                var autoEvent = new AutoResetEvent(false);
                                TaskRunner.TaskRunnerInstance.RunAction(() => {
                                    try {
                                        SEMObjectManagementManager.Manager.UpdateObjects(this.replaceObjects, property, results);
                                    } finally {
                                        autoEvent.Set();
                                    }
                                }, false, true);
                                autoEvent.WaitOne();
                            }
                        }
                    }
                }
                // The dialog closes only after every background update has been awaited and only
                // when the user confirmed. An empty result keeps it open.
                this.Close();
            }
        }

        /// <summary>
        /// Chooses the filter from the selected entry's display Text and adds the matching property
        /// names to selectedPropertys. It returns a lazy query that the caller materializes, or
        /// null if no branch assigns one. Keyword objects are read as PhoenixOrderItem and ad
        /// objects as PhoenixAd. A null property value is tested as an empty string.
        /// </summary>
        private IEnumerable<SEMObjectBase> FindMatchSEMObjects(Regex regex) {
            IEnumerable<SEMObjectBase> findobjects = null;
            
            PropertyObject obj = this.cbPropertys.SelectedItem as PropertyObject;
            // The combined entries have a null Property, so they are recognized by label, not by
            // property name.
            if (obj.Text == SR.EditTool_AdvancedReplaceText_KeywordAll) {
                this.selectedPropertys.AddRange(new string[] { PhoenixKeywordProperty.Keyword.ToString(), PhoenixKeywordProperty.LinkUrl.ToString() });
                // For keyword objects, the online-status condition is skipped when the copy box is
                // checked.
                findobjects = from semObject in this.selectedObject.SEMObjects
                              where (this.cboxCopy.Checked ? true : semObject.LocalStatus == SEMObjectStatus.OnLine) && regex.IsMatch((semObject as PhoenixOrderItem).Keyword ?? string.Empty)
                                      || regex.IsMatch((semObject as PhoenixOrderItem).LinkUrl ?? string.Empty)
                              select semObject;
            } else if (obj.Text == SR.EditTool_AdvancedReplaceText_AdNameAndDescription) {
                this.selectedPropertys.AddRange(new string[] { PhoenixAdProperty.Title.ToString(), PhoenixAdProperty.Description1.ToString(),
                                                           PhoenixAdProperty.Description2.ToString() });
                // The typed range variable casts every element to PhoenixAd, so this branch
                // expects the selection to hold only ads.
                findobjects = from PhoenixAd semObject in this.selectedObject.SEMObjects
                              where regex.IsMatch((semObject).Title ?? string.Empty) || regex.IsMatch((semObject).Description1 ?? string.Empty) 
                                        || regex.IsMatch((semObject).Description2 ?? string.Empty)
                              select semObject as SEMObjectBase;
            } else if (obj.Text == SR.EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl) {
                this.selectedPropertys.AddRange(new string[] { PhoenixAdProperty.ShowUrl.ToString(), PhoenixAdProperty.LinkUrl.ToString() });
                findobjects = from semObject in this.selectedObject.SEMObjects
                              where regex.IsMatch((semObject as PhoenixAd).ShowUrl ?? string.Empty) || regex.IsMatch((semObject as PhoenixAd).LinkUrl ?? string.Empty)
                              select semObject;
            } else {
                // A single-property entry records its own property name. The nested checks below
                // then choose which field the regex tests.
                this.selectedPropertys.Add(obj.Property);
                switch (this.objectType) {
                    case SEMObjectType.PhoenixKeyword:
                        if (obj.Text == SR.EditTool_AdvancedReplaceText_KeywordName) {
                            // Renaming keywords requires online status unless copying. The LinkUrl
                            // branch below tests only the URL.
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixOrderItem).Keyword ?? string.Empty) && (this.cboxCopy.Checked || semObject.LocalStatus == SEMObjectStatus.OnLine)
                                          select semObject;
                        } else {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixOrderItem).LinkUrl ?? string.Empty)
                                          select semObject;
                        }
                        break;
                    case SEMObjectType.PhoenixAd:
                        if (obj.Text == SR.EditTool_AdvancedReplaceText_AdName) {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixAd).Title ?? string.Empty)
                                          select semObject;
                        } else if (obj.Text == SR.EditTool_AdvancedReplaceText_AdDecription1) {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixAd).Description1 ?? string.Empty)
                                          select semObject;
                        } else if (obj.Text == SR.EditTool_AdvancedReplaceText_AdDecription2) {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixAd).Description2 ?? string.Empty)
                                          select semObject;
                        } else if (obj.Text == SR.EditTool_AdvancedReplaceText_ShowUrl) {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixAd).ShowUrl ?? string.Empty)
                                          select semObject;
                        } else {
                            findobjects = from semObject in this.selectedObject.SEMObjects
                                          where regex.IsMatch((semObject as PhoenixAd).LinkUrl ?? string.Empty)
                                          select semObject;
                        }
                        break;
                }
            }
            return findobjects;
        }

        /// <summary>
        /// Computes replacement strings for one property in the same order as the objects that will
        /// be updated. It uses the normalized replacement text and trims each result. For example,
        /// find "shoe", replace "boot" and keyword "red shoe " gives "red boot".
        /// </summary>
        private IEnumerable<string> GetReplaceSEMObjectsResults(IEnumerable<SEMObjectBase> findObjects, string property, Regex regex) {
            string replaceText = PhoenixObjectUtils.NormalizedString(this.txtReplaceText.Text);
            IEnumerable<string> replaceResults = new List<string>();
            switch (this.objectType) {
                case SEMObjectType.PhoenixKeyword:
                    if (property == PhoenixKeywordProperty.Keyword.ToString()) {
                        // Keyword renames are limited to online objects. Assigning this to
                        // replaceObjects makes the caller update exactly the objects whose results
                        // are produced here.
                        this.replaceObjects = from semObject in findObjects
                                              where semObject.LocalStatus == SEMObjectStatus.OnLine
                                              select semObject;
                        (replaceResults as List<string>).AddRange(from semObject in this.replaceObjects
                                                                  select regex.Replace((semObject as PhoenixOrderItem).Keyword ?? string.Empty, replaceText).Trim());
                    } else {
                        (replaceResults as List<string>).AddRange(from semObject in findObjects
                                                                  select regex.Replace((semObject as PhoenixOrderItem).LinkUrl ?? string.Empty, replaceText).Trim());
                    }
                    break;
                case SEMObjectType.PhoenixAd:
                    if (property == PhoenixAdProperty.Title.ToString()) {
                        (replaceResults as List<string>).AddRange(from semObject in findObjects
                                                                  select regex.Replace((semObject as PhoenixAd).Title ?? string.Empty, replaceText).Trim());
                    } else if (property == PhoenixAdProperty.Description1.ToString()) {
                        (replaceResults as List<string>).AddRange(from semObject in findObjects
                                                                    select regex.Replace((semObject as PhoenixAd).Description1 ?? string.Empty, replaceText).Trim());
                    } else if (property == PhoenixAdProperty.Description2.ToString()) {
                        (replaceResults as List<string>).AddRange(from PhoenixAd semObject in findObjects
                                                                    select regex.Replace(semObject.Description2 ?? string.Empty, replaceText).Trim());
                    } else if (property == PhoenixAdProperty.ShowUrl.ToString()) {
                        (replaceResults as List<string>).AddRange(from semObject in findObjects
                                                                    select regex.Replace((semObject as PhoenixAd).ShowUrl ?? string.Empty, replaceText).Trim());
                    } else {
                        (replaceResults as List<string>).AddRange(from semObject in findObjects
                                                                    select regex.Replace((semObject as PhoenixAd).LinkUrl ?? string.Empty, replaceText).Trim());
                    }
                    break;
            }

            // An unrecognized object type returns an empty list.
            return replaceResults;
        }

        /// <summary>
        /// Builds edited copies for copy mode. Each source is copied into a new object, and only
        /// the properties listed in selectedPropertys are rewritten. Unlike the in-place path, the
        /// replacement text here is not normalized and the results are not trimmed.
        /// </summary>
        private IEnumerable<SEMObjectBase> GetReplaceSEMObjectsResults(IEnumerable<SEMObjectBase> findObjects, Regex regex) {
            string replaceText = this.txtReplaceText.Text;
            List<SEMObjectBase> semObjects = new List<SEMObjectBase>();
            switch (this.objectType) {
                case SEMObjectType.PhoenixKeyword:
                    foreach (PhoenixOrderItem semObject in findObjects) {
                        PhoenixOrderItem copySEMObject = new PhoenixOrderItem();
                        // CopyTo fills the new object from the source first, so fields that are
                        // not selected keep their original values.
                        semObject.CopyTo(copySEMObject);
                        if (this.selectedPropertys.Contains(PhoenixKeywordProperty.Keyword.ToString())) {
                            // For example, with Keyword selected, a source keyword "red shoe",
                            // find "shoe" and replace "boot", the copy gets "red boot" while the
                            // source keeps "red shoe".
                            copySEMObject.Keyword = regex.Replace(semObject.Keyword ?? string.Empty, replaceText);
                        }
                        if (this.selectedPropertys.Contains(PhoenixKeywordProperty.LinkUrl.ToString())) {
                            copySEMObject.LinkUrl = regex.Replace(semObject.LinkUrl ?? string.Empty, replaceText);
                        }
                        semObjects.Add(copySEMObject);
                    }
                    break;
                case SEMObjectType.PhoenixAd:
                    foreach (PhoenixAd semObject in findObjects) {
                        PhoenixAd copySEMObject = new PhoenixAd();
                        semObject.CopyTo(copySEMObject);
                        if (this.selectedPropertys.Contains(PhoenixAdProperty.Title.ToString())) {
                            copySEMObject.Title = regex.Replace(semObject.Title ?? string.Empty, replaceText);
                        }
                        if (this.selectedPropertys.Contains(PhoenixAdProperty.Description1.ToString())) {
                            copySEMObject.Description1 = regex.Replace(semObject.Description1 ?? string.Empty, replaceText);
                        }
                        if (this.selectedPropertys.Contains(PhoenixAdProperty.Description2.ToString())) {
                            copySEMObject.Description2 = regex.Replace(semObject.Description2 ?? string.Empty, replaceText);
                        }
                        if (this.selectedPropertys.Contains(PhoenixAdProperty.ShowUrl.ToString())) {
                            copySEMObject.ShowUrl = regex.Replace(semObject.ShowUrl ?? string.Empty, replaceText);
                        }
                        if (this.selectedPropertys.Contains(PhoenixAdProperty.LinkUrl.ToString())) {
                            copySEMObject.LinkUrl = regex.Replace(semObject.LinkUrl ?? string.Empty, replaceText);
                        }
                        semObjects.Add(copySEMObject);
                    }
                    break;
            }

            return semObjects;
        }

        /// <summary>
        /// Releases the designer's component container when it exists, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnFind is the AcceptButton, so Enter runs the search. btnCancel is the
        /// CancelButton, so Esc closes the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedReplaceTextDialog));
            this.lblTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFindText = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.cboxMatchCase = new System.Windows.Forms.CheckBox();
            this.cboxMatchWord = new System.Windows.Forms.CheckBox();
            this.txtReplaceText = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.cboxCopy = new System.Windows.Forms.CheckBox();
            this.btnFind = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.cbPropertys = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtFindText
            // 
            resources.ApplyResources(this.txtFindText, "txtFindText");
            this.txtFindText.Name = "txtFindText";
            this.txtFindText.TextChanged += new System.EventHandler(this.txtFindText_TextChanged);
            // 
            // cboxMatchCase
            // 
            resources.ApplyResources(this.cboxMatchCase, "cboxMatchCase");
            this.cboxMatchCase.Checked = true;
            this.cboxMatchCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxMatchCase.Name = "cboxMatchCase";
            this.cboxMatchCase.UseVisualStyleBackColor = true;
            // 
            // cboxMatchWord
            // 
            resources.ApplyResources(this.cboxMatchWord, "cboxMatchWord");
            this.cboxMatchWord.Name = "cboxMatchWord";
            this.cboxMatchWord.UseVisualStyleBackColor = true;
            // 
            // txtReplaceText
            // 
            resources.ApplyResources(this.txtReplaceText, "txtReplaceText");
            this.txtReplaceText.Name = "txtReplaceText";
            // 
            // cboxCopy
            // 
            resources.ApplyResources(this.cboxCopy, "cboxCopy");
            this.cboxCopy.Name = "cboxCopy";
            this.cboxCopy.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.Name = "btnFind";
            this.btnFind.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DescriptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cbPropertys
            // 
            resources.ApplyResources(this.cbPropertys, "cbPropertys");
            this.cbPropertys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPropertys.FormattingEnabled = true;
            this.cbPropertys.Name = "cbPropertys";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // AdvancedReplaceTextDialog
            // 
            this.AcceptButton = this.btnFind;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPropertys);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.cboxMatchWord);
            this.Controls.Add(this.cboxCopy);
            this.Controls.Add(this.cboxMatchCase);
            this.Controls.Add(this.txtReplaceText);
            this.Controls.Add(this.txtFindText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedReplaceTextDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
