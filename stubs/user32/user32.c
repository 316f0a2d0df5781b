/* Stand-in for the Windows user32.dll functions the programs call, doing their work on the X
 * display with Xlib and XTest. Mono maps "user32.dll" to this library through each program's
 * App.config (<dllmap>). Window handles are X window ids; a message reaches a Windows Forms
 * form as Mono's X11 driver expects it: a ClientMessage of type _SWF_PostMessageAtom whose
 * data.l holds {hwnd, msg, wParam, lParam}, sent to the form's top-level X window. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/select.h>

#define WM_HOTKEY 0x0312
#define WM_CLOSE 0x0010
#define SW_MAXIMIZE 3
#define SW_MINIMIZE 6
#define MOD_ALT 1
#define MOD_CONTROL 2
#define MOD_SHIFT 4
#define MOD_WIN 8
#define MAX_HOTKEYS 32

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t listener;

struct hotkey { int used; Window hwnd; int id; KeyCode keycode; unsigned int modifiers; };
static struct hotkey hotkeys[MAX_HOTKEYS];

/* Opens this library's own connection on first use. Every Xlib call on it holds the lock. */
static Display *open_display(void)
{
    if (!display) display = XOpenDisplay(NULL);
    return display;
}

/* Windows virtual-key code to X keysym; 0 when the key has no mapping here. */
static KeySym vk_to_keysym(unsigned int vk)
{
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
    switch (vk) {
    case 0x08: return XK_BackSpace;
    case 0x09: return XK_Tab;
    case 0x0D: return XK_Return;
    case 0x10: return XK_Shift_L;
    case 0x11: return XK_Control_L;
    case 0x12: return XK_Alt_L;
    case 0x13: return XK_Pause;
    case 0x1B: return XK_Escape;
    case 0x20: return XK_space;
    case 0x21: return XK_Prior;
    case 0x22: return XK_Next;
    case 0x23: return XK_End;
    case 0x24: return XK_Home;
    case 0x25: return XK_Left;
    case 0x26: return XK_Up;
    case 0x27: return XK_Right;
    case 0x28: return XK_Down;
    case 0x2D: return XK_Insert;
    case 0x2E: return XK_Delete;
    case 0x5B: return XK_Super_L;
    case 0x90: return XK_Num_Lock;
    case 0x91: return XK_Scroll_Lock;
    case 186: return XK_semicolon;
    case 187: return XK_equal;
    case 188: return XK_comma;
    case 189: return XK_minus;
    case 190: return XK_period;
    case 191: return XK_slash;
    case 192: return XK_grave;
    case 219: return XK_bracketleft;
    case 220: return XK_backslash;
    case 221: return XK_bracketright;
    case 222: return XK_apostrophe;
    }
    return 0;
}

static unsigned int x_modifiers(unsigned int modifiers)
{
    unsigned int mask = 0;
    if (modifiers & MOD_ALT) mask |= Mod1Mask;
    if (modifiers & MOD_CONTROL) mask |= ControlMask;
    if (modifiers & MOD_SHIFT) mask |= ShiftMask;
    if (modifiers & MOD_WIN) mask |= Mod4Mask;
    return mask;
}

/* Caps Lock and Num Lock must not stop a hotkey, so each grab is made with them too. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int has_name(Display *d, Window w, const char *title)
{
    char *name = NULL;
    int same = 0;
    if (XFetchName(d, w, &name) && name) {
        same = strcmp(name, title) == 0;
        XFree(name);
    }
    return same;
}

static Window find_named(Display *d, Window w, const char *title)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;
    if (has_name(d, w, title)) return w;
    if (!XQueryTree(d, w, &root, &parent, &children, &count)) return 0;
    for (i = 0; i < count && !found; i++) found = find_named(d, children[i], title);
    if (children) XFree(children);
    return found;
}

/* The top-level window that the window manager manages (it carries WM_STATE) holding the
 * window; the window itself when none does. */
static Window managed_window(Display *d, Window w)
{
    Atom state = XInternAtom(d, "WM_STATE", False), type = None;
    Window root, parent, *children, at = w;
    unsigned long items, after;
    unsigned char *data;
    unsigned int count;
    int format;
    for (;;) {
        data = NULL;
        if (XGetWindowProperty(d, at, state, 0, 0, False, AnyPropertyType, &type, &format, &items, &after, &data) == Success && data) XFree(data);
        if (type != None) return at;
        children = NULL;
        if (!XQueryTree(d, at, &root, &parent, &children, &count)) return w;
        if (children) XFree(children);
        if (!parent || parent == root) return w;
        at = parent;
    }
}

