/*
 * Holds one mutable column-width fill flag, which the constructor sets first.
 */
namespace VeldaBex.Concert.SEMObjectEditing {
  public class MasterColumnsState {

    public MasterColumnsState(bool fillColumnWidth) {
      this.FillColumnWidth = fillColumnWidth;
    }
    public bool FillColumnWidth { get; set; }
  }
}
