/* Stand-in for the modem-control lines of a serial port (RS-232 DTR/RTS/CTS/DSR/CD), preloaded
 * (LD_PRELOAD) into Mono for 013 parametri_azionamento and 009 UTILITY: their SerialPort opens
 * COM<n>, which SerialDrive links to a pseudo-terminal, and Mono's SerialPort sets and reads the
 * modem lines with TIOCMGET/TIOCMBIS/TIOCMBIC/TIOCMSET, which a pty refuses (ENOTTY). Those four
 * requests, when the real call refuses them so, succeed on the lines this process set last; every
 * other call is the real ioctl. Mono opens COM<n> relative to the current folder, which the program
 * may change (022 moves to OptyData/DATA): with SERIALDRIVE_DIR set (serialdrive.sh sets it to the
 * folder of the link), a relative COM<n> opens there. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>

static int linee;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*reale)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!reale)
        reale = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = reale(fd, request, arg);
    if (r == -1 && errno == ENOTTY && arg)
    {
        switch (request)
        {
        case TIOCMGET: *(int *)arg = linee; return 0;
        case TIOCMBIS: linee |= *(int *)arg; return 0;
        case TIOCMBIC: linee &= ~*(int *)arg; return 0;
        case TIOCMSET: linee = *(int *)arg; return 0;
        }
    }
    return r;
}

int open(const char *path, int flags, ...)
{
    static int (*reale)(const char *, int, ...);
    const char *dir = getenv("SERIALDRIVE_DIR");
    char p[4096];
    va_list ap;
    int mode;

    va_start(ap, flags);
    mode = flags & O_CREAT || (flags & O_TMPFILE) == O_TMPFILE ? va_arg(ap, int) : 0;
    va_end(ap);
    if (!reale)
        reale = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open");
    if (dir && !strncmp(path, "COM", 3) && path[3] && strspn(path + 3, "0123456789") == strlen(path + 3))
        path = snprintf(p, sizeof p, "%s/%s", dir, path) < (int)sizeof p ? p : path;
    return reale(path, flags, mode);
}
