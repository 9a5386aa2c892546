/*
 * GetTrackingSiteUrl maps each combined value to the first site in its name.
 */
namespace veldaBex.TrackingUtils.Util
{
    public enum TrackingType
    {
        Analytics,
        TrcVeldabexCn,
        TrcVeldabexCom,
        AnalyticsTrcVeldabexCom,
        TrcVeldabexCnTrcVeldabexCom
    }
}
