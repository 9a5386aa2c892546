using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.OptionConfig;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// The helpers of the older editor window: where new objects go, and lookups and validation
    /// of its import.
    /// </summary>
    public static partial class SEMObjectDesignUtils
    {
        /// <summary>
        /// Whether deleted objects are listed; so when the user setting is missing.
        /// </summary>
        public static bool ShowDeleted()
        {
            ShowDataSection showDataSection = DefaultConfigService.GetConfigService().GetUserConfig<ShowDataSection>();
            return showDataSection == null || showDataSection.IsShowDeleted;
        }

        /// <summary>
        /// The parent's child of that name, or null.
        /// </summary>
        public static SEMObjectBase FindChildFromParent(SEMObjectBase parent, string name)
        {
            return parent == null ? null : parent.Children.FirstOrDefault(child => child.Name == name);
        }

        public static void FullValidateSEMObject(SEMObjectBase semObject)
        {
            SEMObjectManagementManager.Manager.FullValidateObjects(new SEMObjectBase[] { semObject });
        }

        /// <summary>
        /// How many levels the parent of a new child of childType lies below currentParent: 0 when
        /// currentParent is that parent, -n when it is n levels further down (climb n Parent links),
        /// positive when a parent below currentParent must still be chosen.
        /// </summary>
        public static int NeedSelectParent(SEMObjectBase currentParent, SEMObjectType childType)
        {
            int parentLevel = GetObjectLevel(childType) - 1;
            int currentLevel = currentParent == null ? 0 : GetObjectLevel(currentParent.ObjectType);
            return parentLevel - currentLevel;
        }

        /// <summary>
        /// The object a new child of childType goes under: currentParent itself, one of its
        /// ancestors, or a campaign or ad group under it that the user picks. cancel is set when
        /// the user picks none.
        /// </summary>
        public static void TryExchangeParent(SEMObjectBase currentParent, SEMObjectType childType, out SEMObjectBase parent, out bool cancel)
        {
            int distance = NeedSelectParent(currentParent, childType);
            parent = currentParent;
            cancel = false;
            if (distance <= 0)
            {
                for (; distance < 0 && parent != null; distance++)
                {
                    parent = parent.Parent;
                }
                return;
            }

            List<SEMObjectBase> candidates = new List<SEMObjectBase>();
            if (currentParent != null)
            {
                candidates.Add(currentParent);
                for (int level = 0; level < distance; level++)
                {
                    candidates = candidates.SelectMany(candidate => candidate.Children)
                        .Where(child => child.LocalStatus != SEMObjectStatus.Deleted).ToList();
                }
            }
            SEMObjectType parentType = GetObjectLevel(childType) - 1 == GetObjectLevel(SEMObjectType.Campaign) ? SEMObjectType.Campaign : SEMObjectType.AdGroup;
            if (candidates.Count == 0)
            {
                MessageBox.Show(SR.Parent_Null_Message(SEMObjectUtils.GetObjectTypeText(parentType)));
                cancel = true;
                return;
            }
            parent = PickParent(candidates, parentType == SEMObjectType.Campaign ? SR.ParentLocalizerForm_Caption_Campaign : SR.ParentLocalizerForm_Caption_AdGroup);
            cancel = parent == null;
        }

        private static SEMObjectBase PickParent(List<SEMObjectBase> candidates, string caption)
        {
            using (Form form = new Form())
            {
                ListBox list = new ListBox() { Dock = DockStyle.Fill, DisplayMember = "Name" };
                list.Items.AddRange(candidates.ToArray());
                list.SelectedIndex = 0;
                Button okButton = new Button() { Dock = DockStyle.Bottom, Text = DialogResult.OK.ToString(), DialogResult = DialogResult.OK };
                list.DoubleClick += (sender, e) => okButton.PerformClick();
                form.Text = caption;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.AcceptButton = okButton;
                form.Controls.Add(list);
                form.Controls.Add(okButton);
                return form.ShowDialog() == DialogResult.OK ? list.SelectedItem as SEMObjectBase : null;
            }
        }

        /// <summary>
        /// Account 1, campaign 2, ad group 3, keyword and ad 4; a user and anything else 0.
        /// </summary>
        private static int GetObjectLevel(SEMObjectType objectType)
        {
            switch (objectType)
            {
                case SEMObjectType.Account:
                    return 1;
                case SEMObjectType.Campaign:
                    return 2;
                case SEMObjectType.AdGroup:
                    return 3;
                case SEMObjectType.OrderItem:
                case SEMObjectType.Keyword:
                case SEMObjectType.Ad:
                    return 4;
                default:
                    return 0;
            }
        }
    }
}
