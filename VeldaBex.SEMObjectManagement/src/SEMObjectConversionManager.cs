/*
 * Implements the conversion interface by handing every call, for a single object or a collection,
 * to one PhoenixObjectConversionEngine that each manager creates in its constructor.
 */
namespace VeldaBex.SEMObjectManagement
{
    #region usings

    using System.Collections.Generic;
    using VeldaBex.SEMObjects;

    #endregion

    /// <summary>
    /// Manager for data transform needs
    /// </summary>
    public class SEMObjectConversionManager : ISEMObjectConversion
    {
        private ISEMObjectConversionEngine phoenixConversionEngine;

        public SEMObjectConversionManager()
        {
            phoenixConversionEngine = new PhoenixObjectConversionEngine();
        }

        /// <summary>
        /// Both overloads use this one engine whatever the search engine of the input objects.
        /// </summary>
        public SEMObjectBase ConvertTo(SEMObjectBase fromObject, bool includeChildren)
        {
            return phoenixConversionEngine.ConvertTo(fromObject, includeChildren);
        }

        public IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> fromObjects, bool includeChildren)
        {
            return phoenixConversionEngine.ConvertTo(fromObjects, includeChildren);
        }
    }
}
