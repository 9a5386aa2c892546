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
            // tests/VeldaBex.Tests/bin/<Configuration>/ -> 076_VeldaBexConcert/bin/<Configuration>/
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            Manager.Current.Load(Path.Combine(bin, "..", "..", "..", "..", "076_VeldaBexConcert", "bin", Path.GetFileName(bin), "DefaultSR.dat"));

            Assert.Equal("YesButtonText", Concert.StringManagement.BaseSR.GetString("YesButtonText"));
            Assert.Equal("AdGroupCommon_Eligible", Concert.StringManagement.Fenvitor.SR.GetString(Concert.StringManagement.Fenvitor.SR.Common.AdGroupCommon.Eligible));
        }
    }
}
