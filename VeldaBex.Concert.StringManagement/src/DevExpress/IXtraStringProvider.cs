/*
 * Declares a contract for providers that expose a read-only Name.
 */
namespace VeldaBex.Concert.StringManagement.DevExpress {
    public interface IXtraStringProvider {
        string Name { get; }
    }
}
