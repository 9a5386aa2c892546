using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// One kind of parent the localizer may create, and how to create it under a given object.
    /// </summary>
    public class ParentCreateItem
    {
        public ParentCreateItem(SEMObjectType parentType, Func<SEMObjectBase, SEMObjectBase> creator)
        {
            this.ParentType = parentType;
            this.Creator = creator;
        }

        public SEMObjectType ParentType { get; private set; }

        public Func<SEMObjectBase, SEMObjectBase> Creator { get; private set; }
    }

    /// <summary>
    /// The parents the localizer may create.
    /// </summary>
    public class ParentCreateMapping
    {
        public ParentCreateMapping(params ParentCreateItem[] items)
        {
            this.Items = new List<ParentCreateItem>(items);
        }

        public List<ParentCreateItem> Items { get; private set; }
    }

    /// <summary>
    /// Lets the user pick, or create and name, the parent (a monitor folder) that the selected
    /// objects go under; FindParent holds the choice.
    /// </summary>
    public class ParentLocalizerForm : Form
    {
        private readonly SEMAccountBase account;
        private readonly ParentCreateMapping mapping;
        private readonly ListBox parentList = new ListBox();
        private readonly TextBox newParentName = new TextBox();
        private readonly Button newParentButton = new Button();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>
        /// The flag, view mode and number are kept as the caller gives them.
        /// </summary>
        public ParentLocalizerForm(SEMAccountBase account, SEMObjectType childType, ParentCreateMapping mapping,
            bool option, SEMViewMode viewMode, int limit)
        {
            this.account = account;
            this.mapping = mapping;
            this.ChildType = childType;
            this.ViewMode = viewMode;

            this.Text = SR.ParentLocalizerForm_Caption_Folder;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(320, 300);

            parentList.SetBounds(10, 10, 300, 200);
            parentList.DisplayMember = "Name";
            newParentName.SetBounds(10, 220, 200, 24);
            newParentButton.SetBounds(220, 218, 90, 26);
            newParentButton.Text = SR.Parent_Selecter_New_Folder_Item_Text;
            newParentButton.Click += NewParentButton_Click;
            okButton.SetBounds(140, 260, 80, 28);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            cancelButton.SetBounds(230, 260, 80, 28);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] { parentList, newParentName, newParentButton, okButton, cancelButton });

            if (account != null)
            {
                foreach (SEMObjectBase folder in account.Folders.Where(x => x.LocalStatus != SEMObjectStatus.Deleted))
                {
                    parentList.Items.Add(folder);
                }
            }
        }

        public SEMObjectType ChildType { get; private set; }

        public SEMViewMode ViewMode { get; private set; }

        public SEMObjectBase FindParent
        {
            get { return parentList.SelectedItem as SEMObjectBase; }
        }

        private void NewParentButton_Click(object sender, EventArgs e)
        {
            string name = newParentName.Text.Trim();
            if (name.Length == 0 || account == null || mapping == null || mapping.Items.Count == 0)
            {
                return;
            }
            SEMObjectBase parent = mapping.Items[0].Creator(account);
            parent.Name = name;
            account.Folders.Add(parent);
            parentList.SelectedIndex = parentList.Items.Add(parent);
            newParentName.Clear();
        }
    }
}
