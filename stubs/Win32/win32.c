/*
 * Stand-in for user32.dll and gdi32.dll, which are Windows only: the calls that SupportLib.Win32
 * declares, answered from the X display and libgdiplus. A window handle is an X window id (the
 * desktop is the root window), a device context is a small struct of this file, and a bitmap
 * handle is a libgdiplus GpBitmap, as Bitmap.FromHbitmap takes it under Mono. BitBlt copies the
 * real pixels of the screen; the X connection is shared under a lock, so parallel calls are safe.
 * Built by SupportLib.csproj as libwin32stub.so; SupportLib.dll.config maps both DLLs to it.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int x, y, width, height; } GpRect;
/* libgdiplus fills more fields than these; the rest is room for them. */
typedef struct { unsigned int width, height; int stride; int format; unsigned char *scan0; uintptr_t reserved; char more[256]; } BitmapData;

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned int flags, int format, BitmapData *data);
extern int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
extern int GdipDisposeImage(void *image);

#define PixelFormat32bppRGB 0x00022009
#define ImageLockModeWrite 2
#define ERROR_INVALID_WINDOW_HANDLE 1400

typedef struct { Window window; void *bitmap; } DC;
typedef struct { int left, top, right, bottom; } RECT;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static int failed;
static int (*previous_handler)(Display *, XErrorEvent *);

/* Called with the lock held. */
static Display *connection(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static int on_error(Display *d, XErrorEvent *e)
{
    if (d == display) {
        failed = 1;
        return 0;
    }
    return previous_handler ? previous_handler(d, e) : 0;
}

void *GetDesktopWindow(void)
{
    pthread_mutex_lock(&lock);
    Window root = connection() ? DefaultRootWindow(display) : 0;
    pthread_mutex_unlock(&lock);
    return (void *)root;
}

void *GetWindowDC(void *hwnd)
{
    DC *dc = calloc(1, sizeof(DC));
    dc->window = (Window)hwnd;
    return dc;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    free(hdc);
    return 1;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x = 0, y = 0;

    pthread_mutex_lock(&lock);
    failed = !connection();
    if (!failed) {
        previous_handler = XSetErrorHandler(on_error);
        if (!XGetWindowAttributes(display, (Window)hwnd, &attributes)
            || !XTranslateCoordinates(display, (Window)hwnd, attributes.root, 0, 0, &x, &y, &child))
            failed = 1;
        XSync(display, False);
        XSetErrorHandler(previous_handler);
    }
    int ok = !failed;
    pthread_mutex_unlock(&lock);

    if (!ok) {
        errno = ERROR_INVALID_WINDOW_HANDLE;
        return 0;
    }
    rect->left = x;
    rect->top = y;
    rect->right = x + attributes.width;
    rect->bottom = y + attributes.height;
    return 1;
}

void *CreateCompatibleDC(void *hdc)
{
    return calloc(1, sizeof(DC));
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    void *bitmap = NULL;
    GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppRGB, NULL, &bitmap);
    return bitmap;
}

void *SelectObject(void *hdc, void *object)
{
    DC *dc = hdc;
    void *old = dc->bitmap;
    dc->bitmap = object;
    return old;
}

int DeleteObject(void *object)
{
    return object && GdipDisposeImage(object) == 0;
}

int DeleteDC(void *hdc)
{
    free(hdc);
    return 1;
}

/* Copies the source window's pixels into the bitmap selected into the destination; the part of
 * the rectangle that lies outside the source window stays black. Any raster operation copies. */
int BitBlt(void *hdcDest, int xDest, int yDest, int width, int height, void *hdcSrc, int xSrc, int ySrc, int rop)
{
    DC *dest = hdcDest, *src = hdcSrc;
    GpRect rect = { xDest, yDest, width, height };
    BitmapData data;
    XWindowAttributes attributes = { 0 };

    if (!dest->bitmap || width <= 0 || height <= 0)
        return 0;
    memset(&data, 0, sizeof data);
    if (GdipBitmapLockBits(dest->bitmap, &rect, ImageLockModeWrite, PixelFormat32bppRGB, &data) != 0)
        return 0;
    for (int row = 0; row < height; row++)
        memset(data.scan0 + row * data.stride, 0, width * 4);

    pthread_mutex_lock(&lock);
    int ok = connection() && XGetWindowAttributes(display, src->window, &attributes);
    /* The part of the source rectangle that lies inside the source window. */
    int left = xSrc < 0 ? 0 : xSrc, top = ySrc < 0 ? 0 : ySrc;
    int right = xSrc + width > attributes.width ? attributes.width : xSrc + width;
    int bottom = ySrc + height > attributes.height ? attributes.height : ySrc + height;
    XImage *image = ok && right > left && bottom > top
        ? XGetImage(display, src->window, left, top, right - left, bottom - top, AllPlanes, ZPixmap) : NULL;
    pthread_mutex_unlock(&lock);

    if (image) {
        for (int y = 0; y < image->height; y++) {
            uint32_t *line = (uint32_t *)(data.scan0 + (y + top - ySrc) * data.stride) + (left - xSrc);
            for (int x = 0; x < image->width; x++) {
                unsigned long pixel = XGetPixel(image, x, y);
                /* 8 bits each of red, green and blue, as on a TrueColor display of depth 24. */
                line[x] = 0xFF000000u | (uint32_t)(pixel & 0xFFFFFFu);
            }
        }
        XDestroyImage(image);
    }
    GdipBitmapUnlockBits(dest->bitmap, &data);
    return ok;
}
