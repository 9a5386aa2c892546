using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Search.AdManagement.Filter;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.Search.AdManagement.Controls
{
    /// <summary>
    /// The search bar above the editor pane: a quick search on the objects' names, the advanced
    /// filter built from filter conditions, and the duplicate-keyword mode. Every change raises
    /// FilterItemChanged with the filter that now applies (null for none).
    /// </summary>
    public class SEMSearchPane : UserControl
    {
        private static SEMSearchPane instance;

        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripTextBox txtSearch = new ToolStripTextBox();
        private readonly ToolStripButton btnAdvancedSearch = new ToolStripButton();
        private List<ConditionObject> conditions = new List<ConditionObject>();

        private SEMSearchPane()
        {
            txtSearch.ToolTipText = SR.Filter_QuickEditor_SearchGridView;
            txtSearch.TextChanged += (sender, e) => OnFilterItemChanged();
            btnAdvancedSearch.Text = SR.Filter_QuickEditor_SearchGridView;
            btnAdvancedSearch.Click += (sender, e) => ShowAdvancedFilter();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.Items.AddRange(new ToolStripItem[] { txtSearch, btnAdvancedSearch });
            this.Controls.Add(toolStrip);
            this.Height = toolStrip.Height;
        }

        public static SEMSearchPane Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new SEMSearchPane();
                }
                return instance;
            }
        }

        public event Action<FilterExpression> FilterItemChanged;

        public ToolStripButton AdvancedSearchButton
        {
            get { return btnAdvancedSearch; }
        }

        /// <summary>
        /// True while the pane lists duplicate keywords instead of filtering.
        /// </summary>
        public bool IsDuplicateKeywordMenuItem { get; private set; }

        /// <summary>
        /// Drops every filter and the duplicate mode.
        /// </summary>
        public void SetCurrentAllItem()
        {
            conditions = new List<ConditionObject>();
            SetDuplicateMode(false);
            if (txtSearch.Text.Length > 0)
            {
                txtSearch.Text = string.Empty;
            }
            else
            {
                OnFilterItemChanged();
            }
        }

        /// <summary>
        /// Lists duplicate keywords, as the duplicate condition of FilterHelper sets them.
        /// </summary>
        public void SetCurrentDuplicateItem()
        {
            SetDuplicateMode(true);
            OnFilterItemChanged();
        }

        /// <summary>
        /// Duplicates are only listed for keywords, so another page ends the duplicate mode.
        /// </summary>
        public void SetCurrentObjectType(SEMObjectType objectType, SEMObjectDetailType detailType)
        {
            if (this.IsDuplicateKeywordMenuItem && objectType != SEMObjectType.Keyword)
            {
                SetDuplicateMode(false);
                OnFilterItemChanged();
            }
        }

        private void SetDuplicateMode(bool duplicate)
        {
            this.IsDuplicateKeywordMenuItem = duplicate;
            QuickEditorSourceObject.Instance.IsShowDuplicateKeyword = duplicate;
        }

        private void OnFilterItemChanged()
        {
            if (this.FilterItemChanged != null)
            {
                this.FilterItemChanged(BuildFilter());
            }
        }

        /// <summary>
        /// The quick search keeps the objects whose name holds the text; each advanced condition
        /// must hold too.
        /// </summary>
        private FilterExpression BuildFilter()
        {
            string text = txtSearch.Text.Trim();
            if (text.Length == 0 && conditions.Count == 0)
            {
                return null;
            }
            FilterExpression filter = new FilterExpression(FilterLogicalOperator.And);
            if (text.Length > 0)
            {
                filter.SearchPredicate = obj => obj.Name != null && obj.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            foreach (ConditionObject condition in conditions)
            {
                filter.AddFilterExpression(BuildCondition(condition));
            }
            return filter;
        }

        /// <summary>
        /// A list condition matches any of its values; a condition on any text field matches any
        /// of the text fields.
        /// </summary>
        private static FilterExpression BuildCondition(ConditionObject condition)
        {
            FilterExpression expression = new FilterExpression(FilterLogicalOperator.Or);
            IEnumerable<object> values = condition.Value as IEnumerable<object>;
            if (values != null)
            {
                foreach (object value in values)
                {
                    expression.AddFilterElement(new FilterElement(condition.PropertyName, value, condition.Operator));
                }
            }
            else if (condition.PropertyName == null)
            {
                foreach (var field in FilterHelper.FilterObjects.AnyTextFieldConditionCollection.Collection)
                {
                    expression.AddFilterElement(new FilterElement(field.FieldObject.Value, condition.Value, condition.Operator));
                }
            }
            else
            {
                expression.AddFilterElement(new FilterElement(condition.PropertyName, condition.Value, condition.Operator));
            }
            return expression;
        }

        /// <summary>
        /// Lets the user edit the advanced conditions, one row each; OK applies them.
        /// </summary>
        private void ShowAdvancedFilter()
        {
            using (Form dialog = new Form())
            {
                FlowLayoutPanel rows = new FlowLayoutPanel();
                rows.Dock = DockStyle.Fill;
                rows.AutoScroll = true;
                rows.FlowDirection = FlowDirection.TopDown;
                rows.WrapContents = false;
                Button btnOK = new Button();
                btnOK.Text = DialogResult.OK.ToString();
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Dock = DockStyle.Bottom;
                dialog.Text = btnAdvancedSearch.Text;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Width = 640;
                dialog.Height = 420;
                dialog.AcceptButton = btnOK;
                dialog.Controls.Add(rows);
                dialog.Controls.Add(btnOK);

                Action<FilterConditionControl> addRow = null;
                addRow = row =>
                {
                    row.ConditionAdded += () => addRow(new FilterConditionControl());
                    row.ConditionRemoved += control =>
                    {
                        if (rows.Controls.Count > 1)
                        {
                            rows.Controls.Remove(control);
                        }
                    };
                    rows.Controls.Add(row);
                };
                foreach (ConditionObject condition in conditions)
                {
                    addRow(new FilterConditionControl(condition));
                }
                if (rows.Controls.Count == 0)
                {
                    addRow(new FilterConditionControl());
                }

                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    conditions = rows.Controls.Cast<FilterConditionControl>().SelectMany(row => row.GetElements()).ToList();
                    OnFilterItemChanged();
                }
            }
        }
    }
}
