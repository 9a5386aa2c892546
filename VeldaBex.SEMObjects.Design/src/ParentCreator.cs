/*
 * Provides one shared link-label control telling the user that a parent object must be added
 * first. The first read of Instance builds it and wires the link to InsertSEMObjectMenuItem, so a
 * click runs whatever Click handlers are attached to that item. UpdateControl decides visibility
 * by comparing the required parent type with the type being added, and fills in the message text.
 */
using System.Windows.Forms;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared.MenuManage;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.OptionConfig;

namespace VeldaBex.SEMObjects.Design
{
    public sealed partial class ParentCreator : SageUserControl
    {
        private static ParentCreator parentCreator;
        private MenuCommandService commandService;
        public ToolStripMenuItem InsertSEMObjectMenuItem { get; private set; }
        public static ParentCreator Instance
        {
            get
            {
                // Built lazily on first access; every later caller gets this same instance.
                if (parentCreator == null)
                {
                    parentCreator = new ParentCreator();
                }
                return parentCreator;
            }
        }

        private ParentCreator()
        {
            InitializeComponent();
            commandService = new MenuCommandService(this);
            InsertSEMObjectMenuItem = new ToolStripMenuItem();
            LLBAddParent.LinkClicked += LLBAddParent_LinkClicked;
        }

        private void LLBAddParent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.InsertSEMObjectMenuItem.PerformClick();
        }

        public void UpdateControl(SEMObjectType currentAddSEMObject, SEMObjectType mustAddParent)
        {
            this.UpdateControl(currentAddSEMObject, mustAddParent, false);
        }

        public void UpdateControl(SEMObjectType currentAddSEMObject, SEMObjectType mustAddParent,bool isCampaignLevelNegative)
        {
            var tempAddSemObject = currentAddSEMObject;
            // A negative keyword is compared as the level it sits on: Campaign when
            // campaign-level, otherwise AdGroup.
            if (tempAddSemObject == SEMObjectType.NegativeKeyWord)
            {
                if (isCampaignLevelNegative)
                {
                    tempAddSemObject = SEMObjectType.Campaign;
                }
                else
                {
                    tempAddSemObject = SEMObjectType.AdGroup;
                }
            }

            // The control is shown only when the required parent's enum value is below the
            // effective type's. When the two are equal, for example a campaign-level negative
            // keyword with Campaign as the required parent, it stays hidden.
            this.Visible = mustAddParent < tempAddSemObject;

            if (Visible)
            {
                BringToFront();
                this.LLBAddParent.Text = SR.Parent_Null_Message(SEMObjectUtils.GetObjectTypeText(mustAddParent));
            }
        }
    }
}
