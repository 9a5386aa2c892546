using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace veldaBex.Search.Permission.AccountManagement {

    /// <summary>
    /// Search box of AdvertiserSearchTreeList: its button and the Enter key run Submit.
    /// </summary>
    public class SearchButtonEdit : ButtonEdit {

        public Func<bool> Submit { get; set; }

        protected override void OnButtonClick(ButtonPressedEventArgs e) {
            base.OnButtonClick(e);
            RunSubmit();
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) {
                RunSubmit();
            }
        }

        private void RunSubmit() {
            if (Submit != null) {
                Submit();
            }
        }
    }
}
