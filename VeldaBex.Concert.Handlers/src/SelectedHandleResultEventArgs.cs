/*
 * Selected-items event argument, always marked successful, not cancelled and without an exception.
 */
namespace VeldaBex.Concert.Handlers
{
    public class SelectedHandleResultEventArgs<T> : HandleItemsResultEventArgs<T> where T : class
    {
        public SelectedHandleResultEventArgs(T[] items)
            : base(items, true, false, null)
        {
        }
    }
}
