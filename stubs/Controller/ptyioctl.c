/* LD_PRELOAD helper for trying the serial link on a pseudo-terminal instead of a CH340 dongle.
 * Mono 6.8's SerialPort.Open sets DTR/RTS with ioctl TIOCMGET/TIOCMSET, which a pseudo-terminal
 * refuses (ENOTTY, "Inappropriate ioctl for device"). On a terminal that refuses them, this makes
 * those calls succeed with no modem signals; every other ioctl goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/Controller/ptyioctl.so stubs/Controller/ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
