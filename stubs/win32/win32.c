/*
 * libwin32.so: a stand-in for the user32.dll and gdi32.dll calls that Belrolix.Win32 declares, for Mono
 * on Linux, where neither DLL exists. It is not Windows: it does the work of each call with Xlib on the
 * X display named by DISPLAY, the one Mono's Windows Forms draws on. Belrolix.Win32.dll.config maps the
 * two DLLs here.
 *
 * Window handles are X window ids, as Mono hands them out as Control.Handle; handle 0 is the root window
 * (the whole screen). A device context is a GC on a window, a pen or a brush is a colour with line
 * settings, and window messages become the matching X events.
 */
#include <stdint.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef int BOOL;
typedef uintptr_t HANDLE;
typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;

enum { PS_NULL = 5, R2_COPYPEN = 13, GW_OWNER = 4 };

/* A pen or a brush; a brush has no width, and PS_NULL as style draws nothing. */
typedef struct Obj { struct Obj *next; int brush, style, width; unsigned long pixel; } Obj;
typedef struct Dc { struct Dc *next; Window window; GC gc; int rop; Obj *pen, *brush; int x, y; } Dc;

static Display *display;
static XErrorHandler monoHandler;
static int xError;
static Dc *dcs;
static Obj *pens;
/* The stock objects, by their StockObjects number: brushes 0 to 5, pens 6 to 8. */
static Obj stock[9];

/* The X functions of the mix modes R2_BLACK (1) to R2_WHITE (16). */
static const int rop2Functions[16] = {
    GXclear, GXnor, GXandInverted, GXcopyInverted, GXandReverse, GXinvert, GXxor, GXnand,
    GXand, GXequiv, GXnoop, GXorInverted, GXcopy, GXorReverse, GXor, GXset
};

/* The BitBlt codes that use only source and destination; the first eight read the source. */
static const struct { int rop, function; } bltFunctions[] = {
    { 0x00CC0020, GXcopy }, { 0x00EE0086, GXor }, { 0x008800C6, GXand }, { 0x00660046, GXxor },
    { 0x00440328, GXandReverse }, { 0x00330008, GXcopyInverted }, { 0x001100A6, GXnor },
    { 0x00BB0226, GXorInverted }, { 0x00550009, GXinvert }, { 0x00000042, GXclear }, { 0x00FF0062, GXset }
};

/* Errors on this library's own connection are noted; those of Mono's go on to Mono's handler. */
static int onError(Display *d, XErrorEvent *e)
{
    if (d == display) {
        xError = e->error_code;
        return 0;
    }
    return monoHandler ? monoHandler(d, e) : 0;
}

static unsigned long channel(unsigned value, unsigned long mask)
{
    int shift = 0;
    if (mask == 0)
        return 0;
    for (; (mask & 1) == 0; mask >>= 1)
        shift++;
    return (value * mask / 255) << shift;
}

/* COLORREF 0x00BBGGRR to a pixel of the default visual. */
static unsigned long pixelOf(unsigned colorref)
{
    Visual *v = DefaultVisual(display, DefaultScreen(display));
    return channel(colorref & 0xFF, v->red_mask) | channel(colorref >> 8 & 0xFF, v->green_mask)
        | channel(colorref >> 16 & 0xFF, v->blue_mask);
}

static void makeStock(int number, int brush, int style, unsigned colorref)
{
    stock[number].brush = brush;
    stock[number].style = style;
    stock[number].pixel = pixelOf(colorref);
}

/* Opens the connection on first use, and puts the error handler back in front of Mono's each call. */
static Display *openDisplay(void)
{
    XErrorHandler previous = XSetErrorHandler(onError);
    if (previous != onError)
        monoHandler = previous;
    if (display == NULL && (display = XOpenDisplay(NULL)) != NULL) {
        makeStock(0, 1, 0, 0xFFFFFF);
        makeStock(1, 1, 0, 0xC0C0C0);
        makeStock(2, 1, 0, 0x808080);
        makeStock(3, 1, 0, 0x404040);
        makeStock(4, 1, 0, 0x000000);
        makeStock(5, 1, PS_NULL, 0);
        makeStock(6, 0, 0, 0xFFFFFF);
        makeStock(7, 0, 0, 0x000000);
        makeStock(8, 0, PS_NULL, 0);
    }
    xError = 0;
    return display;
}

static Window windowOf(HANDLE hWnd)
{
    return hWnd ? (Window)hWnd : DefaultRootWindow(display);
}

static Dc *findDc(HANDLE hDC)
{
    Dc *d = NULL;
    if (openDisplay())
        for (d = dcs; d && (HANDLE)d != hDC; d = d->next)
            ;
    return d;
}

