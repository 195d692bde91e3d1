/* Stand-in for Windows' user32.dll: the two calls that FrmBase makes to move a borderless window.
   SendMessage moves the window with the pointer through Xlib while the left button is held, as
   Windows' SC_MOVE does, and returns when it is let go. Built into libuser32.so beside the program,
   where Mono's DllImport("user32.dll") finds it. */
#include <stdint.h>
#include <unistd.h>
#include <X11/Xlib.h>

/* Opened at the first call and kept, since FrmBase calls SendMessage on every mouse move. */
static Display *display;

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(intptr_t hWnd, uint32_t Msg, uint32_t wParam, uint32_t lParam)
{
    Window window = (Window)hWnd, root, parent, child, *children;
    unsigned int count, mask;
    int startX, startY, x, y, windowX, windowY;
    XWindowAttributes attributes;

    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
    {
        return 0;
    }
    if (!XQueryPointer(display, DefaultRootWindow(display), &root, &child, &startX, &startY, &windowX, &windowY, &mask)
        || !(mask & Button1Mask))
    {
        return 0;
    }
    /* Under Mono hWnd is the form's client window: the window to move is its ancestor whose parent
       is the root, Mono's top-level window or a window manager's frame. */
    while (XQueryTree(display, window, &root, &parent, &children, &count))
    {
        if (children != NULL)
        {
            XFree(children);
        }
        if (parent == root)
        {
            break;
        }
        window = parent;
    }
    XGetWindowAttributes(display, window, &attributes);
    while (XQueryPointer(display, root, &root, &child, &x, &y, &windowX, &windowY, &mask) && (mask & Button1Mask))
    {
        XMoveWindow(display, window, attributes.x + x - startX, attributes.y + y - startY);
        XFlush(display);
        usleep(10000);
    }
    return 0;
}
