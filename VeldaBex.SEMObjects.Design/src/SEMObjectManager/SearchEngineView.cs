/*
 * Value-type wrapper around a search engine whose ToString returns the enum member's name.
 */
namespace VeldaBex.SEMObjects.Design.SEMObjectManager
{
    public struct SearchEngineView
    {
        public SearchEngineType SearchEngine { get; set; }

        public override string ToString()
        {
            return SearchEngine.ToString();
        }
    }
}
