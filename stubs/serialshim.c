/* Serial-line shim (stand-in for a serial device's modem lines), loaded with LD_PRELOAD.
   Mono's SerialPort reads and sets the modem-control lines (DTR, RTS) when it opens a port; a
   pseudo-terminal, such as one end of a socat pty pair standing in for COM3, has no such lines and
   refuses those ioctls, so the port would not open. Where the real ioctl refuses them on a
   terminal, this answers them from one set of lines kept here; everything else passes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = real(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && isatty(fd))
    {
        int *bits = arg;
        switch (request)
        {
        case TIOCMGET: *bits = lines; return 0;
        case TIOCMSET: lines = *bits; return 0;
        case TIOCMBIS: lines |= *bits; return 0;
        case TIOCMBIC: lines &= ~*bits; return 0;
        }
    }
    return ret;
}
