using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjectManagement.FilterManager
{
    /// <summary>
    /// A list that the XmlSerializer writes as repeated elements.
    /// </summary>
    public class XmlList<T> : List<T>
    {
        public XmlList()
        {
        }

        public XmlList(IEnumerable<T> items)
            : base(items)
        {
        }
    }
}
