/*
 * Eight filter attribute kinds, with default values 0 to 7 in the listed order.
 */
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.SEMObjectEditing.Filter {
  public enum AttributeType { ObjectStatus, ObjectProperty, Performance, String, Status, Number, Enum, Integer }
}
