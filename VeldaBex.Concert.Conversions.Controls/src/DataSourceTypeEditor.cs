/*
 * Editor control for a conversion whose upload step clears its tracking settings after the base
 * upload. The interface's Size and SizeChanged are forwarded to the control's own members, so
 * resizing through the interface acts on the control itself.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using VeldaBex.Hosting.TrackingObjectModel;

#endregion

namespace VeldaBex.Concert.Conversions.Controls
{
    public class DataSourceTypeEditor : ConversionEditorBase, IConversionEditor
    {
	    private IContainer components;

        protected DataSourceTypeEditor()
        {
            InitializeComponent();
        }

        public override int FixedWidth
        {
            get { return 600; }
        }

        public override void UploadData()
        {
            // The base upload runs first, so the resets below are applied after it.
            base.UploadData();
            var bconv = EditingConversion;

            // With no conversion being edited, only the base upload takes effect.
            if (bconv != null)
            {
                bconv.MonitorType = null;
                bconv.CookieValidDays = null;
                bconv.TrackingMode = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConversionEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ConversionEditor";
            this.Size = new System.Drawing.Size(580, 0);
            this.ResumeLayout(false);

        }

        #region IConversionEditor Members

        Size IConversionEditor.Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// Handlers are attached to and detached from the control's own SizeChanged event.
        /// </summary>
        event EventHandler IConversionEditor.SizeChanged
        {
            add { SizeChanged += value; }
            remove { SizeChanged -= value; }
        }

        #endregion
    }
}
