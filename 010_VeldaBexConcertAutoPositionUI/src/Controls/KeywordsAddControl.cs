using System;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 添加关键词的账户树：显示当前任务所属的账户
    /// </summary>
    public class KeywordsAddControl : UserControl
    {
        private readonly TreeView treeAccounts = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };
        private AutoPositionTask task;

        public KeywordsAddControl()
        {
            Controls.Add(treeAccounts);
        }

        /// <summary>
        /// Raised after the tree has been filled again.
        /// </summary>
        public event EventHandler OnReloaded;

        public TaskMainControl ParentControl { get; set; }

        public void ChangeTask(AutoPositionTask task)
        {
            this.task = task;
            RefreshAndResetNodes(true);
        }

        public void RefreshSearchScopeTree()
        {
            RefreshAndResetNodes(true);
        }

        public void RefreshAndResetNodes(bool refresh)
        {
            if (refresh)
            {
                treeAccounts.Nodes.Clear();
                var accounts = AutoBidManagement.BaseForm == null ? null : AutoBidManagement.BaseForm.Accounts;
                if (task != null && accounts != null)
                {
                    foreach (var account in accounts.Where(a => a.ID == task.AccountId))
                    {
                        treeAccounts.Nodes.Add(account.ID.ToString(), account.Name);
                    }
                }
                var handler = OnReloaded;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            ResetNodeCheckState();
        }

        public void ResetNodeCheckState()
        {
            foreach (TreeNode node in treeAccounts.Nodes)
            {
                node.Checked = false;
            }
        }

        public void ResetFolderNodeCheckState()
        {
            ResetNodeCheckState();
        }
    }
}
