/*
 * Stand-in for the Windows API functions the back end imports, so those calls run under Mono
 * on Linux: user32 FindWindow, FindWindowEx, ShowWindow, SetForegroundWindow, GetWindowRect;
 * kernel32 SetSystemTime; iphlpapi SendARP. Built with gcc by win32.targets, which puts it next
 * to the program as libuser32.so, libiphlpapi.so and libkernel32.so (Mono loads these for
 * "user32.dll", "iphlpapi.dll" and, through a dllmap, "Kernel32.dll").
 *
 * Windows are those of the X display named by DISPLAY (a window handle is an X window id);
 * libX11 is loaded when first needed, and without a display no window is found.
 * SetSystemTime checks the time it is given and reports success or failure, but never changes
 * this machine's clock. SendARP answers from this machine's interfaces and the kernel's ARP
 * table (/proc/net/arp); it sends nothing on the network.
 */
#include <dlfcn.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <unistd.h>

typedef int BOOL;
typedef unsigned long Window;
typedef struct _XDisplay Display;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
    unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;
/* Xlib's XWindowAttributes and XClassHint, as libX11 lays them out. */
typedef struct {
    int x, y, width, height, border_width, depth;
    void *visual;
    Window root;
    int class_, bit_gravity, win_gravity, backing_store;
    unsigned long backing_planes, backing_pixel;
    int save_under;
    unsigned long colormap;
    int map_installed, map_state;
    long all_event_masks, your_event_mask, do_not_propagate_mask;
    int override_redirect;
    void *screen;
} XWindowAttributes;
typedef struct { char *res_name; char *res_class; } XClassHint;
typedef int (*XErrorHandler)(Display *, void *);

#define IsUnmapped 0
#define IsViewable 2
#define RevertToParent 2
#define CurrentTime 0L
#define SW_HIDE 0
#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87
#define ERROR_BUFFER_OVERFLOW 111

static struct {
    Display *(*OpenDisplay)(const char *);
    int (*CloseDisplay)(Display *);
    Window (*DefaultRootWindow)(Display *);
    int (*QueryTree)(Display *, Window, Window *, Window *, Window **, unsigned int *);
    int (*FetchName)(Display *, Window, char **);
    int (*GetClassHint)(Display *, Window, XClassHint *);
    int (*GetWindowAttributes)(Display *, Window, XWindowAttributes *);
    int (*TranslateCoordinates)(Display *, Window, Window, int, int, int *, int *, Window *);
    int (*MapRaised)(Display *, Window);
    int (*UnmapWindow)(Display *, Window);
    int (*RaiseWindow)(Display *, Window);
    int (*SetInputFocus)(Display *, Window, int, long);
    int (*Sync)(Display *, int);
    int (*Free)(void *);
    XErrorHandler (*SetErrorHandler)(XErrorHandler);
} X;

static int x_error;
static XErrorHandler previous_handler;

static int ignore_x_error(Display *display, void *event)
{
    x_error = 1;
    return 0;
}

/* Opens the display and catches X errors (a stale handle) instead of letting Xlib end the
   process; close_display puts the previous handler back. NULL when there is no display. */
static Display *open_display(void)
{
    static void *lib;
    Display *display;
    if (!lib) {
        lib = dlopen("libX11.so.6", RTLD_LAZY);
        if (!lib)
            return NULL;
#define LOAD(name) *(void **)&X.name = dlsym(lib, "X" #name)
        LOAD(OpenDisplay); LOAD(CloseDisplay); LOAD(DefaultRootWindow); LOAD(QueryTree);
        LOAD(FetchName); LOAD(GetClassHint); LOAD(GetWindowAttributes);
        LOAD(TranslateCoordinates); LOAD(MapRaised); LOAD(UnmapWindow); LOAD(RaiseWindow);
        LOAD(SetInputFocus); LOAD(Sync); LOAD(Free); LOAD(SetErrorHandler);
#undef LOAD
    }
    display = X.OpenDisplay(NULL);
    if (display) {
        x_error = 0;
        previous_handler = X.SetErrorHandler(ignore_x_error);
    }
    return display;
}

