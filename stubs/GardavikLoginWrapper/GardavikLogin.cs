// Stand-in for the sign-in wrapper of the identity provider: no sign-in service here, so every login is refused.
using System;
using Utils.Login.Defines;

namespace GardavikLoginWrapper
{
    public delegate void LoginCallback(IntPtr callBackParam);

    public static class GardavikLogin
    {
        public static void Initialize()
        {
        }

        /// <summary>
        /// Always refuses: no login data comes back, which the caller reads as a failed login.
        /// </summary>
        public static string Login(Language language, LoginMethod loginMethod, LoginCallback callback, IntPtr callBackParam,
            string applicationId, string logConfigFileName, bool isSilent)
        {
            return null;
        }

        public static void Logout()
        {
        }

        public static void Cleanup()
        {
        }
    }
}
