/*
 * Stores AnnouncementConfiguration records in a LiteDB file, all in the one 'configurations'
 * collection. Each method opens the database at FileName, does one operation and disposes it when
 * its using block ends, so no connection is held between calls. The filtered queries read every
 * record and filter in memory.
 */
using System.Collections.Generic;
using System.Linq;
using LiteDB;

namespace GarnoLor.Classes
{
    public class AnnouncementDB
    {
        public string FileName { get; private set; }
        private readonly string _announcementCollection =  "configurations";

        public AnnouncementDB(string fileName)
        {
            FileName = fileName;
        }
        /// <summary>
        /// Reads the same 'configurations' collection whatever T is, so T must be a type the stored
        /// documents can map to.
        /// </summary>
        public List<T> GetAll<T>()
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                var response = db.GetCollection<T>(_announcementCollection).FindAll();

                // ToList runs the lazy query before the using block closes the database.
                return response.ToList();
            }
        }
        public bool DeleteConfig(AnnouncementConfiguration config)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                // Deletes by Id and returns false when no document has that Id.
                return db.GetCollection<AnnouncementConfiguration>(_announcementCollection).Delete(config.Id);
            }
        }
        public bool UpSert(AnnouncementConfiguration config)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                // LiteDB returns true when the config was inserted and false when an existing
                // document with the same Id was replaced.
                return db.GetCollection<AnnouncementConfiguration>(_announcementCollection).Upsert(config);
            }
        }
        public List<AnnouncementConfiguration> GetAnnouncementConfigurations(string voiceDescription)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                var response = db.GetCollection<AnnouncementConfiguration>(_announcementCollection).FindAll()
                    .Where(n => n.VoiceDescription == voiceDescription);
                return response.ToList();

            }
        }
        public List<AnnouncementConfiguration> GetAIAnnouncementConfigurations()
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                var response = db.GetCollection<AnnouncementConfiguration>(_announcementCollection).FindAll()
                    .Where(n => n.IsAIVoice);
                return response.ToList();

            }
        }
        public AnnouncementConfiguration GetAnnouncementConfiguration(int id)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                // Returns null when no document has this id.
                return db.GetCollection<AnnouncementConfiguration>(_announcementCollection).FindById(id);

            }
        }

        public List<AnnouncementConfiguration> GetAnnouncementConfigurations()
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                var response = db.GetCollection<AnnouncementConfiguration>(_announcementCollection).FindAll();
                return response.ToList();

            }
        }
    }
}
