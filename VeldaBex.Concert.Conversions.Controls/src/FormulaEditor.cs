using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// Edits a conversion formula in its display form, e.g. "[Buy]*2"; double-clicking one of the
    /// listed conversions inserts its name in brackets at the caret.
    /// </summary>
    public class FormulaEditor : UserControl
    {
        private readonly TextBox txtFormula = new TextBox();
        private readonly ListBox lstConversions = new ListBox();
        private readonly List<TrackingConversionStepObject> conversions = new List<TrackingConversionStepObject>();

        public FormulaEditor()
        {
            txtFormula.Multiline = true;
            txtFormula.Dock = DockStyle.Fill;
            txtFormula.TextChanged += (sender, e) => OnEditValueChanged(EventArgs.Empty);
            lstConversions.Dock = DockStyle.Right;
            lstConversions.Width = 150;
            lstConversions.DisplayMember = "Name";
            lstConversions.DoubleClick += (sender, e) =>
            {
                var conversion = lstConversions.SelectedItem as TrackingConversionStepObject;
                if (conversion != null)
                {
                    txtFormula.SelectedText = "[" + conversion.Name + "]";
                }
            };
            Controls.Add(txtFormula);
            Controls.Add(lstConversions);
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// The conversions the formula may name; the list shows them when the editor is loaded.
        /// </summary>
        public List<TrackingConversionStepObject> Conversions
        {
            get { return conversions; }
        }

        public string Formula
        {
            get { return txtFormula.Text; }
            set { txtFormula.Text = value ?? string.Empty; }
        }

        protected override void OnLoad(EventArgs e)
        {
            lstConversions.DataSource = conversions.ToArray();
            base.OnLoad(e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }
    }
}
