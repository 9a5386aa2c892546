/*
 * Eight property identifiers with default values 0 to 7 in declaration order.
 */
using VeldaBex.Concert.StringManagement.Common;


namespace VeldaBex.Concert.SEMObjectEditing.Utils {
  public enum SEMObjectProperty
  {
    TagValues,
    TagValueIDs,
    LocalState,
    LocalStatus,
    NativeObject,
    ObjectDetailType,
    ParentObjectDetailType,
    ObjectType
  }
}
