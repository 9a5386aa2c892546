using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects.Design.FilterObjects;

namespace VeldaBex.Search.AdManagement.Filter
{
    /// <summary>
    /// The value of a text condition: one or more lines, each one a value.
    /// </summary>
    public class FilterConditionValueTextControl : UserControl
    {
        private readonly TextBox textBox = new TextBox();

        public FilterConditionValueTextControl()
        {
            textBox.Multiline = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Dock = DockStyle.Fill;
            this.Controls.Add(textBox);
        }

        public string Value
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }

    /// <summary>
    /// The value of an amount condition.
    /// </summary>
    public class FilterConditionValueCurrencyControl : UserControl
    {
        private readonly NumericUpDown numericBox = new NumericUpDown();

        public FilterConditionValueCurrencyControl()
        {
            numericBox.DecimalPlaces = 2;
            numericBox.Maximum = decimal.MaxValue;
            numericBox.Dock = DockStyle.Fill;
            this.Controls.Add(numericBox);
        }

        public float Value
        {
            get { return (float)numericBox.Value; }
            set { numericBox.Value = (decimal)value; }
        }
    }

    /// <summary>
    /// The values of a list condition: one check box per choice.
    /// </summary>
    public class FilterConditionValueEnumControl : UserControl
    {
        private readonly CheckedListBox listBox = new CheckedListBox();

        public FilterConditionValueEnumControl(IEnumerable<ObjectBase> collection)
        {
            this.Collection = collection;
            listBox.CheckOnClick = true;
            listBox.DisplayMember = "Name";
            listBox.Dock = DockStyle.Fill;
            listBox.Items.AddRange(collection.ToArray());
            this.Controls.Add(listBox);
        }

        public IEnumerable<ObjectBase> Collection { get; private set; }

        /// <summary>
        /// Ticks the choices whose value is among the given ones, and clears the others.
        /// </summary>
        public void SetValues(IEnumerable<object> values)
        {
            List<object> list = values == null ? new List<object>() : values.ToList();
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, list.Contains(((ObjectBase)listBox.Items[i]).Value));
            }
        }

        /// <summary>
        /// The values of the ticked choices.
        /// </summary>
        public IEnumerable<object> GetValues()
        {
            return listBox.CheckedItems.Cast<ObjectBase>().Select(item => item.Value).ToList();
        }
    }
}
