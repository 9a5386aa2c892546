/*
 * Read-only view of a group row: an untyped value and a count.
 */
namespace VeldaBex.Search.Presentation.Controls {
    public interface IGroupRow  {
        object Value { get; }

        int Count { get; }
    }
}
