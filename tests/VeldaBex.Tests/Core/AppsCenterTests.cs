using System;
using System.IO;
using VeldaBex.Apps.Common.v1;
using VeldaBex.Concert.Core;
using Xunit;

namespace VeldaBex.Tests.Core
{
    /// <summary>
    /// The app loader: the *.apps manifests in the program folder name the apps, each package
    /// folder beside its manifest holds their assemblies.
    /// </summary>
    public class AppsCenterTests
    {
        private const string SampleAppId = "5A1B2C3D-0000-4000-8000-0000000A0001";
        private const string UltimateAppId = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE8";

        [Fact]
        public void LoadApps_StartsTheManifestAppsAndKeepsTheUltimateAppOutInEvaluation()
        {
            string baseFolder = AppDomain.CurrentDomain.BaseDirectory;
            string package = Path.Combine(baseFolder, "CoreTestApps");
            Directory.CreateDirectory(package);
            string assembly = typeof(AppsCenterTests).Assembly.Location;
            File.Copy(assembly, Path.Combine(package, Path.GetFileName(assembly)), true);
            File.WriteAllLines(package + ".apps", new[]
            {
                SampleAppId + ", Sample, 1.0, tests, " + typeof(SampleApp).FullName + ", " + Path.GetFileName(assembly),
                "not a manifest line",
                UltimateAppId + ", Ultimate, 1.0, tests, " + typeof(UltimateOnlyApp).FullName + ", " + Path.GetFileName(assembly),
            });

            AppsCenter.LoadApps();

            IApp sample = AppsCache.Get(new Guid(SampleAppId));
            Assert.NotNull(sample);
            Assert.Equal(true, sample.GetType().GetProperty("IsStarted").GetValue(sample, null));
            Assert.Null(AppsCache.Get(new Guid(UltimateAppId)));
        }
    }

    [AppInfo("5A1B2C3D-0000-4000-8000-0000000A0001", "Sample", "1.0", "tests")]
    public sealed class SampleApp : AppBase
    {
        public bool IsStarted { get; private set; }

        protected override void OnStart(EventArgs e)
        {
            IsStarted = true;
            base.OnStart(e);
        }
    }

    [AppInfo("71684C5E-7D22-4E08-8C10-C3E5C9BB3AE8", "UltimateOnly", "1.0", "tests")]
    public sealed class UltimateOnlyApp : AppBase
    {
    }
}