static int isStock(HANDLE h)
{
    return (Obj *)h >= stock && (Obj *)h < stock + 9;
}

static Obj *findObject(HANDLE h)
{
    Obj *o;
    if (isStock(h))
        return (Obj *)h;
    for (o = pens; o && (HANDLE)o != h; o = o->next)
        ;
    return o;
}

/* Makes the GC draw with the DC's pen; false for the null pen, which draws nothing. */
static int usePen(Dc *d)
{
    static const char dashes[4][6] = { { 18, 6 }, { 3, 3 }, { 9, 6, 3, 6 }, { 9, 3, 3, 3, 3, 3 } };
    static const int counts[4] = { 2, 2, 4, 6 };
    Obj *pen = d->pen;
    int dashed = pen->style >= 1 && pen->style <= 4;
    if (pen->style == PS_NULL)
        return 0;
    XSetForeground(display, d->gc, pen->pixel);
    XSetLineAttributes(display, d->gc, pen->width > 1 ? pen->width : 0, dashed ? LineOnOffDash : LineSolid,
        CapRound, JoinRound);
    if (dashed)
        XSetDashes(display, d->gc, 0, dashes[pen->style - 1], counts[pen->style - 1]);
    return 1;
}

/* Draws one connected line through the points, from the current position first if fromCurrent is
 * set, and leaves the current position at the last point. */
static BOOL drawLines(Dc *d, int fromCurrent, const POINT *points, int count)
{
    int n = 0, i;
    XPoint *xp = malloc(sizeof(XPoint) * (count + 1));
    if (fromCurrent) {
        xp[n].x = d->x;
        xp[n++].y = d->y;
    }
    for (i = 0; i < count; i++, n++) {
        xp[n].x = points[i].x;
        xp[n].y = points[i].y;
    }
    if (usePen(d))
        XDrawLines(display, d->window, d->gc, xp, n, CoordModeOrigin);
    d->x = points[count - 1].x;
    d->y = points[count - 1].y;
    free(xp);
    XSync(display, False);
    return 1;
}

HANDLE GetDC(HANDLE hWnd)
{
    XGCValues values;
    Dc *d;
    if (!openDisplay())
        return 0;
    d = calloc(1, sizeof(Dc));
    d->window = windowOf(hWnd);
    values.subwindow_mode = hWnd ? ClipByChildren : IncludeInferiors;
    values.graphics_exposures = False;
    d->gc = XCreateGC(display, d->window, GCSubwindowMode | GCGraphicsExposures, &values);
    XSync(display, False);
    if (xError) {
        free(d);
        return 0;
    }
    d->rop = R2_COPYPEN;
    d->pen = &stock[7];
    d->brush = &stock[0];
    d->next = dcs;
    dcs = d;
    return (HANDLE)d;
}

HANDLE GetWindowDC(HANDLE hWnd)
{
    return GetDC(hWnd);
}

BOOL ReleaseDC(HANDLE hWnd, HANDLE hDC)
{
    Dc **p;
    (void)hWnd;
    if (!openDisplay())
        return 0;
    for (p = &dcs; *p; p = &(*p)->next) {
        if ((HANDLE)*p == hDC) {
            Dc *d = *p;
            *p = d->next;
            XFreeGC(display, d->gc);
            free(d);
            return 1;
        }
    }
    return 0;
}

int SetROP2(HANDLE hDC, int mode)
{
    Dc *d = findDc(hDC);
    int previous;
    if (!d || mode < 1 || mode > 16)
        return 0;
    previous = d->rop;
    d->rop = mode;
    XSetFunction(display, d->gc, rop2Functions[mode - 1]);
    return previous;
}

int GetROP2(HANDLE hDC)
{
    Dc *d = findDc(hDC);
    return d ? d->rop : 0;
}

HANDLE CreatePen(int style, int width, int colorref)
{
    Obj *pen;
    if (!openDisplay() || style < 0 || style > 6)
        return 0;
    pen = calloc(1, sizeof(Obj));
    pen->style = style;
    pen->width = width;
    pen->pixel = pixelOf((unsigned)colorref);
    pen->next = pens;
    pens = pen;
    return (HANDLE)pen;
}

HANDLE GetStockObject(int number)
{
    return openDisplay() && number >= 0 && number < 9 ? (HANDLE)&stock[number] : 0;
}

HANDLE SelectObject(HANDLE hDC, HANDLE h)
{
    Dc *d = findDc(hDC);
    Obj *o = findObject(h), **slot;
    Obj *previous;
    if (!d || !o)
        return 0;
    slot = o->brush ? &d->brush : &d->pen;
    previous = *slot;
    *slot = o;
    return (HANDLE)previous;
}

