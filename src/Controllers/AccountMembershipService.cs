/*
 * Adapts an ASP.NET MembershipProvider to IMembershipService by forwarding each call to the single
 * provider chosen at construction.
 */
using System.Web.Security;

namespace DayPilot.Controllers
{
    public class AccountMembershipService : IMembershipService
    {
        private MembershipProvider _provider;

        public AccountMembershipService()
            : this(null)
        {
        }

        public AccountMembershipService(MembershipProvider provider)
        {
            // When no provider is passed, the configured default Membership.Provider is used, so
            // the parameterless constructor binds to application configuration.
            _provider = provider ?? Membership.Provider;
        }

        #region IMembershipService Members

        public int MinPasswordLength
        {
            get
            {
                return _provider.MinRequiredPasswordLength;
            }
        }

        public bool ValidateUser(string userName, string password)
        {
            return _provider.ValidateUser(userName, password);
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email)
        {
            MembershipCreateStatus status;
            // The nulls leave the question, answer and provider key unset, and true approves the
            // account at once; the outcome comes back only through the out status.
            _provider.CreateUser(userName, password, email, null, null, true, null, out status);
            return status;
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            // Passing true also updates the user's last-activity timestamp while fetching the
            // account to change.
            MembershipUser currentUser = _provider.GetUser(userName, true);
            return currentUser.ChangePassword(oldPassword, newPassword);
        }

        #endregion
    }
}
