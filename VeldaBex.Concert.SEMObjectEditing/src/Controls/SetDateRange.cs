/*
 * Generic predicate delegate whose type parameter, named DateRange, hides any type of that name.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public delegate bool SetDateRange<DateRange>(DateRange dr);
}
