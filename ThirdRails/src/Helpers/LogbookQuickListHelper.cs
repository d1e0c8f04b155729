/*
 * Keeps named string lists as text files in the Data folder, one file per lowercased attribute
 * name, so "Route" maps to route.txt. Saving overwrites the file, and loading a missing file
 * returns an empty list; both go through FileHelper's line reader and writer.
 */
using System.Collections.Generic;
using System.IO;

namespace ThirdRails.Helpers
{
    public static class LogbookQuickListHelper
    {
        public static bool QuickListsExists(string attribuut)
        {
            var filename = GetQuickListFilePath(attribuut);
            return File.Exists(filename);
        }

        public static string GetQuickListFilePath(string attribuut)
        {
            var filename = attribuut.ToLower() + ".txt";
            return FileHelper.GetThirdRailsBroadCastDataPath() + "\\" + filename;
        }

        public static void SaveQuickList(string attribuut, List<string> activities)
        {
            var filename = GetQuickListFilePath(attribuut);
            FileHelper.SaveToFile(filename, activities);
        }

        public static List<string> LoadQuickList(string attribuut)
        {
            var result = new List<string>();
            var filename = GetQuickListFilePath(attribuut);
            FileHelper.LoadFromFile(filename, result);
            return result;
        }
    }
}
