/*
 * Stand-in for the Windows user32.dll under Mono (Linux/X11). It holds only mouse_event, which
 * Oscilloscope's 读数 calls to click at the pointer: MOUSEEVENTF_LEFTDOWN (0x2) presses and
 * MOUSEEVENTF_LEFTUP (0x4) releases button 1 through the XTest extension. zlib.dll.config maps
 * user32.dll to the libuser32.so built from this file; on Windows the real user32.dll is used.
 */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

void mouse_event(int flags, int dx, int dy, int buttons, int extra)
{
    Display *display = XOpenDisplay(NULL);
    if (display == NULL)
        return;
    if (flags & 0x2)
        XTestFakeButtonEvent(display, 1, True, CurrentTime);
    if (flags & 0x4)
        XTestFakeButtonEvent(display, 1, False, CurrentTime);
    XCloseDisplay(display);
}
