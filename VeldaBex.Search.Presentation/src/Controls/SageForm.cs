using System;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Represents a Form that takes its background from a named FormStyle of the theme.
    /// </summary>
    public class SageForm : Form
    {
        private string styleName;
        private FormStyle? formStyle;

        public SageForm()
            : base()
        {
            StyleName = null;
        }

        /// <summary>
        /// Gets or sets the name of the style of this form; null or empty means "Form".
        /// </summary>
        [DefaultValue("Form")]
        public string StyleName
        {
            get
            {
                return styleName;
            }
            set
            {
                string val = string.IsNullOrEmpty(value) ? "Form" : value;

                if (string.Compare(styleName, val) != 0)
                {
                    styleName = val;
                    formStyle = null;
                    if (IsHandleCreated)
                    {
                        UpdateStyle();
                        Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the FormStyle of this form.
        /// </summary>
        [Browsable(false)]
        protected FormStyle FormStyle
        {
            get
            {
                if (!formStyle.HasValue)
                    UpdateStyle();

                return formStyle.Value;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!formStyle.HasValue)
                UpdateStyle();
        }

        private void UpdateStyle()
        {
            formStyle = ThemeService.Default.GetStyle<FormStyle>(styleName);

            // A style without a background leaves the form's own BackColor alone.
            if (!formStyle.Value.BackgroundColor.IsEmpty)
            {
                BackColor = formStyle.Value.BackgroundColor;
            }
        }
    }
}
