using System.Drawing;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// A search engine shown in the account summary, with its icon.
    /// </summary>
    public class SearchEngineParam
    {
        public SearchEngineParam(Image icon, SearchEngineType searchEngineType)
        {
            Icon = icon;
            SearchEngineType = searchEngineType;
        }

        public Image Icon { get; private set; }

        public SearchEngineType SearchEngineType { get; private set; }
    }
}
