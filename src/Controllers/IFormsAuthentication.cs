/*
 * Contract for signing a user in, optionally persistently, and out.
 */
namespace DayPilot.Controllers
{
    public interface IFormsAuthentication
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
