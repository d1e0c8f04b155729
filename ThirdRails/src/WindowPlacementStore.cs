/*
 * Saves and restores the position, size and window state of forms in a JSON map stored at
 * LocalApplicationData\ThirdRails\window_layout.json. Entries are keyed by the given key or else
 * the form's Name. Save and Clear each read the whole map, change one entry and write it all back
 * through a temporary file. Restore and RestoreLocation scale the saved pixels by the ratio of
 * current DPI to saved DPI, then pull a window that touches no work area back onto the screens.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
internal static class WindowPlacementStore
{
    private static readonly string Dir = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "ThirdRails");

    private static readonly string FilePath = Path.Combine(Dir, "window_layout.json");

    /// <summary>
    /// One saved window: its pixel position and size as measured at Dpi, plus its FormWindowState
    /// stored as an int.
    /// </summary>
    private class WinInfo
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
        public int State { get; set; } // FormWindowState
        public float Dpi { get; set; } // DPI when saved
    }

    /// <summary>
    /// Stores the normal-state rectangle, so a maximized or minimized window saves the size it
    /// returns to rather than its current one. Sizes below 100x60 are raised, so a 40x20 rectangle
    /// is saved as 100x60 at the same position. A minimized window is stored as Normal, so a later
    /// Restore never opens it minimized.
    /// </summary>
    public static void Save(Form f, string key = null)
    {
        if (f == null) return;
        if (key == null) key = f.Name;

        var map = LoadAll();

        // Use RestoreBounds if maximized
        var rect = (f.WindowState == FormWindowState.Normal) ? f.Bounds : f.RestoreBounds;

        // Sanity for tiny sizes (layout hiccups)
        if (rect.Width < 100 || rect.Height < 60)
            rect = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 100), Math.Max(rect.Height, 60));

        float dpi = GetFormDpi(f);

        map[key] = new WinInfo
        {
            X = rect.X,
            Y = rect.Y,
            W = rect.Width,
            H = rect.Height,
            State = (int)(f.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : f.WindowState),
            Dpi = dpi
        };

        SaveAll(map);
    }

    /// <summary>
    /// Returns false for a null form or an unknown key. Values are scaled by current DPI over saved
    /// DPI and then checked by GetSafeBounds. For example, X=200 and W=800 saved at 96 and restored
    /// at 144 become X=300 and W=1200. Entries with a Dpi of 0 are used unscaled.
    /// </summary>
    public static bool Restore(Form f, string key = null, bool centerIfInvalid = false)
    {
        if (f == null) return false;
        if (key == null) key = f.Name;

        var map = LoadAll();
        if (!map.TryGetValue(key, out var info)) return false;

        // DPI scale from the *current* form to saved values
        float currentDpi = GetFormDpi(f);
        float scale = info.Dpi > 0 ? currentDpi / info.Dpi : 1f;

        var desired = new Rectangle(
            (int)Math.Round(info.X * scale),
            (int)Math.Round(info.Y * scale),
            (int)Math.Round(info.W * scale),
            (int)Math.Round(info.H * scale)
        );

        // Validate against monitors (with optional center fallback)
        var safe = GetSafeBounds(desired, centerIfInvalid);

        // Apply
        f.StartPosition = FormStartPosition.Manual;
        // Setting Bounds before WindowState means a form that is then maximized returns to these
        // bounds when restored.
        f.Bounds = safe;
        var state = (FormWindowState)info.State;
        f.WindowState = (state == FormWindowState.Minimized) ? FormWindowState.Normal : state;

        return true;
    }

    /// <summary>
    /// Moves the form to its saved position only. The size, taken from sizeHint, else the form's
    /// own size, else 300x180, is used only to judge visibility and clamping and is never applied
    /// to the form.
    /// </summary>
    public static bool RestoreLocation(
        Form f,
        string key = null,
        bool centerIfInvalid = false,
        Size? sizeHint = null)
    {
        if (f == null) return false;
        if (key == null) key = f.Name;

        var map = LoadAll();
        if (!map.TryGetValue(key, out var info)) return false;

        float currentDpi = GetFormDpi(f);
        float scale = info.Dpi > 0 ? currentDpi / info.Dpi : 1f;

        int scaledX = (int)Math.Round(info.X * scale);
        int scaledY = (int)Math.Round(info.Y * scale);

        Point desiredLocation = new Point(scaledX, scaledY);

        // Use the hint if given; otherwise the current form's size or reasonable defaults.
        Size desiredSize = sizeHint ?? (f.Size.Width > 0 && f.Size.Height > 0
            ? f.Size
            : new Size(300, 180));

        Rectangle desiredRect = new Rectangle(desiredLocation, desiredSize);

        // Touching any work area, even by one pixel, counts as visible, so a window can still come
        // back mostly off screen.
        bool visible = Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(desiredRect));

        Point finalLocation;
        if (!visible)
        {
            if (centerIfInvalid)
            {
                var pa = Screen.PrimaryScreen.WorkingArea;
                finalLocation = new Point(
                    pa.X + (pa.Width - desiredSize.Width) / 2,
                    pa.Y + (pa.Height - desiredSize.Height) / 2);
            }
            else
            {
                // Clamp to the combined work area of all screens
                var combined = Screen.AllScreens
                    .Select(s => s.WorkingArea)
                    .Aggregate(Rectangle.Union);

                // Keeps the window inside the union rectangle when it fits. For example, with a
                // union spanning 0 to 1920 and a width of 400, x=2500 moves to 1520. A window
                // wider than the union ends up at its left edge because Math.Max is applied last.
                int x = Math.Max(combined.Left, Math.Min(desiredRect.Left, combined.Right - desiredSize.Width));
                int y = Math.Max(combined.Top, Math.Min(desiredRect.Top, combined.Bottom - desiredSize.Height));

                finalLocation = new Point(x, y);
            }
        }
        else
        {
            finalLocation = desiredRect.Location;
        }

        f.StartPosition = FormStartPosition.Manual;
        f.Location = finalLocation;

        return true;
    }

    /// <summary>
    /// Removes every saved entry at once, and returns false when there is no file or it cannot be
    /// deleted.
    /// </summary>
    public static bool ClearAll()
    {
        try
        {
            if (!File.Exists(FilePath)) return false;
            File.Delete(FilePath);
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Returns false for a blank key or a key that is not stored, and only otherwise rewrites the
    /// file.
    /// </summary>
    public static bool Clear(string key)
    {
        if (string.IsNullOrWhiteSpace(key)) return false;
        var map = LoadAll();
        if (!map.Remove(key)) return false;
        SaveAll(map);
        return true;
    }

    /// <summary>
    /// Never throws. A missing file or a JSON "null" gives an empty map. A file that cannot be read
    /// or parsed is renamed with a ".corrupt-" suffix and a UTC timestamp, so the next save writes
    /// a fresh file.
    /// </summary>
    private static Dictionary<string, WinInfo> LoadAll()
    {
        try
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, WinInfo>();

            return JsonConvert.DeserializeObject<Dictionary<string, WinInfo>>(File.ReadAllText(FilePath))
                   ?? new Dictionary<string, WinInfo>();
        }
        catch
        {
            // If a bad file exists, sideline it and start fresh
            try
            {
                Directory.CreateDirectory(Dir);
                if (File.Exists(FilePath))
                {
                    var bad = FilePath + ".corrupt-" + DateTime.UtcNow.ToString("yyyyMMddHHmmss");
                    File.Move(FilePath, bad);
                }
            }
            catch { /* ignore */ }

            return new Dictionary<string, WinInfo>();
        }
    }

    private static void SaveAll(Dictionary<string, WinInfo> map)
    {
        try
        {
            Directory.CreateDirectory(Dir);

            // The existing layout file is swapped out only after the new content is fully written
            // to the temporary file. Any failure is swallowed and leaves the old file in place.
            var tmp = FilePath + ".tmp";
            var json = JsonConvert.SerializeObject(map, Formatting.Indented);

            // Write temp, then atomically replace
            File.WriteAllText(tmp, json);

            if (File.Exists(FilePath))
                File.Replace(tmp, FilePath, null);
            else
                File.Move(tmp, FilePath);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Prefers Form.DeviceDpi, and falls back to the horizontal DPI of a Graphics created for the
    /// form when that property cannot be used.
    /// </summary>
    private static float GetFormDpi(Form f)
    {
        try
        {
            // .NET 4.7+ helps you; Mono lacks DeviceDpi, which then fails inside this try
            return ReadDeviceDpi(f);
        }
        catch
        {
            using (var g = f.CreateGraphics())
                return g.DpiX; // e.g., 96, 144, 192...
        }
    }

    /// <summary>
    /// NoInlining keeps the DeviceDpi access in its own method. Where the member is missing, the
    /// failure then comes when this method is compiled at the call inside GetFormDpi's try, not
    /// when GetFormDpi itself is compiled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static float ReadDeviceDpi(Form f) => f.DeviceDpi;

    /// <summary>
    /// Raises sizes below 100x60 to that minimum and keeps a rectangle that touches any work area.
    /// Otherwise it centres the rectangle on the primary screen, or clamps it into the union of all
    /// work areas as RestoreLocation does.
    /// </summary>
    private static Rectangle GetSafeBounds(Rectangle desired, bool centerIfInvalid)
    {
        // Enforce minimum sane size
        if (desired.Width < 100) desired.Width = 100;
        if (desired.Height < 60) desired.Height = 60;

        // If intersects any screen’s working area, keep it
        bool visible = Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(desired));
        if (visible) return desired;

        // Otherwise center on primary (optional) or clamp to the combined work area
        if (centerIfInvalid)
        {
            // For example, a 1920x1040 work area at 0,0 and an 800x600 window give a position of
            // 560,220.
            var wa = Screen.PrimaryScreen.WorkingArea;
            return new Rectangle(
                wa.X + (wa.Width - desired.Width) / 2,
                wa.Y + (wa.Height - desired.Height) / 2,
                desired.Width,
                desired.Height
            );
        }

        // Clamp to the union of all screen working areas
        var union = Screen.AllScreens
            .Select(s => s.WorkingArea)
            .Aggregate(Rectangle.Union); // overall virtual desktop of work areas

        int x = Math.Max(union.Left, Math.Min(desired.Left, union.Right - desired.Width));
        int y = Math.Max(union.Top, Math.Min(desired.Top, union.Bottom - desired.Height));
        return new Rectangle(x, y, desired.Width, desired.Height);
    }
}
