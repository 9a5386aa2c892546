using System;
using VeldaBex.Concert.Security;
using Xunit;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// The change-password and sign-in calls of the security layer against the vendor stand-in.
    /// </summary>
    public class ChangePasswordTests : IClassFixture<VendorDomain>
    {
        private readonly PasswordScenario scenario;

        public ChangePasswordTests(VendorDomain domain)
        {
            scenario = domain.Create<PasswordScenario>();
        }

        [Fact]
        public void ChangePassword_ThenSignsInWithTheNewPassword()
        {
            Assert.Equal("FenvitorDefaultUser", scenario.ChangeAndSignIn("123456", "654321"));
        }
    }

    public class PasswordScenario : MarshalByRefObject
    {
        public string ChangeAndSignIn(string oldPassword, string newPassword)
        {
            var provider = new PermissionProvider();
            provider.ChangeUserPawwword("FenvitorDefaultUser", oldPassword, newPassword);
            return provider.Login("FenvitorDefaultUser", newPassword).Name;
        }
    }
}
