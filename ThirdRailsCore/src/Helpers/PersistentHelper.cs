using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ThirdRailsCore.Helpers
{
    /// <summary>
    /// Saves and opens the program's files (projects *.trp, route offsets *.tro, timetables *.ttt,
    /// services *.service) as binary serialized objects. Whistle Board timetables (*.wtt) are JSON
    /// and open as a row list.
    /// </summary>
    public static class PersistentHelper
    {
        public static bool SaveObject(string path, object obj, ref string error)
        {
            try
            {
                using (var stream = File.Create(path))
                {
                    new BinaryFormatter().Serialize(stream, obj);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public static object OpenObject(string path, ref string error)
        {
            try
            {
                if (string.Equals(Path.GetExtension(path), ".wtt", StringComparison.OrdinalIgnoreCase))
                {
                    return TimetableHelper.GetTimetableRowsFromWhistleboad(path);
                }
                using (var stream = File.OpenRead(path))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
    }
}
