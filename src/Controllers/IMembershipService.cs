/*
 * Contract for the membership operations controllers need, implemented by AccountMembershipService
 * over an ASP.NET membership provider.
 */
using System.Web.Security;

namespace DayPilot.Controllers
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }

        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
