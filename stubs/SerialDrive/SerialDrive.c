/* Stand-in for the servo drives on the RS-232 line COM<n> (9600 8N1) that 013 parametri_azionamento
 * (DanaherClass, PanaClass and their windows) and 009 UTILITY (Carica_parametri, Scrivi_parametri)
 * talk to. It opens a pseudo-terminal, links FOLDER/COM<PORT> to it (Mono opens COM<n> relative to
 * the current folder; serialshim.so lets its SerialPort open a pty) and answers, by the first byte
 * of each exchange, as one of two drive chains, each drive keeping its parameter table in memory:
 *  - Danaher: a chain of drives X1, X0, Y, Z (and M with -m) at addresses 4..1 (5..1), the one on
 *    the cable (selected by "\ 0") having the highest. Each CR-ended line is echoed, answered and
 *    followed by the prompt "-->": "\ n" selects a drive, DUMP lists ";ADDR n" and the parameters
 *    (DIR, OPMODE, VLIM), a name answers its value, "NAME value" writes a number, SAVE keeps the
 *    table, COLDSTART restarts on the kept one (and its ADDR), EN, DIS and CALCRK n report done (no
 *    motion); anything else answers an ERROR line.
 *  - Panasonic: units X, Y, Z (and M with -m) at addresses 0..2 (0..3), which their parameter 0
 *    holds, with 128 parameters: ENQ/EOT, the block (length, unit, command, data, checksum), ACK,
 *    then the answer block the same way with the error byte last: parameter read 0x08, write 0x18,
 *    EEPROM write 0x48 (the table is kept), model 0x50; another command answers 0xA0, an absent
 *    unit 0x90.
 * Usage: SerialDrive [-m] FOLDER PORT. It runs until SIGTERM/SIGINT, then removes the link. */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <termios.h>
#include <unistd.h>
#include <sys/stat.h>

#define ENQ 0x05
#define EOT 0x04
#define ACK 0x06
#define NAK 0x15
#define N_PANA 128
#define MAX_ASSI 5

static const char *nomiDan[] = { "DIR", "OPMODE", "VLIM" };
static const char *iniziali[] = { "0", "1", "3000" };
#define N_DAN (int)(sizeof nomiDan / sizeof nomiDan[0])

typedef struct { int addr; char val[N_DAN][16]; } TabellaDan;
static struct { TabellaDan att, salvata; int indirizzo; } dan[MAX_ASSI];
static short pana[MAX_ASSI][N_PANA];
static int nDan = 4, nPana = 3, sel, fd;
static char link_[4096], pty[256];

static void scrivi(const void *b, size_t n) { if (write(fd, b, n) < 0) perror("write"); }
static void scriviS(const char *s) { scrivi(s, strlen(s)); }
static void byte1(int c) { unsigned char b = (unsigned char)c; scrivi(&b, 1); }

static int numero(const char *s, double *v)
{
    char *fine;
    *v = strtod(s, &fine);
    return *s && !*fine;
}

/* One Danaher line: the answer goes out between the echo and the prompt. */
static void rigaDanaher(char *riga)
{
    char *tok[4], *p, out[512] = "";
    int n = 0, i, k;
    double v;
    TabellaDan *t = &dan[sel].att;

    for (p = strtok(riga, " \t"); p && n < 4; p = strtok(NULL, " \t"))
        tok[n++] = p;
    if (n == 0)
        ;
    else if (!strcmp(tok[0], "\\") && n == 2 && numero(tok[1], &v))
    {
        for (k = (int)v == 0 ? 0 : -1, i = 0; k < 0 && i < nDan; i++)
            if (dan[i].indirizzo == (int)v) k = i;
        if (k < 0) strcpy(out, "ERROR: no drive at this address\r\n");
        else sel = k;
    }
    else if (!strcasecmp(tok[0], "DUMP") && n == 1)
    {
        sprintf(out, ";ADDR %d\r\n", t->addr);
        for (i = 0; i < N_DAN; i++)
            sprintf(out + strlen(out), "%s %s\r\n", nomiDan[i], t->val[i]);
    }
    else if (!strcasecmp(tok[0], "ADDR") && n <= 2)
    {
        if (n == 1) sprintf(out, "%d\r\n", t->addr);
        else if (numero(tok[1], &v) && v >= 1 && v <= 63) t->addr = (int)v;
        else strcpy(out, "ERROR: invalid value\r\n");
    }
    else if (!strcasecmp(tok[0], "SAVE") && n == 1)
        dan[sel].salvata = *t;
    else if (!strcasecmp(tok[0], "COLDSTART") && n == 1)
    {
        *t = dan[sel].salvata;
        dan[sel].indirizzo = t->addr;
    }
    else if (((!strcasecmp(tok[0], "EN") || !strcasecmp(tok[0], "DIS")) && n == 1)
             || (!strcasecmp(tok[0], "CALCRK") && n == 2 && numero(tok[1], &v)))
        ;   /* enabled, disabled, phases calculated: no motor turns here */
    else
    {
        for (k = -1, i = 0; i < N_DAN; i++)
            if (!strcasecmp(tok[0], nomiDan[i])) k = i;
        if (k < 0 || n > 2) strcpy(out, "ERROR: unknown command\r\n");
        else if (n == 1) sprintf(out, "%s\r\n", t->val[k]);
        else if (numero(tok[1], &v) && strlen(tok[1]) < sizeof t->val[k]) strcpy(t->val[k], tok[1]);
        else strcpy(out, "ERROR: invalid value\r\n");
    }
    scriviS(out);
    scriviS("-->");
}

