/*
 * Pairs an object type with a search engine; ToString returns the text from
 * SEMObjectUtils.GetObjectTypeText, so lists show the object type.
 */
namespace VeldaBex.SEMObjects.Design.SEMObjectManager
{
    public class ObjectTypeView
    {
        public SEMObjectType ObjectType { get; set; }

        public SearchEngineType Engine { get; set; }

        public override string ToString()
        {
            return SEMObjectUtils.GetObjectTypeText(ObjectType);
        }
    }
}
