using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl
{
    /// <summary>
    /// Takes the name of a new object and builds the object under a parent; an object that fails
    /// its syntax rules is not built and the rules' messages are given instead.
    /// </summary>
    public abstract class CreatePhoenixObjectBase : UserControl
    {
        private readonly TextBox txtName = new TextBox();

        protected CreatePhoenixObjectBase()
        {
            txtName.Dock = DockStyle.Top;
            this.Controls.Add(txtName);
            this.Height = txtName.Height;
        }

        protected abstract SEMObjectBase CreateObject(SEMObjectBase parent);

        public bool TryCreateSEMObject(SEMObjectBase parent, out string errorMsg, out SEMObjectBase semObject)
        {
            errorMsg = null;
            semObject = CreateObject(parent);
            semObject.Name = txtName.Text.Trim();

            IEnumerable<SEMObjectValidationResult> results;
            if (semObject.SyntaxValidation != null
                && !semObject.SyntaxValidation.TryValidate(semObject.AccountId, semObject, out results)
                && results != null)
            {
                errorMsg = string.Join("\r\n", results.Select(result => result.Message).ToArray());
                semObject = null;
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The new campaign part of the create dialog.
    /// </summary>
    public class CreatePhoenixCampaign : CreatePhoenixObjectBase
    {
        protected override SEMObjectBase CreateObject(SEMObjectBase parent)
        {
            return new PhoenixCampaign(parent as PhoenixAccount);
        }
    }

    /// <summary>
    /// The new ad group part of the create dialog.
    /// </summary>
    public class CreatePhoenixAdGroup : CreatePhoenixObjectBase
    {
        protected override SEMObjectBase CreateObject(SEMObjectBase parent)
        {
            PhoenixAdGroup adGroup = new PhoenixAdGroup();
            adGroup.Parent = parent;
            return adGroup;
        }
    }
}
