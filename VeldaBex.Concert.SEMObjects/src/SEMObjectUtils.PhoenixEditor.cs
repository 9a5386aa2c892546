namespace VeldaBex.Concert.SEMObjects
{
    public static partial class SEMObjectUtils
    {
        /// <summary>
        /// The display text of an object type in the older editor, which shows Phoenix objects
        /// only (plan, unit, idea).
        /// </summary>
        public static string GetObjectTypeText(SEMObjectType objType)
        {
            return GetObjectTypeText(objType, SearchEngineType.Phoenix);
        }
    }
}
