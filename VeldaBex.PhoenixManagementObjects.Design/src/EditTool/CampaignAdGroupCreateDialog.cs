/*
 * Creates a campaign and one ad group under it in one step. The commit button runs CommitObject,
 * which finds the owning account and has the two embedded create controls build the objects in
 * order. Both objects are registered only after both builds succeed. On success, the ad group is
 * stored in AdGroup and DialogResult is set before the dialog closes.
 */
using VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using System;
using System.Windows.Forms;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    public partial class CampaignAdGroupCreateDialog : VeldaBex.Search.Presentation.Controls.SageForm
    {
        public CampaignAdGroupCreateDialog()
        {
            InitializeComponent();
        }

        public SEMObjectBase AdGroup
        {
            get;
            private set;
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (CommitObject())
            {
                this.Close();
            }
        }

        private bool CommitObject()
        {
            string errorMsg;

            // When the current parent is not itself an account, the account is found by walking up
            // its parents; the as cast yields null if that object is not a PhoenixAccount.
            PhoenixAccount parentAccount = QuickEditorSourceObject.Instance.CurrentParentType == SEMObjectType.Account ?
                QuickEditorSourceObject.Instance.CurrentParent as PhoenixAccount :
                QuickEditorSourceObject.Instance.CurrentParent.GetParent(SEMObjectType.Account) as PhoenixAccount;
            SEMObjectBase phoenixCampaign;
            if (!createPhoenixCampaign1.TryCreateSEMObject(parentAccount, out errorMsg, out phoenixCampaign))
            {
                VeldaBex.Search.Presentation.Controls.SageMessageBox.Show(errorMsg, SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            SEMObjectBase phoenixAdGroup;
            // The ad group is built with the new, still unregistered campaign as its parent.
            if (!createPhoenixAdGroup1.TryCreateSEMObject(phoenixCampaign, out errorMsg, out phoenixAdGroup))
            {
                VeldaBex.Search.Presentation.Controls.SageMessageBox.Show(errorMsg, SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Nothing is registered if either build fails, and the campaign is registered before
            // its ad group.
            SEMObjectManagementManager.Manager.CreateObject(parentAccount, phoenixCampaign);
            SEMObjectManagementManager.Manager.CreateObject(phoenixCampaign, phoenixAdGroup);

            this.AdGroup = phoenixAdGroup;
            // Success is reported as Yes, not OK; the cancel button supplies Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            return true;
        }
    }
}
