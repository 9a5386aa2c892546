using System;
using System.IO;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SQLiteManager;
using Xunit;

namespace VeldaBex.Tests.LocalProvider
{
    /// <summary>
    /// The group bidding settings of the auto-bid tasks, stored per account and task in the
    /// task-common database as the upgraded schema keeps them.
    /// </summary>
    public class GroupBiddingUpgradeTests
    {
        /// <summary>
        /// Two tasks on one account keep group settings of their own.
        /// </summary>
        [Fact]
        public void TwoTasksOfOneAccountKeepTheirOwnGroupSettings()
        {
            string root = Path.Combine(Path.GetTempPath(), "groupbidding-" + Guid.NewGuid().ToString("N"));
            string dbFolder = Path.Combine(root, "db");
            Directory.CreateDirectory(dbFolder);
            string configFile = Path.Combine(root, "test.config");
            File.WriteAllText(configFile, string.Format(ConfigTemplate, Path.Combine(dbFolder, "Common.db"), Path.Combine(dbFolder, "Login.db"), Path.Combine(dbFolder, "AutoPosition.db")));
            var domain = AppDomain.CreateDomain(Path.GetFileName(root), null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            try
            {
                var scenario = (GroupBiddingScenario)domain.CreateInstanceAndUnwrap(typeof(GroupBiddingScenario).Assembly.FullName, typeof(GroupBiddingScenario).FullName);
                Assert.Equal("main-1|main-2", scenario.SaveTwoTasksAndReadBack());
            }
            finally
            {
                AppDomain.Unload(domain);
                try
                {
                    Directory.Delete(root, true);
                }
                catch (IOException)
                {
                }
            }
        }

        private const string ConfigTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <connectionStrings>
    <add name=""CommonDB"" connectionString=""Data Source={0};Version=3"" />
    <add name=""LoginDB"" connectionString=""Data Source={1};Version=3"" />
    <add name=""AutoPositionDB"" connectionString=""Data Source={2};Version=3"" />
  </connectionStrings>
</configuration>";
    }

    public sealed class GroupBiddingScenario : MarshalByRefObject
    {
        /// <summary>
        /// Answers "main account of task 1|main account of task 2".
        /// </summary>
        public string SaveTwoTasksAndReadBack()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var business = new AutoPositionBusiness();
            business.SaveGroupBidding(5001, 1, new AutoPositionGroup { IsEnable = true, GroupDomain = new[] { "a.example" }, MainAccount = "main-1" });
            business.SaveGroupBidding(5001, 2, new AutoPositionGroup { IsEnable = false, GroupDomain = new[] { "b.example" }, MainAccount = "main-2" });
            return business.GetGroupBidding(5001, 1).MainAccount + "|" + business.GetGroupBidding(5001, 2).MainAccount;
        }
    }
}
