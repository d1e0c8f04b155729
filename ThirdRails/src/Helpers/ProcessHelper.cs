/*
 * Finds which simulator process is running and brings its window to the front. Detection goes by
 * process name through Process.GetProcessesByName: the TS name alone, or either of two TSW names.
 * Window lookup goes by main-form title instead and returns a window wrapper, with the desktop
 * window as the last resort.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using ThirdRails.Classes;
using WindowScrape.Types;

namespace ThirdRails.Helpers
{
    internal class ProcessHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Walks the processes with this name in the order returned and focuses only the first one
        /// whose MainWindowHandle is non-zero. Processes without a main window are skipped, and if
        /// none qualifies nothing happens.
        /// </summary>
        public static void SetFocusToExternalApp(string strProcessName)
        {
            foreach (var p in Process.GetProcessesByName(strProcessName))
            {
                IntPtr h = p.MainWindowHandle;
                if (h != IntPtr.Zero)
                {
                    Thread.Sleep(100);
                    SetForegroundWindow(h);
                    return;
                }
            }
        }

        public static void SetFocusToActiveSim()
        {
            // TS is checked before TSW, so if both run the TS window gets focus. If neither runs,
            // nothing is done.
            if (TSIsrunning())
                SetFocusToExternalApp(Constants.TSProcessName);
            else if (TSWIsrunning())
                SetFocusToExternalApp(Constants.TSWProcessName);
        }


        public static bool ProcessIsRunning(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        public static bool TSIsrunning() => ProcessIsRunning(Constants.TSProcessName);

        public static bool TSWIsrunning()
        {
            // The constant name plus a second literal executable name; a match on either counts as
            // TSW running.
            string[] processNamesToCheck =
            {
                Constants.TSWProcessName,
                "TrainSimWorld-WinGDK-Shipping"
            };

            foreach (string processName in processNamesToCheck)
            {
                if (ProcessIsRunning(processName))
                    return true;
            }

            return false;
        }

        public static bool AnySimIsRunning() => TSIsrunning() || TSWIsrunning();



        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        public static HwndObject GetActiveWindowHwndObjectOfRunningSim()
        {
            // An empty Size is taken to mean no window with that title. The lookup tries the TS
            // title, then the TSW title, then wraps the desktop handle, so the result is never
            // null.
            HwndObject result = HwndObject.GetWindowByTitle(Constants.TSMainformName);
            if (result.Size.IsEmpty)
            {
                result = HwndObject.GetWindowByTitle(Constants.TSWMainformName);
                if (result.Size.IsEmpty)
                {
                    //Fall back on Desktop window to avoid NULL reference exceptions
                    result = new HwndObject(GetDesktopWindow());
                }
            }

            return result;
        }

    }
}
