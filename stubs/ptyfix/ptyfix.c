/*
 * Stand-in for the serial line's hardware on a pseudo-terminal, loaded with LD_PRELOAD into the
 * program and into the test run; the board stand-in (stubs/BoardStub) sits on the other end.
 *
 * - Mono's SerialPort sets DTR and RTS with ioctl TIOCMGET/TIOCMSET, which a pty refuses
 *   ("Inappropriate ioctl for device"): on a pty the modem-control ioctls succeed and keep the
 *   lines in a variable.
 * - A Linux pty drops PARENB from its termios: tcsetattr on a pty carries PARENB in CMSPAR
 *   instead, so the board stand-in (tcgetattr on the master) sees the parity chosen. PARENB itself
 *   is not passed on: glibc's tcsetattr fails with EINVAL when the kernel changed nothing and
 *   PARENB did not stick, which is every second open of the port with the same settings.
 *
 * Build: cc -shared -fPIC -O2 -o stubs/ptyfix/libptyfix.so stubs/ptyfix/ptyfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

/* Unix98 pty slaves (/dev/pts/N) have majors 136 to 143. */
static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

static int modem_lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && is_pty(fd))
    {
        int *lines = arg;
        switch (request)
        {
        case TIOCMGET: *lines = modem_lines; break;
        case TIOCMSET: modem_lines = *lines; break;
        case TIOCMBIS: modem_lines |= *lines; break;
        case TIOCMBIC: modem_lines &= ~*lines; break;
        }
        return 0;
    }

    if (!real_ioctl)
        real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = dlsym(RTLD_NEXT, "tcsetattr");

    if (termios_p && is_pty(fd))
    {
        struct termios t = *termios_p;
        t.c_cflag &= ~(PARENB | CMSPAR);
        if (termios_p->c_cflag & PARENB)
            t.c_cflag |= CMSPAR;
        return real_tcsetattr(fd, optional_actions, &t);
    }

    return real_tcsetattr(fd, optional_actions, termios_p);
}
