/* Stand-in for FindWindow and PostMessage of Windows' user32.dll on X11: a window handle is an X11
   window on $DISPLAY. FindWindow finds a window by its title (its X11 name); PostMessage turns
   WM_CLOSE into the WM_DELETE_WINDOW message, which Mono's WinForms handles as WM_CLOSE. */
#include <X11/Xlib.h>
#include <string.h>

#define WM_CLOSE 0x10

static Display *display;
static XErrorHandler program_handler;

/* A window may go away while it is looked at: errors on this connection are ignored. */
static int on_error(Display *d, XErrorEvent *e)
{
    return d == display ? 0 : program_handler(d, e);
}

static Display *open_display(void)
{
    if (!display && (display = XOpenDisplay(NULL)))
        program_handler = XSetErrorHandler(on_error);
    return display;
}

static Window find(Window w, const char *title)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;
    char *name = NULL;
    if (XFetchName(display, w, &name) && name) {
        found = strcmp(name, title) ? 0 : w;
        XFree(name);
    }
    if (!found && XQueryTree(display, w, &root, &parent, &children, &count))
        for (i = 0; i < count && !found; i++)
            found = find(children[i], title);
    if (children)
        XFree(children);
    return found;
}

void *FindWindow(const char *class_name, const char *title)
{
    return open_display() ? (void *)find(DefaultRootWindow(display), title) : NULL;
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    XEvent event = {0};
    if (msg != WM_CLOSE || !open_display())
        return 0;
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = XInternAtom(display, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, (Window)hwnd, False, NoEventMask, &event);
    XFlush(display);
    return 1;
}
