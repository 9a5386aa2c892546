/*
 * Edits one numeric filter condition: an operator picked from the config's operator list and a
 * non-negative decimal value. GetValue packs both into a one-item list holding a
 * PerformanceFilter, and SetValue loads such a filter back into the controls. When the config's
 * ShowPercent is set, the box shows a percentage, so values are divided by 100 on the way out and
 * multiplied by 100 on the way in. InitData reads the config, so it must run after
 * InitializeComponent and after the config is stored.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class ConditionNumericDesigner : DesignerBase
    {
        /// <summary>
        /// Cast with "as", and InitData reads it at once, so the config passed to either
        /// constructor must be a NumericEditorConfig.
        /// </summary>
        NumericEditorConfig config;

        #region  
        public ConditionNumericDesigner(EditorConfig config)
        {
            InitializeComponent();
            this.config = config as NumericEditorConfig;
            InitData();
        }

        public ConditionNumericDesigner(EditorConfig config, FilterBase filter)
        {
            InitializeComponent();
            this.config = config as NumericEditorConfig;
            InitData();
        }
        #endregion



        #region  Methods
        private void InitData()
        {
            this.txtValue.DecimalPlaces = config.DecimalPlaces;
            this.txtValue.Maximum = decimal.MaxValue;
            this.txtValue.Minimum = 0;
            this.cbOperator.DataSource = config.Operators;
            this.cbOperator.DisplayMember = "Key";
            this.cbOperator.ValueMember = "Value";
            this.lblPercent.Visible = config.ShowPercent;
        }
        #endregion

        public override object GetValue()
        {
            // For a percent field, typing 2.5 gives 0.025 in the filter.
            var value = config.ShowPercent ? this.txtValue.Value / 100 : this.txtValue.Value;
            return new List<FilterBase> {
                 new PerformanceFilter { Name = config.PropertyValue, Operand = this.cbOperator.SelectedValue.ToString(), Value = value }
            };
        }

        public override void SetValue(object obj)
        {
            if (obj is FilterBase)
            {
                var filter = obj as FilterBase;
                // The value is parsed from its string form, and NumericUpDown throws if the result
                // falls outside Minimum 0 and Maximum, so negative stored values cannot be shown.
                var value = decimal.Parse(filter.Value.ToString());
                this.txtValue.Value = this.config.ShowPercent ? value * 100 : value;
                // This matches on ValueMember "Value", the operator symbol such as ">=", not on
                // its display text.
                this.cbOperator.SelectedValue = filter.Operand;
            }
        }
    }
}
