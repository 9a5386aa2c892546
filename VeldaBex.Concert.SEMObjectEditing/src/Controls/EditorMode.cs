/*
 * Fourteen editor modes with explicit values 0 to 13, so integer values that are stored or cast
 * keep their meaning.
 */
using System;

namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public enum EditorMode {
    String = 0,
    Number = 1,
    NullableNumber = 2,
    Float = 3,
    Double = 4,
    Int64 = 5,
    Single = 6,
    InheritMultiple = 7,
    InputWithCheck = 8,
    NumInput = 9,
    AllowEmpty = 10,
    Decimal = 11,
    NumberOnly = 12,
    Unlimited = 13
  }
}
