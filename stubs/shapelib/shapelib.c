/* Stand-in for shapelib.dll, the native parametric-shape library that 020 Priteno.Interop calls
   (GW_Interface.GW_Interop and PritenoPreview). Only the entry points the C# code imports.
   The library opens only with the Priteno key; no key reader exists here, so ShapeLibInit answers
   "key absent" (-9999) and the library never initialises. Every other entry point then answers
   the way the C# side reads "nothing done": no shape manager instance (0), error (-1), empty
   output buffers. No shapes are made up. */
#include <stddef.h>

typedef void (*TNotifyEventD2CS)(int ShapeManagerInstance);

static int OptyLib = 0;

/* The Priteno key (USB dongle) is not here. */
static int ChiavePresente(void) { return 0; }

static void Svuota(char *s) { if (s) s[0] = 0; }

int SetOptyLibDelphi(int op) { OptyLib = op; return 0; }

int ShapeLibInit(char *WorkPath)
{
	if (!ChiavePresente())
		return -9999;
	return -1;
}

int ShapeLibClose(void) { return -1; }
int ShapeLibSetOptyPath(char *OptyWinPath) { return -1; }

int ShapeLibNewParamExRC(int ShapeManagerInstance) { return 0; }

int ShapeLibNewParamExCreate(void *hwnd, int ShapeManagerInstance, char *Sagoma, int istepIni, int iTipoImport,
	double *x, double *y, int *nrParam, double RifMin, double Ang, int DelPrim, int DrawSpeculare,
	double tol, double Rotateshape, int height, int width, int ColorFamGrid, int ColorParamGrid)
{ return 0; }

int ShapeLibNewParamExGetInfoShape(int ShapeManagerInstance, char *Sagoma, double *x, double *y,
	int *nrParam, int *PeekParam, char *Errori)
{ return -1; }

int ShapeLibNewParamExCreateAndDraw(void *hwnd, int ShapeManagerInstance, char *NameParam, int istepIni, int iTipoImport,
	double *x, double *y, int *nrParam, double RifMin, double Ang, int DelPrim, int DrawSpeculare,
	double tol, double Rotateshape, int height, int width)
{ return 0; }

int ShapeLibNewParamExFree(int ShapeManagerInstance) { return -1; }

void ShapeLibNewParamExSetTNotifyEventD2CS(int ShapeManagerInstance, TNotifyEventD2CS Modify, TNotifyEventD2CS Scelgo) { }

void GlobalExecuteAction(char *ActionName, char **StrOut, char **StrType)
{
	if (StrOut) Svuota(*StrOut);
	if (StrType) Svuota(*StrType);
}

void GetParamDelphi(char *NomeSAG, int i, char *nameP, char *valP, char *tipoP)
{ Svuota(nameP); Svuota(valP); Svuota(tipoP); }

void GetRifiliDelphi(char *NomeSAG, char *Rifili) { Svuota(Rifili); }

void AggiornaParamDelphi(int ShapeManagerInstance, char *NomeSAG, char *Param) { Svuota(Param); }

int SetParamValueDelphi(int ShapeManagerInstance, void *hwnd, char *NomeSAG, char *NameSave, char *Params,
	double *x, double *y, char *Errori)
{ Svuota(Errori); return -1; }

int SetRifiliValueDelphi(int ShapeManagerInstance, void *hwnd, char *NomeSAG, char *NameSave, char *Params,
	double *x, double *y, char *Errori)
{ Svuota(Errori); return -1; }

int ShapeLibDrawParamShape(int ShapeManagerInstance, char *Sagoma) { return -1; }
int SaveAll(int ShapeManagerInstance, char *ExtNameSag, char *FileApp) { return -1; }
int SavePrototypeDelphi(int ShapeManagerInstance, char *ExtNameSag, char *FileApp) { return -1; }
int DeletePrototypeDelphi(char *NameOps) { return -1; }
int CancelModif(void) { return -1; }
int ShapeLibConvertFile(char *NameFileShape, char *NewExt, int OverrideFile) { return -1; }

int CreateShapeManager(void *hwnd, int *ExtShapeManagerInstance, int height, int width, int BoxFixMode) { return 0; }
int UseActualShapeManager(void *hwnd, int ExtShapeManagerInstance, int BoxFixMode, int UseMode, int iStepIni, char *Sagoma) { return 0; }
int InitShapeManager(void *hwnd, int ExtShapeManagerInstance, int UseMode, int iStepIni, char *Sagoma, double exttol,
	double xbox, double ybox, double RifiloMin, double Ang, int DelPrim, int DrawSpeculare, int *GoOn)
{ if (GoOn) *GoOn = 0; return 0; }
int StartShapeManager(void *hwnd, int ExtShapeManagerInstance) { return 0; }

int ShapeLibDrawShape(void *hwnd, char *NameFileShape, unsigned int Mode) { return -1; }
