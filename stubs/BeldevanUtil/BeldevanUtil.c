/* Stand-in for BeldevanUtil.dll (the native shape popup and genetic sheet nesting library that
 * 002 BeldevanUtilWrapper calls). Built by gcc from DLL_GLOBAL.csproj as libBeldevanUtil.so.
 * It keeps the sheet, the messages and the piece list it is given. It has no shape dialog:
 * Popup_Start saves nothing. Genetic_Start places the pieces in one plain guillotine try and writes
 * the cut plan (.opt, as 023 DLL_DrawSheet reads it) under path/name: X strips across the sheet
 * inside the trims and no wider than the max traverse (when set), each cut into pieces by Y (and to
 * width by Z), a shaped piece by its own Y cut and its shape (S<n=NAME>), pieces largest first, rotated only
 * when rotation is allowed, no cut or leftover under the min cut, at most maxCutLevel levels, one
 * block per sheet up to the sheet quantity. Pieces that fit nowhere stay remaining. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define N_MESSAGES 18
#define MAX_PIECES 1000

static char *messages[N_MESSAGES];
static double blankX, blankY;
static double sheet[8];
static short sheetThickness, sheetQuant;
static int sheetRotation;
static short nPieces;
static int piecesTotal;
static double pieceL[MAX_PIECES], pieceH[MAX_PIECES];
static int pieceQ[MAX_PIECES];
static char *pieceShape[MAX_PIECES];
static volatile int stopRequested;

static char *copy(const char *s)
{
    char *r = malloc(strlen(s ? s : "") + 1);
    strcpy(r, s ? s : "");
    return r;
}

int BeldevanUtil_SetMessage(int code, const char *messaggio)
{
    if (code < 0 || code >= N_MESSAGES)
        return 0;
    free(messages[code]);
    messages[code] = copy(messaggio);
    return 1;
}

int Popup_SetBlank(double primX, double primY)
{
    if (primX < 0 || primY < 0)
        return 0;
    blankX = primX;
    blankY = primY;
    return 1;
}

/* No shape dialog: nothing is saved, as when the operator cancels. */
int Popup_Start(const char *param, int mirrorX, const char *folderOut, char **savedFile, int unitToSave)
{
    *savedFile = copy("");
    return 0;
}

int Genetic_SetSheetParameters(double length, double height, double trimX1, double trimY1, double trimX2, double trimY2,
                               double maxTrav, double minCut, short thickness, short quant, int rotaz)
{
    double v[8] = { length, height, trimX1, trimY1, trimX2, trimY2, maxTrav, minCut };
    memcpy(sheet, v, sizeof(v));
    sheetThickness = thickness;
    sheetQuant = quant;
    sheetRotation = rotaz;
    return length > 0 && height > 0;
}

short Genetic_ResetPieceList(void)
{
    nPieces = 0;
    piecesTotal = 0;
    return 0;
}

/* Returns the number of entries in the list. */
short Genetic_AddPiece(double length, double height, short quant, const char *descr, const char *shapeName, const char *destRack)
{
    if (nPieces < MAX_PIECES && length > 0 && height > 0 && quant > 0)
    {
        pieceL[nPieces] = length;
        pieceH[nPieces] = height;
        pieceQ[nPieces] = quant;
        free(pieceShape[nPieces]);
        pieceShape[nPieces] = copy(shapeName);
        nPieces++;
        piecesTotal += quant;
    }
    return nPieces;
}

/* Placement state, in the plan's units. */
static long useW, useH, fullH, minC, maxT;
static int levels, rem[MAX_PIECES], order[MAX_PIECES];
static long dimL[MAX_PIECES], dimH[MAX_PIECES];

static long units(double v, double f)
{
    return (long)(v * f + 0.5);
}

/* d fills the room exactly or leaves at least the min cut; no cut closer than the min cut. */
static int fits(long d, long room)
{
    return d >= minC && (d == room || d + minC <= room);
}

/* A piece w x h in a strip stripW wide with roomY left: a Y cut needs level 2, a Z cut to width level 3.
 * The plan knows the Y1 trim only: a piece short of fullH (the sheet less Y1) takes a Y cut. */
static int canPlace(long w, long h, long stripW, long roomY)
{
    return fits(h, roomY) && (h == fullH || levels >= 2) && fits(w, stripW) && (w == stripW || levels >= 3);
}

static int byArea(const void *a, const void *b)
{
    int i = *(const int *)a, j = *(const int *)b;
    long d = dimL[j] * dimH[j] - dimL[i] * dimH[i];
    return d > 0 ? 1 : d < 0 ? -1 : i - j;
}

