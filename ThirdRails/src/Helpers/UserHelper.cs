/*
 * Stores, loads and removes the single user record kept in a database file. Every call opens a
 * fresh UserStorage on the same path, so nothing is cached between calls. Logging out deletes the
 * file itself.
 */
using System.IO;
using ThirdRails.Classes;
using ThirdRailsCore.Classes;
using ThirdRailsLogbook.Classes;

namespace ThirdRails.Helpers
{
    public static class UserHelper
    {
        public static string GetUserFilePath()
        {
            return FileHelper.GetDatabasePath(Constants.UserDBFileName);
        }

        public static UserStorage CreateUserStorage()
        {
            return new UserStorage(GetUserFilePath());
        }

        public static void StoreUser(User user)
        {
            UserStorage us = CreateUserStorage();
            us.StoreUser(user);
        }

        public static User GetUser()
        {
            UserStorage us = CreateUserStorage();
            return us.GetUser();
        }

        public static void LogoutUser()
        {
            File.Delete(GetUserFilePath());

        }
    }
}
