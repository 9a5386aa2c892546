/*
 * Mutable holder for an include-performance flag and a currency string.
 */
namespace VeldaBex.Concert.SEMObjectEditing {
  public class PerformanceState {
    public bool IncludePerformance { get; set; }

    public string Currency { get; set; }
  }
}
