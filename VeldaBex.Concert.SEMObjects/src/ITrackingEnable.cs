namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// An object whose tracking can be switched on or off.
    /// </summary>
    public interface ITrackingEnable
    {
        bool EnableTracking { get; set; }
    }
}
