/*
 * Delegate type for handlers of the manager's load progress event.
 */
namespace VeldaBex.Concert.StringManager
{
	public delegate void SRProgressChangedEventHandler(object sender, SRProgressChangedEventArgs e);
}
