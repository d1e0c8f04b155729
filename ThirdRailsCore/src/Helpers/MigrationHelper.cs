using System;
using System.IO;

namespace ThirdRailsCore.Helpers
{
    /// <summary>
    /// The databases live in LocalApplicationData\ThirdRails; older versions kept them in
    /// Documents\ThirdRails.
    /// </summary>
    public static class MigrationHelper
    {
        private static readonly string[] DatabaseFileNames = { "MyActivities.db", "Announcements.db", "WeatherPresets.db", "User.db" };

        private static string GetDataFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ThirdRails");
        }

        private static string GetDocumentsFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ThirdRails");
        }

        /// <summary>
        /// Moves each database still in the documents folder into the data folder, unless the data
        /// folder already has one of that name.
        /// </summary>
        public static void EnsureDatabasesInAppData()
        {
            string dataFolder = GetDataFolder();
            foreach (string name in DatabaseFileNames)
            {
                string oldPath = Path.Combine(GetDocumentsFolder(), name);
                string newPath = Path.Combine(dataFolder, name);
                if (File.Exists(oldPath) && !File.Exists(newPath))
                {
                    Directory.CreateDirectory(dataFolder);
                    File.Move(oldPath, newPath);
                }
            }
        }

        /// <summary>
        /// Copies a database to Documents\ThirdRails\Backup with a time stamp in its name. False when
        /// there is no such database.
        /// </summary>
        public static bool BackupData(string databaseFileName, out string backupPath)
        {
            backupPath = null;
            string source = Path.Combine(GetDataFolder(), databaseFileName);
            if (!File.Exists(source))
                return false;
            string backupFolder = Path.Combine(GetDocumentsFolder(), "Backup");
            Directory.CreateDirectory(backupFolder);
            backupPath = Path.Combine(backupFolder,
                Path.GetFileNameWithoutExtension(databaseFileName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + Path.GetExtension(databaseFileName));
            File.Copy(source, backupPath, true);
            return true;
        }
    }
}