/* One Panasonic request block (checked): the answer block, error byte last. */
static int bloccoPanasonic(const unsigned char *b, unsigned char *r)
{
    int n = 0, u, i, err = 0, chk = 0;
    const unsigned char *d = b + 3;

    u = b[1] < nPana ? b[1] : -1;
    r[1] = b[1];
    r[2] = b[2];
    if (u < 0)
        err = 0x90;
    else if (b[2] == 0x08 && b[0] == 1 && d[0] < N_PANA)
    {
        r[3 + n++] = (unsigned char)(pana[u][d[0]] & 0xFF);
        r[3 + n++] = (unsigned char)((pana[u][d[0]] >> 8) & 0xFF);
    }
    else if (b[2] == 0x18 && b[0] == 3 && d[0] < N_PANA)
        pana[u][d[0]] = (short)(d[1] | d[2] << 8);
    else if (b[2] == 0x48 && b[0] == 0)
        ;   /* the table in memory is what the drive keeps */
    else if (b[2] == 0x50 && b[0] == 0)
        for (const char *m = "SERIALDRIVE"; *m; m++) r[3 + n++] = (unsigned char)*m;
    else
        err = 0xA0;
    r[3 + n++] = (unsigned char)err;
    r[0] = (unsigned char)n;
    for (i = 0; i < n + 3; i++) chk += r[i];
    r[n + 3] = (unsigned char)(256 - chk);
    return n + 4;
}

static void byteRicevuto(unsigned char c)
{
    static enum { LIBERO, BLOCCO, ATTESA_EOT, ATTESA_ACK } stato = LIBERO;
    static unsigned char b[300], r[300];
    static int nb, nr;
    static char riga[256];
    static int nriga;
    int i, s;

    switch (stato)
    {
    case LIBERO:
        if (nriga == 0 && c == ENQ)
            break;   /* a Panasonic request: handled below */
        if (c == '\r')
        {
            riga[nriga] = 0;
            scriviS(riga);
            scriviS("\r\n");
            rigaDanaher(riga);
            nriga = 0;
        }
        else if (c != '\n' && nriga < (int)sizeof riga - 1)
            riga[nriga++] = (char)c;
        return;
    case BLOCCO:
        b[nb++] = c;
        if (nb < b[0] + 4)
            return;
        for (s = 0, i = 0; i < nb; i++) s += b[i];
        if (s & 0xFF)
        {
            byte1(NAK);
            stato = LIBERO;
            return;
        }
        byte1(ACK);
        nr = bloccoPanasonic(b, r);
        byte1(ENQ);
        stato = ATTESA_EOT;
        return;
    case ATTESA_EOT:
        if (c == EOT)
        {
            scrivi(r, nr);
            stato = ATTESA_ACK;
            return;
        }
        break;
    case ATTESA_ACK:
        if (c == ACK || c == NAK)
        {
            stato = LIBERO;
            return;
        }
        break;
    }
    if (c == ENQ)
    {
        byte1(EOT);
        nb = 0;
        stato = BLOCCO;
    }
}

static void fine(int sig)
{
    char l[256];
    ssize_t n = readlink(link_, l, sizeof l - 1);
    if (n > 0 && (l[n] = 0, !strcmp(l, pty)))
        unlink(link_);
    _exit(sig == SIGTERM || sig == SIGINT ? 0 : 1);
}

int main(int argc, char **argv)
{
    struct termios tio;
    struct stat st;
    unsigned char buf[256];
    int i, j, n, slave;

    if (argc > 1 && !strcmp(argv[1], "-m"))
    {
        nDan++;
        nPana++;
        argv++;
        argc--;
    }
    if (argc != 3)
    {
        fprintf(stderr, "usage: SerialDrive [-m] FOLDER PORT\n");
        return 2;
    }
    for (i = 0; i < nDan; i++)
    {
        dan[i].att.addr = dan[i].indirizzo = nDan - i;
        for (j = 0; j < N_DAN; j++) strcpy(dan[i].att.val[j], iniziali[j]);
        dan[i].salvata = dan[i].att;
    }
    for (i = 0; i < nPana; i++) pana[i][0] = (short)i;

    fd = posix_openpt(O_RDWR | O_NOCTTY);
    if (fd < 0 || grantpt(fd) || unlockpt(fd) || !ptsname(fd))
    {
        perror("pty");
        return 1;
    }
    snprintf(pty, sizeof pty, "%s", ptsname(fd));
    /* The slave stays open here too, raw, so the line lives on while the program closes its port. */
    slave = open(pty, O_RDWR | O_NOCTTY);
    if (slave < 0 || tcgetattr(slave, &tio))
    {
        perror(pty);
        return 1;
    }
    cfmakeraw(&tio);
    tcsetattr(slave, TCSANOW, &tio);

    snprintf(link_, sizeof link_, "%s/COM%s", argv[1], argv[2]);
    if (lstat(link_, &st) == 0 && S_ISLNK(st.st_mode))
        unlink(link_);
    if (symlink(pty, link_))
    {
        perror(link_);
        return 1;
    }
    signal(SIGTERM, fine);
    signal(SIGINT, fine);
    signal(SIGHUP, fine);
    printf("%s -> %s\n", link_, pty);
    fflush(stdout);

    while ((n = (int)read(fd, buf, sizeof buf)) > 0)
        for (i = 0; i < n; i++)
            byteRicevuto(buf[i]);
    perror("read");
    fine(0);
    return 1;
}
