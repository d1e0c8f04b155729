using System.IO;

namespace ThirdRails.Classes {

public static class PlayerUIDHelper {

    // LocalApplicationData is always writable, unlike Assembly.Location which
    // may be inside Program Files and require elevation.
    static readonly string StoragePath = Path.Combine(
        System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
        "ThirdRails", "playeruid.txt");

    /// <summary>
    /// Null means not loaded yet. Once set, it is returned for the rest of the process.
    /// </summary>
    static string _cachedUid = null;

    /// <summary>
    /// Tries the cache, then the stored file, then the fingerprint, then a random Guid. Whatever
    /// wins is written to disk, so later runs read the same value.
    /// </summary>
    public static string GetPlayerUID() {

        if (_cachedUid != null)
            return _cachedUid;

        // 1) Already stored from a previous session
        if (File.Exists(StoragePath)) {
            // Trim drops stray newlines. An empty or blank file falls through and is overwritten
            // with a new value.
            _cachedUid = File.ReadAllText(StoragePath).Trim();
            if (!string.IsNullOrEmpty(_cachedUid))
                return _cachedUid;
        }

        // 2) Derive from hardware fingerprint
        try {
            string uid = PlayerFingerPrint.GetFingerPrint();
            if (!string.IsNullOrWhiteSpace(uid)) {
                SaveAndCache(uid);
                return _cachedUid;
            }
        } catch { /* fall through to random */ }

        // 3) Random fallback
        SaveAndCache(System.Guid.NewGuid().ToString());
        return _cachedUid;
    }

    static void SaveAndCache(string value) {
        Directory.CreateDirectory(Path.GetDirectoryName(StoragePath));
        // If this write throws inside the fingerprint try block, the random path runs. That path
        // writes again with no handler, so a second I/O error reaches the caller.
        File.WriteAllText(StoragePath, value);
        _cachedUid = value;
    }
}
}
