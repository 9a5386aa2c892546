/*
 * A link-style editor for two keyword arrays, plain negative and exact negative keywords, shown as
 * one combined text. SetValue loads both arrays, replacing nulls with empty arrays, and rebuilds
 * Text without raising any event. Clicking opens NagativeKeywordSettingDialog with the current
 * arrays. On OK each array is written through its property, whose setter raises its own change
 * event only when CompareArray reports a difference, and Text is then rebuilt from the stored
 * arrays.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 否定关键词文本编辑控件。
    /// </summary>
    class NagativeKeywordEdit : CustomEdit
    {
        /// <summary>
        /// Both arrays stay null until SetValue or a property setter assigns them, and the dialog
        /// receives them as they are.
        /// </summary>
        string[] nagativeKeywords;
        string[] exactNagativeKeywords;

        /// <summary>
        /// 初始化。
        /// </summary>
        public NagativeKeywordEdit()
        {
            Text = "未设置";

            // Leaves three pixels of padding on the right edge.
            this.Padding = new Padding(0,0,3,0);
        }

        public void SetValue(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {
            this.nagativeKeywords = nagativeKeywords ?? new string[0];
            this.exactNagativeKeywords = exactNagativeKeywords ?? new string[0];
            Text = ObjectExtensionUtils.GetAllNagativeKeywords(this.nagativeKeywords, this.exactNagativeKeywords);
        }

        public event EventHandler NagativeKeywordsValueChanged;

        void OnNagativeKeywordsValueChanged()
        {
            if (NagativeKeywordsValueChanged != null)
            {
                NagativeKeywordsValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ExactNagativeKeywordsValueChanged;

        void OnExactNagativeKeywordsValueChanged()
        {
            if (ExactNagativeKeywordsValueChanged != null)
            {
                ExactNagativeKeywordsValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 获取或设置否定关键词数组。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] NagativeKeywords
        {
            get
            {
                return this.nagativeKeywords;
            }
            set
            {
                var tmp = value;
                // Unlike ExactNagativeKeywords, this setter stores null as given instead of
                // replacing it with an empty array.
                if (!PhoenixObjectEditingUtils.CompareArray(this.nagativeKeywords, tmp, true))
                {
                    this.nagativeKeywords = tmp;
                    OnNagativeKeywordsValueChanged();
                }
            }
        }

        /// <summary>
        /// 获取或设置精确否定关键词数组。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] ExactNagativeKeywords
        {
            get
            {
                return exactNagativeKeywords;
            }
            set
            {
                // Null is normalized to an empty array before comparing and storing, so this
                // setter never puts null into the field.
                var tmp = value ?? new string[0];
                if (!PhoenixObjectEditingUtils.CompareArray(this.exactNagativeKeywords, tmp, true))
                {
                    this.exactNagativeKeywords = tmp;
                    OnExactNagativeKeywordsValueChanged();
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 当点击控件是打开关键词设置对话框。
        /// </summary>
        /// <param name="e">LinkLabelLinkClickedEventArgs</param>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            // Unlike ExclusiveIpEdit, this control runs the base handler before the dialog opens
            // rather than after it closes.
            base.OnLinkClicked(e);
            using (var dlg = new NagativeKeywordSettingDialog(this.nagativeKeywords, this.exactNagativeKeywords))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A dialog result holding a single empty string is stored as null rather than
                    // as a one-element array; any other result, including several entries, is
                    // stored as returned.
                    if (dlg.NagativeKeywords.Length == 1)
                    {
                        if (dlg.NagativeKeywords[0] == "")
                        {
                            this.NagativeKeywords = null;
                        }
                        else
                        {
                            this.NagativeKeywords = dlg.NagativeKeywords;
                        }
                    }
                    else
                    {
                        this.NagativeKeywords = dlg.NagativeKeywords;
                    }
                    // Both change events fire before Text is rebuilt, so their handlers still see
                    // the previous combined text.
                    this.ExactNagativeKeywords = dlg.ExactNagativeKeywords;
                    // The getters are read here, so the text reflects the null that replaced a
                    // lone empty entry.
                    this.Text = ObjectExtensionUtils.GetAllNagativeKeywords(this.NagativeKeywords, this.ExactNagativeKeywords);
                }
            }
        }
    }
}
