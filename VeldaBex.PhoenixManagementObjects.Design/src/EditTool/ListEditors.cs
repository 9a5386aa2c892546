using System;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    /// <summary>
    /// Edits a list of texts, one a line, starting from the list given or from the named
    /// property of the selection's active object.
    /// </summary>
    public class PhoenixListEditorBase : Form
    {
        private readonly TextBox txtItems = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        protected PhoenixListEditorBase(string[] items)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(320, 300);
            txtItems.Multiline = true;
            txtItems.ScrollBars = ScrollBars.Vertical;
            txtItems.SetBounds(10, 10, 300, 240);
            txtItems.Lines = items ?? new string[0];
            okButton.SetBounds(140, 260, 80, 28);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            cancelButton.SetBounds(230, 260, 80, 28);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] { txtItems, okButton, cancelButton });
        }

        protected static string[] GetItems(SelectedObject selectedObject, string propertyName)
        {
            if (selectedObject == null || selectedObject.ActiveObject == null)
            {
                return null;
            }
            return selectedObject.ActiveObject.GetPropertyValue(propertyName) as string[];
        }

        /// <summary>
        /// The non-empty lines, trimmed.
        /// </summary>
        protected string[] Items
        {
            get
            {
                return txtItems.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
            }
        }
    }

    /// <summary>
    /// Edits the negative keywords of a campaign or ad group.
    /// </summary>
    public class PhoenixExcludeKeywordEditor : PhoenixListEditorBase
    {
        public PhoenixExcludeKeywordEditor(string[] excludeWords)
            : base(excludeWords)
        {
        }

        public PhoenixExcludeKeywordEditor(SelectedObject selectedObject)
            : base(GetItems(selectedObject, "ExcludeWord"))
        {
        }

        public string[] ExcludeWords
        {
            get { return this.Items; }
        }
    }

    /// <summary>
    /// Edits the excluded IP addresses of an account or campaign.
    /// </summary>
    public class PhoenixExcludeIPEditor : PhoenixListEditorBase
    {
        public PhoenixExcludeIPEditor(SelectedObject selectedObject)
            : base(GetItems(selectedObject, "ExcludeIp"))
        {
        }

        public string[] ExcludeIPs
        {
            get { return this.Items; }
        }
    }

    /// <summary>
    /// Picks the regions an account or campaign targets, from the platform's list of regions.
    /// </summary>
    public class PhoenixLocationEditor : Form
    {
        private readonly CheckedListBox regions = new CheckedListBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public PhoenixLocationEditor()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(320, 400);
            regions.CheckOnClick = true;
            regions.SetBounds(10, 10, 300, 340);
            foreach (PhoenixGeoTargeting targeting in PhoenixGeoTargetingsEngine.GeoTargetingsEngine.GetRootTargetings())
            {
                regions.Items.Add(Convert.ToString(targeting.GeoValue));
            }
            okButton.SetBounds(140, 360, 80, 28);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            cancelButton.SetBounds(230, 360, 80, 28);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] { regions, okButton, cancelButton });
        }

        /// <summary>
        /// Ticks the regions the selection's active object targets.
        /// </summary>
        public void SetSelectedItems(SelectedObject selectedObject)
        {
            string[] targets = selectedObject == null || selectedObject.ActiveObject == null
                ? null
                : selectedObject.ActiveObject.GetPropertyValue("RegionTarget") as string[];
            for (int i = 0; i < regions.Items.Count; i++)
            {
                regions.SetItemChecked(i, targets != null && targets.Contains((string)regions.Items[i]));
            }
        }

        public string[] GetSelectedTargetings()
        {
            return regions.CheckedItems.Cast<string>().ToArray();
        }
    }
}
