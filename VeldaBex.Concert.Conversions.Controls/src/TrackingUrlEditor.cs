/*
 * Base for tracking-URL conversion editors, fixing the width at 600 and exposing Size and
 * SizeChanged to IConversionEditor by forwarding to the control's own members.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Hosting.TrackingObjectModel;

#endregion

namespace VeldaBex.Concert.Conversions.Controls
{
    public class TrackingUrlEditor : ConversionEditorBase, IConversionEditor
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Protected, so it is only built through subclasses such as the regular-expression editor.
        /// </summary>
        protected TrackingUrlEditor()
        {
            InitializeComponent();
        }

        public override int FixedWidth
        {
            get { return 600; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TrackingUrlEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TrackingUrlEditor";
            this.Size = new System.Drawing.Size(484, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit implementation; reads and writes go straight to the control's Size.
        /// </summary>
        Size IConversionEditor.Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        event EventHandler IConversionEditor.SizeChanged
        {
            add { SizeChanged += value; }
            remove { SizeChanged -= value; }
        }
    }
}
