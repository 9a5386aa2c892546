/*
 * Shows a modal choice between uploading or downloading every campaign of the current account or
 * picking specific ones from a checkbox grid. The constructor fixes the mode, fills the captions
 * and rows, and then checks the "all" radio button, whose handler grays the names and clears every
 * checkbox. Ticking a box while "all" is selected switches to the selective option through
 * UpdateRadioButtonState. On OK, Campaigns is set to null for "all" or to the ticked rows'
 * campaigns, and DialogResult becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VeldaBex.Search.Presentation;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// This form used to show campaign list of upload/download action, to let user select campaigns
    /// to upload or download
    /// </summary>
    public partial class CampaignSelectDialog : SageForm
    {
        private bool downloadMode;
        private string actionName;

        public CampaignSelectDialog(bool isDownload)
        {
            InitializeComponent();

            // Save the specified mode
            this.downloadMode = isDownload;
            //Change the display according to mode
            UpdateUI();
            InitData();
            // This must come after InitData. Setting it raises rbAllCampaigns_CheckedChanged,
            // which grays and unchecks the rows that InitData has just added.
            rbAllCampaigns.Checked = true;
        }

        /// <summary>
        /// Get campaigns which selected by user
        /// </summary>
        public IEnumerable<SEMCampaignBase> Campaigns { get; private set; }

        /// <summary>
        /// Update UI content according to download mode
        /// </summary>
        private void UpdateUI()
        {
            if (downloadMode)
            {

                actionName = SR.Download;
                rbAllCampaigns.Text = SR.CampaignSelect_Download_All_Label;
                rbRecentCampaigns.Text = SR.CampaignSelect_Download_Select_Label;
            }
            else
            {
                actionName = SR.Upload;
                rbAllCampaigns.Text = SR.CampaignSelect_Upload_All_Label;
                rbRecentCampaigns.Text = SR.CampaignSelect_Upload_Select_Label;
            }
            // The designer-loaded title and caption serve as format strings that take the action
            // name. Because the text is replaced, a second call would format already formatted
            // text.
            this.Text = string.Format(this.Text, actionName);
            labCaption.Text = string.Format(labCaption.Text, actionName);
        }
        
        /// <summary>
        /// Load the campaigns of the current account and display them in the list control.
        /// </summary>
        private void InitData()
        {
            List<SEMObjectBase> campaigns;

            // Download mode leaves out campaigns whose local status is UntouchedOnline. Upload
            // mode lists every child of the current account.
            if (downloadMode)
            {
                // In download mode, skip campaigns with status = UntouchedOnline
                campaigns = SEMObjectManagementManager.Manager.CurrentAccount.Children.Where(campaign => campaign.LocalStatus != SEMObjectStatus.UntouchedOnline).ToList();
            }
            else
            {
                campaigns = SEMObjectManagementManager.Manager.CurrentAccount.Children.ToList();
            }
            campaigns.Sort();

            foreach (var campaign in campaigns)
            {
                int index = dgvCampaigns.Rows.Add();
                DataGridViewRow row = dgvCampaigns.Rows[index];
                row.Cells[1].Value = campaign.Name;
                // The row keeps its object in Tag so btnOK_Click can map ticked rows back to
                // campaigns. Cells[1] is the read-only name column and Cells[0] is the checkbox.
                row.Tag = campaign;
            }
            // With no rows there is nothing to pick, so only the "all" option stays usable.
            if (dgvCampaigns.Rows.Count == 0)
            {
                rbRecentCampaigns.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            List<SEMCampaignBase> campaigns = new List<SEMCampaignBase>();
            if (rbAllCampaigns.Checked)
            {
                // Null, not an empty list, tells the caller that every campaign was chosen.
                campaigns = null;
            }
            else
            {
                foreach (DataGridViewRow row in dgvCampaigns.Rows)
                {
                    // A checkbox that was never touched holds null, which counts as unticked here.
                    if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
                    {
                        campaigns.Add(row.Tag as SEMCampaignBase);
                    }
                }
                // If the selective option is chosen but nothing is ticked, the dialog stays open
                // with a notice instead of closing.
                if (campaigns.Count==0)
                {
                    SageMessageBox.Show(SR.Campaign_SelectNone(actionName), SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            Campaigns = campaigns;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has DialogResult Cancel in the designer, so closing here reports Cancel
            // and leaves Campaigns unset.
            this.Close();
        }

        private void rbAllCampaigns_CheckedChanged(object sender, EventArgs e)
        {

            if (rbAllCampaigns.Checked)
            {
                ChangeTextColumnStyle(Color.Gray);
                ResetGridView();
            }
            else
            {
                ChangeTextColumnStyle(Color.Black);
            }
           
        }

        private void dgvCampaigns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            UpdateRadioButtonState();
        }

        private void dgvCampaigns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click anywhere in a row flips that row's checkbox. It reads EditedFormattedValue
            // so that an uncommitted edit is included, then makes the box the current cell so
            // UpdateRadioButtonState inspects it.
            DataGridViewCheckBoxCell cell = dgvCampaigns.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
            cell.Value = !(bool)cell.EditedFormattedValue;
            dgvCampaigns.CurrentCell = cell;

            UpdateRadioButtonState();
        }

        private void UpdateRadioButtonState()
        {
            // This only moves from "all" to the selective option, never back. Checking
            // rbRecentCampaigns unchecks rbAllCampaigns, whose handler then restores black text.
            if (!rbRecentCampaigns.Checked)
            {
                if ((bool)dgvCampaigns.CurrentCell.EditedFormattedValue || HasCheckedCell())
                {
                    rbRecentCampaigns.Checked = true;
                }
            }
        }

        private bool HasCheckedCell()
        {
            foreach (DataGridViewRow row in dgvCampaigns.Rows)
            {
                if ((bool)row.Cells[0].EditedFormattedValue) return true;
            }
            return false;
        }

        /// <summary>
        /// This styles only the rows already in the grid. The selection colour is set on the column
        /// so that highlighted names match.
        /// </summary>
        private void ChangeTextColumnStyle(Color forceColor)
        {
            Column2.DefaultCellStyle.SelectionForeColor = forceColor;
            foreach (DataGridViewRow row in dgvCampaigns.Rows)
            {
                row.Cells[1].Style.ForeColor = forceColor;
            }
        }

        private void ResetGridView()
        {
            dgvCampaigns.ClearSelection();
            // The dirty-state handler is detached while the boxes are cleared, so the reset cannot
            // call UpdateRadioButtonState and switch back to the selective option.
            dgvCampaigns.CurrentCellDirtyStateChanged -=
                new EventHandler(dgvCampaigns_CurrentCellDirtyStateChanged);
            foreach (DataGridViewRow row in dgvCampaigns.Rows)
            {
                row.Cells[0].Value = false;
            }
            dgvCampaigns.CurrentCellDirtyStateChanged +=
                new EventHandler(dgvCampaigns_CurrentCellDirtyStateChanged);
        }
    }
}
