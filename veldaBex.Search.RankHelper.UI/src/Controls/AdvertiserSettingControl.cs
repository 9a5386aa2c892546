using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Settings page for the account's own domains (DomainEntity.Type 0), one per line, and their
    /// shared alias.
    /// </summary>
    public class AdvertiserSettingControl : UserControl, ISettingBase
    {
        private readonly TaskEntity _task;

        private readonly TextBox txtDomains = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        private readonly TextBox txtAlias = new TextBox { Dock = DockStyle.Top };

        private readonly string _loadedText;

        public AdvertiserSettingControl(TaskEntity task)
        {
            _task = task;
            Controls.Add(txtDomains);
            Controls.Add(txtAlias);
            var domains = RankHelperBusiness.Default.GetDomains(task.AccountID).Where(d => d.Type == 0).ToList();
            txtDomains.Lines = domains.Select(d => d.Domain).ToArray();
            txtAlias.Text = domains.Select(d => d.DomainAlias).FirstOrDefault() ?? string.Empty;
            _loadedText = txtAlias.Text + Environment.NewLine + txtDomains.Text;
        }

        public List<string> AdvertiserDomainList
        {
            get { return txtDomains.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList(); }
        }

        public string AdvertiserDomainAlias
        {
            get { return txtAlias.Text.Trim(); }
        }

        public bool CheckIsChange()
        {
            return _loadedText != txtAlias.Text + Environment.NewLine + txtDomains.Text;
        }

        public bool ValidateData()
        {
            string invalid = AdvertiserDomainList.FirstOrDefault(d => !DomainUtils.ValidValidateDomain(d));
            if (invalid != null)
            {
                MessageBox.Show(FindForm(), invalid, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        public void Save()
        {
            var entities = AdvertiserDomainList.Select(d => new DomainEntity { Domain = d, AccountID = _task.AccountID, DomainAlias = AdvertiserDomainAlias, Type = 0, MatchType = 0 }).ToList();
            RankHelperBusiness.Default.DeleteDoamin(_task.AccountID, 0);
            RankHelperBusiness.Default.InsertDomains(entities, _task.AccountID);
        }
    }
}
