using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.PermissionManagement.Exceptions;
using VeldaBex.Concert.PermissionManagement.SEMUserManagement;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Hosting.MembershipModel;
using Xunit;
using SimpleButton = DevExpress.XtraEditors.SimpleButton;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// The account management dialog as the main window opens it, signed in as the main window's
    /// default user with one account, against the vendor stand-in.
    /// </summary>
    public class AccountManagementDialogTests : IClassFixture<VendorDomain>
    {
        private readonly AccountDialogScenario scenario;

        public AccountManagementDialogTests(VendorDomain domain)
        {
            scenario = domain.Create<AccountDialogScenario>();
        }

        [Fact]
        public void AddForm_RefusesAnEmptyName()
        {
            Assert.Equal("message|open|1|0", scenario.AddWithEmptyName());
        }

        /// <summary>
        /// A sign-in the platform refuses while adding an account is shown with its own text,
        /// not raised out of the add.
        /// </summary>
        [Fact]
        public void AddForm_ShowsARefusedSignInWithItsOwnText()
        {
            Assert.Equal("用户名或密码错误！", VeldaBex.Concert.PermissionManagement.Utils.GetErrorMessage(new ServiceException("用户名或密码错误！"), null));
        }

        [Fact]
        public void Remove_TakesTheAccountOffTheListAndTheAdvertiser()
        {
            // A domain of its own: the removal deletes the account's database file.
            using (var domain = new VendorDomain())
            {
                Assert.Equal("1|0|0", domain.Create<AccountDialogScenario>().RemoveAccount());
            }
        }

        /// <summary>
        /// A sync that is waited for, as the main window's sign-in and the dialog's add and remove
        /// wait for it on the UI thread, has published the accounts when it returns.
        /// </summary>
        [Fact]
        public void SyncAccounts_WhenWaitedFor_ReturnsWithTheAccountsPublished()
        {
            Assert.Equal("7:1001", scenario.SyncAccountsAndWait());
        }
    }

    public class AccountDialogScenario : MarshalByRefObject
    {
        /// <summary>
        /// Add, then accept the add form with its name left empty: a message comes up, the form
        /// stays open until cancelled, and no account is added.
        /// </summary>
        public string AddWithEmptyName()
        {
            SignIn();
            using (var owner = new Form())
            using (var dialog = new AccountManagementDialog(owner))
            {
                dialog.Show();
                AccountListControl list = Field<AccountListControl>(dialog, "accountListControl");
                GridView view = Field<GridView>(list, "gridViewAccount");
                Pump(() => view.RowCount == 1);

                string step = "none";
                string formState = "closed";
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var message = Application.OpenForms.OfType<SimpleTextBox>().FirstOrDefault();
                    var form = Application.OpenForms.OfType<CreateEditSEMUserForm>().FirstOrDefault();
                    if (message != null)
                    {
                        formState = form != null && form.ResultSEMUser == null ? "open" : "closed";
                        message.DialogResult = DialogResult.OK;
                        step = "message";
                    }
                    else if (form != null && step == "none")
                    {
                        step = "accept";
                        form.BeginInvoke(new Action(() => Field<SimpleButton>(form, "btnAccept").PerformClick()));
                    }
                    else if (form != null && step == "message")
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                Field<SimpleButton>(list, "btnAddAccount").PerformClick();
                timer.Stop();

                return string.Join("|", step, formState, view.RowCount, list.NewAccounts.Count);
            }
        }

        /// <summary>
        /// Remove the focused account and confirm: the one confirmation is the only message, and
        /// the account leaves the grid and the signed-in advertiser.
        /// </summary>
        public string RemoveAccount()
        {
            SignIn();
            using (var owner = new Form())
            using (var dialog = new AccountManagementDialog(owner))
            {
                dialog.Show();
                AccountListControl list = Field<AccountListControl>(dialog, "accountListControl");
                GridView view = Field<GridView>(list, "gridViewAccount");
                Pump(() => view.RowCount == 1);
                view.FocusedRowHandle = 0;

                int messages = 0;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var message = Application.OpenForms.OfType<SimpleTextBox>().FirstOrDefault();
                    if (message != null && message.DialogResult == DialogResult.None)
                    {
                        messages++;
                        message.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                Field<SimpleButton>(list, "btnRemoveAccount").PerformClick();
                timer.Stop();

                return string.Join("|", messages, view.RowCount, SecurityService.Default.CurrentAdvertiser.SEMAccountInfos.Count());
            }
        }

        /// <summary>
        /// Sync the signed-in advertiser through a provider that takes a moment, waiting for it
        /// from a thread with a window context, as the UI thread has.
        /// </summary>
        public string SyncAccountsAndWait()
        {
            SignIn();
            var testContext = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SecurityService.Default.SyncAccountProvider = new SlowSyncAccountProvider();
            try
            {
                SecurityService.Default.SyncAccounts(SecurityService.Default.CurrentAdvertiser, true);
                return string.Join(";", SecurityService.Default.CurrentAccountInfos.Select(p => p.Key + ":" + string.Join(",", p.Value)));
            }
            finally
            {
                SecurityService.Default.SyncAccountProvider = null;
                System.Threading.SynchronizationContext.SetSynchronizationContext(testContext);
            }
        }

        private class SlowSyncAccountProvider : ISyncAccountProvider
        {
            public System.Collections.Generic.IDictionary<int, System.Collections.Generic.IEnumerable<long>> SyncAccounts(AdvertiserDefinition advertiser)
            {
                System.Threading.Thread.Sleep(300);
                return new System.Collections.Generic.Dictionary<int, System.Collections.Generic.IEnumerable<long>> { { 7, new[] { 1001L } } };
            }
        }

        /// <summary>
        /// What the main window's SetDefaultUser sets: the default user and its advertiser, here
        /// with one account, stored locally.
        /// </summary>
        private static void SignIn()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            new TaskDbUpgrader().UpgradeTaskDbs();
            // The account as adding it from the dialog stores it locally.
            new SEMObjectsProvider().CreateAccounts(new FenvitorUser { ID = 501L }, new SEMAccountBase[] { new FenvitorAccount { ID = 1001L, ParentID = 501L } }).ToList();
            SecurityService.Default.CurrentUser = new ApplicationUser(360L, "FenvitorDefaultUser", "123456", "默认用户", "360@360.com", UserType.Customer, UserLevel.Member);
            var user = new SEMUserInfo { AdvertiserId = 360L, UserId = 501L, CustomerId = -1, SearchEngineId = 7, UserName = "demo_user" };
            user.AccountInfos = new[]
            {
                new SEMAccountInfo
                {
                    AccountId = 1001L, AccountName = "demo_flowers", AdvertiserId = 360L, CustomerId = 360L, IsEntirely = true,
                    LastUpdateTime = DateTime.Now, Operation = 3, ParentId = 501L, ParentUserInfo = user, SearchEngineId = 7
                }
            };
            SecurityService.Default.SupportedAdvertisers = new[]
            {
                new AdvertiserDefinition
                {
                    Id = 360L, Name = "360推广助手默认广告主", AdvertiserVersion = 1, FeatureList = 97,
                    ValidFrom = new DateTime(2013, 6, 1), SEMUserInfos = new[] { user }
                }
            };
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            if (!done())
            {
                throw new TimeoutException();
            }
        }
    }
}
