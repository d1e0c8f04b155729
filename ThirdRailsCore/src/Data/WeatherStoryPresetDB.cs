using System.Collections.Generic;
using System.Linq;
using BraneBex.Presets;
using LiteDB;

namespace ThirdRailsCore.Data
{
    /// <summary>
    /// The user's weather story presets, keyed by the preset's Id. Each method opens the database
    /// file and closes it before returning, like the announcement store.
    /// </summary>
    public class WeatherStoryPresetDB
    {
        public string FileName { get; private set; }

        private readonly string _presetCollection = "presets";

        public WeatherStoryPresetDB(string fileName)
        {
            FileName = fileName;
        }

        public IEnumerable<WeatherStoryPreset> GetPresets()
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                return db.GetCollection<WeatherStoryPreset>(_presetCollection).FindAll().ToList();
            }
        }

        /// <summary>
        /// Inserts a preset with a new Id and replaces the stored one otherwise; true only for an
        /// insert.
        /// </summary>
        public bool Upsert(WeatherStoryPreset preset)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                return db.GetCollection<WeatherStoryPreset>(_presetCollection).Upsert(preset);
            }
        }

        public bool DeletePreset(string id)
        {
            using (LiteDatabase db = new LiteDatabase(FileName))
            {
                return db.GetCollection<WeatherStoryPreset>(_presetCollection).Delete(id);
            }
        }
    }
}
