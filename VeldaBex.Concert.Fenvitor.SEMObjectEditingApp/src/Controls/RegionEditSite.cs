/*
 * Pairs a radio button with a region editor so that checking the button shows the editor and
 * brings it to the front, while unchecking sends it back and hides it; Activate checks the button
 * to start that same path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class RegionEditSite : Component
    {
        public RegionEditSite(RadioButton button, IRegionTargetEdit edit)
        {
            Caption = button;
            Editor = edit;
            // The handler stays attached until Dispose, which detaches it only when disposing and
            // the button is not already disposed.
            Caption.CheckedChanged += this.Caption_CheckedChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (!Caption.IsDisposed))
            {
                Caption.CheckedChanged -= this.Caption_CheckedChanged;
            }
            base.Dispose(disposing);
        }

        private void Caption_CheckedChanged(Object sender, EventArgs e)
        {
            if (Caption.Checked)
            {
                EditorControl.Show();
                EditorControl.BringToFront();
            }
            else
            {
                EditorControl.SendToBack();
                EditorControl.Hide();
            }
        }

        public RadioButton Caption { get; private set; }

        public IRegionTargetEdit Editor { get; private set; }

        /// <summary>
        /// This is null when the editor is not a Control, because it comes from an as-cast.
        /// </summary>
        public Control EditorControl { get { return Editor as Control; } }

        public void Activate()
        {
            Caption.Checked = true;
        }

        public bool Visible { get { return Caption.Visible; } set { Caption.Visible = value; } }
    }
}
