namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Source number written into downloaded object file names; the Fenvitor download writes the
    /// same 4.
    /// </summary>
    public enum ProductTrackingType
    {
        Api = 4
    }
}
