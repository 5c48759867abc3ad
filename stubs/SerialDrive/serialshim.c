/* Stand-in for the modem-control lines of a serial port (RS-232 DTR/RTS/CTS/DSR/CD), preloaded
 * (LD_PRELOAD) into Mono for 013 parametri_azionamento and 009 UTILITY: their SerialPort opens
 * COM<n>, which SerialDrive links to a pseudo-terminal, and Mono's SerialPort sets and reads the
 * modem lines with TIOCMGET/TIOCMBIS/TIOCMBIC/TIOCMSET, which a pty refuses (ENOTTY). Those four
 * requests, when the real call refuses them so, succeed on the lines this process set last; every
 * other call is the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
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
