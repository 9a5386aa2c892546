using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// Bits of UserDefinition.Authorization. This desktop program signs in with the Desktop bit.
    /// </summary>
    public static class Authorization
    {
        public const int Login = (int)AuthorizationType.Desktop;
    }
}