/* A request about a window to the window manager, sent to the root window as EWMH asks. */
static void wm_message(Display *d, Window w, const char *type, long l0, long l1, long l2, long l3)
{
    XEvent event;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = w;
    event.xclient.message_type = XInternAtom(d, type, False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = l0;
    event.xclient.data.l[1] = l1;
    event.xclient.data.l[2] = l2;
    event.xclient.data.l[3] = l3;
    XSendEvent(d, DefaultRootWindow(d), False, SubstructureRedirectMask | SubstructureNotifyMask, &event);
}

static int post(Display *d, Window hwnd, unsigned int msg, long wparam, long lparam)
{
    Window root, parent, *children = NULL, form = hwnd, top = hwnd;
    unsigned int count;
    char *name = NULL;
    XEvent event;

    /* WM_CLOSE reaches any program's window the way closing it does: through the window
     * manager, which asks the program (WM_DELETE_WINDOW). */
    if (msg == WM_CLOSE) {
        wm_message(d, managed_window(d, hwnd), "_NET_CLOSE_WINDOW", CurrentTime, 1, 0, 0);
        XSync(d, False);
        return 1;
    }

    /* A top-level window (it carries WM_NAME) stands for its form, which is its first child;
     * a form's own handle is posted to through its top-level parent. */
    if (XFetchName(d, hwnd, &name) && name) {
        XFree(name);
        if (!XQueryTree(d, hwnd, &root, &parent, &children, &count)) return 0;
        if (count > 0) form = children[0];
        if (children) XFree(children);
    } else {
        if (!XQueryTree(d, hwnd, &root, &parent, &children, &count)) return 0;
        if (children) XFree(children);
        if (parent != root) top = parent;
    }

    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.display = d;
    event.xclient.window = top;
    event.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)form;
    event.xclient.data.l[1] = (long)msg;
    event.xclient.data.l[2] = wparam;
    event.xclient.data.l[3] = lparam;
    if (!XSendEvent(d, top, False, NoEventMask, &event)) return 0;
    /* A round trip, not a flush: the server must have taken the event before a caller such as
     * postmessage exits; while another client (the window manager) grabs the server, the
     * requests of a client that has closed its connection are dropped. */
    XSync(d, False);
    return 1;
}

/* Waits for grabbed key presses and posts WM_HOTKEY to the window that registered them. */
static void *listen_for_hotkeys(void *unused)
{
    int fd = ConnectionNumber(display);
    for (;;) {
        fd_set fds;
        struct timeval wait = { 0, 200000 };
        FD_ZERO(&fds);
        FD_SET(fd, &fds);
        select(fd + 1, &fds, NULL, NULL, &wait);
        pthread_mutex_lock(&lock);
        while (XPending(display)) {
            XEvent event;
            int i;
            XNextEvent(display, &event);
            if (event.type != KeyPress) continue;
            for (i = 0; i < MAX_HOTKEYS; i++) {
                unsigned int state = event.xkey.state & ~(LockMask | Mod2Mask);
                if (hotkeys[i].used && hotkeys[i].keycode == event.xkey.keycode && hotkeys[i].modifiers == state)
                    post(display, hotkeys[i].hwnd, WM_HOTKEY, hotkeys[i].id, 0);
            }
        }
        pthread_mutex_unlock(&lock);
    }
    return unused;
}

static int grab_error;
static int on_grab_error(Display *d, XErrorEvent *e) { grab_error = 1; return 0; }

int RegisterHotKey(Window hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    KeySym keysym = vk_to_keysym(vk);
    int i, slot = -1, (*previous)(Display *, XErrorEvent *);
    unsigned int j;
    KeyCode keycode;

    pthread_mutex_lock(&lock);
    if (!open_display() || !keysym || !(keycode = XKeysymToKeycode(display, keysym))) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    for (i = 0; i < MAX_HOTKEYS && slot < 0; i++)
        if (!hotkeys[i].used) slot = i;
    if (slot < 0) {
        pthread_mutex_unlock(&lock);
        return 0;
    }

    /* A key that another client has grabbed already fails with BadAccess. */
    grab_error = 0;
    previous = XSetErrorHandler(on_grab_error);
    for (j = 0; j < 4; j++)
        XGrabKey(display, keycode, x_modifiers(modifiers) | lock_masks[j], DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
    XSync(display, False);
    XSetErrorHandler(previous);
    if (grab_error) {
        for (j = 0; j < 4; j++)
            XUngrabKey(display, keycode, x_modifiers(modifiers) | lock_masks[j], DefaultRootWindow(display));
        XSync(display, False);
        pthread_mutex_unlock(&lock);
        return 0;
    }

    hotkeys[slot].used = 1;
    hotkeys[slot].hwnd = hwnd;
    hotkeys[slot].id = id;
    hotkeys[slot].keycode = keycode;
    hotkeys[slot].modifiers = x_modifiers(modifiers);
    if (!listener) pthread_create(&listener, NULL, listen_for_hotkeys, NULL);
    pthread_mutex_unlock(&lock);
    return 1;
}

int UnregisterHotKey(Window hwnd, int id)
{
    int i, found = 0;
    unsigned int j;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_HOTKEYS; i++) {
        if (!hotkeys[i].used || hotkeys[i].hwnd != hwnd || hotkeys[i].id != id) continue;
        for (j = 0; j < 4; j++)
            XUngrabKey(display, hotkeys[i].keycode, hotkeys[i].modifiers | lock_masks[j], DefaultRootWindow(display));
        XSync(display, False);
        hotkeys[i].used = 0;
        found = 1;
    }
    pthread_mutex_unlock(&lock);
    return found;
}

