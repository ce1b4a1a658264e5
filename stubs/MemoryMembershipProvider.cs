// Stands in for the membership store: a provider that keeps its users and their passwords in memory,
// so the account services run where no SQL Server is. Only the members that AccountMembershipService
// reaches do work; the others throw NotSupportedException.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Web.Security;

namespace DayPilot.Stubs
{
    public class MemoryMembershipProvider : MembershipProvider
    {
        private readonly ConcurrentDictionary<string, string> _passwords =
            new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private int _minRequiredPasswordLength;

        private class MemoryUser : MembershipUser
        {
            private readonly MemoryMembershipProvider _provider;

            public MemoryUser(MemoryMembershipProvider provider, string userName)
                : base(provider.Name, userName, userName, null, null, null, true, false,
                    DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.MinValue)
            {
                _provider = provider;
            }

            // MembershipUser's own ChangePassword looks the provider up in Membership.Providers.
            public override bool ChangePassword(string oldPassword, string newPassword)
            {
                return _provider.ChangePassword(UserName, oldPassword, newPassword);
            }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            // Convert.ToInt32 of a missing setting gives 0, so without minRequiredPasswordLength
            // any password length passes, unlike SqlMembershipProvider, which then requires 7.
            _minRequiredPasswordLength = Convert.ToInt32(config["minRequiredPasswordLength"]);
        }

        public override int MinRequiredPasswordLength
        {
            get { return _minRequiredPasswordLength; }
        }

        public override bool ValidateUser(string username, string password)
        {
            string kept;
            // Passwords are kept and compared as plain text, and failed attempts are neither
            // counted nor lead to lockout, unlike SqlMembershipProvider, which hashes by default
            // and locks a user out after too many failures.
            return _passwords.TryGetValue(username, out kept) && kept == password;
        }

        public override MembershipUser CreateUser(string username, string password, string email,
            string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey,
            out MembershipCreateStatus status)
        {
            if (password.Length < _minRequiredPasswordLength)
                status = MembershipCreateStatus.InvalidPassword;
            else if (!_passwords.TryAdd(username, password))
                status = MembershipCreateStatus.DuplicateUserName;
            else
                status = MembershipCreateStatus.Success;
            return status == MembershipCreateStatus.Success ? new MemoryUser(this, username) : null;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            return _passwords.ContainsKey(username) ? new MemoryUser(this, username) : null;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // The new password is not checked against MinRequiredPasswordLength here, whereas
            // SqlMembershipProvider rejects a new password that is too short.
            return _passwords.TryUpdate(username, newPassword, oldPassword);
        }

        public override string ApplicationName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override bool EnablePasswordReset => throw new NotSupportedException();
        public override bool EnablePasswordRetrieval => throw new NotSupportedException();
        public override int MaxInvalidPasswordAttempts => throw new NotSupportedException();
        public override int MinRequiredNonAlphanumericCharacters => throw new NotSupportedException();
        public override int PasswordAttemptWindow => throw new NotSupportedException();
        public override MembershipPasswordFormat PasswordFormat => throw new NotSupportedException();
        public override string PasswordStrengthRegularExpression => throw new NotSupportedException();
        public override bool RequiresQuestionAndAnswer => throw new NotSupportedException();
        public override bool RequiresUniqueEmail => throw new NotSupportedException();
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) => throw new NotSupportedException();
        public override bool DeleteUser(string username, bool deleteAllRelatedData) => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override int GetNumberOfUsersOnline() => throw new NotSupportedException();
        public override string GetPassword(string username, string answer) => throw new NotSupportedException();
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) => throw new NotSupportedException();
        public override string GetUserNameByEmail(string email) => throw new NotSupportedException();
        public override string ResetPassword(string username, string answer) => throw new NotSupportedException();
        public override bool UnlockUser(string userName) => throw new NotSupportedException();
        public override void UpdateUser(MembershipUser user) => throw new NotSupportedException();
    }
}
