/*
 * Provides one row of a keyword filter list: a combo of filterable properties and, beside it, the
 * value editor built for the chosen property. ConditionDefination builds the property configs once
 * per object type and caches them, and each EditorConfig holds a factory that creates a fresh
 * designer. Choosing a property swaps the editor in the table layout and then raises
 * PropertyChanged through the KeywordFilterManager singleton, which also relays clicks on the
 * remove image, so a host can subscribe once for every row. GetFilterConditions and
 * ValidateControl forward to whichever designer is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.AdManagement.Controls;
using System.Collections;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordFilterControl : UserControl
    {
        /// <summary>
        /// The config whose editor is shown; null until a selection reaches
        /// OnPropertySelectionChanged.
        /// </summary>
        private EditorConfig editorConfig;
        /// <summary>
        /// The editor in cell 0,0 of tableLayoutPanel1; GetFilterConditions, ValidateControl and
        /// Designer all read it.
        /// </summary>
        private DesignerBase designer;
        private IEnumerable<EditorConfig> configs;

        #region  
        /// <summary>
        /// 初始化<see cref="KeywordFilterControl"/>实例 
        /// </summary>
        public KeywordFilterControl()
        {
            InitializeComponent();            
            pbOperator.Image = Resource.Rule_Remove_16;
            // The config objects come from the cache and are shared by every row, but each row
            // still gets its own designer because ValueEditor builds a new one on each read.
            configs = ConditionDefination.GetConditions(SEMObjectType.Keyword).ToList();
            // Binding needs configs filled first, since the combo's data source is that list.
            BindControl();
        }

        public KeywordFilterControl(FilterBase filter)
        {
            InitializeComponent();            
            pbOperator.Image = Resource.Rule_Remove_16;
            configs = ConditionDefination.GetConditions(SEMObjectType.Keyword).ToList();
            BindControl();

            // Filter.Name is compared with PropertyValue, the same key the numeric designer writes
            // into PerformanceFilter.Name, so a filter from GetFilterConditions finds its property
            // again; SetValue then goes to the editor shown for that property.
            cbProperty.SelectedItem = configs.FirstOrDefault(config => config.PropertyValue == filter.Name);
            designer.SetValue(filter);
        }
        #endregion




        #region  Properties
        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get
            {
                return editorConfig.PropertyName;
            }
        }

        #endregion

        public bool CanDeleted
        {
            set
            {
                // A disabled DisabledPictureBox draws its image greyed and gets no mouse clicks,
                // so the row cannot be removed.
                pbOperator.Enabled = value;
            }
        }

        public DesignerBase Designer
        {
            get
            {
                return this.designer;
            }
        }

        private void pbOperator_Click(object sender, EventArgs e)
        {
            // Routed through the singleton so one handler serves all rows; this row is the sender.
            KeywordFilterManager.Instance.OnOperatorButtonClicked(this);
        }

       
        private void cbProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The editor is swapped before listeners are told, so they see the new Designer.
            OnPropertySelectionChanged();
            KeywordFilterManager.Instance.OnPropertyChanged(this);
        }

        private void OnPropertySelectionChanged()
        {   
            // No ValueMember is set, so SelectedValue is the bound item itself, an EditorConfig.
            var config = cbProperty.SelectedValue as EditorConfig;
            if(config == null)
            {
                return;
            }

            // Picking the same property again keeps the current editor and the values typed into
            // it.
            if(this.editorConfig == config)
            {
                return;
            }

            this.editorConfig = config;
            // Each read of ValueEditor builds a new designer.
            var design = editorConfig.ValueEditor;
            design.Dock = DockStyle.Left;
            // The new editor is placed in cell 0,0 before the old one is taken out.
            tableLayoutPanel1.Controls.Add(design, 0, 0);

            if (this.designer != null)
            {
                tableLayoutPanel1.Controls.Remove(this.designer);
            }
            this.designer = design;
        }

       
        
        /// <summary>清除条件控件</summary>
        /// <param name="disposing">判断是否结束</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BindControl()
        {
            cbProperty.DataSource = configs;
            // Items stay EditorConfig objects; only PropertyName is shown.
            cbProperty.DisplayMember = "PropertyName";
        }

        /// <summary>获取过滤条件</summary>
        /// <returns>IEnumerable<FilterBase>类型过滤条件</returns>
        public IEnumerable<FilterBase> GetFilterConditions()
        {
            // The "as" cast gives null if the designer returns anything other than an
            // IEnumerable<FilterBase>; ConditionNumericDesigner returns a one-item list.
            return this.designer.GetValue() as IEnumerable<FilterBase>;
        }

        /// <summary>验证条件是否正确并设置提示信息</summary>
        /// <param name="message">提示信息</param>
        /// <returns>true if 符合，false otherwise</returns>
        public bool ValidateControl(out string message)
        {
            return this.designer.ValidateControl(out message);
        }
    }


    /// <summary>
    /// Process-wide relay: rows call its On methods, and subscribers get the row as sender with a
    /// ControlEventArgs carrying no control.
    /// </summary>
    public class KeywordFilterManager
    {
        #region Singleton
        private static KeywordFilterManager instance;
        private static readonly object syncObject = new object();

        private KeywordFilterManager()
        { }

        /// <summary>
        /// Gets an instance of the <see cref="KeywordFilterManager"/>.</summary>
        /// <value>The singleton instance.</value>
        public static KeywordFilterManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once an instance exists,
                // and the inner test stops two threads that both saw null from creating two
                // instances.
                if (instance == null)
                {
                    lock (syncObject)
                    {
                        if (instance == null)
                        {
                            instance = new KeywordFilterManager();
                        }
                    }
                }
                return instance;
            }
        }

        public event EventHandler<ControlEventArgs> PropertyChanged;

        public event EventHandler<ControlEventArgs> OperatorButtonClicked;

        public void OnPropertyChanged(KeywordFilterControl sender)
        {
            // Raising is skipped when nobody has subscribed.
            if (this.PropertyChanged != null)
                this.PropertyChanged(sender, new ControlEventArgs(null));
        }

        public void OnOperatorButtonClicked(KeywordFilterControl sender)
        {
            if (this.OperatorButtonClicked != null)
                this.OperatorButtonClicked(sender, new ControlEventArgs(null));
        }
        #endregion
    }

    /// <summary>
    /// Holds the shared operator tables, filled by the static constructor, and a cache of property
    /// configs per object type.
    /// </summary>
    public static class ConditionDefination
    {
        public static KeyValuePair<string, object>[] AllOperators;

        public static KeyValuePair<string, object>[] MatchType;

        private static Dictionary<SEMObjectType, IEnumerable<EditorConfig>> conditionConfigs;

        static ConditionDefination()
        {
            conditionConfigs = new Dictionary<SEMObjectType, IEnumerable<EditorConfig>>();

            // Each pair holds a localized label as Key and a numeric code 0, 1 or 2 as Value.
            MatchType = new[] { new KeyValuePair<string, object>(SR.KeywordSelection_Filter_PropertyValue_MatchType_Broad, 0), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_PropertyValue_MatchType_Exact, 1), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_PropertyValue_MatchType_Phrase, 2), };

            // Key is the localized label shown in the operator combo; Value is the symbol that
            // becomes a filter's Operand.
            AllOperators = new[] { new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_Greater, ">"), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_Less, "<"), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_Equal, "="), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_LessAndEqual, "<="), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_GreaterAndEqual, ">="), new KeyValuePair<string, object>(SR.KeywordSelection_Filter_Operator_NotEqual, "!="), };
        }

        public static IEnumerable<EditorConfig> GetConditions(SEMObjectType objectType)
        {
            // After the first call for a type, the same list instance is returned, so all callers
            // share its configs.
            if (conditionConfigs.ContainsKey(objectType))
            {
                return conditionConfigs[objectType];
            }

            // Arguments are display name, key written as the filter Name, decimal places, percent
            // flag and designer factory; for CTR, typing 3.25 yields 0.0325.
            List<EditorConfig> configs = new List<EditorConfig>(){
                new NumericEditorConfig(SR.KeywordSelection_Filter_PropertyName_Click,"Clicks",0, false, BuildNumericDesigner),
                new NumericEditorConfig(SR.KeywordSelection_Filter_PropertyName_Impression,"Impressions",0, false, BuildNumericDesigner),
                new NumericEditorConfig(SR.KeywordSelection_Filter_PropertyName_CTR,"CTR",2, true, BuildNumericDesigner),
                new NumericEditorConfig("花费","TotalCost",2, false, BuildNumericDesigner),
                new NumericEditorConfig("平均CPC","CPC",2, false, BuildNumericDesigner),
            };

            conditionConfigs.Add(objectType, configs);
            return configs;
        }

        /// <summary>
        /// Passed as the factory to each config; ValueEditor calls it with that config.
        /// </summary>
        private static DesignerBase BuildNumericDesigner(EditorConfig config)
        {
            return new ConditionNumericDesigner(config);
        }
    }

    /// <summary>
    /// Describes one filterable property: its label, the key used in filters, its operator choices
    /// and a factory for its value editor.
    /// </summary>
    public class EditorConfig
    {
        public EditorConfig(string propertyName, string propertyValue, Func<EditorConfig, DesignerBase> func)
            : this(propertyName, propertyValue, null, func) { }

        public EditorConfig(string propertyName, string propertyValue, KeyValuePair<string, object>[] operators, Func<EditorConfig, DesignerBase> func)
        {
            this.PropertyName = propertyName;
            this.PropertyValue = propertyValue;
            this.Operators = operators;
            this.Func = func;
        }

        public string PropertyName { get; private set; }

        public string PropertyValue { get; private set; }

        public KeyValuePair<string, object>[] Operators { get; private set; }

        /// <summary>
        /// Only ValueEditor calls it.
        /// </summary>
        private Func<EditorConfig, DesignerBase> Func { get; set; }

        private DesignerBase valueEditor;
        public DesignerBase ValueEditor
        {
            get
            {
                // With no factory the getter returns null, since the field is set only here.
                if (this.Func != null)
                {
                    this.valueEditor = Func(this);
                }
                return valueEditor;
            }
        }
    }

    public class DropDownEditorConfig : EditorConfig
    {
        /// <summary>
        /// Operators are left null here; the choices are held in Values instead.
        /// </summary>
        public DropDownEditorConfig(string propertyName, string propertyValue, KeyValuePair<string, object>[] values, Func<EditorConfig, DesignerBase> func)
            : base(propertyName, propertyValue, func)
        {
            this.Values = values;
        }

        public KeyValuePair<string, object>[] Values { get; set; }
    }

    public class NumericEditorConfig : EditorConfig
    {
        public NumericEditorConfig(string propertyName, string propertyValue, int decimalPlaces, bool showPercent, Func<EditorConfig, DesignerBase> func)
            : base(propertyName, propertyValue, ConditionDefination.AllOperators, func)
        {
            // ConditionNumericDesigner uses DecimalPlaces for the box precision, and ShowPercent
            // to show lblPercent and scale values by 100.
            this.DecimalPlaces = decimalPlaces;
            this.ShowPercent = showPercent;
        }

        public int DecimalPlaces { get; set; }

        public bool ShowPercent { get; set; }
    }

    public class StandardConversionEditorConfig : NumericEditorConfig
    {
        /// <summary>
        /// Passes every argument on unchanged and adds no members.
        /// </summary>
        public StandardConversionEditorConfig(string propertyName, string propertyValue, int decimalPlaces, bool showPercent, Func<EditorConfig, DesignerBase> func)
            : base(propertyName, propertyValue, decimalPlaces, showPercent, func)
        {
        }
    }
}
