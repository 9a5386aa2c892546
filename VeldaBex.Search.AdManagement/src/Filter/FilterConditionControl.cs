/*
 * Builds one row of a filter editor. The user picks a property, then an operator from the list
 * that fits that property's operator kind, then enters a value in an editor chosen by the
 * property's value type. Changing the property combo drives the chain: it stores the selected
 * condition object, rebinds the operators and swaps the value editor inside pnlValue. Value
 * editors are cached per value type, so switching back reuses the earlier editor and its input.
 * GetElements reads the current selections back into a ConditionObject, and the add and remove
 * links only raise events for the host to act on.
 */
using VeldaBex.PhoenixManagementObjects.Design.FilterObjects;
using VeldaBex.SEMObjectManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.Search.AdManagement.Filter
{
    public class FilterConditionControl : UserControl
    {
        #region Components and Members

        private IContainer components;
        private ComboBox cbProperty;
        /// <summary>
        /// Operator choices. Its DataSource is rebound whenever the property changes, and its
        /// SelectedValue is cast to FilterComparer when conditions are built.
        /// </summary>
        private ComboBox cbOperaor;
        private LinkLabel lblRemove;
        private LinkLabel lblAdd;
        private Panel pnlValue;
        /// <summary>
        /// Descriptor of the selected property, taken from cbProperty.SelectedValue. Its
        /// AttributeObject picks the operator list and its ValueObject picks the value editor. Most
        /// members read it without a null check, so a property must be selected first.
        /// </summary>
        private PhoenixConditionObject conditionObject;
        /// <summary>
        /// The value editor now shown in pnlValue. SetValue casts it to the editor class that
        /// matches currentType.
        /// </summary>
        private UserControl currentControl;
        /// <summary>
        /// Nullable, so the first InitValueControl call, made while it is still null, always
        /// differs from the selected type and builds an editor.
        /// </summary>
        private ValueObjectType? currentType;
        /// <summary>
        /// One editor per value type, kept after it leaves the panel, so returning to a type shows
        /// the same instance with its earlier input. GetElements reads values from here, keyed by
        /// currentType.
        /// </summary>
        private Dictionary<ValueObjectType, Control> dicControls;

        /// <summary>
        /// Raised with this control as the argument so the host knows which row to take out. The
        /// control does not remove itself.
        /// </summary>
        public event Action<Control> ConditionRemoved;

        /// <summary>
        /// Carries no argument, so the host decides where a new row goes.
        /// </summary>
        public event Action ConditionAdded;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterConditionControl));
            this.cbProperty = new System.Windows.Forms.ComboBox();
            this.cbOperaor = new System.Windows.Forms.ComboBox();
            this.lblRemove = new System.Windows.Forms.LinkLabel();
            this.lblAdd = new System.Windows.Forms.LinkLabel();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // cbProperty
            // 
            this.cbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProperty.FormattingEnabled = true;
            resources.ApplyResources(this.cbProperty, "cbProperty");
            this.cbProperty.Name = "cbProperty";
            this.cbProperty.SelectedIndexChanged += new System.EventHandler(this.cbProperty_SelectedIndexChanged);
            // 
            // cbOperaor
            // 
            this.cbOperaor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperaor.FormattingEnabled = true;
            resources.ApplyResources(this.cbOperaor, "cbOperaor");
            this.cbOperaor.Name = "cbOperaor";
            // 
            // lblRemove
            // 
            resources.ApplyResources(this.lblRemove, "lblRemove");
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.TabStop = true;
            this.lblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRemove_LinkClicked);
            // 
            // lblAdd
            // 
            resources.ApplyResources(this.lblAdd, "lblAdd");
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.TabStop = true;
            this.lblAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAdd_LinkClicked);
            // 
            // pnlValue
            // 
            resources.ApplyResources(this.pnlValue, "pnlValue");
            this.pnlValue.Name = "pnlValue";
            // 
            // FilterConditionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlValue);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.lblRemove);
            this.Controls.Add(this.cbOperaor);
            this.Controls.Add(this.cbProperty);
            this.Name = "FilterConditionControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion Components and Members

        #region Properties

        /// <summary>
        /// True when the selected property's FieldObject has a null Value, which GetElements would
        /// copy as a null PropertyName. It reads conditionObject directly, so a property must
        /// already be selected.
        /// </summary>
        public bool IsAnyTextCondition
        {
            get
            {
                if (conditionObject.FieldObject.Value == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Write-only switch for the add link; nothing in this class reads the state back.
        /// IsRemoveEnabled below works the same way for the remove link.
        /// </summary>
        public bool IsAddEnabled
        {
            set
            {
                lblAdd.Enabled = value;
            }
        }

        public bool IsRemoveEnabled
        {
            set
            {
                lblRemove.Enabled = value;
            }
        }

        #endregion Properties

        #region Cnstructors
        /// <summary>
        /// InitData must follow InitializeComponent because it binds the combo boxes that the
        /// designer code creates.
        /// </summary>
        public FilterConditionControl()
        {
            InitializeComponent();
            InitData();
        }

        /// <summary>
        /// Restores a saved condition. Selecting the property first raises SelectedIndexChanged,
        /// which sets conditionObject, binds the operator list and builds the value editor. Only
        /// after that can the operator lookup and SetValue run, because both depend on that state.
        /// </summary>
        public FilterConditionControl(ConditionObject conditionObject)
            : this()
        {
            // Matches the saved PropertyName against each entry's FieldObject.Value.
            // FirstOrDefault yields null if no entry matches.
            cbProperty.SelectedItem = FilterHelper.FilterObjects.FilterConditionCollection.Collection.FirstOrDefault(con => con.FieldObject.Value == conditionObject.PropertyName);
            cbOperaor.SelectedItem = GetOperatorByFilterComparer(conditionObject.Operator);
            SetValue(conditionObject.Value);
        }
        #endregion Cnstructors

        /// <summary>
        /// Binds the property list. Each entry shows its Name and exposes its Object member as
        /// SelectedValue, which cbProperty_SelectedIndexChanged casts to PhoenixConditionObject.
        /// </summary>
        private void InitData()
        {
            dicControls = new Dictionary<ValueObjectType, Control>();
            cbProperty.DataSource = FilterHelper.FilterObjects.FilterConditionCollection.Collection;
            cbProperty.DisplayMember = "Name";
            cbProperty.ValueMember = "Object";
            // Enlarges the drop-down to four times its designer height so more properties are
            // visible at once.
            cbProperty.DropDownHeight *= 4;
        }

        private void cbProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters because both following calls read the conditionObject stored here.
            conditionObject = cbProperty.SelectedValue as PhoenixConditionObject;
            InitOperatorControl();
            InitValueControl();
        }

        /// <summary>
        /// Chooses among three operator lists by the property's operator kind; any other kind
        /// leaves the previous DataSource bound. DisplayMember and ValueMember are set afterwards
        /// so that SelectedValue yields each entry's Value, which is later cast to FilterComparer.
        /// </summary>
        private void InitOperatorControl()
        {
            switch (conditionObject.AttributeObject.OperatorType)
            {
                //Enum = 0,
                case OperatorType.ListProperty:
                    cbOperaor.DataSource = FilterHelper.FilterObjects.OperatorType.ListProperty;
                    break;
                //Numeric = 1,
                case OperatorType.NumericProperty:
                    cbOperaor.DataSource = FilterHelper.FilterObjects.OperatorType.NumericProperty;
                    break;
                //Text = 2
                case OperatorType.TextProperty:
                    cbOperaor.DataSource = FilterHelper.FilterObjects.OperatorType.TextProperty;
                    break;
            }
            cbOperaor.DisplayMember = "Name";
            cbOperaor.ValueMember = "Value";
        }

        /// <summary>
        /// Searches the same list that InitOperatorControl bound for the entry whose Value equals
        /// the given comparer, so the result is one of the combo's own items and can be assigned to
        /// SelectedItem. Returns null when no entry matches or the operator kind is not one of the
        /// three.
        /// </summary>
        private VeldaBex.PhoenixManagementObjects.Design.FilterObjects.ObjectBase GetOperatorByFilterComparer(FilterComparer filterComparer)
        {
            switch (conditionObject.AttributeObject.OperatorType)
            {
                //Enum = 0,
                case OperatorType.ListProperty:
                    return FilterHelper.FilterObjects.OperatorType.ListProperty.FirstOrDefault(oper => (FilterComparer)oper.Value == filterComparer);
                //Numeric = 1,
                case OperatorType.NumericProperty:
                    return FilterHelper.FilterObjects.OperatorType.NumericProperty.FirstOrDefault(oper => (FilterComparer)oper.Value == filterComparer);
                //Text = 2
                case OperatorType.TextProperty:
                    return FilterHelper.FilterObjects.OperatorType.TextProperty.FirstOrDefault(oper => (FilterComparer)oper.Value == filterComparer);
            }
            return null;
        }

        /// <summary>
        /// Fills the editor that InitValueControl placed in currentControl. The branch follows
        /// currentType so that each cast matches the editor built for that type. List types take a
        /// sequence of objects, Currency parses the value's text as a float, and text types take
        /// its string form.
        /// </summary>
        private void SetValue(object obj)
        {
            switch (currentType.Value)
            {
                //EditingStatus = 0,
                //ValidationStatus = 1,
                //CampaignStatus = 2,
                //AdGroupStatus = 3,
                //KeywordStatus = 4,
                //AdStatus = 5,
                //AdType = 6,
                //ShowProbType = 7,
                //MatchType = 8,
                //Paused = 9,
                case ValueObjectType.EditingStatus:
                case ValueObjectType.ValidationStatus:
                case ValueObjectType.CampaignStatus:
                case ValueObjectType.AdGroupStatus:
                case ValueObjectType.KeywordStatus:
                case ValueObjectType.AdStatus:
                case ValueObjectType.AdType:
                case ValueObjectType.ShowProbType:
                case ValueObjectType.MatchType:
                case ValueObjectType.Paused:
                    (currentControl as FilterConditionValueEnumControl).SetValues(obj as IEnumerable<object>);
                    break;

                //Currency = 10,
                case ValueObjectType.Currency:
                    (currentControl as FilterConditionValueCurrencyControl).Value = float.Parse(obj.ToString());
                    break;

                //Text = 11,
                //AnyText = 12,
                case ValueObjectType.Text:
                case ValueObjectType.AnyText:
                    (currentControl as FilterConditionValueTextControl).Value = obj.ToString();
                    break;
            }
        }

        /// <summary>
        /// The old editor is removed from the panel but not disposed, because it stays referenced
        /// in dicControls for reuse. Each branch also resizes pnlValue and the whole control to fit
        /// the new editor.
        /// </summary>
        private void InitValueControl()
        {
            //如果选择的条件之前已经生成过Value的界面控件则不重新绘制
            if (conditionObject.ValueObject.ValueType != currentType)
            {
                if (currentControl != null)
                {
                    pnlValue.Controls.Remove(currentControl);
                }
                // Updated before the switch so that the cache lookups below use the new type.
                currentType = conditionObject.ValueObject.ValueType;
                switch (conditionObject.ValueObject.ValueType)
                {
                    //EditingStatus = 0,
                    //ValidationStatus = 1,
                    //CampaignStatus = 2,
                    //AdGroupStatus = 3,
                    //KeywordStatus = 4,
                    //AdStatus = 5,
                    //AdType = 6,
                    //ShowProbType = 7,
                    //MatchType = 8,
                    //Paused = 9,
                    case ValueObjectType.EditingStatus:
                    case ValueObjectType.ValidationStatus:
                    case ValueObjectType.CampaignStatus:
                    case ValueObjectType.AdGroupStatus:
                    case ValueObjectType.KeywordStatus:
                    case ValueObjectType.AdStatus:
                    case ValueObjectType.AdType:
                    case ValueObjectType.ShowProbType:
                    case ValueObjectType.MatchType:
                    case ValueObjectType.Paused:
                        IEnumerable<VeldaBex.PhoenixManagementObjects.Design.FilterObjects.ObjectBase> collection = null;
                        FilterConditionValueEnumControl enumControl;
                        // The item list comes either from a cached editor or from a fresh lookup;
                        // in both cases it sets the height below.
                        if (dicControls.ContainsKey(currentType.Value))
                        {
                            enumControl = dicControls[currentType.Value] as FilterConditionValueEnumControl;
                            collection = enumControl.Collection;
                        }
                        else
                        {
                            collection = GetCollectionByValueType(currentType.Value);
                            enumControl = new FilterConditionValueEnumControl(collection);
                            enumControl.Dock = DockStyle.Fill;
                            dicControls.Add(conditionObject.ValueObject.ValueType, enumControl);
                        }
                        // Sixteen pixels per list item. For five items, labCount is 80, the panel
                        // becomes 108 pixels high and the control 113.
                        int labCount = collection.Count() * 16;
                        currentControl = enumControl;
                        // The editor is added back to the panel each time its type becomes
                        // current, since the previous swap removed it.
                        pnlValue.Controls.Add(enumControl);
                        pnlValue.Height = 28 + labCount;
                        this.Height = 33 + labCount;
                        break;
                    //Currency = 10,
                    case ValueObjectType.Currency:
                        FilterConditionValueCurrencyControl currencyControl;
                        if (dicControls.ContainsKey(ValueObjectType.Currency))
                        {
                            currencyControl = dicControls[ValueObjectType.Currency] as FilterConditionValueCurrencyControl;
                        }
                        else
                        {
                            currencyControl = new FilterConditionValueCurrencyControl();
                            currencyControl.Dock = DockStyle.Fill;
                            dicControls.Add(ValueObjectType.Currency, currencyControl);
                        }
                        currentControl = currencyControl;
                        pnlValue.Controls.Add(currencyControl);
                        // Fixed size for the single currency field: the row is 8 pixels taller
                        // than the panel.
                        pnlValue.Height = 24;
                        this.Height = 32;
                        break;
                    //Text = 11,
                    //AnyText = 12,
                    case ValueObjectType.Text:
                    case ValueObjectType.AnyText:
                        FilterConditionValueTextControl textControl;
                        // Text and AnyText are cached under separate keys, so each keeps its own
                        // editor and entered text even though both use the same editor class.
                        if (dicControls.ContainsKey(currentType.Value))
                        {
                            textControl = dicControls[currentType.Value] as FilterConditionValueTextControl;
                        }
                        else
                        {
                            textControl = new FilterConditionValueTextControl();
                            textControl.Dock = DockStyle.Fill;
                            dicControls.Add(currentType.Value, textControl);
                        }
                        currentControl = textControl;
                        pnlValue.Controls.Add(textControl);
                        currentControl = textControl;
                        // Fixed panel height for the text editor, with the row 8 pixels taller,
                        // the same margin the currency branch uses; the list branch uses 5.
                        pnlValue.Height = 85;
                        this.Height = 93;
                        break;
                }
            }
        }

        /// <summary>
        /// Covers only the ten list-valued types. It returns null for Currency, Text and AnyText, so
        /// it is only called from the enum branch of InitValueControl.
        /// </summary>
        private IEnumerable<VeldaBex.PhoenixManagementObjects.Design.FilterObjects.ObjectBase> GetCollectionByValueType(ValueObjectType type)
        {
            switch (type)
            {
                //EditingStatus = 0,
                case ValueObjectType.EditingStatus:
                    return FilterHelper.FilterObjects.ValueType.EditingStatus;
                //ValidationStatus = 1,
                case ValueObjectType.ValidationStatus:
                    return FilterHelper.FilterObjects.ValueType.ValidationStatus;
                //ShowProbType = 7,
                case ValueObjectType.ShowProbType:
                    return FilterHelper.FilterObjects.ValueType.ShowProbType;
                //MatchType = 8,
                case ValueObjectType.MatchType:
                    return FilterHelper.FilterObjects.ValueType.MatchType;
                //Paused = 9,
                case ValueObjectType.Paused:
                    return FilterHelper.FilterObjects.ValueType.Paused;
                //CampaignStatus = 2,
                case ValueObjectType.CampaignStatus:
                    return FilterHelper.FilterObjects.ValueType.CampaignStatus;
                //AdGroupStatus = 3,
                case ValueObjectType.AdGroupStatus:
                    return FilterHelper.FilterObjects.ValueType.AdGroupStatus;
                //KeywordStatus = 4,
                case ValueObjectType.KeywordStatus:
                    return FilterHelper.FilterObjects.ValueType.KeywordStatus;
                //AdStatus = 5,
                case ValueObjectType.AdStatus:
                    return FilterHelper.FilterObjects.ValueType.AdStatus;
                //AdType = 6,
                case ValueObjectType.AdType:
                    return FilterHelper.FilterObjects.ValueType.AdType;
            }
            return null;
        }

        /// <summary>
        /// Only forwards the click. With no subscribers, nothing happens.
        /// </summary>
        private void lblAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ConditionAdded != null)
            {
                ConditionAdded();
            }
        }

        /// <summary>
        /// Passes this control so that a single handler can serve every row.
        /// </summary>
        private void lblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ConditionRemoved != null)
            {
                ConditionRemoved(this);
            }
        }

        /// <summary>
        /// 将筛选条件控件中的参数类转换为条件对象类
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ConditionObject> GetElements()
        {
            // The list gets one condition for each of the value types handled below; every
            // condition copies the property name from FieldObject.Value and the operator from
            // cbOperaor.
            List<ConditionObject> conditions = new List<ConditionObject>();
            ConditionObject condition;
            switch (currentType.Value)
            {
                case ValueObjectType.EditingStatus:
                case ValueObjectType.ValidationStatus:
                case ValueObjectType.CampaignStatus:
                case ValueObjectType.AdGroupStatus:
                case ValueObjectType.KeywordStatus:
                case ValueObjectType.AdStatus:
                case ValueObjectType.AdType:
                case ValueObjectType.ShowProbType:
                case ValueObjectType.MatchType:
                case ValueObjectType.Paused:
                    // The cast holds because InitValueControl stores an enum editor under each
                    // list type.
                    FilterConditionValueEnumControl enumControl = dicControls[currentType.Value] as FilterConditionValueEnumControl;
                    // The sequence from GetValues is stored unchanged as the condition's Value,
                    // the same shape SetValues accepts when the constructor restores a condition.
                    IEnumerable<object> enumValues = enumControl.GetValues();
                    condition = new ConditionObject()
                    {
                        ValueObjectType = currentType.Value,
                        PropertyName = conditionObject.FieldObject.Value,
                        Operator = (FilterComparer)cbOperaor.SelectedValue,
                        Value = enumValues
                    };
                    conditions.Add(condition);
                    break;

                // Text and AnyText produce the same shape of condition. Only the stored
                // ValueObjectType differs.
                case ValueObjectType.Text:
                    FilterConditionValueTextControl textControl = dicControls[currentType.Value] as FilterConditionValueTextControl;
                    condition = new ConditionObject()
                    {
                        ValueObjectType = currentType.Value,
                        PropertyName = conditionObject.FieldObject.Value,
                        Operator = (FilterComparer)cbOperaor.SelectedValue,
                        Value = textControl.Value
                    };
                    conditions.Add(condition);
                    break;
                //Currency = 10,
                case ValueObjectType.Currency:
                    // Stores the editor's Value, the same property that SetValue fills with a
                    // parsed float.
                    FilterConditionValueCurrencyControl currencyControl = dicControls[currentType.Value] as FilterConditionValueCurrencyControl;
                    condition = new ConditionObject()
                    {
                        ValueObjectType = currentType.Value,
                        PropertyName = conditionObject.FieldObject.Value,
                        Operator = (FilterComparer)cbOperaor.SelectedValue,
                        Value = currencyControl.Value
                    };
                    conditions.Add(condition);
                    break;
                //AnyText = 12
                case ValueObjectType.AnyText:
                    // Reads the AnyText editor, which is cached apart from the Text editor, so its
                    // text is independent of any Text condition entered earlier.
                    FilterConditionValueTextControl wordControl = dicControls[currentType.Value] as FilterConditionValueTextControl;
                    condition = new ConditionObject()
                    {
                        ValueObjectType = currentType.Value,
                        PropertyName = conditionObject.FieldObject.Value,
                        Operator = (FilterComparer)cbOperaor.SelectedValue,
                        Value = wordControl.Value
                    };
                    conditions.Add(condition);
                    break;
            }
            // Empty when currentType matches none of the cases above.
            return conditions;
        }
    }
}
