using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public partial class AccountNavigatorApp
    {
        /// <summary>
        /// The distinct objects of type T that the objects are or lie under.
        /// </summary>
        private IEnumerable<T> GetToParent<T>(IEnumerable<SEMObjectBase> objects) where T : SEMObjectBase
        {
            return objects.Select(o => o as T ?? o.GetParent<T>()).Where(p => p != null).Distinct();
        }
    }
}
