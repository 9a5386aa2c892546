/*
 * A fixed-size editor for one tracking conversion step that has nothing to edit. On upload it runs
 * the base upload, then sets the step's coefficient to 100 and clears its click id. Size and
 * SizeChanged are exposed to IConversionEditor callers by forwarding to the control itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using VeldaBex.Concert.Core;

using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Common.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using VeldaBex.Hosting;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Common;
using VeldaBex.ApplicationServices;

namespace VeldaBex.Concert.Conversions.Controls {
    public partial class MonitorExtensionEditor : ConversionEditorBase, IConversionEditor {
        public MonitorExtensionEditor() {
            InitializeComponent();
        }

        /// <summary>
        /// Matches the 280 by 21 size set in InitializeComponent.
        /// </summary>
        public override int FixedWidth {
            get {
                return 280;
            }
        }

        public override int FixedHeight {
            get {
                return 21;
            }
        }

        public override void UploadData() {
            base.UploadData();
            VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject tc = EditingConversion;
            if (tc != null) {
                // These writes come after base.UploadData, so they are the values the step keeps.
                tc.CoefficientOf = 100;
                tc.ClickId = null;
            }
        }

        System.Drawing.Size IConversionEditor.Size {
            get { return this.Size; }
            set { this.Size = value; }
        }

        #region SizeChanged
        /// <summary>
        /// Handlers added through the interface are attached to the control's own SizeChanged
        /// event.
        /// </summary>
        event System.EventHandler IConversionEditor.SizeChanged {
            add { this.SizeChanged += value; }
            remove { this.SizeChanged -= value; }
        }
        #endregion
    }
}
