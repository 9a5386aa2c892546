using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public abstract partial class SEMObjectBaseHandler<T, TCondition>
    {
        /// <summary>
        /// Sets the value on each named property of the loaded items and marks them changed.
        /// </summary>
        protected void UpdateCachedObjects(T[] items, string[] properties, object propertyValue, bool isBatch)
        {
            foreach (var item in items)
            {
                foreach (var property in properties)
                {
                    item.SetPropertyValue(property, propertyValue);
                }
                this.SetItemStatus(item, properties);
            }
        }

        /// <summary>
        /// Writes the validation results onto the items' local state: ValidationError and
        /// ValidationWarning are set on the items that have such results and cleared on the others.
        /// </summary>
        protected void UpdateObjectLocalState(T[] items, IEnumerable<SEMObjectValidationResult> results)
        {
            foreach (var item in items)
            {
                var itemResults = results == null
                    ? Enumerable.Empty<SEMObjectValidationResult>()
                    : results.Where(result => ReferenceEquals(result.ValidateObject, item));
                var state = item.LocalState & ~(SEMObjectState.ValidationError | SEMObjectState.ValidationWarning);
                if (itemResults.OfType<SEMObjectValidationError>().Any())
                {
                    state |= SEMObjectState.ValidationError;
                }
                if (itemResults.OfType<SEMObjectValidationWarning>().Any())
                {
                    state |= SEMObjectState.ValidationWarning;
                }
                item.LocalState = state;
            }
        }
    }
}
