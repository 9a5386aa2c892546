/*
 * Contract for handlers that process a list of portfolio objects in one call.
 */
namespace VeldaBex.Hosting.APOModel
{
    public interface IAPOHandler
    {
        void Execute(System.Collections.Generic.IList<APOPortfolioObject> list);
    }
}
