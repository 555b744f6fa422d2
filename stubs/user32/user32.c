/*
 * Stand-in for user32.dll under Mono on X11 (libuser32.so beside the exe).
 * Only the functions the program imports, doing their work on the X display
 * through Xlib and XTest: focus window, focus and raise, move and topmost,
 * key and mouse input, key state and pointer position.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; uintptr_t dwExtraInfo; } MOUSEINPUT;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { uint32_t type; union { MOUSEINPUT mi; KEYBDINPUT ki; } u; } INPUT;

#define KEYEVENTF_KEYUP 0x2
#define KEYEVENTF_UNICODE 0x4
#define MOUSEEVENTF_LEFTDOWN 0x2
#define MOUSEEVENTF_LEFTUP 0x4
#define HWND_TOPMOST (-1)
#define SWP_NOSIZE 0x1
#define SWP_NOMOVE 0x2

static Display *dpy;
static int ignore_errors(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

static Display *display(void)
{
	if (!dpy) {
		XInitThreads();
		XSetErrorHandler(ignore_errors);
		dpy = XOpenDisplay(NULL);
	}
	return dpy;
}

/* The ancestor of w that is a child of the root window: what a window manager moves. */
static Window top_level(Window w)
{
	Window root, parent, *children;
	unsigned int n;
	while (XQueryTree(dpy, w, &root, &parent, &children, &n)) {
		if (children) XFree(children);
		if (parent == root || parent == None) break;
		w = parent;
	}
	return w;
}

intptr_t GetForegroundWindow(void)
{
	Window focus = None;
	int revert;
	if (!display()) return 0;
	XGetInputFocus(dpy, &focus, &revert);
	if (focus == PointerRoot || focus == None) return 0;
	/* Mono focuses a form's outer window, whose one child is the window of Form.Handle. */
	{
		Window root, parent, *children;
		unsigned int n;
		if (XQueryTree(dpy, focus, &root, &parent, &children, &n) && children) {
			if (n == 1) focus = children[0];
			XFree(children);
		}
	}
	return (intptr_t)focus;
}

intptr_t SetForegroundWindow(intptr_t hwnd)
{
	if (!display() || hwnd == 0) return 0;
	XRaiseWindow(dpy, top_level((Window)hwnd));
	XSetInputFocus(dpy, (Window)hwnd, RevertToParent, CurrentTime);
	XSync(dpy, False);
	return 1;
}

int SetWindowPos(intptr_t hwnd, int insert_after, int x, int y, int cx, int cy, unsigned int flags)
{
	Window top;
	if (!display() || hwnd == 0) return 0;
	top = top_level((Window)hwnd);
	if (!(flags & SWP_NOMOVE)) XMoveWindow(dpy, top, x, y);
	if (!(flags & SWP_NOSIZE)) XResizeWindow(dpy, top, cx, cy);
	if (insert_after == HWND_TOPMOST) {
		Atom above = XInternAtom(dpy, "_NET_WM_STATE_ABOVE", False);
		XChangeProperty(dpy, top, XInternAtom(dpy, "_NET_WM_STATE", False), XA_ATOM, 32,
			PropModeReplace, (unsigned char *)&above, 1);
		XRaiseWindow(dpy, top);
	}
	XSync(dpy, False);
	return 1;
}

static KeySym vk_keysym(int vk)
{
	switch (vk) {
	case 0x08: return XK_BackSpace;
	case 0x0D: return XK_Return;
	case 0x10: return XK_Shift_L;
	case 0x11: return XK_Control_L;
	case 0x25: return XK_Left;
	case 0x26: return XK_Up;
	case 0x27: return XK_Right;
	case 0x28: return XK_Down;
	case 0x5B: return XK_Super_L;
	case 0x5C: return XK_Super_R;
	}
	return NoSymbol;
}

/* Keycodes with no symbols, lent in turn to characters the keyboard map lacks. */
static KeyCode spare[8];
static KeySym spare_sym[8];
static int spare_count = -1, spare_next;

