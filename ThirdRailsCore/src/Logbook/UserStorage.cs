using LiteDB;
using ThirdRailsCore.Classes;

namespace ThirdRailsLogbook.Classes
{
    /// <summary>
    /// Keeps the signed-in user, at most one, in its own LiteDB file. Opening the file creates it.
    /// </summary>
    public class UserStorage
    {
        private readonly string _dbPath;
        private readonly string _userCollection = "user";
        private const int UserId = 1;

        public UserStorage(string dbPath)
        {
            _dbPath = dbPath;
        }

        public void StoreUser(User user)
        {
            using (LiteDatabase db = new LiteDatabase(_dbPath))
            {
                db.GetCollection<User>(_userCollection).Upsert(UserId, user);
            }
            LocalLogbook.Checkpoint(_dbPath);
        }

        /// <summary>
        /// Returns null when no user is stored.
        /// </summary>
        public User GetUser()
        {
            using (LiteDatabase db = new LiteDatabase(_dbPath))
            {
                return db.GetCollection<User>(_userCollection).FindById(UserId);
            }
        }
    }
}
