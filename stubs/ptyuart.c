/*
 * Stand-in for a serial port's modem-control lines (RTS, DTR, CTS, DSR) on a pseudo-terminal.
 * Loaded with LD_PRELOAD, it answers the four modem-control ioctls that a pty refuses with
 * ENOTTY as a UART would, keeping the line bits in a variable, so that Mono's SerialPort can
 * open one end of a socat pty pair. Every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY)
    {
        int *bits = (int *)arg;
        switch (request)
        {
        case TIOCMGET: *bits = lines; return 0;
        case TIOCMSET: lines = *bits; return 0;
        case TIOCMBIS: lines |= *bits; return 0;
        case TIOCMBIC: lines &= ~*bits; return 0;
        }
    }
    return result;
}
