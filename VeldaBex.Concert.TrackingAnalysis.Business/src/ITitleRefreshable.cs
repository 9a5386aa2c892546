/*
 * Lets a component be told to refresh the application's title.
 */
namespace VeldaBex.Concert.TrackingAnalysis.Business
{
  public interface ITitleRefreshable
  {
    void RefreshAppTitle();
  }
}
