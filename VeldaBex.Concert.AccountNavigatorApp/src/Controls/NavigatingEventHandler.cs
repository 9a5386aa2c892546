/*
 * Delegate signature for handlers that receive NavigatingEventArgs.
 */
namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    public delegate void NavigatingEventHandler(object sender, NavigatingEventArgs e);
}
