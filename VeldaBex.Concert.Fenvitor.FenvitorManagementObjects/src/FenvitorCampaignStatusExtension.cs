
/*
 * Defines four campaign status values with explicit integer values zero through three.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public enum FenvitorCampaignStatusExtension
    {
        ENABLE = 0,
        PAUSE = 1,
        NOTSTART = 2,
        ENDOVER = 3
    }
}
