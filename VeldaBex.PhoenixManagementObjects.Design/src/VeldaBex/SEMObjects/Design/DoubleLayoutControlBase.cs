using System;
using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Base of the editor's panels that show in two sizes: clicking the size picture switches the
    /// panel between its full height (MaxHeight) and the height of the picture alone.
    /// </summary>
    public class DoubleLayoutControlBase : UserControl
    {
        protected PictureBox pictureBoxSizeChange;

        public DoubleLayoutControlBase()
        {
            this.pictureBoxSizeChange = new PictureBox();
            this.pictureBoxSizeChange.Click += PictureBoxSizeChange_Click;
            this.Controls.Add(this.pictureBoxSizeChange);
        }

        public int MaxHeight { get; set; }

        private void PictureBoxSizeChange_Click(object sender, EventArgs e)
        {
            this.Height = this.Height < this.MaxHeight ? this.MaxHeight : this.pictureBoxSizeChange.Bottom;
        }
    }
}
