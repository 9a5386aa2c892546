/*
 * Delegate signature for handlers that receive a sender and CustomFilterColumnEventArgs.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public delegate void CustomFilterColumnEventHandler(object sender, CustomFilterColumnEventArgs e);
}
