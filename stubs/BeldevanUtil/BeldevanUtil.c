/* Stand-in for BeldevanUtil.dll (the native shape popup and genetic sheet nesting library that
 * 002 BeldevanUtilWrapper calls). Built by gcc from DLL_GLOBAL.csproj as libBeldevanUtil.so.
 * It keeps the sheet, the messages and the piece list it is given. It has no shape dialog and no
 * nesting optimizer: Popup_Start saves nothing, Genetic_Start places no piece and answers 1. */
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
        nPieces++;
        piecesTotal += quant;
    }
    return nPieces;
}

/* No optimizer: no try is made, no sheet used, every piece remains; the answer is 1 (no solution). */
void Genetic_Start(const char *path, const char *name, int ripet, int maxCutLevel, int unitToSave,
                   int *curTrie, int *totPieces, int *remainingPieces, int *nSheetUsed, int *nReturnValue)
{
    stopRequested = 0;
    *curTrie = 0;
    *totPieces = piecesTotal;
    *remainingPieces = piecesTotal;
    *nSheetUsed = 0;
    *nReturnValue = 1;
}

int Genetic_Stop(int timeOut)
{
    stopRequested = 1;
    return 1;
}
