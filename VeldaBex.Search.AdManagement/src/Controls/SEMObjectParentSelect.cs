/*
 * Provides a two-level picker for choosing the campaign or ad group that will hold objects of a
 * given type. InitialParents must be called first: it resolves the owning account, decides from
 * the child type which level is the direct parent and which panels show, and fills the campaign
 * list. Choosing a campaign refills the ad group list from that campaign's children. Whenever the
 * combo box at the direct-parent level changes, SelectedParent is updated and TargetParentChanged
 * is raised. The campaigns and adGroups lists stay index-aligned with their combo boxes, which is
 * how a selected index is mapped back to an object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.Search.AdManagement.Controls
{
    public class SEMObjectParentSelect : UserControl
    {
        #region private variable
        /// <summary>
        /// The object the picker starts from; if it is a campaign or ad group, SelectParent
        /// preselects it once the lists are built.
        /// </summary>
        private SEMObjectBase parentSource;
        /// <summary>
        /// The level whose selection is published as SelectedParent: Account for campaigns,
        /// Campaign for ad groups, AdGroup for every other type.
        /// </summary>
        private SEMObjectType directParentType;
        private SEMObjectType childrenObjectType;
        /// <summary>
        /// Its Children supply the campaign list; it is parentSource itself or parentSource's
        /// Account ancestor.
        /// </summary>
        private SEMObjectBase account;
        /// <summary>
        /// Sorted campaigns in the same order as campaignComboBox items, so campaigns[i] is the
        /// object behind item i.
        /// </summary>
        private List<SEMObjectBase> campaigns;
        /// <summary>
        /// Sorted children of the selected campaign, aligned with adgroupComboBox items; it stays
        /// null until the campaign branch of the selection handler first runs.
        /// </summary>
        private List<SEMObjectBase> adGroups;
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label campaignLable;
        private System.Windows.Forms.Label adGroupLabel;
        private System.Windows.Forms.ComboBox campaignComboBox;
        private System.Windows.Forms.ComboBox adgroupComboBox;
        private System.Windows.Forms.Panel panelCampaign;
        private System.Windows.Forms.Panel panelAdgroup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SEMObjectParentSelect));
            this.campaignLable = new System.Windows.Forms.Label();
            this.adGroupLabel = new System.Windows.Forms.Label();
            this.campaignComboBox = new System.Windows.Forms.ComboBox();
            this.adgroupComboBox = new System.Windows.Forms.ComboBox();
            this.panelCampaign = new System.Windows.Forms.Panel();
            this.panelAdgroup = new System.Windows.Forms.Panel();
            this.panelCampaign.SuspendLayout();
            this.panelAdgroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // campaignLable
            // 
            this.campaignLable.AccessibleDescription = null;
            resources.ApplyResources(this.campaignLable, "campaignLable");
            this.campaignLable.Font = null;
            this.campaignLable.Name = "campaignLable";
            // 
            // adGroupLabel
            // 
            this.adGroupLabel.AccessibleDescription = null;
            resources.ApplyResources(this.adGroupLabel, "adGroupLabel");
            this.adGroupLabel.Font = null;
            this.adGroupLabel.Name = "adGroupLabel";
            // 
            // campaignComboBox
            // 
            this.campaignComboBox.AccessibleDescription = null;
            resources.ApplyResources(this.campaignComboBox, "campaignComboBox");
            this.campaignComboBox.BackgroundImage = null;
            this.campaignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.campaignComboBox.Font = null;
            this.campaignComboBox.FormattingEnabled = true;
            this.campaignComboBox.Name = "campaignComboBox";
            this.campaignComboBox.Tag = "Campaign";
            this.campaignComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // adgroupComboBox
            // 
            this.adgroupComboBox.AccessibleDescription = null;
            resources.ApplyResources(this.adgroupComboBox, "adgroupComboBox");
            this.adgroupComboBox.BackgroundImage = null;
            this.adgroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adgroupComboBox.Font = null;
            this.adgroupComboBox.FormattingEnabled = true;
            this.adgroupComboBox.Name = "adgroupComboBox";
            this.adgroupComboBox.Tag = "AdGroup";
            this.adgroupComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // panelCampaign
            // 
            this.panelCampaign.AccessibleDescription = null;
            resources.ApplyResources(this.panelCampaign, "panelCampaign");
            this.panelCampaign.BackgroundImage = null;
            this.panelCampaign.Controls.Add(this.campaignLable);
            this.panelCampaign.Controls.Add(this.campaignComboBox);
            this.panelCampaign.Font = null;
            this.panelCampaign.Name = "panelCampaign";
            // 
            // panelAdgroup
            // 
            this.panelAdgroup.AccessibleDescription = null;
            resources.ApplyResources(this.panelAdgroup, "panelAdgroup");
            this.panelAdgroup.BackgroundImage = null;
            this.panelAdgroup.Controls.Add(this.adGroupLabel);
            this.panelAdgroup.Controls.Add(this.adgroupComboBox);
            this.panelAdgroup.Font = null;
            this.panelAdgroup.Name = "panelAdgroup";
            // 
            // SEMObjectParentSelect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelAdgroup);
            this.Controls.Add(this.panelCampaign);
            this.Font = null;
            this.Name = "SEMObjectParentSelect";
            this.panelCampaign.ResumeLayout(false);
            this.panelAdgroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Property
        /// <summary>
        /// Visibility is driven by the panel, so hiding a level hides its label and combo box
        /// together; only GetDirectParentType sets it.
        /// </summary>
        internal bool CampaignVisible
        {
            get { return panelCampaign.Visible; }
            private set { panelCampaign.Visible = value; }
        }

        internal bool AdGroupVisible
        {
            get { return panelAdgroup.Visible; }
            private set { panelAdgroup.Visible = value; }
        }
        #endregion

        #region public variable

        /// <summary>
        /// Raised with the newly chosen direct parent, or with null when the chosen campaign has no
        /// ad groups but an ad group is required.
        /// </summary>
        public event ParentLocalizerEventHandler TargetParentChanged;
        public SEMObjectBase SelectedParent { get; set; }


        #endregion

        #region Ctor
        public SEMObjectParentSelect()
        {
            InitializeComponent();
            // Only campaigns gets an empty list here; adGroups is created when a campaign is
            // selected.
            campaigns = new List<SEMObjectBase>();
        }

        #endregion

        #region public Method
        public void InitialParents(SEMObjectBase parent, SEMObjectType objectType)
        {
            account = parent.ObjectType == SEMObjectType.Account ? parent : parent.GetParent(SEMObjectType.Account);
            parentSource = parent;
            this.childrenObjectType = objectType;
            // GetDirectParentType must run before SelectParent, because the selection handler
            // compares against directParentType to decide whether to publish SelectedParent.
            GetDirectParentType();
            SelectParent();
            var config = DefaultConfigService.GetConfigService();
            string language = config["Language"];
            // A Chinese UI gets a full-width colon after each label; any other language value gets
            // an ASCII colon.
            bool isZH = string.Equals(language, "zh-cn");
            this.campaignLable.Text = SEMObjectUtils.GetObjectTypeText(SEMObjectType.Campaign) + (isZH ? @"：" : ":");
            this.adGroupLabel.Text = SEMObjectUtils.GetObjectTypeText(SEMObjectType.AdGroup) + (isZH ? @"：" : ":");
        }

        private void GetDirectParentType()
        {
            switch (childrenObjectType)
            {
                case SEMObjectType.Campaign:
                    directParentType = SEMObjectType.Account;
                    CampaignVisible = false;
                    AdGroupVisible = false;
                    break;

                case SEMObjectType.AdGroup:
                    directParentType = SEMObjectType.Campaign;
                    CampaignVisible = true;
                    AdGroupVisible = false;
                    break;

                default:
                    directParentType = SEMObjectType.AdGroup;
                    AdGroupVisible = true;
                    CampaignVisible = true;
                    break;
            }
        }

        private static string[] GetNames(List<SEMObjectBase> children)
        {
            return children.ConvertAll<string>(account => { return account.Name; }).ToArray();
        }

        private void SelectParent()
        {
            if (parentSource == null) return;

            // Relies on enum order: child types after AdGroup need an ad group as parent, so
            // campaigns with no children are left out and cannot be chosen.
            if (childrenObjectType > SEMObjectType.AdGroup)
            {
                campaigns = account.Children.Where(compain => compain.Children.Count != 0).ToList();
            }
            else
            {
                campaigns = account.Children.ToList();
            }

            // Items are added in sorted order so combo index i always maps to campaigns[i].
            // Setting SelectedIndex to 0 raises the selection handler, which fills the ad group
            // list for the first campaign.
            campaigns.Sort();
            campaignComboBox.Items.Clear();
            campaignComboBox.Items.AddRange(GetNames(campaigns));
            if (campaigns.Count > 0)
            {
                campaignComboBox.SelectedIndex = 0;
            }
            else
            {
                // With no campaigns the handler never runs, so old ad group items are cleared
                // here.
                adgroupComboBox.Items.Clear();
            }

            // For an ad group start, its campaign is selected first so that adGroups is refilled
            // with that campaign's children before the ad group is looked up.
            switch (parentSource.ObjectType)
            {
                case SEMObjectType.Campaign:
                    SelectCampaign(parentSource);
                    break;

                case SEMObjectType.AdGroup:
                    SelectCampaign(parentSource.Parent);
                    SelectAdGroup(parentSource);
                    break;
            }
        }

        /// <summary>
        /// Matches by IndexOf on the sorted list; an object not in the list gives -1, which the
        /// selection handler moves back to the first item when the list has entries.
        /// </summary>
        private bool SelectCampaign(SEMObjectBase campaign)
        {
            campaignComboBox.SelectedIndex = campaigns.IndexOf(campaign);
            return campaignComboBox.SelectedIndex != -1;
        }

        private bool SelectAdGroup(SEMObjectBase adGroup)
        {
            adgroupComboBox.SelectedIndex = adGroups.IndexOf(adGroup);
            return adgroupComboBox.SelectedIndex != -1;
        }

        /// <summary>
        /// Shared by both combo boxes; the Tag set in InitializeComponent ("Campaign" or "AdGroup")
        /// must parse as a SEMObjectType name to tell them apart.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // A cleared or unmatched selection is snapped back to the first entry so the index
            // used below points at a real list element.
            if (comboBox.Items.Count > 0 && comboBox.SelectedIndex < 0) comboBox.SelectedIndex = 0;
            SEMObjectType type = (SEMObjectType)Enum.Parse(typeof(SEMObjectType), comboBox.Tag.ToString());
            int selectedIndex = comboBox.SelectedIndex;
            SEMObjectBase selectedParent = null;
            switch (type)
            {
                case SEMObjectType.Campaign:
                    selectedParent = campaigns[selectedIndex];
                    adGroups = new List<SEMObjectBase>();
                    adGroups = campaigns[selectedIndex].Children.ToList();
                    adGroups.Sort();
                    adgroupComboBox.Items.Clear();
                    adgroupComboBox.Items.AddRange(GetNames(adGroups));
                    // Selecting index 0 re-enters this handler for the ad group box, which
                    // publishes the ad group when that is the direct parent.
                    if (adGroups.Count > 0)
                    {
                        adgroupComboBox.SelectedIndex = 0;
                    }
                    else if (directParentType == SEMObjectType.AdGroup)
                    {
                        SelectedParent = null;
                        OnParentChanged(null);
                    }
                    break;

                default:
                    selectedParent = adGroups[selectedIndex];
                    break;
            }
            // Only the combo box at the direct-parent level publishes; with an AdGroup direct
            // parent, a campaign change publishes nothing here and the resulting ad group change
            // does.
            if (directParentType == type)
            {
                this.SelectedParent = selectedParent;
                OnParentChanged(selectedParent);
            }
        }

        private void OnParentChanged(SEMObjectBase parent)
        {
            if (this.TargetParentChanged != null)
                this.TargetParentChanged(this, new ParentLocalizerEventArgs(parent));
        }

        public bool HaveObject()
        {
            return campaignComboBox.Visible == (campaignComboBox.Items.Count > 0) ||
                   !campaignComboBox.Visible && adgroupComboBox.Items.Count > 0;
        }

        /// <summary>
        /// The ad group is tried only when the campaign was found and the child type sits below ad
        /// groups, since selecting the campaign is what refills adGroups.
        /// </summary>
        public void SetSelectedNode(SEMObjectBase campaign, SEMObjectBase adGroup)
        {
            if (campaign != null)
            {
                if (SelectCampaign(campaign))
                {
                    if (childrenObjectType > SEMObjectType.AdGroup && adGroup != null)
                    {
                        SelectAdGroup(adGroup);
                    }
                }
            }
        }
        #endregion

        #region member
        /// <summary>
        /// Selects the first item whose text equals nodeText by ordinal, case-sensitive comparison
        /// and reports whether one matched; setting SelectedIndex raises SelectedIndexChanged if
        /// the index changes.
        /// </summary>
        internal static bool TrySelecteNode(ComboBox comBox, string nodeText)
        {
            for (int i = 0; i < comBox.Items.Count; i++)
            {
                if (comBox.Items[i].ToString().Equals(nodeText))
                {
                    comBox.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