static KeyCode char_keycode(unsigned int ch)
{
	KeySym sym = ch == '\n' || ch == '\r' ? XK_Return : ch == '\t' ? XK_Tab
		: (ch >= 0x20 && ch < 0x7f) || (ch >= 0xa0 && ch < 0x100) ? ch : 0x01000000 | ch;
	KeyCode kc = XKeysymToKeycode(dpy, sym);
	int i, min, max, per;
	if (kc && XkbKeycodeToKeysym(dpy, kc, 0, 0) == sym) return kc;
	if (spare_count < 0) {
		KeySym *map;
		XDisplayKeycodes(dpy, &min, &max);
		map = XGetKeyboardMapping(dpy, min, max - min + 1, &per);
		spare_count = 0;
		for (i = max; i >= min && spare_count < 8; i--) {
			int j, used = 0;
			for (j = 0; j < per; j++) used |= map[(i - min) * per + j] != NoSymbol;
			if (!used) spare[spare_count++] = i;
		}
		XFree(map);
	}
	for (i = 0; i < spare_count; i++)
		if (spare_sym[i] == sym) return spare[i];
	if (spare_count == 0) return 0;
	i = spare_next;
	spare_next = (spare_next + 1) % spare_count;
	if (spare_sym[i]) { XSync(dpy, False); usleep(50000); }
	{
		KeySym both[2] = { sym, sym };
		XChangeKeyboardMapping(dpy, spare[i], 2, both, 1);
	}
	spare_sym[i] = sym;
	XSync(dpy, False);
	return spare[i];
}

unsigned int SendInput(unsigned int count, INPUT *inputs, int size)
{
	unsigned int n;
	unsigned int high = 0;
	if (!display() || size != (int)sizeof(INPUT)) return 0;
	for (n = 0; n < count; n++) {
		INPUT *in = &inputs[n];
		if (in->type == 0) {
			if (in->u.mi.dwFlags & MOUSEEVENTF_LEFTDOWN) XTestFakeButtonEvent(dpy, 1, True, CurrentTime);
			if (in->u.mi.dwFlags & MOUSEEVENTF_LEFTUP) XTestFakeButtonEvent(dpy, 1, False, CurrentTime);
		} else if (in->type == 1) {
			int down = !(in->u.ki.dwFlags & KEYEVENTF_KEYUP);
			KeyCode kc;
			if (in->u.ki.dwFlags & KEYEVENTF_UNICODE) {
				unsigned int ch = in->u.ki.wScan;
				if (ch >= 0xD800 && ch < 0xDC00) { if (down) high = ch; continue; }
				if (ch >= 0xDC00 && ch < 0xE000) ch = 0x10000 + ((high - 0xD800) << 10) + (ch - 0xDC00);
				kc = char_keycode(ch);
			} else {
				kc = XKeysymToKeycode(dpy, vk_keysym(in->u.ki.wVk));
			}
			if (kc) XTestFakeKeyEvent(dpy, kc, down, CurrentTime);
		}
	}
	XSync(dpy, False);
	return count;
}

short GetAsyncKeyState(int vk)
{
	char keys[32];
	KeyCode kc, kc2 = 0;
	if (!display()) return 0;
	kc = XKeysymToKeycode(dpy, vk_keysym(vk));
	if (vk == 0x11) kc2 = XKeysymToKeycode(dpy, XK_Control_R);
	XQueryKeymap(dpy, keys);
	if ((kc && (keys[kc / 8] & (1 << (kc % 8)))) || (kc2 && (keys[kc2 / 8] & (1 << (kc2 % 8)))))
		return (short)0x8000;
	return 0;
}

int GetCursorPos(POINT *p)
{
	Window root, child;
	int wx, wy;
	unsigned int mask;
	if (!display()) return 0;
	return XQueryPointer(dpy, DefaultRootWindow(dpy), &root, &child, &p->x, &p->y, &wx, &wy, &mask) ? 1 : 0;
}

int SetCursorPos(int x, int y)
{
	if (!display()) return 0;
	XTestFakeMotionEvent(dpy, -1, x, y, CurrentTime);
	XSync(dpy, False);
	return 1;
}
