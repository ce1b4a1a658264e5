/*
 * Drives AccountMembershipService over an in-memory provider set to a six-character minimum and
 * checks one sequence of calls in order: a create, a duplicate create, a too-short create,
 * validation, then a refused and an accepted password change.
 */
using System.Collections.Specialized;
using System.Web.Security;
using DayPilot.Controllers;
using DayPilot.Stubs;
using Xunit;

namespace DayPilot.Tests
{
    public class AccountMembershipServiceTests
    {
        [Fact]
        public void CreatesValidatesAndChangesPasswords()
        {
            var provider = new MemoryMembershipProvider();
            provider.Initialize("memory", new NameValueCollection { { "minRequiredPasswordLength", "6" } });
            var service = new AccountMembershipService(provider);

            Assert.Equal(6, service.MinPasswordLength);
            Assert.Equal(MembershipCreateStatus.Success, service.CreateUser("ann", "secret1", "ann@example.com"));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, service.CreateUser("ann", "secret2", "ann@example.com"));
            // "short" has five characters, one below the minimum, so the create fails.
            Assert.Equal(MembershipCreateStatus.InvalidPassword, service.CreateUser("bob", "short", "bob@example.com"));
            Assert.True(service.ValidateUser("ann", "secret1"));
            Assert.False(service.ValidateUser("ann", "wrong12"));
            Assert.False(service.ChangePassword("ann", "wrong12", "newsecret"));
            Assert.True(service.ChangePassword("ann", "secret1", "newsecret"));
            // Only the change given the right old password took effect, so the old password no
            // longer validates.
            Assert.False(service.ValidateUser("ann", "secret1"));
            Assert.True(service.ValidateUser("ann", "newsecret"));
        }
    }
}
