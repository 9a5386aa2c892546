using System;

namespace VeldaBex.Concert.Updating
{
    /// <summary>
    /// Download state of one package, kept in Upgrade\Upgrade.trbp so that a package already
    /// fetched for the same version is not fetched again.
    /// </summary>
    public class UpdateDetail
    {
        public string PackageName { get; set; }

        public long Length { get; set; }

        public long Position { get; set; }

        public Version TargetVersion { get; set; }
    }
}
