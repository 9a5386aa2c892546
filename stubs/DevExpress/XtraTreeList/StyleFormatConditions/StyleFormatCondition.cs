// Stand-in for DevExpress XtraTreeList style format conditions (commercial, not available): a colour rule applied to nodes whose value matches.
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }
        public bool ApplyToRow { get; set; }
        public TreeListColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public partial class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] conditions) { base.AddRange(conditions); }
    }
}
