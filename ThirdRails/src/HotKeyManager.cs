/*
 * Registers system-wide hot keys against one hidden window and raises the static HotKeyPressed
 * event when one fires. RegisterHotKey takes a fresh id from a shared counter and registers the
 * key on that window's handle. The window's WndProc picks out WM_HOTKEY, unpacks the key and
 * modifiers from LParam, and passes them to subscribers with a null sender. Callers keep the
 * returned id so they can pass it to UnregisterHotKey later.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public class HotKeyManager
{
    static readonly MessageWindow _wnd = new MessageWindow();
    static int _id;

    [DllImport("user32")]
    static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

    [DllImport("user32")]
    static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    public static event EventHandler<HotKeyEventArgs> HotKeyPressed;

    public static int RegisterHotKey(Keys key, KeyModifiers modifiers)
    {
        // Interlocked keeps ids distinct across threads, and the first id handed out is 1.
        int id = Interlocked.Increment(ref _id);
        RegisterHotKey(_wnd.Handle, id, (uint)modifiers, (uint)key);
        return id;
    }

    public static bool UnregisterHotKey(int id)
    {
        return UnregisterHotKey(_wnd.Handle, id);
    }

    protected static void OnHotKeyPressed(HotKeyEventArgs e)
    {
        if (HotKeyPressed != null)
        {
            HotKeyPressed(null, e);
        }
    }

    class MessageWindow : Form
    {
        const int WM_HOTKEY = 0x0312;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                HotKeyEventArgs e = new HotKeyEventArgs(m.LParam);
                OnHotKeyPressed(e);
            }
            base.WndProc(ref m);
        }
    }
}

public class HotKeyEventArgs : EventArgs
{
    public readonly Keys Key;
    public readonly KeyModifiers Modifiers;

    public HotKeyEventArgs(Keys key, KeyModifiers modifiers)
    {
        this.Key = key;
        this.Modifiers = modifiers;
    }

    public HotKeyEventArgs(IntPtr hotKeyParam)
    {
        uint param = (uint)hotKeyParam.ToInt64();
        // WM_HOTKEY packs the virtual key into the high word of LParam and the modifier flags into
        // the low word.
        Key = (Keys)((param & 0xffff0000) >> 16);
        Modifiers = (KeyModifiers)(param & 0x0000ffff);
    }
}
