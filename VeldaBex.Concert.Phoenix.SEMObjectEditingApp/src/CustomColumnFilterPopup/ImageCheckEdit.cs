/*
 * Combines a check box and an image-bearing label into one control whose properties forward to
 * those inner controls. Clicking the label toggles the check box, and LeftPading shifts both
 * controls sideways while keeping the label right next to the check box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup
{
    public partial class ImageCheckEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A single 16 by 16 bitmap created once and shared by all instances through this static
        /// field.
        /// </summary>
        public static Image EmptyImage16 = new Bitmap(16, 16);

        public ImageCheckEdit()
        {
            InitializeComponent();
        }

        public Image Image
        {
            get
            {
                return labelText.Appearance.Image;
            }
            set
            {
                // A null value is ignored, so the label keeps its previous image; assigning null
                // cannot clear it.
                if (value != null)
                {
                    labelText.Appearance.Image = value;
                }
            }
        }

        public string Text
        {
            get
            {
                return labelText.Text;
            }
            set
            {
                labelText.Text = value;
            }
        }

        public bool Checked
        {
            get
            {
                return checkEdit.Checked;
            }
            set
            {
                checkEdit.Checked = value;
            }
        }

        public int LeftPading
        {
            set
            {
                // For example, a value of 5 with the designer's 20-pixel-wide check box puts the
                // check box at x = 5 and the label at x = 25; vertical positions stay unchanged.
                checkEdit.Location = new Point(value, checkEdit.Location.Y);
                labelText.Location = new Point(value + checkEdit.Width, labelText.Location.Y);
            }
        }

        private void labelText_Click(object sender, EventArgs e)
        {
            // Flipping the check box here lets a click on the label toggle the control just like a
            // click on the box.
            checkEdit.Checked = !checkEdit.Checked;
        }
    }
}
