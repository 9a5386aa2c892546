/*
 * Delegate signature for handlers that receive ChildrenLoadedEventArgs.
 */
namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    public delegate void ChildrenLoadedEventHandler(object sender, ChildrenLoadedEventArgs e);
}