static BOOL close_display(Display *display)
{
    BOOL ok;
    X.Sync(display, 0);
    ok = !x_error;
    X.SetErrorHandler(previous_handler);
    X.CloseDisplay(display);
    return ok;
}

/* NULL matches any; otherwise the strings must be equal. */
static int matches(const char *wanted, const char *actual)
{
    return wanted == NULL || strcmp(wanted, actual ? actual : "") == 0;
}

static int window_matches(Display *display, Window window, const char *class_name, const char *title)
{
    char *name = NULL;
    XClassHint hint = { NULL, NULL };
    int found;
    X.FetchName(display, window, &name);
    X.GetClassHint(display, window, &hint);
    found = matches(title, name) && matches(class_name, hint.res_class);
    if (name) X.Free(name);
    if (hint.res_name) X.Free(hint.res_name);
    if (hint.res_class) X.Free(hint.res_class);
    return found;
}

/* Searches the children of parent in order, those after child_after only, then their own
   children when deep is set (a window manager puts top-level windows inside frames). */
static Window find_window(Display *display, Window parent, Window child_after,
                          const char *class_name, const char *title, int deep)
{
    Window root, parent_return, *children = NULL, found = 0;
    unsigned int count, i;
    int started = child_after == 0;
    if (!X.QueryTree(display, parent, &root, &parent_return, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++) {
        if (started && window_matches(display, children[i], class_name, title))
            found = children[i];
        if (children[i] == child_after)
            started = 1;
    }
    for (i = 0; i < count && !found && deep; i++)
        found = find_window(display, children[i], 0, class_name, title, deep);
    if (children) X.Free(children);
    return found;
}

void *FindWindowEx(void *parent, void *child_after, const char *class_name, const char *title)
{
    Display *display = open_display();
    Window found;
    if (!display)
        return NULL;
    found = find_window(display, parent ? (Window)parent : X.DefaultRootWindow(display),
                        (Window)child_after, class_name, title, 0);
    if (!close_display(display))
        found = 0;
    return (void *)found;
}

void *FindWindow(const char *class_name, const char *title)
{
    Display *display = open_display();
    Window found;
    if (!display)
        return NULL;
    found = find_window(display, X.DefaultRootWindow(display), 0, class_name, title, 1);
    if (!close_display(display))
        found = 0;
    return (void *)found;
}

/* Returns whether the window was visible before; SW_HIDE unmaps it, every other command maps
   and raises it. */
BOOL ShowWindow(void *window, int command)
{
    Display *display;
    XWindowAttributes attributes;
    BOOL was_visible;
    if (!window || !(display = open_display()))
        return 0;
    attributes.map_state = IsUnmapped;
    X.GetWindowAttributes(display, (Window)window, &attributes);
    was_visible = attributes.map_state != IsUnmapped;
    if (command == SW_HIDE)
        X.UnmapWindow(display, (Window)window);
    else
        X.MapRaised(display, (Window)window);
    close_display(display);
    return was_visible;
}

BOOL SetForegroundWindow(void *window)
{
    Display *display;
    XWindowAttributes attributes;
    if (!window || !(display = open_display()))
        return 0;
    attributes.map_state = IsUnmapped;
    X.GetWindowAttributes(display, (Window)window, &attributes);
    X.RaiseWindow(display, (Window)window);
    if (attributes.map_state == IsViewable)
        X.SetInputFocus(display, (Window)window, RevertToParent, CurrentTime);
    return close_display(display);
}

/* The window's edges in screen coordinates. */
BOOL GetWindowRect(void *window, RECT *rect)
{
    Display *display;
    XWindowAttributes attributes;
    Window child;
    int x = 0, y = 0;
    if (!window || !(display = open_display()))
        return 0;
    memset(&attributes, 0, sizeof attributes);
    X.GetWindowAttributes(display, (Window)window, &attributes);
    X.TranslateCoordinates(display, (Window)window, attributes.root, 0, 0, &x, &y, &child);
    if (!close_display(display))
        return 0;
    rect->left = x - attributes.border_width;
    rect->top = y - attributes.border_width;
    rect->right = x + attributes.width + attributes.border_width;
    rect->bottom = y + attributes.height + attributes.border_width;
    return 1;
}

/* Accepts a valid UTC time as Windows does, and fails on an invalid one; the clock is left
   as it is. */
BOOL SetSystemTime(const SYSTEMTIME *time)
{
    static const int days[] = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    int leap, last_day;
    if (!time || time->wYear < 1601 || time->wYear > 30827 || time->wMonth < 1 || time->wMonth > 12)
        return 0;
    leap = (time->wYear % 4 == 0 && time->wYear % 100 != 0) || time->wYear % 400 == 0;
    last_day = days[time->wMonth - 1] + (time->wMonth == 2 && leap);
    return time->wDay >= 1 && time->wDay <= last_day && time->wHour < 24 && time->wMinute < 60
        && time->wSecond < 60 && time->wMilliseconds < 1000;
}

/* The hardware address of this machine's interface that holds address, or of the neighbour
   with that address in the kernel's ARP table. */
unsigned int SendARP(unsigned int dest_ip, unsigned int src_ip, void *mac, unsigned int *mac_length)
{
    unsigned char found[6];
    int have = 0;
    struct ifaddrs *addresses, *a;
    FILE *arp;
    if (!mac || !mac_length || *mac_length == 0)
        return ERROR_INVALID_PARAMETER;

    if (getifaddrs(&addresses) == 0) {
        for (a = addresses; a && !have; a = a->ifa_next) {
            if (a->ifa_addr && a->ifa_addr->sa_family == AF_INET
                && ((struct sockaddr_in *)a->ifa_addr)->sin_addr.s_addr == dest_ip) {
                struct ifreq request;
                int s = socket(AF_INET, SOCK_DGRAM, 0);
                memset(&request, 0, sizeof request);
                strncpy(request.ifr_name, a->ifa_name, IFNAMSIZ - 1);
                if (s >= 0 && ioctl(s, SIOCGIFHWADDR, &request) == 0) {
                    memcpy(found, request.ifr_hwaddr.sa_data, 6);
                    have = 1;
                }
                if (s >= 0) close(s);
            }
        }
        freeifaddrs(addresses);
    }

    arp = have ? NULL : fopen("/proc/net/arp", "r");
    if (arp) {
        char line[256], ip[64], hw[64];
        unsigned int flags, b[6];
        unsigned char *d = (unsigned char *)&dest_ip;
        char wanted[64];
        snprintf(wanted, sizeof wanted, "%u.%u.%u.%u", d[0], d[1], d[2], d[3]);
        fgets(line, sizeof line, arp); /* header */
        while (!have && fgets(line, sizeof line, arp)) {
            /* IP address, HW type, Flags (2: complete), HW address, Mask, Device */
            if (sscanf(line, "%63s %*s %x %63s", ip, &flags, hw) == 3 && strcmp(ip, wanted) == 0
                && (flags & 2)
                && sscanf(hw, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 6) {
                int i;
                for (i = 0; i < 6; i++)
                    found[i] = (unsigned char)b[i];
                have = 1;
            }
        }
        fclose(arp);
    }

    if (!have)
        return ERROR_BAD_NET_NAME;
    if (*mac_length < 6) {
        *mac_length = 6;
        return ERROR_BUFFER_OVERFLOW;
    }
    memcpy(mac, found, 6);
    *mac_length = 6;
    return NO_ERROR;
}
