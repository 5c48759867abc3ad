/* Stand-in for EditWay.dll, the native nesting optimizer and editor that 020 Priteno.Interop calls
   (OW_Interface.OW_Interop, EW_Interface.EW_Interop). Only the entry points the C# code imports.
   The library opens only with the Priteno key; no key reader exists here, so EWInitDll answers
   "key absent" (-9999) and the optimizer never starts. GlobalExecuteAction takes the
   "EWOptimizeDM.*" commands: settings are accepted, actions do nothing, and the queries answer the
   optimizer's real state (nothing optimized, no best solution). No results are made up. */
#include <string.h>

typedef void (*DelegateProgress)(char *Id, char *Val);

static int OptyLib = 0;
static DelegateProgress FuncSingleResult = 0;
static DelegateProgress FuncProgress = 0;

/* The Priteno key (USB dongle) is not here. */
static int ChiavePresente(void) { return 0; }

static int Termina(const char *s, const char *fine)
{
	size_t ls = strlen(s), lf = strlen(fine);
	return ls >= lf && strcmp(s + ls - lf, fine) == 0;
}

int SetOptyLibDelphi(int op) { OptyLib = op; return 0; }

int EWInitDll(void *hwnd, char *WorkingFolder)
{
	if (!ChiavePresente())
		return -9999;
	return 0;
}

void EWStopDll(void *hwnd)
{
	FuncSingleResult = 0;
	FuncProgress = 0;
}

void SetFuncSingleResult(DelegateProgress x) { FuncSingleResult = x; }
void SetFuncProgress(DelegateProgress x) { FuncProgress = x; }

/* StrOut and StrType are 256-character buffers (OW_Interface). */
void GlobalExecuteAction(char *ActName, char *StrOut, char *StrType)
{
	if (ActName == 0 || !Termina(ActName, "?"))
		return;
	StrOut[0] = 0;
	StrType[0] = 0;
	if (strcmp(ActName, "EWOptimizeDM.IsOptimized?") == 0)
	{
		strcpy(StrType, "BOOL");
		strcpy(StrOut, "FALSE");
	}
}

/* The editor, the warehouse and the optimize form are windows of the optimizer: closed without the key. */
int NewShowEditor(void *hwnd, char *OptyPath, char *FName, char *Params, int *ActionFlag, int Splash) { return 0; }
int NewShowMagazzino(void *hwnd) { return -1; }
int ShowOptimizaForm(void *hwnd, char *OptyPath, char *MatrName, int LastreMode) { return 1; }
