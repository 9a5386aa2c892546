using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Crossover.Connector.LocalProvider;
using VeldaBex.Concert.SEMObjects;
using SEMAccountInfo = VeldaBex.Hosting.MembershipModel.SEMAccountInfo;
using SEMUserInfo = VeldaBex.Hosting.MembershipModel.SEMUserInfo;
using Xunit;

namespace VeldaBex.Tests.LocalProvider
{
    /// <summary>
    /// The account sync of the advertiser provider, which sorts each user's accounts by engine.
    /// </summary>
    public class AdvertiserProviderTests
    {
        [Fact]
        public void SyncAccounts_ReportsAPhoenixUsersAccountUnderPhoenix()
        {
            var phoenixUser = new SEMUserInfo
            {
                UserId = 7001,
                SearchEngineId = (int)SearchEngineType.Phoenix,
                UserName = "shop",
                AccountInfos = new[] { new SEMAccountInfo { AccountId = 8001 } }
            };

            var result = ((IAdvertiserProvider)new AdvertiserProvider()).SyncAccounts(1, new[] { phoenixUser });

            Assert.Equal(new[] { 8001L }, result[(int)SearchEngineType.Phoenix].ToArray());
            Assert.Empty(result[(int)SearchEngineType.Fenvitor]);
        }
    }
}