BOOL DeleteObject(HANDLE h)
{
    Obj **p;
    if (isStock(h))
        return 1;
    for (p = &pens; *p; p = &(*p)->next) {
        if ((HANDLE)*p == h) {
            Obj *o = *p;
            *p = o->next;
            free(o);
            return 1;
        }
    }
    return 0;
}

BOOL MoveToEx(HANDLE hDC, int x, int y, POINT *previous)
{
    Dc *d = findDc(hDC);
    if (!d)
        return 0;
    if (previous) {
        previous->x = d->x;
        previous->y = d->y;
    }
    d->x = x;
    d->y = y;
    return 1;
}

BOOL LineTo(HANDLE hDC, int x, int y)
{
    Dc *d = findDc(hDC);
    POINT end = { x, y };
    if (!d)
        return 0;
    return drawLines(d, 1, &end, 1);
}

BOOL PolylineTo(HANDLE hDC, const POINT *points, int count)
{
    Dc *d = findDc(hDC);
    if (!d || count < 1)
        return 0;
    return drawLines(d, 1, points, count);
}

BOOL Polyline(HANDLE hDC, const POINT *points, int count)
{
    Dc *d = findDc(hDC);
    int x, y;
    if (!d || count < 2)
        return 0;
    /* Polyline leaves the current position where it was. */
    x = d->x;
    y = d->y;
    drawLines(d, 0, points, count);
    d->x = x;
    d->y = y;
    return 1;
}

BOOL Rectangle(HANDLE hDC, int left, int top, int right, int bottom)
{
    Dc *d = findDc(hDC);
    int t;
    if (!d)
        return 0;
    if (right < left)
        t = left, left = right, right = t;
    if (bottom < top)
        t = top, top = bottom, bottom = t;
    if (d->brush->style != PS_NULL) {
        XSetForeground(display, d->gc, d->brush->pixel);
        XFillRectangle(display, d->window, d->gc, left, top, right - left, bottom - top);
    }
    /* Right and bottom are exclusive: the outline runs on the last pixels inside them. */
    if (right - left > 1 && bottom - top > 1 && usePen(d))
        XDrawRectangle(display, d->window, d->gc, left, top, right - left - 1, bottom - top - 1);
    XSync(display, False);
    return 1;
}

BOOL BitBlt(HANDLE hDestDC, int x, int y, int width, int height, HANDLE hSrcDC, int xSrc, int ySrc, int rop)
{
    Dc *d = findDc(hDestDC), *s = findDc(hSrcDC);
    unsigned i;
    for (i = 0; i < sizeof bltFunctions / sizeof bltFunctions[0] && bltFunctions[i].rop != rop; i++)
        ;
    if (!d || i == sizeof bltFunctions / sizeof bltFunctions[0] || (!s && i < 8))
        return 0;
    XSetFunction(display, d->gc, bltFunctions[i].function);
    XCopyArea(display, (s ? s : d)->window, d->window, d->gc, xSrc, ySrc, width, height, x, y);
    XSetFunction(display, d->gc, rop2Functions[d->rop - 1]);
    XSync(display, False);
    return !xError;
}

BOOL GetWindowRect(HANDLE hWnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    if (!openDisplay() || !XGetWindowAttributes(display, windowOf(hWnd), &attributes))
        return 0;
    XTranslateCoordinates(display, windowOf(hWnd), attributes.root, 0, 0, &rect->left, &rect->top, &child);
    rect->right = rect->left + attributes.width;
    rect->bottom = rect->top + attributes.height;
    return 1;
}

/* X places a window relative to its parent, which is the screen for a top-level window. */
BOOL MoveWindow(HANDLE hWnd, int x, int y, int width, int height, BOOL repaint)
{
    (void)repaint;
    if (!openDisplay())
        return 0;
    XMoveResizeWindow(display, windowOf(hWnd), x, y, width, height);
    XSync(display, False);
    return !xError;
}

/* The X parent; 0 for a top-level window, whose parent is the root. */
HANDLE GetParent(HANDLE hWnd)
{
    Window root, parent = 0, *children = NULL;
    unsigned count;
    if (!openDisplay() || !XQueryTree(display, windowOf(hWnd), &root, &parent, &children, &count))
        return 0;
    if (children)
        XFree(children);
    return parent == root ? 0 : parent;
}

/* Only the owner is known: the window named by the transient-for hint. */
HANDLE GetWindow(HANDLE hWnd, unsigned command)
{
    Window owner = 0;
    if (!openDisplay() || command != GW_OWNER || !XGetTransientForHint(display, windowOf(hWnd), &owner))
        return 0;
    return owner;
}

