/*
 * Declares a contract for validating SEM object components of an account, with syntax, semantic
 * and combined checks, each also offered for a single property name and value. Each check returns
 * a bool and hands back its results through an out parameter.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
namespace VeldaBex.Concert.Connector.Providers
{
    public interface IValidationProvider : IConnectorProvider, IApp
    {
        void Cancel();
        /// <summary>
        /// As an out parameter, result must be assigned by any implementation on every return path,
        /// whatever the returned bool.
        /// </summary>
        bool TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result);
        bool TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result);
        /// <summary>
        /// The property overloads take propertyValue as object, so value types passed here are
        /// boxed.
        /// </summary>
        bool TryValidateSyntax(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);
        bool TryValidateSemantic(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result);
        bool TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic);
        bool TryValidate(long accountId, IEnumerable<SEMObjectComponent> semComponents, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result, bool includeSemantic);
    }
    /// <summary>
    /// Explicit values 0 to 3 keep each member's number fixed if members are reordered.
    /// </summary>
    public enum KeywordsTypes
    {
        NoImpressions = 0,
        NoClicks = 1,
        NoConversions = 2,
        Converted = 3
    }
}
