/*
 * ptyshim: an LD_PRELOAD library that stands in for the modem lines of a serial port.
 * Mono 6.8's SerialPort sets and reads DTR/RTS (and the serial driver info) with ioctls that a
 * pseudo terminal rejects with ENOTTY, so it cannot open the stand-in module's line
 * (stubs/ModuleStandIn). On a terminal that rejects them, these ioctls succeed here instead:
 * the modem lines read back what was last set, with CTS, DSR and CD on. Every other call is
 * passed on unchanged.
 * Build: gcc -shared -fPIC -o /tmp/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/tmp/ptyshim.so mono Smart_Utility.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

static int lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, err;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == 0)
        return rc;
    err = errno;
    if ((err != ENOTTY && err != EINVAL) || !isatty(fd)) {
        errno = err;
        return rc;
    }

    switch (request) {
    case TIOCMGET:
        *(int *)arg = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    case TIOCMSET:
        lines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        lines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        lines &= ~*(int *)arg;
        return 0;
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        return 0;
    case TIOCSSERIAL:
    case TIOCSBRK:
    case TIOCCBRK:
        return 0;
    }
    errno = err;
    return rc;
}
