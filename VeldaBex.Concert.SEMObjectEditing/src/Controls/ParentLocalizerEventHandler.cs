/*
 * Delegate signature for handlers that receive a sender and ParentLocalizerEventArgs.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public delegate void ParentLocalizerEventHandler(object sender, ParentLocalizerEventArgs e);
}
