/*
 * Lists the three kinds of filter property: list, numeric and text.
 */
namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public enum OperatorType
    {
        ListProperty,
        NumericProperty,
        TextProperty
    }
}
