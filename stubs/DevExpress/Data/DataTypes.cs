// Stand-in for DevExpress.Data (commercial, not available): sort, summary, selection and unbound-column types of the data controller.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public partial class CustomSummaryEventArgs : EventArgs
    {
        internal Func<string, object> valueGetter;
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object Item { get; set; }
        public object FieldValue { get; set; }
        public int RowHandle { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public object GetValue(string fieldName) { return valueGetter == null ? null : valueGetter(fieldName); }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Controls { }
namespace DevExpress.Data.Mask { }
namespace DevExpress.Data.Filtering.Exceptions { }
