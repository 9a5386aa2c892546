/*
 * Two layout orientations, Horizontal as 0 and Vertical as 1.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public enum DisplayMode {
    Horizontal = 0,
    Vertical = 1
  }
}
