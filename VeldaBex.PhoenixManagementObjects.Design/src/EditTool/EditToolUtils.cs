using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    /// <summary>
    /// The questions and notices the advanced edit dialogs share.
    /// </summary>
    internal static class EditToolUtils
    {
        /// <summary>
        /// Tells how many objects were found and asks whether to change them.
        /// </summary>
        public static bool ConfirmAdvancedEdit(int count)
        {
            return SageMessageBox.Show(SR.EditTool_Advanced_FindResultInfo(count), SR.MessageBox_Caption_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void ShowInvalidAdvancedEditMessage()
        {
            SageMessageBox.Show(SR.EditTool_Advanced_FindNoResult, SR.MessageBox_Caption_Information,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