/* The same string gives the same number in every process: its FNV-1a hash, without regard to
 * case, in the range Windows gives registered messages. */
unsigned int RegisterWindowMessage(const char *name)
{
    uint32_t hash = 2166136261u;
    for (; *name; name++) {
        unsigned char c = (unsigned char)*name;
        if (c >= 'A' && c <= 'Z') c += 'a' - 'A';
        hash = (hash ^ c) * 16777619u;
    }
    return 0xC000 + hash % 0x4000;
}

Window FindWindow(const char *class_name, const char *title)
{
    Window found = 0;
    pthread_mutex_lock(&lock);
    if (open_display() && title) found = find_named(display, DefaultRootWindow(display), title);
    pthread_mutex_unlock(&lock);
    return found;
}

int PostMessage(Window hwnd, unsigned int msg, long wparam, long lparam)
{
    int sent = 0;
    pthread_mutex_lock(&lock);
    if (open_display() && hwnd) sent = post(display, hwnd, msg, wparam, lparam);
    pthread_mutex_unlock(&lock);
    return sent;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned long extra)
{
    KeySym keysym = vk_to_keysym(vk);
    pthread_mutex_lock(&lock);
    if (open_display() && keysym) {
        XTestFakeKeyEvent(display, XKeysymToKeycode(display, keysym), (flags & 2) ? False : True, CurrentTime);
        XFlush(display);
    }
    pthread_mutex_unlock(&lock);
}

static int focus_error;
static int on_focus_error(Display *d, XErrorEvent *e) { focus_error = 1; return 0; }

/* Takes the lock and catches X errors (a window can go at any time) for a call on a window;
 * 0, with the lock let go, when there is no display or no window. */
static int begin_window_call(Window hwnd, XErrorHandler *previous)
{
    pthread_mutex_lock(&lock);
    if (!open_display() || !hwnd) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    focus_error = 0;
    *previous = XSetErrorHandler(on_focus_error);
    return 1;
}

/* Waits until the server has done the call's requests and lets go of the lock; 1 when none
 * of them failed. */
static int end_window_call(XErrorHandler previous)
{
    int ok;
    XSync(display, False);
    XSetErrorHandler(previous);
    ok = !focus_error;
    pthread_mutex_unlock(&lock);
    return ok;
}

/* The window that has the keyboard; 0 when none does. */
Window GetForegroundWindow(void)
{
    Window focus = 0;
    int revert;
    pthread_mutex_lock(&lock);
    if (open_display()) XGetInputFocus(display, &focus, &revert);
    pthread_mutex_unlock(&lock);
    return (focus == PointerRoot) ? 0 : focus;
}

/* Gives the keyboard to the window and raises its top-level window; 0 when it cannot have it
 * (gone, or not shown). */
int SetForegroundWindow(Window hwnd)
{
    Window root, parent, *children = NULL, top = hwnd;
    unsigned int count;
    XErrorHandler previous;
    if (!begin_window_call(hwnd, &previous)) return 0;
    while (XQueryTree(display, top, &root, &parent, &children, &count) && parent != root) {
        if (children) XFree(children);
        children = NULL;
        top = parent;
    }
    if (children) XFree(children);
    XRaiseWindow(display, top);
    XSetInputFocus(display, hwnd, RevertToParent, CurrentTime);
    return end_window_call(previous);
}

typedef struct { int left, top, right, bottom; } RECT;

