/*
 * Matches every object, so it always sets the "Normal" icon for the node's engine and object type,
 * and it reports Superposed as true.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class NormalStatusStyleUpdator:StatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return true;
        }

        protected override string StatusName
        {
            get { return "Normal"; }
        }

        #region IStatusStyleUpdator Members

        public override bool Superposed
        {
            get { return true; }
        }

        #endregion
    }
}
