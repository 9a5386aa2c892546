using System;
using System.IO;
using Xunit;
using Manager = VeldaBex.Concert.StringManager.StringManager;

namespace VeldaBex.Tests.Presentation
{
    [Collection("StringManager")]
    public class DefaultStringTableTests : IDisposable
    {
        public void Dispose()
        {
            Manager.Current.Load(StringTable.Empty());
        }

        [Fact]
        public void LaidOutTableGivesEachKeyItsOwnName()
        {
            // tests/VeldaBex.Tests/bin/<Configuration>/ -> VeldaBex.Concert.Launch/bin/<Configuration>/
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            Manager.Current.Load(Path.Combine(bin, "..", "..", "..", "..", "VeldaBex.Concert.Launch", "bin", Path.GetFileName(bin), "DefaultSR.dat"));

            Assert.Equal("YesButtonText", Concert.StringManagement.BaseSR.GetString("YesButtonText"));
            Assert.Equal("AdGroupCommon_Eligible", Concert.StringManagement.Fenvitor.SR.GetString(Concert.StringManagement.Fenvitor.SR.Common.AdGroupCommon.Eligible));
        }
    }
}
