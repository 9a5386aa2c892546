/*
 * Lets the user edit the HTTP proxy and the UI language in one modal dialog. On load, the form
 * copies the provider's current ProxySetting into the text boxes. On closing with OK, it validates
 * the fields, builds a new ProxySetting from them and hands it to the provider, then stores the
 * chosen language in Config. The OK button stays disabled until the proxy checkbox or a language
 * radio button changes. ValidateInput sets useCredential, which the closing handler then reads, so
 * validation has to run before a setting is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Core.ProxySetting;
using VeldaBex.Concert.StringManagement.Framework;
using System.Reflection;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Shell.ProxySetting
{
    public partial class OpenProxySettingDialog :VeldaBex.Search.Presentation.Controls.SageForm
    {
        /// <summary>
        /// Set by ValidateInput to whether a user name was entered; it picks which ProxySetting
        /// constructor the closing handler calls.
        /// </summary>
        private bool useCredential = false;
        public OpenProxySettingDialog()
        {
            InitializeComponent();
            // OK starts disabled; cbxEnableProxy_CheckedChanged and rdo_CheckedChanged are the
            // handlers that enable it.
            InitButtonOkStatus();
            LoadLanguages();
            ApplyStringResource();
        }

        /// <summary>
        /// Replaces the designer's English captions with localized strings from SR; the language
        /// radio buttons get their text separately in CreateLanguageItem.
        /// </summary>
        private void ApplyStringResource()
        {
            this.Text = SR.GetString("Options_Text");
            this.pagHttpProxy.Text = SR.GetString("Options_HttpProxyTabPage");
            this.pagLanguage.Text = SR.GetString("Options_LanguageTabPage");
            this.btnOK.Text = SR.GetString("OkayButtonText");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
            this.cbxEnableProxy.Text = SR.GetString("Options_HttpProxy_EnableProxyCheckBox");
            this.lblHostName.Text = SR.GetString("Options_HttpProxy_HostNameLabel");
            this.lblPort.Text = SR.GetString("Options_HttpProxy_PortLabel");
            this.lblUserName.Text = SR.GetString("Options_HttpProxy_UserNameLabel");
            this.lblPassword.Text = SR.GetString("Options_HttpProxy_PasswordLabel");
        }

        private void InitButtonOkStatus()
        {
            this.btnOK.Enabled = false;
        }

        /// <summary>
        /// Runs on every close, but only an OK result saves anything. Setting e.Cancel keeps the
        /// dialog open so the user can correct the input.
        /// </summary>
        private void OpenProxySettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.ValidateInput())
                {
                    try
                    {
                        VeldaBex.Concert.Core.ProxySetting.ProxySetting setting = null;
                        if (!txtAddress.Text.ToLowerInvariant().StartsWith("http://") && !txtAddress.Text.ToLowerInvariant().StartsWith("https://"))
                        {
                            txtAddress.Text = "http://" + txtAddress.Text;
                        }
                        // With a user name, the longer constructor also stores the user name and
                        // password; otherwise only the address, port and enabled flag are kept.
                        // txtPort_KeyPress lets only digits and backspace be typed, and the box
                        // holds at most 5 characters, e.g. "8080" parses to 8080.
                        if (useCredential)
                        {
                            // An empty port is stored as -1, the marker for "no port".
                            setting = new Core.ProxySetting.ProxySetting(txtAddress.Text, string.IsNullOrEmpty(txtPort.Text) ? -1 : int.Parse(txtPort.Text), txtUserName.Text, txtPassword.Text, cbxEnableProxy.Checked);
                        }
                        else
                            if (string.IsNullOrEmpty(txtPort.Text))
                                setting = new Core.ProxySetting.ProxySetting(txtAddress.Text, -1, cbxEnableProxy.Checked);
                            else
                                setting = new Core.ProxySetting.ProxySetting(txtAddress.Text, int.Parse(txtPort.Text), cbxEnableProxy.Checked);
                        // The check looks at the provider's currently loaded setting, where
                        // GetProxySetting records a read failure. In that case the message is
                        // shown and nothing is saved, but e.Cancel stays false, so the form still
                        // closes.
                        if (ProxySettingService.Default.Provider.ProxySetting != null && ProxySettingService.Default.Provider.ProxySetting.Error != null && ProxySettingService.Default.Provider.ProxySetting.Error.HasError)
                        {
                            SimpleMessageBox.Show(this, SR.GetString("Options_CannotSaveProxy", ProxySettingService.Default.Provider.ProxySetting.Error.InnerException.Message),
                                    SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        }
                        else
                        {
                            ProxySettingService.Default.Provider.SaveProxy(setting);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building or saving the setting is reported and the
                        // close is cancelled.
                        SimpleMessageBox.Show(this, SR.GetString("Options_CannotSaveProxy", ex.Message),
                        SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.Cancel = true;
                    }

                }
                else
                {
                    e.Cancel = true;
                }


                // The language is stored only when the proxy part did not cancel the close; the
                // message appears only when the selection actually changed.
                if (!e.Cancel)
                {
                    if (SaveSelectedLanguage())
                    {
                        SimpleMessageBox.Show(SR.GetString("Options_LanguageChanged"),
                                   SR.GetString("Information"),
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
                    }
                }
            }
        }

        #region Language Selection
        /// <summary>
        /// Builds one radio button per language, starting with "Default", stacked 30 pixels apart
        /// from (20,15): the third button sits at Y = 15 + 2*30 = 75. TabIndex follows the same
        /// order. All buttons share pnlLanguageSelection, so WinForms lets only one of them be
        /// checked, and the panel scrolls when the list is long.
        /// </summary>
        private void LoadLanguages()
        {
            pnlLanguageSelection.Controls.Clear();

            Point point = new Point(20, 15);
            int vertical = 30;
            RadioButton rdo = CreateLanguageItem("Default", '\0');

            rdo.Location = point;
            rdo.TabIndex = 0;
            pnlLanguageSelection.Controls.Add(rdo);
            point.Y = point.Y + vertical;

            int index = 1;
            foreach (string resourceName in Config.GetResourceNames())
            {
                rdo = CreateLanguageItem(resourceName, '\0');
                rdo.Location = point;
                rdo.TabIndex = index;

                pnlLanguageSelection.Controls.Add(rdo);
                ++index;

                point.Y = point.Y + vertical;
            }
        }

        /// <summary>
        /// Returns null for a null or blank name. The trimmed name goes into Tag, which
        /// SaveSelectedLanguage reads back, while Text gets the display name. The button starts
        /// checked when its name matches Config.Instance.ResourceName.
        /// </summary>
        private RadioButton CreateLanguageItem(string name, char shortcutKey)
        {
            RadioButton rdo = null;

            name = (name ?? "").Trim();
            if ("".Equals(name) == false)
            {
                rdo = new RadioButton();

                rdo.Tag = name;
                if (String.Equals(Config.Instance.ResourceName, name))
                {
                    rdo.Checked = true;
                }

                name = GetLanguageDisplayText(name);

                // '\0' means no shortcut. Otherwise an ampersand is placed before the first match
                // in the upper-cased text, e.g. "Default" with 'D' gives "&Default"; with no match
                // the key is appended, giving "Default (&X)".
                if (shortcutKey != '\0')
                {
                    int idx = name.ToUpper().IndexOf(shortcutKey);
                    if (idx < 0)
                    {
                        name = String.Format("{0} (&{1})", name, shortcutKey);
                    }
                    else
                    {
                        name = name.Insert(idx, "&");
                    }
                }

                rdo.Text = name;
                // Grouping serves as a marker: SaveSelectedLanguage only takes checked radio
                // buttons with this role.
                rdo.AccessibleRole = AccessibleRole.Grouping;
                rdo.AutoSize = true;
                rdo.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            }

            return rdo;
        }

        /// <summary>
        /// Any selection change enables OK, including the event raised when the previous button is
        /// unchecked.
        /// </summary>
        void rdo_CheckedChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// Looks up a public static field named after the resource name on SR.Options.Language. If
        /// that field holds a string, the string is used as the key for SR.GetString; without such
        /// a field, the raw name is shown.
        /// </summary>
        private string GetLanguageDisplayText(string name)
        {
            Type type = typeof(SR.Options.Language);
            BindingFlags attrs = BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField;
            FieldInfo field = type.GetField(name, attrs);
            string stringName = null;
            if (field != null)
            {
                if ((stringName = field.GetValue(null) as string) != null)
                {
                    name = VeldaBex.Concert.StringManagement.Framework.SR.GetString(stringName);
                }
            }

            return name;
        }

        /// <summary>
        /// Takes the Tag of the first checked language button and writes it to Config only if it
        /// differs from the current resource name. It returns true only on that change, which the
        /// closing handler uses to inform the user.
        /// </summary>
        private bool SaveSelectedLanguage()
        {
            string resourceName = null;
            RadioButton rdo;
            foreach (Control ctrl in this.pnlLanguageSelection.Controls)
            {
                rdo = ctrl as RadioButton;

                if (rdo != null && rdo.Checked && (rdo.AccessibleRole == AccessibleRole.Grouping))
                {
                    resourceName = rdo.Tag as String;
                }

                if (resourceName != null)
                {
                    break;
                }
            }

            if (resourceName != null && Config.Instance.ResourceName != resourceName)
            {
                Config.Instance.ResourceName = resourceName;
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// With the proxy enabled, both host and port are required. A password without a user name
        /// is rejected whether or not the proxy is enabled. On success, the method records whether
        /// credentials will be saved.
        /// </summary>
        private bool ValidateInput()
        {
            if (cbxEnableProxy.Checked)
            {
                if (string.IsNullOrEmpty(txtAddress.Text) || string.IsNullOrEmpty(txtPort.Text))
                {
                    SimpleMessageBox.Show(this, "Invalid host name or port.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(txtPassword.Text) && string.IsNullOrEmpty(txtUserName.Text))
            {
                SimpleMessageBox.Show(this, "Please enter your user name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!string.IsNullOrEmpty(txtUserName.Text))
            {
                useCredential = true;
            }
            else
            {
                useCredential = false;
            }
            return true;
        }

        /// <summary>
        /// Fills the fields from the provider's setting, which is loaded on first access. A stored
        /// port of -1 shows as an empty box.
        /// </summary>
        private void OpenProxySettingDialog_Load(object sender, EventArgs e)
        {
            if (ProxySettingService.Default.Provider.ProxySetting != null)
            {
                // Setting Checked to true raises cbxEnableProxy_CheckedChanged, which enables OK
                // and may put 80 into an empty port box; the port line below then overwrites it
                // with the stored value.
                this.panelEdting.Enabled = this.cbxEnableProxy.Checked = ProxySettingService.Default.Provider.ProxySetting.EnableProxy;
                this.txtAddress.Text = ProxySettingService.Default.Provider.ProxySetting.ProxyUrl;
                this.txtPort.Text = ProxySettingService.Default.Provider.ProxySetting.ProxyPort == -1 ? "" : ProxySettingService.Default.Provider.ProxySetting.ProxyPort.ToString();
                this.txtUserName.Text = ProxySettingService.Default.Provider.ProxySetting.UserName;
                this.txtPassword.Text = ProxySettingService.Default.Provider.ProxySetting.Password;
                if (this.txtAddress.Text.ToLowerInvariant().StartsWith("http://"))
                {
                    this.txtAddress.Text = this.txtAddress.Text.Substring(7);
                }
            }
            else
            {
                this.panelEdting.Enabled = this.cbxEnableProxy.Checked = false;
            }

        }


        private void txtPort_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Only digits and backspace (character code 8) reach the box; any other key is marked
        /// handled and dropped.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Unchecking disables the host, port and credential fields but keeps their text, which is
        /// still saved on OK. Checking the box with an empty port fills in 80.
        /// </summary>
        private void cbxEnableProxy_CheckedChanged(object sender, EventArgs e)
        {
            this.panelEdting.Enabled = cbxEnableProxy.Checked;
            this.btnOK.Enabled = true;
            if (cbxEnableProxy.Checked && string.IsNullOrEmpty(txtPort.Text))
            {
                txtPort.Text = "80";
            }
        }
    }
}
