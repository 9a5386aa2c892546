/*
 * Items-only event argument whose outcome is fixed as successful, not cancelled and without an
 * exception.
 */
namespace VeldaBex.Concert.Handlers
{
    public class RefreshHandleResultEventArgs<T>: HandleItemsResultEventArgs<T> where T : class
    {
        public RefreshHandleResultEventArgs(T[] items)
            : base(items, true, false, null)
        {
        }
    }
}
