namespace VeldaBex.Concert.StringManagement.Security
{
    /// <summary>
    /// Key lookup for the security area (display names of permission enums).
    /// </summary>
    public class SR : VeldaBex.Concert.StringManagement.BusinessSR
    {
    }
}
