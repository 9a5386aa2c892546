using System.IO;
using VeldaBex.Concert;
using VeldaBex.Concert.License;
using Xunit;

namespace VeldaBex.Tests.Core
{
    /// <summary>
    /// The local licence check: the licence file in the per-user data folder must carry the
    /// vendor's signature, otherwise the program runs as Evaluation.
    /// </summary>
    public class LicenseTests
    {
        private static readonly string LicenseFile = Application.GetGenericFile("license.key");

        [Fact]
        public void LicenseType_IsEvaluationWithoutALicenseFile()
        {
            Assert.False(File.Exists(LicenseFile));

            LicenseService.Default.LoadLicense();

            Assert.Equal(LicenseType.Evaluation, LicenseService.Default.LicenseType);
        }

        [Fact]
        public void LicenseType_RefusesAnUnsignedOrForgedFile()
        {
            try
            {
                // A lapsed Ultimate licence whose signature is not the vendor's.
                File.WriteAllText(LicenseFile, "{LicenseKey:K-1,LicenseType:ultimate,LicenseVersion:2,ExpirationDate:2020-01-01,Singnature:AAAA}");
                LicenseService.Default.LoadLicense();
                Assert.Equal(LicenseType.Evaluation, LicenseService.Default.LicenseType);

                File.WriteAllText(LicenseFile, "not a licence");
                LicenseService.Default.LoadLicense();
                Assert.Equal(LicenseType.Evaluation, LicenseService.Default.LicenseType);
            }
            finally
            {
                File.Delete(LicenseFile);
                LicenseService.Default.LoadLicense();
            }
        }
    }
}
