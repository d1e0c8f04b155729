/*
 * Works out the major version of a running Train Sim World. It looks first at top-level window
 * titles and then at the folder path of known game processes. Each step returns -1 when it finds
 * nothing, and DetectRunningTswVersion returns 7 when both steps fail.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using ThirdRails.Classes;

public static class TswDetector
{
    [DllImport("user32.dll")]
    private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

    private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

    public static int DetectRunningTswVersion()
    {
        int version = DetectFromWindowTitle();
        if (version > 0)
            return version;

        version = DetectFromProcessPath();
        if (version > 0)
            return version;

        // Doorval
        return 7;
    }

    private static int DetectFromWindowTitle()
    {
        int detectedVersion = -1;

        // The callback runs for each top-level window during this call. Returning false on the
        // first title with a number ends the enumeration, so the first matching window wins.
        EnumWindows((hWnd, lParam) =>
        {
            var sb = new StringBuilder(256);
            // Titles are read into a buffer of 256 characters, including the terminator.
            GetWindowText(hWnd, sb, sb.Capacity);

            string title = sb.ToString();

            if (!string.IsNullOrWhiteSpace(title) &&
                title.StartsWith("Train Sim World", StringComparison.OrdinalIgnoreCase))
            {
                // For example, "Train Sim World 4" gives 4. A title with no digits after the name
                // is skipped, and the scan goes on.
                var match = Regex.Match(
                    title,
                    @"Train Sim World\s*(\d+)",
                    RegexOptions.IgnoreCase);

                if (match.Success && int.TryParse(match.Groups[1].Value, out int version))
                {
                    detectedVersion = version;
                    return false; // stop EnumWindows
                }
            }

            return true;
        }, IntPtr.Zero);

        return detectedVersion;
    }

    private static int DetectFromProcessPath()
    {
        // Both names are tried in order, and the first process whose path yields a number ends the
        // search.
        string[] processNames =
        {
            Constants.TSWProcessName,
            "TrainSimWorld-WinGDK-Shipping"
        };

        foreach (string processName in processNames)
        {
            var processes = Process.GetProcessesByName(processName);

            foreach (var process in processes)
            {
                try
                {
                    // Reading MainModule can throw when a process has exited or access is denied.
                    // The catch below then moves on to the next process.
                    string filePath = process.MainModule.FileName;
                    // The patterns search the whole directory path, so any parent folder counts
                    // too. For example, "D:\Train Sim World 6\Binaries" gives 6.
                    string directory = Path.GetDirectoryName(filePath);

                    // Best case:
                    // ...\Train Sim World 6\TrainSimWorld.exe

                    var match1 = Regex.Match(directory, @"Train Sim World (\d+)", RegexOptions.IgnoreCase);
                    if (match1.Success && int.TryParse(match1.Groups[1].Value, out int v6))
                        return v6;

                    // Some installations may name the folder differently:
                    // ...\TrainSimWorld6\...
                    var match2 = Regex.Match(directory, @"TrainSimWorld\s*[-_]?(\d+)", RegexOptions.IgnoreCase);
                    // This pattern allows spaces and an optional '-' or '_' before the digits, so
                    // "TrainSimWorld_5" gives 5.
                    if (match2.Success && int.TryParse(match2.Groups[1].Value, out int v7))
                        return v7;

                    var match3 = Regex.Match(directory, @"TrainSimWorld(\d+)", RegexOptions.IgnoreCase);
                    if (match3.Success && int.TryParse(match3.Groups[1].Value, out int v8))
                        return v8;
                }
                catch
                {
                    // Process may have exited or access may be denied.
                }
            }
        }

        // Reached when no listed process is running or no process path contains a version.
        return -1;
    }
}
