/*
 * Six advanced edit kinds: two text edits, a URL edit and three bid edits.
 */
using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.SEMObjectEditing.Utils {
  public enum AdvanceEditingType { TextAppend, TextReplace, URLEdit, KeywordBidEdit, PlacementBidEdit, AdGroupBidEdit }
}
