/*
 * A find-and-replace dialog that gathers search options and answers IReplaceTextConfig by reading
 * its controls live, so the values always match the current UI. On accept, it passes DataSource
 * and itself to ReplaceTextHost to collect matches. It then asks the user to confirm, using the
 * match count. On Yes it stores MatchedObjects and the host's Regex and closes with OK, so callers
 * should read both only after that result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public partial class AdvancedReplaceTextDialog : SageForm, IReplaceTextConfig
    {
        /// <summary>
        /// propertyMapping is required, but a null dataSource becomes an empty array, so DataSource
        /// is never null.
        /// </summary>
        public AdvancedReplaceTextDialog(IEnumerable<SEMObjectBase> dataSource, IEnumerable<SEMObjectPropertyDescription> propertyMapping)
        {
            if (propertyMapping == null)
            {
                throw new ArgumentNullException("propertyMapping");
            }

            InitializeComponent();
            DataSource = dataSource ?? new SEMObjectBase[0];
            // The mapping is copied to a list because ComboBox binding needs an IList;
            // DisplayMember and ValueMember make each item show DisplayText while SelectedValue
            // yields PropertyName.
            cboProperty.DataSource = propertyMapping.ToList();
            cboProperty.DisplayMember = "DisplayText";
            cboProperty.ValueMember = "PropertyName";
        }

        [Browsable(false)]
        public IEnumerable<SEMObjectBase> DataSource { get; private set; }

        public String PromptText
        {
            get { return gbo.Text; }
            set { gbo.Text = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveUserSettings();
            base.OnFormClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadUserSettings();
            // This runs after LoadUserSettings so a restored choice wins; otherwise the first
            // property is picked, keeping PropertyName non-null whenever any mapping exists.
            if (cboProperty.SelectedIndex < 0 && cboProperty.Items.Count > 0)
                cboProperty.SelectedIndex = 0;
        }

        private void LoadUserSettings()
        {
        }

        private void SaveUserSettings()
        {
        }

        /// <summary>
        /// Exposes the dialog itself, since it implements IReplaceTextConfig.
        /// </summary>
        public IReplaceTextConfig Config
        {
            get { return this; }
        }

        #region IReplaceTextConfig 成员

        [Browsable(false)]
        public string OriginalText
        {
            get { return txtOriginalText.Text; }
        }

        [Browsable(false)]
        public string ReplaceText
        {
            get { return txtReplaceText.Text; }
        }

        [Browsable(false)]
        public string PropertyName
        {
            // This is null when nothing is selected or the bound value is not a string.
            get { return cboProperty.SelectedValue as String; }
        }

        [Browsable(false)]
        public bool MatchCase
        {
            get { return chkMatchCase.Checked; }
        }

        [Browsable(false)]
        public bool MatchWholeWord
        {
            get { return chkMatchWholeWord.Checked; }
        }

        [Browsable(false)]
        public bool CreateNew
        {
            get { return chkCreateNew.Checked; }
        }

        #endregion

        private void btnAccept_Click(object sender, EventArgs e)
        {
            ReplaceTextHost host = new ReplaceTextHost(DataSource, this);
            IEnumerable<SEMObjectBase> matchedObjects = host.GetMatchedObjects();
            if (matchedObjects.Any())
            {
                // The message key depends on CreateNew, and the count fills the message, so 3
                // matches gives a prompt naming 3 objects.
                String prompt = SR.GetString(Config.CreateNew ? "AdvancedReplaceText_ConfirmCreateAndReplace" : "AdvancedReplaceText_ConfirmReplace", matchedObjects.Count());
                if (SimpleMessageBox.Show(prompt, SR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Results are set only on Yes; answering No, or finding nothing, leaves the
                    // dialog open with MatchedObjects and Regex unchanged.
                    this.MatchedObjects = matchedObjects;
                    this.Regex = host.Regex;
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            else
            {
                SimpleMessageBox.Show(SR.GetString("AdvancedReplaceText_ItemNotFound"), SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        [Browsable(false)]
        public IEnumerable<SEMObjectBase> MatchedObjects { get; private set; }
        [Browsable(false)]
        public Regex Regex { get; private set; }
        private void txtOriginalText_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables accept, including whitespace only; the designer starts it
            // disabled.
            btnAccept.Enabled = txtOriginalText.TextLength > 0;
        }
    }
}
