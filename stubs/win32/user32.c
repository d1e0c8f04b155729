/* Stand-in for the Windows API user32 functions ThirdRails calls, built into libuser32.so next to
   the program (linked with X11). Hot keys work on the X display the program runs on (DISPLAY):
   RegisterHotKey grabs the combination on the root window (letters, digits, VK_OEM_PERIOD,
   VK_OEM_COMMA, VK_OEM_4, VK_OEM_6; Alt, Ctrl, Shift, Win as Mod1, Control, Shift, Mod4, also with
   Num Lock and Caps Lock on) and a watcher thread, on its own display connection, posts WM_HOTKEY
   to the registering window on each press the way Mono's Windows Forms takes posted messages (a
   ClientMessage "_SWF_PostMessageAtom"; under Mono a window handle is its X window id). Without a
   display registration succeeds and nothing fires. There are no windows to enumerate, name or
   focus, and no key is down. */
#include <X11/Xlib.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>

typedef int (*EnumWindowsProc)(void *hwnd, intptr_t lparam);

static Display *dpy;
static int opened;
static Atom post_atom;
static XErrorHandler previous;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
typedef struct { void *hwnd; int id; unsigned int modifiers, vk, keycode, state; } HotKey;
static HotKey keys[64];
static int nkeys;
static const unsigned int locks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

/* Errors on our connection (a combination another client holds) are ignored. */
static int on_error(Display *d, XErrorEvent *e) { return d == dpy ? 0 : previous(d, e); }

static void *watch(void *unused)
{
    struct pollfd p = { ConnectionNumber(dpy), POLLIN };
    XEvent ev;
    for (;;) {
        poll(&p, 1, 100);
        pthread_mutex_lock(&lock);
        while (XPending(dpy)) {
            XNextEvent(dpy, &ev);
            unsigned int state = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            for (int i = 0; ev.type == KeyPress && i < nkeys; i++) {
                if (keys[i].keycode != ev.xkey.keycode || keys[i].state != state) continue;
                XEvent m = { .xclient = { .type = ClientMessage, .window = (Window)keys[i].hwnd,
                                          .message_type = post_atom, .format = 32 } };
                m.xclient.data.l[0] = (long)keys[i].hwnd;
                m.xclient.data.l[1] = 0x0312; /* WM_HOTKEY */
                m.xclient.data.l[2] = keys[i].id;
                m.xclient.data.l[3] = (keys[i].modifiers & 0xf) | keys[i].vk << 16;
                XSendEvent(dpy, (Window)keys[i].hwnd, False, 0, &m);
            }
        }
        XFlush(dpy);
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

static void grab(int i, int on)
{
    for (int l = 0; l < 4; l++)
        if (on) XGrabKey(dpy, keys[i].keycode, keys[i].state | locks[l], DefaultRootWindow(dpy), True, GrabModeAsync, GrabModeAsync);
        else XUngrabKey(dpy, keys[i].keycode, keys[i].state | locks[l], DefaultRootWindow(dpy));
    XSync(dpy, False);
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    pthread_t thread;
    KeySym sym = vk == 0xBE ? '.' : vk == 0xBC ? ',' : vk == 0xDB ? '[' : vk == 0xDD ? ']' :
                 (vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z') ? vk : NoSymbol;
    pthread_mutex_lock(&lock);
    if (!opened++ && (dpy = XOpenDisplay(NULL))) {
        previous = XSetErrorHandler(on_error);
        post_atom = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
        pthread_create(&thread, NULL, watch, NULL);
    }
    KeyCode keycode = dpy && sym != NoSymbol ? XKeysymToKeycode(dpy, sym) : 0;
    unsigned int state = (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0) |
                         (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
    int ok = 1;
    for (int i = 0; i < nkeys; i++) /* as on Windows, a combination registers once */
        if (keys[i].keycode == keycode && keys[i].state == state) ok = keycode = 0;
    if (keycode && nkeys < 64) {
        keys[nkeys] = (HotKey){ hwnd, id, modifiers, vk, keycode, state };
        grab(nkeys++, 1);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < nkeys; i++)
        if (keys[i].hwnd == hwnd && keys[i].id == id) {
            grab(i, 0);
            keys[i--] = keys[--nkeys];
        }
    pthread_mutex_unlock(&lock);
    return 1;
}

int EnumWindows(EnumWindowsProc proc, intptr_t lparam) { return 1; }

int GetWindowText(void *hwnd, char *text, int max)
{
    if (text && max > 0) text[0] = 0;
    return 0;
}

int SetForegroundWindow(void *hwnd) { return 0; }

/* A fixed handle, as Windows always has a desktop window. */
void *GetDesktopWindow(void) { return (void *)0x10010; }

short GetAsyncKeyState(int key) { return 0; }
