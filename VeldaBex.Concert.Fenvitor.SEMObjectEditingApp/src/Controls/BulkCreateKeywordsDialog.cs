/*
 * Runs a modal dialog for adding many keywords at once to one ad group of an account, with one
 * keyword per line of a text box. The caller passes the account and a starting campaign or ad
 * group to ShowDialog. OnLoad then fills the campaign and ad group lists and selects that starting
 * point. Text edits update a shared count of non-blank lines, and the count and an ad group choice
 * decide whether the Add button is enabled. When the dialog closes with OK, OnClosing enforces the
 * 5000 cap, builds NewKeywords and asks the user to confirm, keeping the dialog open on refusal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Win = System.Windows.Forms;

using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public partial class BulkCreateKeywordsDialog : SageForm
    {
        /// <summary>
        /// Upper bound on non-blank lines per submission; it is shown in the count label and
        /// enforced in OnClosing.
        /// </summary>
        private const Int32 MaximumKeywordsCount = 5000;

        /// <summary>
        /// Combo box item pairing a display Name with an optional object. The placeholder built
        /// from a plain string leaves Object null, so SelectedCampaign and SelectedAdGroup return
        /// null for it.
        /// </summary>
        private class NameObjectWrapper
        {
            public NameObjectWrapper(String name)
            {
                Name = name;
            }

            public NameObjectWrapper(SEMObjectBase semObject)
            {
                Object = semObject;
                Name = semObject.Name;
            }

            public String Name { get; set; }

            public SEMObjectBase Object { get; set; }
        }

        /// <summary>
        /// Matches any line with at least one non-whitespace character, so blank or space-only
        /// lines are not counted or turned into keywords.
        /// </summary>
        private System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\S+");
        private FenvitorAccount account;
        private FenvitorCampaign currentCampaign;
        private FenvitorAdGroup currentAdGroup;
        /// <summary>
        /// Non-blank line count from the last UpdateKeywordsCount; UpdateAddButtonState and
        /// OnClosing read it instead of rescanning the text.
        /// </summary>
        private Int32 currentLineCount;

        public BulkCreateKeywordsDialog()
        {
            InitializeComponent();
            // Makes both combo boxes show the wrapper's Name property.
            this.campaignsComboBox.DisplayMember = this.adgroupsComboBox.DisplayMember = "Name";
        }

        /// <summary>
        /// Stores the inputs OnLoad needs, so callers must use this overload with a non-null
        /// account; PopulateCampaigns dereferences it. A campaign parent preselects only the
        /// campaign, an ad group parent preselects the group and its ParentCampaign, and any other
        /// parent preselects neither.
        /// </summary>
        public DialogResult ShowDialog(FenvitorAccount account, SEMObjectBase parent)
        {    
            this.account = account;     

            if (parent is FenvitorCampaign)
            {
                this.currentCampaign = parent as FenvitorCampaign;
            }
            else if (parent is FenvitorAdGroup)
            {
                this.currentAdGroup = parent as FenvitorAdGroup;
                this.currentCampaign = this.currentAdGroup.ParentCampaign;
            }

            return this.ShowDialog();
        }

        public FenvitorKeyword[] NewKeywords { get; private set; }

        private FenvitorCampaign SelectedCampaign
        {
            get
            {       
                if (this.campaignsComboBox.SelectedItem != null)
                {
                    return (this.campaignsComboBox.SelectedItem as NameObjectWrapper).Object as FenvitorCampaign;
                }

                return null;
            }
        }

        private FenvitorAdGroup SelectedAdGroup
        {
            get
            {
                if (this.adgroupsComboBox.SelectedItem != null)
                {
                    return (this.adgroupsComboBox.SelectedItem as NameObjectWrapper).Object as FenvitorAdGroup;
                }

                return null;
            }
        }

        /// <summary>
        /// Maps combo index 1 to Exact and 2 to Phrase; index 0 or anything else gives Broad.
        /// </summary>
        private FenvitorKeywordMatchType SelectedMatchType
        {
            get
            {
                if (this.matchTypeComboBox.SelectedIndex == 1)
                {
                    return FenvitorKeywordMatchType.Exact;
                }
                else if (this.matchTypeComboBox.SelectedIndex == 2)
                {
                    return FenvitorKeywordMatchType.Phrase;
                }


                return FenvitorKeywordMatchType.Broad;
            }
        }

        /// <summary>
        /// Order matters: PopulateAdgroups reads SelectedCampaign, which exists only after
        /// PopulateCampaigns has set the campaign selection.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            using (new WaitCursor(this))
            {
                this.LayoutDialog();
                this.UpdateKeywordsCount();
                this.PoupulateMatchTypes();
                this.PopulateCampaigns(this.account, this.currentCampaign);
                this.PopulateAdgroups(this.SelectedCampaign, this.currentAdGroup);

                base.OnLoad(e);
            }  
        }

        /// <summary>
        /// DialogResult is OK only through addBuutton, whose DialogResult property is set to OK.
        /// Setting e.Cancel keeps the dialog open for more edits. NewKeywords is assigned before
        /// the confirmation, so it stays set even when the user answers No.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if(this.currentLineCount > MaximumKeywordsCount)
                {
                    String overMessage = String.Format("一次添加的关键词不能超过{0}个", MaximumKeywordsCount);
                    SimpleMessageBox.Show(overMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;

                    return;
                }

                this.NewKeywords = this.CreateKeywords();

                // The count here is after case-insensitive duplicate removal, so it can be lower
                // than the count label, e.g. lines "Shoes" and "shoes " show 2 in the label but
                // create 1 keyword.
                var message = String.Format("将创建{0}个关键词", NewKeywords.Length);

                if (SimpleMessageBox.Show(message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }

            base.OnClosing(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            LayoutDialog();
            base.OnSizeChanged(e);
        }

        private void adgroupsComboBox_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            this.UpdateAddButtonState();
        }

        /// <summary>
        /// Passing null as the current ad group resets the ad group selection to the placeholder,
        /// which disables the Add button until a group is picked.
        /// </summary>
        private void campaignsComboBox_SelectionChangeCommitted(Object sender, EventArgs e)
        {
             var campaign = this.SelectedCampaign; 
             this.adgroupsComboBox.Enabled = campaign != null;

             using (new WaitCursor(this))
             {
                 this.PopulateAdgroups(campaign, null); 
             }
        }

        private void keywordsTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateKeywordsCount();
            UpdateAddButtonState();
        }

        private void addBuutton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits the width into two equal columns with an 8-pixel gap on each side of the center.
        /// At the designer width of 449, center is 224, the campaign box is 224-13-8=203 wide, and
        /// the ad group box starts at 232 with width 203.
        /// </summary>
        private void LayoutDialog()
        {
            Int32 center = this.ClientSize.Width / 2;

            this.campaignsComboBox.Width = center - this.campaignsComboBox.Left - 8;

            this.adgroupsComboBox.Left = center + 8;
            this.adgroupsComboBox.Width = this.campaignsComboBox.Width;
        }

        private void PoupulateMatchTypes()
        {
            this.matchTypeComboBox.Items.AddRange(new Object[] { "广泛", "精确", "短语"});

            // Index 2 is the third entry, which SelectedMatchType maps to Phrase, so Phrase is the
            // default.
            this.matchTypeComboBox.SelectedIndex = 2;
        }

        /// <summary>
        /// Index 0 is always the placeholder item, so a campaign's combo index is its sorted list
        /// index plus one. Example: if the current campaign sorts third (index 2), the combo
        /// selects index 3. First throws if the current campaign's ID is not among the reloaded
        /// campaigns.
        /// </summary>
        private void PopulateCampaigns(FenvitorAccount account, FenvitorCampaign currentCampaign)
        {
            var campaignWrappers = new List<NameObjectWrapper>();
            var currentSelectedIndex = 0;

            this.campaignsComboBox.BeginUpdate();

            try
            {
                this.campaignsComboBox.Items.Add(new NameObjectWrapper("请选择推广计划"));
                account.ReloadAllChildren();
                if (account.Campaigns != null)
                {
                    // Sorts case-insensitively by name, treating a null name as empty.
                    campaignWrappers = account.Campaigns.OrderBy(campaign => (campaign.Name ?? String.Empty).ToLower()).Select(campaign => new NameObjectWrapper(campaign)).ToList();   

                    this.campaignsComboBox.Items.AddRange(campaignWrappers.ToArray());

                    if (currentCampaign != null)
                    {
                        currentSelectedIndex = campaignWrappers.IndexOf(campaignWrappers.First(wrapper => wrapper.Object.ID == currentCampaign.ID));
                    }
                }
            }
            finally
            {
                this.campaignsComboBox.EndUpdate();
            }

            this.campaignsComboBox.SelectedIndex = (currentCampaign != null && account.Campaigns != null && account.Campaigns.Any()) ? currentSelectedIndex + 1 : 0;
            this.adgroupsComboBox.Enabled = this.SelectedCampaign != null;
        }

        /// <summary>
        /// Clears and rebuilds the list on each call, because it runs again after every committed
        /// campaign change.
        /// </summary>
        private void PopulateAdgroups(FenvitorCampaign campaign, FenvitorAdGroup currentAdGroup)
        {
            var adgroupWrappers = new List<NameObjectWrapper>();
            var currentSelectedIndex = 0;

            this.adgroupsComboBox.BeginUpdate();

            try
            {
                this.adgroupsComboBox.Items.Clear();
                this.adgroupsComboBox.Items.Add(new NameObjectWrapper("请选择推广组"));
               
                    if (campaign != null)
                    {   
                        campaign.ReloadAllChildren();
                        if (campaign.AdGroups != null)
                        {
                            adgroupWrappers = campaign.AdGroups.OrderBy(adgroup => (adgroup.Name ?? String.Empty).ToLower()).Select(adgroup => new NameObjectWrapper(adgroup)).ToList();
                            this.adgroupsComboBox.Items.AddRange(adgroupWrappers.ToArray());

                            if (currentAdGroup != null)
                            {
                                currentSelectedIndex = adgroupWrappers.IndexOf(adgroupWrappers.First(wrapper => wrapper.Object.ID == currentAdGroup.ID));
                            }
                        }
                    }
                
            }
            finally
            {
                this.adgroupsComboBox.EndUpdate();
            }

            this.adgroupsComboBox.SelectedIndex = (currentAdGroup != null && campaign != null && campaign.AdGroups != null && campaign.AdGroups.Any()) ? currentSelectedIndex + 1 : 0;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the button
            // state is refreshed here explicitly.
            this.UpdateAddButtonState();
        }

        /// <summary>
        /// Counts lines matched by reg, so blank lines are skipped and duplicates are still
        /// counted. The count turns red above the cap but does not block editing.
        /// </summary>
        private void UpdateKeywordsCount()
        {
            var count = 0;

            foreach (var line in this.keywordsTextBox.Lines)
            {
                if (reg.IsMatch(line))
                {
                    count++;
                }
            }

            this.currentLineCount = count;

            this.keywordsCountLabel.Text = String.Format("{0}/{1}", count, MaximumKeywordsCount);

            if (count > MaximumKeywordsCount)
            {
                this.keywordsCountLabel.ForeColor = Color.Red;
            }
            else
            {
                this.keywordsCountLabel.ForeColor = Color.Black;
            }        
        }

        /// <summary>
        /// Needs at least one non-blank line and a real ad group, not the placeholder. The 5000 cap
        /// is checked later, in OnClosing.
        /// </summary>
        private void UpdateAddButtonState()
        {
            this.addBuutton.Enabled = currentLineCount > 0 && this.SelectedAdGroup != null;
        }

        private FenvitorKeyword[] CreateKeywords()
        {
            FenvitorKeyword keyword;
            var adgroup = this.SelectedAdGroup;
            var matchType = this.SelectedMatchType;

            // Trimmed lines go into a case-insensitive set, so "Shoes" and " shoes" yield one
            // keyword.
            HashSet<string> lines = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                      
            var keywords = new List<FenvitorKeyword>();

            foreach(string s in this.keywordsTextBox.Lines)
            {
                if (reg.IsMatch(s.Trim()))
                {
                    lines.Add(s.Trim());
                }
            }

            foreach (var line in lines)
            {
                keyword = FenvitorKeywordEditingUtils.CreateKeyword(line);
                keyword.AccountId = this.account.ID;
                keyword.ParentAdGroup = adgroup;                
                keyword.MatchType = matchType;
                // Every new keyword gets the same account ID, ad group, selected match type and
                // the RequestPending status.
                keyword.Status = FenvitorKeywordStatus.RequestPending;

                keywords.Add(keyword);
            }

            return keywords.ToArray();
        }
    }
}
