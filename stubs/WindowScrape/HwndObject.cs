// Stand-in for WindowScrape's HwndObject (a top-level window found by handle or title). There are no Windows
// window handles here: no window is found by title, and a window's size and location are empty, which the
// program treats as "no simulator window".
using System;
using System.Drawing;

namespace WindowScrape.Types
{
    public class HwndObject
    {
        public HwndObject(IntPtr hwnd)
        {
            Hwnd = hwnd;
        }

        public IntPtr Hwnd { get; }
        public Size Size => Size.Empty;
        public Point Location => Point.Empty;

        public static HwndObject GetWindowByTitle(string title) => new HwndObject(IntPtr.Zero);
    }
}
