/*
 * Contract for a keyed check: Commit allows or denies the object, and Undo reverses it.
 */
namespace VeldaBex.Concert.License.Restriction
{
    public interface IRestrictionProvider
    {
        bool Commit(object obj);
        void Undo(object obj);
    }
}
