// Member of the older object model that its Phoenix ad group (VeldaBex.PhoenixManagementObjects) overrides.
namespace VeldaBex.Concert.SEMObjects
{
    public abstract partial class SEMAdGroupBase
    {
        /// <summary>
        /// Hook for subclasses about a newly created keywords collection. EnsureKeywordsCollection
        /// already sets the element type from SearchEngineID.
        /// </summary>
        protected virtual void OnNewKeywordsCollection()
        {
        }
    }
}
