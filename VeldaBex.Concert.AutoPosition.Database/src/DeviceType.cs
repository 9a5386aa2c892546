using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Device kind stored in tblTask.DeviceType; a Campaign task bids on the mobile positions
    /// (the M-prefixed keyword columns).
    /// </summary>
    public enum DeviceType
    {
        Campaign = BidDevice.Mobile
    }
}
