using System;

namespace VeldaBex.Concert.Updating
{
    /// <summary>
    /// One entry of packages.data (ServiceStack JSV, keyed by package name). Path is the zip's
    /// path under the server's 32/ or 64/ folder; for ApplicationInfo it is the folder of its
    /// .data file.
    /// </summary>
    public class Package
    {
        public string Name { get; set; }

        public Version Version { get; set; }

        public string Path { get; set; }
    }
}