HANDLE GetDesktopWindow(void)
{
    return openDisplay() ? DefaultRootWindow(display) : 0;
}

static BOOL translate(Window from, Window to, POINT *point)
{
    Window child;
    return XTranslateCoordinates(display, from, to, point->x, point->y, &point->x, &point->y, &child);
}

BOOL ClientToScreen(HANDLE hWnd, POINT *point)
{
    return openDisplay() && translate(windowOf(hWnd), DefaultRootWindow(display), point);
}

BOOL ScreenToClient(HANDLE hWnd, POINT *point)
{
    return openDisplay() && translate(DefaultRootWindow(display), windowOf(hWnd), point);
}

/* Turns a window message into the matching X event on that window; false for a message that X has no
 * counterpart for. Mouse messages carry the client point in lParam (WM_MOUSEWHEEL the screen point, as
 * Windows gives it) and the MK_ flags in wParam's low word. */
static BOOL sendEvent(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    static const struct { unsigned msg; int type, button; } mouse[] = {
        { 0x0200, MotionNotify, 0 },
        { 0x0201, ButtonPress, 1 }, { 0x0202, ButtonRelease, 1 }, { 0x0203, ButtonPress, 1 },
        { 0x0204, ButtonPress, 3 }, { 0x0205, ButtonRelease, 3 }, { 0x0206, ButtonPress, 3 },
        { 0x0207, ButtonPress, 2 }, { 0x0208, ButtonRelease, 2 }, { 0x0209, ButtonPress, 2 },
        { 0x020A, ButtonPress, 4 }
    };
    XEvent event = { 0 };
    Window window, root;
    POINT origin = { 0, 0 }, point = { (short)(lParam & 0xFFFF), (short)(lParam >> 16 & 0xFFFF) };
    unsigned i, keys = wParam & 0xFFFF;
    if (!openDisplay())
        return 0;
    window = windowOf(hWnd);
    root = DefaultRootWindow(display);
    /* The window's place on the screen; this also fails for a window that does not exist. */
    if (!translate(window, root, &origin))
        return 0;
    if (msg == 0x0010) {    /* WM_CLOSE: the window manager's request to delete the window */
        event.xclient.type = ClientMessage;
        event.xclient.window = window;
        event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
        event.xclient.format = 32;
        event.xclient.data.l[0] = XInternAtom(display, "WM_DELETE_WINDOW", False);
        event.xclient.data.l[1] = CurrentTime;
        return XSendEvent(display, window, False, NoEventMask, &event);
    }
    for (i = 0; i < sizeof mouse / sizeof mouse[0] && mouse[i].msg != msg; i++)
        ;
    if (i == sizeof mouse / sizeof mouse[0])
        return 0;
    event.xbutton.type = mouse[i].type;
    event.xbutton.button = mouse[i].button;
    if (msg == 0x020A) {
        if ((short)(wParam >> 16 & 0xFFFF) < 0)
            event.xbutton.button = 5;
        point.x -= origin.x;
        point.y -= origin.y;
    }
    event.xbutton.window = window;
    event.xbutton.root = root;
    event.xbutton.x = point.x;
    event.xbutton.y = point.y;
    event.xbutton.x_root = origin.x + point.x;
    event.xbutton.y_root = origin.y + point.y;
    event.xbutton.same_screen = True;
    /* MK_LBUTTON, MK_RBUTTON, MK_SHIFT, MK_CONTROL and MK_MBUTTON as X modifier state */
    event.xbutton.state = (keys & 1 ? Button1Mask : 0) | (keys & 2 ? Button3Mask : 0) | (keys & 4 ? ShiftMask : 0)
        | (keys & 8 ? ControlMask : 0) | (keys & 0x10 ? Button2Mask : 0);
    return XSendEvent(display, window, False, NoEventMask, &event);
}

/* Send returns once the X server has taken the event; X has no answer to give, so it answers 0. */
intptr_t SendMessage(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    if (sendEvent(hWnd, msg, wParam, lParam))
        XSync(display, False);
    return 0;
}

intptr_t SendMessageA(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    return SendMessage(hWnd, msg, wParam, lParam);
}

intptr_t SendMessageW(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    return SendMessage(hWnd, msg, wParam, lParam);
}

/* Post returns at once. */
BOOL PostMessage(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    BOOL queued = sendEvent(hWnd, msg, wParam, lParam);
    if (queued)
        XFlush(display);
    return queued;
}

BOOL PostMessageA(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    return PostMessage(hWnd, msg, wParam, lParam);
}

BOOL PostMessageW(HANDLE hWnd, unsigned msg, uintptr_t wParam, intptr_t lParam)
{
    return PostMessage(hWnd, msg, wParam, lParam);
}
