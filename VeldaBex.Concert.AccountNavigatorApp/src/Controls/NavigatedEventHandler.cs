/*
 * Delegate signature for handlers that receive NavigatedEventArgs.
 */
namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    public delegate void NavigatedEventHandler(object sender, NavigatedEventArgs e);
}
