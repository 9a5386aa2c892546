/*
 * Puts a node back to a 9-point Tahoma regular font and assigns one shared Font instance to every
 * node it touches. It always returns true and reports Superposed as true.
 */
using System.Drawing;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ResetStatusStyleUpdator : IStatusStyleUpdator
    {
        private static Font RegularNodeFont = new Font("Tahoma", 9f, FontStyle.Regular);

        #region IStatusStyleUpdator Members

        public bool TryUpdate(StyleUpdateContext context)
        {
            context.Target.NodeFont = RegularNodeFont;
            return true;
        }

        public bool Superposed
        {
            get { return true; }
        }

        #endregion
    }
}
