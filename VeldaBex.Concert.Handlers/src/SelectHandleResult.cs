/*
 * Select outcome holding only the items; a null array is kept, and ItemTriggerAndResultAdapter
 * substitutes an empty array.
 */
namespace VeldaBex.Concert.Handlers
{
    public class SelectHandleResult<T> : IHandleResult where T : class
    {
        public SelectHandleResult(T[] selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public T[] SelectedItems
        {
            get;
            private set;
        }
    }
}
