/*
 * Holds a single read-write integer progress value that exporters can update.
 */
namespace VeldaBex.Concert.Connector.Providers
{
    public interface IProgressReporter
    {
        int Progress { get; set; }
    }
}
