using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;

namespace ThirdRailsLogbook.Classes
{
    /// <summary>
    /// The rides of the local logbook in a LiteDB file. Each method opens the file and closes it
    /// before returning, a write checkpointed into the .db file. T is ActivityBase for the list and Activity for the whole ride.
    /// </summary>
    public class LocalLogbook
    {
        private readonly string _dbFilePath;
        private readonly string _activityCollection = "activities";

        public LocalLogbook(string dbFilePath)
        {
            _dbFilePath = dbFilePath;
        }

        public List<T> GetActivitiesByYear<T>(int year) where T : ActivityBase
        {
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                return db.GetCollection<T>(_activityCollection)
                    .Find(Query.And(Query.GTE("Date", new DateTime(year, 1, 1)), Query.LT("Date", new DateTime(year + 1, 1, 1))))
                    .ToList();
            }
        }

        public List<T> GetAllActivities<T>() where T : ActivityBase
        {
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                return db.GetCollection<T>(_activityCollection).FindAll().ToList();
            }
        }

        /// <summary>
        /// Returns null when no ride has this Id.
        /// </summary>
        public T GetActivityById<T>(int id) where T : ActivityBase
        {
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                return db.GetCollection<T>(_activityCollection).FindById(id);
            }
        }

        /// <summary>
        /// Stores a new ride; its Id is given here.
        /// </summary>
        public void AddActivity(Activity activity)
        {
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                db.GetCollection<Activity>(_activityCollection).Insert(activity);
            }
            Checkpoint(_dbFilePath);
        }

        public bool Update(Activity activity)
        {
            bool updated;
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                updated = db.GetCollection<Activity>(_activityCollection).Update(activity);
            }
            Checkpoint(_dbFilePath);
            return updated;
        }

        public bool Delete(Activity activity)
        {
            bool deleted;
            using (LiteDatabase db = new LiteDatabase(_dbFilePath))
            {
                deleted = db.GetCollection<Activity>(_activityCollection).Delete(activity.Id);
            }
            Checkpoint(_dbFilePath);
            return deleted;
        }

        /// <summary>
        /// Moves the writes from LiteDB's -log.db file into the .db file, which a backup copies (and
        /// logging out deletes, for UserStorage). Under Mono the LiteDatabase that wrote fails to read
        /// its log back, so a new one does it.
        /// </summary>
        internal static void Checkpoint(string dbFilePath)
        {
            using (LiteDatabase db = new LiteDatabase(dbFilePath))
            {
                db.Checkpoint();
            }
        }
    }
}
