using System;
using System.Globalization;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// A control that loads performance data for a target and a date range.
    /// </summary>
    public interface IPerformanceBinder
    {
        void InitializeBind(SEMAccountBase account, SEMObjectBase parent, CultureInfo cultureInfo);

        void Bind(DateTime startDate, DateTime endDate);

        void Cancel();
    }

    /// <summary>
    /// Reads values of other fields of the current row by name.
    /// </summary>
    public interface IPerformanceValueProvider
    {
        object GetValue(string itemName);
    }

    /// <summary>
    /// Computes a custom total: Start, then Process for each row, then End gives the total.
    /// </summary>
    public interface IPerformanceSummaryProvider
    {
        void Start();

        void Process(IPerformanceValueProvider valueProvider, string name, object value);

        object End();
    }

    /// <summary>
    /// How a performance column is totalled; the values follow the grid's summary types.
    /// </summary>
    public enum PerformanceSummaryType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }

    /// <summary>
    /// A plain value column, or a column whose cells raise a command.
    /// </summary>
    public enum PerformanceItemType
    {
        Normal,
        Command
    }
}
