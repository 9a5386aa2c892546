/*
 * A link-style editor that keeps two keyword arrays, plain negative keywords and exact-match
 * negative keywords, and shows them as one string built by
 * ObjectExtensionUtils.GetAllNagativeKeywords. SetValue loads both arrays and the text without
 * raising any event. The two property setters each raise their own change event when CompareArray
 * finds a difference or AcceptDuplicate is true. A link click opens NegativeKeywordSettingDialog.
 * On OK, both properties are assigned in turn and the displayed text is rebuilt from them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 否定关键词编辑控件。
    /// </summary>
    class NegativeKeywordEdit : CustomEdit
    {
        public NegativeKeywordEdit()
        {
            // Placeholder text shown until SetValue or an accepted dialog replaces it.
            this.Text = "未设置";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            // With false, assigning a list equal to the stored one raises no change event.
            this.AcceptDuplicate = false;
        }

		private string[] nagativeKeywords;
		private string[] exactNagativeKeywords;

        /// <summary>
        /// 设置否定关键词属性值
        /// </summary>
        /// <param name="nagativeKeywords">否定关键词列表</param>
        /// <param name="exactNagativeKeywords">否定关键词-精确匹配 列表</param>
        public void SetValue(
            string[] nagativeKeywords,
            string[] exactNagativeKeywords)
        {
            // Null input becomes an empty array, so this path never stores null or hands null to
            // the dialog later.
            this.nagativeKeywords = nagativeKeywords ?? new string[0];
            this.exactNagativeKeywords = exactNagativeKeywords ?? new string[0];

            // The fields are written directly instead of through the properties, so neither change
            // event is raised when a value is loaded this way.
            this.Text = ObjectExtensionUtils.GetAllNagativeKeywords(this.nagativeKeywords, this.exactNagativeKeywords);
        }

		/// <summary>
		/// 否定关键词属性值更改时引发此事件。
		/// </summary>
		public event EventHandler NagativeKeywordsValueChanged;

        /// <summary>
        /// 引发 <see cref="NagativeKeywordsValueChanged"/> 事件。
        /// </summary>
		private void OnNagativeKeywordsValueChanged()
		{
            if (NagativeKeywordsValueChanged != null)
			{
				NagativeKeywordsValueChanged(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// 否定-精确匹配属性值更改时引发此事件。
		/// </summary>
		public event EventHandler ExactNagativeKeywordsValueChanged;

        /// <summary>
        /// 引发 <see cref="ExactNagativeKeywordsValueChanged"/> 事件。
        /// </summary>
        private void OnExactNagativeKeywordsValueChanged()
        {
            if (ExactNagativeKeywordsValueChanged != null)
            {
                ExactNagativeKeywordsValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 获取或设置一个值，它指示否定关键词或精确匹配否定关键词属性为相同值时，是否也触发属性值更改事件。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AcceptDuplicate { get; set; }


        #region 否定关键词属性
        /// <summary>
        /// 返回或设置与此控件关联的否定关键词。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string[] NagativeKeywords
        {
            get
            {
	            return this.nagativeKeywords;
            }
            set
            {
                string[] newValue = value;
                // Unlike the exact-match setter, null is stored as given here, so this field can
                // become null after a dialog result or caller assignment.
                if (!FenvitorObjectEditingUtils.CompareArray(nagativeKeywords, newValue, true)
                    || this.AcceptDuplicate)
                {
                    this.nagativeKeywords = newValue;
                    this.OnNagativeKeywordsValueChanged();
                }
            }
        }
        #endregion

        #region 精确匹配否定关键词属性
        /// <summary>
        /// 返回或设置与此控件关联的精确匹配否定关键词。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string[] ExactNagativeKeywords
        {
            get
            {
	            return this.exactNagativeKeywords;
            }
            set
            {
				// Null is turned into an empty array before comparing, so this field never holds
				// null after going through the setter.
				string[] newValue = value ?? new string[0];
                if (!FenvitorObjectEditingUtils.CompareArray(exactNagativeKeywords, newValue, true)
                    || this.AcceptDuplicate)
                {
                    this.exactNagativeKeywords = newValue;
                    this.OnExactNagativeKeywordsValueChanged();
                }
            }
        }
        #endregion

        #region 屏蔽文本属性

        /// <summary>
        /// 返回或设置与此控件关联的文本。
        /// </summary>
        /// <returns>当前控件的 Text 值，或在未设置文本时返回 Empty。</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        #endregion

        /// <summary>
        /// 触发<see cref="CustomEdit.OnLinkClicked"/>事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="LinkLabelLinkClickedEventArgs"/> 实例。</param>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            // Here the base handler runs before the dialog opens, so it sees the lists as they
            // were before editing.
            base.OnLinkClicked(e);
            using (NegativeKeywordSettingDialog dlg = new NegativeKeywordSettingDialog(this.nagativeKeywords, this.exactNagativeKeywords))
            {
                // The dialog is shown without an owner window, and cancelling skips every
                // assignment below.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The plain list is assigned first, so a handler for its event still reads the
                    // old exact-match list.
                    this.NagativeKeywords = dlg.NagativeKeywords;
                    this.ExactNagativeKeywords = dlg.ExactNagativeKeywords;

                    // The text is rebuilt only after both lists are assigned, so it reflects both
                    // new lists together.
                    this.Text = ObjectExtensionUtils.GetAllNagativeKeywords(this.NagativeKeywords, this.ExactNagativeKeywords);
                }
            }
        }
    }
}
