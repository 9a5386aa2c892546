namespace VeldaBex.SEMObjects
{
    using System.Resources;

    /// <summary>
    ///	Strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class SR
    {
        /// <summary>
        ///	Protected constructor to prevent creation of this class.
        /// </summary>
        protected SR()
        {
        }
    }
}
