/*
 * Lets a component be told to reload its content, with a delay flag.
 */
namespace VeldaBex.Concert.TrackingAnalysis.Business
{
  public interface IContentRefreshable
  {
    void RefreshContent(bool delay);
  }
}
