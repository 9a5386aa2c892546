/*
 * Lists the geographic target levels: country, area and province.
 */
namespace VeldaBex.PhoenixManagementObjects.Design
{
    public enum PhoenixGeoType
    {
        Country,
        Area,
        Province
    }
}
