/*
 * Stand-in helper, not part of the product: an LD_PRELOAD library for running
 * the program against a pseudo terminal (socat pty) instead of a real serial
 * port. A pty has no modem lines, so Mono's SerialPort.Open() fails with
 * "Inappropriate ioctl for device". This wrapper lets TIOCMBIS, TIOCMBIC,
 * TIOCMSET and TIOCMGET succeed when the real call fails with ENOTTY or EINVAL;
 * TIOCMGET then reports DSR, CTS and CD as set. Every other call is unchanged.
 *
 * Built by stubs/build.sh:  gcc -shared -fPIC -O2 -o stubs/build/libttyfix.so stubs/preload/ttyfix.c -ldl
 * Used as:                  LD_PRELOAD=<repo>/stubs/build/libttyfix.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, void *);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            errno = 0;
            return 0;
        case TIOCMBIS:
        case TIOCMBIC:
        case TIOCMSET:
            errno = 0;
            return 0;
        }
    }
    return rc;
}
