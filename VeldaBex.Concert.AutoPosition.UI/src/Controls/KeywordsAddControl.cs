using System;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 添加关键词的账户树：当前任务所属账户的推广计划和推广组，勾选即把其下关键词加入任务，取消勾选即移除
    /// </summary>
    public class KeywordsAddControl : UserControl
    {
        private readonly TreeView treeAccounts = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };
        private AutoPositionTask task;
        private bool settingChecks;

        public KeywordsAddControl()
        {
            Controls.Add(treeAccounts);
            treeAccounts.AfterCheck += treeAccounts_AfterCheck;
        }

        /// <summary>
        /// Raised after the tree has been filled again.
        /// </summary>
        public event EventHandler OnReloaded;

        public TaskMainControl ParentControl { get; set; }

        public void ChangeTask(AutoPositionTask task)
        {
            this.task = task;
            // The task panel changes task on the loading mask's worker; the tree is built on its
            // own thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => RefreshAndResetNodes(true)));
            }
            else
            {
                RefreshAndResetNodes(true);
            }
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
                    var provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString());
                    foreach (var account in accounts.Where(a => a.ID == task.AccountId))
                    {
                        var accountNode = AddNode(treeAccounts.Nodes, account.ID, account.Name, SEMObjectDetailType.Account);
                        foreach (var campaign in provider.GetCampaigns(account.ID, new[] { account.ID }, SEMObjectType.Account, null))
                        {
                            var campaignNode = AddNode(accountNode.Nodes, campaign.ID, campaign.Name, SEMObjectDetailType.Campaign);
                            foreach (var adGroup in provider.GetAdGroups(account.ID, new[] { campaign.ID }, SEMObjectType.Campaign, null))
                            {
                                AddNode(campaignNode.Nodes, adGroup.ID, adGroup.Name, SEMObjectDetailType.AdGroup);
                            }
                        }
                        accountNode.Expand();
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

        /// <summary>
        /// Ticks the ad groups that have keywords in the task, and the campaigns and accounts whose
        /// ad groups are all ticked.
        /// </summary>
        public void ResetNodeCheckState()
        {
            var groups = ParentControl == null ? null : ParentControl.GetKeywordsCountForGroups();
            settingChecks = true;
            foreach (TreeNode node in treeAccounts.Nodes)
            {
                SetCheckFromGroups(node, groups);
            }
            settingChecks = false;
        }

        public void ResetFolderNodeCheckState()
        {
            ResetNodeCheckState();
        }

        private static TreeNode AddNode(TreeNodeCollection nodes, long id, string name, SEMObjectDetailType type)
        {
            var node = nodes.Add(id.ToString(), name);
            node.Tag = type;
            return node;
        }

        private static bool SetCheckFromGroups(TreeNode node, System.Collections.Generic.IDictionary<long, int> groups)
        {
            bool isChecked;
            if ((SEMObjectDetailType)node.Tag == SEMObjectDetailType.AdGroup)
            {
                int count;
                isChecked = groups != null && groups.TryGetValue(long.Parse(node.Name), out count) && count > 0;
            }
            else
            {
                var children = node.Nodes.Cast<TreeNode>().Select(child => SetCheckFromGroups(child, groups)).ToList();
                isChecked = children.Any() && children.All(c => c);
            }
            node.Checked = isChecked;
            return isChecked;
        }

        private void treeAccounts_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (settingChecks || task == null || ParentControl == null)
            {
                return;
            }
            var type = (SEMObjectDetailType)e.Node.Tag;
            long id = long.Parse(e.Node.Name);
            if (e.Node.Checked)
            {
                var fenvitorType = type == SEMObjectDetailType.AdGroup ? SEMObjectDetailType.FenvitorAdGroup
                    : type == SEMObjectDetailType.Campaign ? SEMObjectDetailType.FenvitorCampaign : SEMObjectDetailType.FenvitorAccount;
                var keywords = new AutoPositionBusiness().GetAfsKeywords(task.AccountId, new[] { id }, fenvitorType);
                ParentControl.AddKeywords(keywords);
            }
            else
            {
                ParentControl.RemoveKeywords(id, type);
            }
            ResetNodeCheckState();
        }
    }
}
