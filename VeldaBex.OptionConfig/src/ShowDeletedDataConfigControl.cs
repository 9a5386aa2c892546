/*
 * Options page with one checkbox that mirrors the IsShowDeleted flag of the user's ShowDataSection
 * settings. LoadOption copies the stored flag into the checkbox, and SaveOption copies the
 * checkbox back onto the section object. Each call fetches that section again from
 * DefaultConfigService.
 */
namespace VeldaBex.OptionConfig
{
    using VeldaBex.OptionFramework;
    using VeldaBex.Shared.ConfigManage;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ShowDeletedDataConfigControl : OptionSection
    {
        private CheckBox cboxShowDeletedData;
        private IContainer components;

        public ShowDeletedDataConfigControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the checkbox into the inherited panel1 and applies localized text and layout from
        /// resources. Layout is suspended so that it runs once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ShowDeletedDataConfigControl));
            this.cboxShowDeletedData = new CheckBox();
            base.panel1.SuspendLayout();
            base.SuspendLayout();
            base.panel1.Controls.Add(this.cboxShowDeletedData);
            manager.ApplyResources(base.panel1, "panel1");
            base.panel1.Controls.SetChildIndex(this.cboxShowDeletedData, 0);
            manager.ApplyResources(base.label, "label");
            manager.ApplyResources(this.cboxShowDeletedData, "cboxShowDeletedData");
            this.cboxShowDeletedData.Name = "cboxShowDeletedData";
            this.cboxShowDeletedData.UseVisualStyleBackColor = true;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ShowDeletedDataConfigControl";
            base.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public override void LoadOption()
        {
            base.LoadOption();
            IConfigService configService = DefaultConfigService.GetConfigService();
            ShowDataSection userConfig = configService.GetUserConfig<ShowDataSection>();
            this.cboxShowDeletedData.Checked = userConfig.IsShowDeleted;
        }

        public override void SaveOption()
        {
            IConfigService configService = DefaultConfigService.GetConfigService();
            ShowDataSection userConfig = configService.GetUserConfig<ShowDataSection>();
            userConfig.IsShowDeleted = this.cboxShowDeletedData.Checked;
        }

        public override bool ValidateOptions(out string errorMsg)
        {
            // Adds no checks of its own, since a single checkbox cannot hold an invalid value.
            return base.ValidateOptions(out errorMsg);
        }
    }
}
