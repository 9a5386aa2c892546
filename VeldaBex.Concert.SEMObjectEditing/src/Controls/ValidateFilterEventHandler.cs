/*
 * Delegate signature for handlers that receive a sender and ValidateFilterEventArgs.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public delegate void ValidateFilterEventHandler(object sender, ValidateFilterEventArgs e);
}
