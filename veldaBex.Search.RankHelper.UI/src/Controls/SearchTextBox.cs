/*
 * Wraps a DevExpress ButtonEdit whose single button switches between a search icon and a clear
 * icon. In search mode, a click or Enter raises SearchButtonClicked with the non-empty text and,
 * if UseClearButton is set, switches to clear mode. In clear mode, a click raises
 * ClearButtonClicked, restores the search icon and empties the text. Any later edit of the text
 * returns the button to search mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
namespace veldaBex.Search.RankHelper.UI.Controls {
    public class SearchTextBox : UserControl {

        private DevExpress.XtraEditors.ButtonEdit buttonEdit;
        /// <summary>
        /// Records which icon is showing, and so decides whether a click searches or clears.
        /// </summary>
        private bool isQueryIconShown;
        
        #region 事件
        public event Action<string> SearchButtonClicked;
        public event Action ClearButtonClicked;
        #endregion

        public SearchTextBox() {
            InitializeComponent();
            this.InitControls();
            IsAlowSearchSpace = false;
        }

        public string GetSearchTextBoxText() {
            if (buttonEdit.EditValue == null) {
                // A null value is returned as an empty string, never as null.
                return "";
            }
            return buttonEdit.EditValue.ToString();
        }

        #region 代码生产器生成的代码——请不要改动
        private void InitializeComponent() {
            this.buttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEdit.Location = new System.Drawing.Point(0, 0);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.buttonEdit.Properties.NullValuePrompt = "请输入关键词名称";
            this.buttonEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.buttonEdit.Size = new System.Drawing.Size(117, 21);
            this.buttonEdit.TabIndex = 0;
            this.buttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ButtonClick);
            this.buttonEdit.EditValueChanged += new System.EventHandler(this.buttonEdit_EditValueChanged);
            // 
            // SearchTextBox
            // 
            this.Controls.Add(this.buttonEdit);
            this.Name = "SearchTextBox";
            this.Size = new System.Drawing.Size(117, 23);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Enter is caught here and turned into a click on the button; returning true stops
            // further handling of the key.
            if (keyData == Keys.Return) {
                this.buttonEdit.PerformClick(this.buttonEdit.Properties.Buttons[0]);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitControls() {
            this.buttonEdit.Properties.Buttons[0].Image = Resource.Search_16;
        }

        private void buttonEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (isQueryIconShown) {
                // Null or empty text is ignored, but text made only of spaces is not filtered out
                // here.
                if (this.buttonEdit.EditValue != null && !string.IsNullOrEmpty(this.buttonEdit.EditValue.ToString())) {
                    if (this.SearchButtonClicked != null) {
                        this.SearchButtonClicked(this.buttonEdit.EditValue.ToString());
                        // The clear icon appears only when a search handler exists and
                        // UseClearButton is true.
                        if (this.UseClearButton) {
                            SetButtonIcon(false);
                        }                       
                    }
                }
            }
            else {
                if (this.ClearButtonClicked != null) {
                    this.ClearButtonClicked();
                }
                SetButtonIcon(true);                                
                // The icon is reset before emptying the text, so the EditValueChanged this causes
                // already finds search mode and does nothing.
                this.buttonEdit.EditValue = string.Empty;
            }
        }

        private void SetButtonIcon(bool isQueryIcon) {
            this.isQueryIconShown = isQueryIcon;
            this.buttonEdit.Properties.Buttons[0].Image = isQueryIcon ? Resource.Search_16 : Resource.Search_clearup_16;
        }

        private void buttonEdit_EditValueChanged(object sender, EventArgs e) {
            // Editing after a search brings back the search icon, so the next click searches the
            // new text.
            if (!isQueryIconShown) {
                SetButtonIcon(true);
            }
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return && isQueryIconShown) {
                this.buttonEdit_ButtonClick(this.buttonEdit, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(this.buttonEdit.Properties.Buttons[0]));
            }

            e.Handled = true;
        }

        public bool UseClearButton { get; set; }

        public void SetDefaultText(string text) {
            // This prompt is what shows while the text is empty.
            this.buttonEdit.Properties.NullValuePrompt = text;
        }
        
        public void ClearText(){
            // If the control is in clear mode, this change resets the icon to search through
            // EditValueChanged.
            buttonEdit.EditValue= string.Empty;    
        }

        public bool IsAlowSearchSpace { get; set; }
    }
}
