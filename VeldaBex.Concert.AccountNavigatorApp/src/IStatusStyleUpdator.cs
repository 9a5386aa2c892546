/*
 * Style rule contract; the facade stops after a successful non-Superposed rule.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public interface IStatusStyleUpdator
    {
        bool Superposed { get; }
        bool TryUpdate(StyleUpdateContext context);
    }
}
