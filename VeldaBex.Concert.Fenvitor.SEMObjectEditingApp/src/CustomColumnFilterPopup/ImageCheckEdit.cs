/*
 * A check box paired with a label that can show an image beside its text. Clicking the label
 * toggles the box, and the Text, Checked and Image properties read and write the two child
 * controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup
{
    /// <summary>
    /// 带图CheckEdit
    /// </summary>
    public partial class ImageCheckEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Static, so a single bitmap is shared by every instance and by any caller that uses it.
        /// </summary>
        public static Image EmptyImage16 = new Bitmap(16, 16);

        public ImageCheckEdit()
        {
            InitializeComponent();
        }

        public Image Image
        {
            get { return labelText.Appearance.Image; }
            // A null value is ignored, so the previous image stays and this property cannot clear
            // it.
            set 
            {
                if (value != null)
                {
                    labelText.Appearance.Image = value;
                }
            }
        }

        public string Text
        {
            get { return labelText.Text; }
            set { labelText.Text = value; }
        }

        public bool Checked
        {
            get { return checkEdit.Checked; }
            set { checkEdit.Checked = value; }
        }

        /// <summary>
        /// Write-only. It moves the box to x = value and places the label right after it, keeping
        /// both Y positions: value 4 with the 20-wide box puts the label at x = 24.
        /// </summary>
        public int LeftPading
        {
            set
            {
                this.checkEdit.Location = new Point(value, this.checkEdit.Location.Y);
                this.labelText.Location = new Point(value + this.checkEdit.Width, this.labelText.Location.Y);
            }
        }

        /// <summary>
        /// Toggling here lets a click on the text or image change the box, as if the row were one
        /// control.
        /// </summary>
        private void labelText_Click(object sender, EventArgs e)
        {
            checkEdit.Checked = !checkEdit.Checked;
        }
    }
}
