/*
 * Maps account budget type codes 0, 1 and 2 to display text fetched through SR.GetString. The map
 * is filled once by the static constructor, and BudgetFormat holds the "N2" number format for
 * budget amounts.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    using System.Collections.Generic;
    using VeldaBex.Concert.StringManagement.Phoenix;

    internal static class PhoenixAccountEditingUtils
    {
        // AccountBudgetType; 0,不限定;1,日预算;2,周预算
        public static string BudgetFormat = "N2";

        /// <summary>
        /// Sets the starting capacity to the three entries added below, so the dictionary does not
        /// resize while it is being filled.
        /// </summary>
        private const int __BUDGTTYPE__CAPACITY__ = 3;
        private static readonly Dictionary<int, string> accountBudgetTypes;

        static PhoenixAccountEditingUtils()
        {
            accountBudgetTypes = new Dictionary<int, string>(__BUDGTTYPE__CAPACITY__);
            accountBudgetTypes.Add(0, SR.GetString("AccountBudgetType_UnLimit"));
            accountBudgetTypes.Add(1, SR.GetString("AccountBudgetType_Daily"));
            accountBudgetTypes.Add(2, SR.GetString("AccountBudgetType_Weekly"));
        }

        internal static IDictionary<int, string> AccountBudgetTypes
        {
            // Returns the shared dictionary itself, so anything a caller adds or removes is seen
            // by every later caller.
            get { return accountBudgetTypes; }
        }
    }
}
