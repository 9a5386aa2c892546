namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    /// <summary>
    /// Values of AdvertiserDefinition.AdvertiserVersion; 0 is unset.
    /// </summary>
    public static class AdvertiserVersion
    {
        public const int VeldaBex_Agency = 1;
        public const int VeldaBex_Organization = 2;
        public const int VeldaBex_Agency_DR = 3;
    }
}
