/*
 * A dialog for editing keyword filter conditions. It may be built with an existing filter set,
 * which the filter container control receives when the form loads. Confirming reads the edited
 * conditions back into the form, returns OK and closes. Closing through the Close/Cancel button
 * keeps the filters passed in, so callers should read Filters only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class PerformanceFilterForm : Form
    {
        /// <summary>
        /// Starts as the sequence from the constructor, or null with the parameterless constructor.
        /// Confirming replaces it with the control's conditions.
        /// </summary>
        private IEnumerable<Model.FilterBase> filters;

        public PerformanceFilterForm()
        {
            InitializeComponent();
            this.Icon = new System.Drawing.Icon(typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico"));
        }

        public PerformanceFilterForm(IEnumerable<Model.FilterBase> filters)
        {
            // Stored before the controls exist; it is first read in OnLoad.
            this.filters = filters;
            InitializeComponent();
            this.Icon = new System.Drawing.Icon(typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico"));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the edited conditions only if the user confirmed; otherwise it is the original
        /// sequence.
        /// </summary>
        public IEnumerable<Model.FilterBase> Filters
        {
            get
            {
                return filters;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filling the control here runs after either constructor has finished, just before the
            // form first shows.
            InitControls();
        }

        private void InitControls()
        {
            // Limits the editor to keyword filters on keyword information.
            this.keywordFilterContainerControl.InitControl(SEMObjectType.Keyword, SEMObjectDetailType.KeywordInformation, this.filters);
        }

        private void btnApplySuggestBid_Click(object sender, EventArgs e)
        {
            this.filters = this.keywordFilterContainerControl.GetFilterConditions();
            // Setting DialogResult makes ShowDialog return OK, which tells the caller that Filters
            // now holds the new conditions.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