/* The first remaining piece (largest first, as given, then rotated) that opens a strip in roomX. */
static int opener(long roomX, long *w, long *h)
{
    for (int n = 0; n < nPieces; n++)
        for (int r = 0; r <= (sheetRotation != 0); r++)
        {
            int k = order[n];
            *w = r ? dimH[k] : dimL[k];
            *h = r ? dimL[k] : dimH[k];
            if (rem[k] > 0 && fits(*w, roomX) && (maxT <= 0 || *w <= maxT) && canPlace(*w, *h, *w, useH))
                return 1;
        }
    return 0;
}

/* One try: strips are opened while a piece fits, sheets while pieces remain and the quantity lasts.
 * The answer is 0 when every piece is placed, 1 when some remain, -1 when the plan cannot be written. */
void Genetic_Start(const char *path, const char *name, int ripet, int maxCutLevel, int unitToSave,
                   int *curTrie, int *totPieces, int *remainingPieces, int *nSheetUsed, int *nReturnValue)
{
    /* The plan's unit, as 023 reads it: tenths of a mm, or 1/256 of an inch (of a Taiwan inch for unit 3). */
    double f = unitToSave == 0 ? 10.0 : unitToSave == 3 ? 8.448 : 256 / 25.4;
    char file[4096], *c;
    FILE *plan = NULL;
    long w, h, x, y, pw, ph;
    int left = piecesTotal, n, r, k;

    stopRequested = 0;
    *curTrie = 0;
    *totPieces = piecesTotal;
    *remainingPieces = piecesTotal;
    *nSheetUsed = 0;
    *nReturnValue = 0;
    useW = units(sheet[0] - sheet[2] - sheet[4], f);
    useH = units(sheet[1] - sheet[3] - sheet[5], f);
    fullH = units(sheet[1] - sheet[3], f);
    minC = units(sheet[7], f);
    maxT = units(sheet[6], f);
    levels = maxCutLevel;
    for (n = 0; n < nPieces; n++)
    {
        dimL[n] = units(pieceL[n], f);
        dimH[n] = units(pieceH[n], f);
        rem[n] = pieceQ[n];
        order[n] = n;
    }
    qsort(order, nPieces, sizeof(int), byArea);
    snprintf(file, sizeof(file), "%s/%s%s", path, name, strchr(name, '.') ? "" : ".opt");
    for (c = file; *c; c++)
        if (*c == '\\')
            *c = '/';

    while (left > 0 && *nSheetUsed < sheetQuant && !stopRequested && opener(useW, &w, &h))
    {
        if (!plan && !(plan = fopen(file, "w")))
        {
            *nReturnValue = -1;
            break;
        }
        ++*nSheetUsed;
        /* block header: sheet number, size, thickness, the X1 and Y1 trims (doubled, as 023 keeps them) */
        fprintf(plan, "[P%XH%XR%lXR%lX", *nSheetUsed, *nSheetUsed, units(sheet[0], f), units(sheet[1], f));
        if (sheetThickness > 0)
            fprintf(plan, "t%X", sheetThickness);
        if (units(2 * sheet[2], f) > 0)
            fprintf(plan, "x%lX", units(2 * sheet[2], f));
        if (units(2 * sheet[3], f) > 0)
            fprintf(plan, "y%lX", units(2 * sheet[3], f));
        for (x = 0; !stopRequested && opener(useW - x, &w, &h); x += w)
        {
            fprintf(plan, "X%lX", w);
            /* the strip takes every piece that still fits, largest first, one piece per Y cut */
            for (y = 0, n = 0; n < nPieces; n++)
                for (r = 0; r <= (sheetRotation != 0); r++)
                {
                    k = order[n];
                    pw = r ? dimH[k] : dimL[k];
                    ph = r ? dimL[k] : dimH[k];
                    for (; rem[k] > 0 && canPlace(pw, ph, w, useH - y); y += ph, rem[k]--, left--)
                    {
                        if (ph < fullH || pw < w || *pieceShape[k])
                            fprintf(plan, "Y%lX", ph);
                        if (pw < w)
                            fprintf(plan, "Z%lX", pw);
                        if (*pieceShape[k])
                            fprintf(plan, "S<n=%s>", pieceShape[k]);
                    }
                }
        }
        fprintf(plan, "]\r\n");
    }
    if (plan)
        fclose(plan);
    *curTrie = 1;
    *remainingPieces = left;
    if (*nReturnValue == 0 && left > 0)
        *nReturnValue = 1;
}

int Genetic_Stop(int timeOut)
{
    stopRequested = 1;
    return 1;
}
