/*
 * Tells whether a filter attribute is an object status or an object property.
 */
namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public enum PhoenixAttributeType
    {
        ObjectStatus,
        ObjectProperty
    }
}