/* The window manager's frame around a managed window: left, right, top, bottom. */
static void frame_extents(Display *d, Window w, long extents[4])
{
    Atom type;
    int format, i;
    unsigned long items, after;
    unsigned char *data = NULL;
    for (i = 0; i < 4; i++) extents[i] = 0;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_FRAME_EXTENTS", False), 0, 4, False, XA_CARDINAL, &type, &format, &items, &after, &data) == Success && data) {
        for (i = 0; i < 4 && i < (int)items; i++) extents[i] = ((long *)data)[i];
        XFree(data);
    }
}

/* The window's place on the screen, frame included, as Windows gives it; 0 when it is gone. */
int GetWindowRect(Window hwnd, RECT *rect)
{
    Window root, child, w;
    int x, y, ok = 0;
    unsigned int width, height, border, depth;
    long extents[4];
    XErrorHandler previous;
    if (!begin_window_call(hwnd, &previous)) return 0;
    w = managed_window(display, hwnd);
    if (XGetGeometry(display, w, &root, &x, &y, &width, &height, &border, &depth)
        && XTranslateCoordinates(display, w, root, 0, 0, &x, &y, &child) && !focus_error) {
        frame_extents(display, w, extents);
        rect->left = x - (int)extents[0];
        rect->top = y - (int)extents[2];
        rect->right = x + (int)width + (int)extents[1];
        rect->bottom = y + (int)height + (int)extents[3];
        ok = 1;
    }
    end_window_call(previous);
    return ok;
}

/* Moves and sizes the window, frame included, as Windows does. */
int MoveWindow(Window hwnd, int x, int y, int width, int height, int repaint)
{
    Window w;
    long extents[4];
    XErrorHandler previous;
    if (!begin_window_call(hwnd, &previous)) return 0;
    w = managed_window(display, hwnd);
    frame_extents(display, w, extents);
    width -= (int)(extents[0] + extents[1]);
    height -= (int)(extents[2] + extents[3]);
    XMoveResizeWindow(display, w, x, y, width > 1 ? width : 1, height > 1 ? height : 1);
    return end_window_call(previous);
}

/* SW_MINIMIZE and SW_MAXIMIZE, asked of the window manager. */
int ShowWindow(Window hwnd, int command)
{
    Window w;
    XErrorHandler previous;
    if (!begin_window_call(hwnd, &previous)) return 0;
    w = managed_window(display, hwnd);
    if (command == SW_MINIMIZE)
        XIconifyWindow(display, w, DefaultScreen(display));
    else if (command == SW_MAXIMIZE)
        wm_message(display, w, "_NET_WM_STATE", 1, XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_VERT", False), XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_HORZ", False), 1);
    return end_window_call(previous);
}

typedef int (*enum_windows_proc)(Window hwnd, long lparam);

/* The window manager's windows, the topmost first, until the callback returns 0. */
int EnumWindows(enum_windows_proc callback, long lparam)
{
    Atom type;
    int format;
    unsigned long items = 0, after, i;
    unsigned char *data = NULL;
    Window *windows = NULL;
    pthread_mutex_lock(&lock);
    if (open_display() && XGetWindowProperty(display, DefaultRootWindow(display), XInternAtom(display, "_NET_CLIENT_LIST_STACKING", False), 0, 4096, False, XA_WINDOW, &type, &format, &items, &after, &data) == Success && data) {
        windows = malloc(items * sizeof(Window));
        for (i = 0; i < items; i++) windows[i] = ((Window *)data)[i];
        XFree(data);
    }
    pthread_mutex_unlock(&lock);
    /* The callback calls back into this library, so the lock is not held. */
    for (i = items; windows && i > 0; i--)
        if (!callback(windows[i - 1], lparam)) break;
    free(windows);
    return 1;
}

/* The window's title (UTF-8), cut to fit; its length. */
int GetWindowText(Window hwnd, char *text, int max)
{
    Atom type;
    int format;
    unsigned long items, after;
    unsigned char *data = NULL;
    char *name = NULL;
    XErrorHandler previous;
    if (max < 1) return 0;
    text[0] = 0;
    if (!begin_window_call(hwnd, &previous)) return 0;
    if (XGetWindowProperty(display, hwnd, XInternAtom(display, "_NET_WM_NAME", False), 0, 1024, False, XInternAtom(display, "UTF8_STRING", False), &type, &format, &items, &after, &data) == Success && data) {
        strncpy(text, (char *)data, max - 1);
        XFree(data);
    } else if (XFetchName(display, hwnd, &name) && name) {
        strncpy(text, name, max - 1);
        XFree(name);
    }
    text[max - 1] = 0;
    end_window_call(previous);
    return (int)strlen(text);
}
