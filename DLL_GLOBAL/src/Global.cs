using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text;

using DLL_UTILITY;
using DLL_DrawSheet;
using static DLL_RTXManager.Structures;
using Strutture = DLL_DrawSheet.Strutture;
using DLL_DBManager;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;


namespace DLL_GLOBAL
{
    /// <summary>
    /// Shared state for one operator session: configuration tables loaded from the PELLATRA and INFO
    /// tables, buffers exchanged with the real-time side, and helpers for files, messages,
    /// screenshots and the optimizer. Most members are public fields, so any caller can change them
    /// directly.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Grid-cell cursor; every reload resets it to cut index 0, cell (0,0) and value 0.
        /// </summary>
        public STRUCTS.STRUCTS_GLOBAL.currInfoDGV infoDGV;
        /// <summary>
        /// Drawing engine for the loaded cut schema, built from CFGParameters.
        /// refreshConfigurationBRATATRA and refreshCFGParameters each build a new instance, so a
        /// reference taken before either call keeps pointing at the previous object while this
        /// field moves on.
        /// </summary>
        public Main paintDll;
        public DxfToDat DxfToDat;
        public FindCoords findCoords;
        /// <summary>
        /// Cut data of the current block as returned by paintDll.GetDatiTaglio. It is reassigned
        /// only where this class calls GetDatiTaglio again: on reload, in refreshCFGParameters and
        /// in both CaricaDatiTaglio overloads.
        /// </summary>
        public Strutture.DatiTaglioT datiT;
        public Strutture.QuoteT quoteT;
        public Strutture.DisegnoDatiT datiD;

        /// <summary>
        /// Set to INSERT_MODE.MOD on every reload.
        /// </summary>
        public ENUM_GLOBAL.INSERT_MODE insertMode;
        /// <summary>
        /// Every parameter of the selected configuration, keyed by name and read through
        /// UTILITY.GetValueFromHashParameter. The code treats the PAR_NOT_FOUND code, as a decimal
        /// string, as the mark of a missing name. The pressioneSpurgo handling shows that an entry
        /// is an ArrayList whose index 2 holds the range text. The whole table is replaced on
        /// reload and by refreshCFGParameters, so in-memory edits not also written to PELLATRA are
        /// lost then.
        /// </summary>
        public Hashtable CFGParameters;
        public Hashtable LOGMessages;
        public Hashtable CFGvaloriLimite;
        /// <summary>
        /// Interpolator parameters, one table per PELLATRAFile (InterpolatoreMola here,
        /// InterpolatoreTaglio below). Each reload fills them with name-to-value pairs, and
        /// refreshHTandDBValue updates them by name for those two file names.
        /// </summary>
        public Hashtable CFGInterpolatoreMola;
        public Hashtable CFGInterpolatoreTaglio;
        /// <summary>
        /// Exchange buffers with the real-time side. On each reload refreshConfigurationBRATATRA
        /// builds fresh instances of IOState, TimersState, PosUtens, DacAdcState, ForceDac and
        /// several others. The members not created there are not assigned anywhere in this class.
        /// </summary>
        public RtxWinIoStateT IOState;
        public WinRtxSruIoT SruIO;
        public WinRtxForceDacT ForceDac;
        public RtxWinTimersT TimersState;
        public RtxWinUtensPosT PosUtens;
        public RtxWinDacAdcStateT DacAdcState;
        public RtxWinMsgCodDoubleT MsgCodDoubleT;
        public RtxWinMsgCodIntT MsgCodInt;
        public RtxWinMsgCodStrT MsgCodStr;
        public RtxWinMsgCodT MsgCod;
        public RtxWinMsgStrT MsgStr;
        public RtxWinDacAdcInitValT DacAdcInitVal;
        /// <summary>
        /// StatoOKxFunz and StatoOkToExit cast its Stato field straight to StatoMacchinaEnum, so
        /// its numeric codes must line up with that enum's members.
        /// </summary>
        public RtxWinStatoCncT RtxWinStatoCnc;
        public TheBigOneCfgT TheBigOneCfg;
        public WinRtxOperazioniManuali WinRtxManualCommand;
        public RtxWinFasiTaskT RtxWinFasiTask;
        public RtxWinTaskTraceFilesT RtxWinTaskTraceFiles;
        public RtxWinTaskMoveFileT RtxWinTaskMoveFile;
        public RtxWinShapeScanPosT ShapeScanPos;
        public WinRtxMouseCmdShapeScanT MouseCmdShapeScan;
        public RtxWinEncoderInitValT EncoderInitVal;
        public RtxWinEncoderStateT EncoderState;

        /// <summary>
        /// Recreated as a new two-element array on every reload, dropping earlier readings.
        /// </summary>
        public RtxWinLastReadT[] LastReadThick;
        public RtxWinLastReadT AutomaticReadThick;
        public RtxWinSheetMeasuresT RtxWinSheetMeasures;

        public WinRtxVarChangeT WinRtxVarChange;
        /// <summary>
        /// Statistics buffer. refreshStatistiche and the two reset methods walk monitorVar from 0
        /// to numVars - 1 and read the fixedVar counters.
        /// </summary>
        public RtxWinRtxStatDataT RtxWinRtxStatData;
        public RtxWinMemorandumT RtxWinMemorandum;
        public RtxWinOscilloReadyT RtxWinOscilloReady;
        public WinRtxOscilloItemsT WinRtxOscilloItems;
        public WinRtxApplicaRifT WinRtxApplicaRif;
        public RtxWinMovAsseT RtxWinMovAsse;
        public WinRtxDiagnoCommandT WinRtxDiagnoCommand;
        public RtxWinRealTimeVersionT RealtimeVersion;

        public bool TaskTraceFilesReady;
        public bool TaskMoveFilesReady;

        public RtxWinAxisDataT RtxWinAxisData;

        /// <summary>
        /// Filled field by field by loadThick from the first THICK row that matches; it is left
        /// untouched when no row matches.
        /// </summary>
        public STRUCTS.STRUCTS_GLOBAL.Thick Thick;
        /// <summary>
        /// Block number of the loaded schema, counted from 1; reload sets it to 1. Insert2Blocchi
        /// and InviaFileSucc_aCoCP treat currBlock + 1 as the next block.
        /// </summary>
        public int currBlock;

        public ENUM_GLOBAL.SHAPES_SCANNER_MODE ShapesScannerMode;

        /// <summary>
        /// Forced to true on every reload. While it is false, gestErroriPaintDll maps only three
        /// grinding error codes; while it is true, it maps the full list.
        /// </summary>
        public bool TEST_MODE;
        /// <summary>
        /// Both KEY_PRITENO flags are set to false on every reload.
        /// </summary>
        public bool KEY_PRITENO;
        public bool KEY_PRITENO_PREC;
        public bool IN_CHIUSURA;
        public ENUM_GLOBAL.PROGRAM labelProg;
        /// <summary>
        /// Bit mask handed to the constructor and tested against
        /// ENUM_GLOBAL.SMART_CHECK_MASK_VALUES flags. It is stored after the first reload, which
        /// therefore does not read it.
        /// </summary>
        public int maskSmartCheck;
        public DBManager.TIPO_DB dbType;

        /// <summary>
        /// Measure-unit value to display suffix. loadHashLettere fills it once in the constructor,
        /// and reloads never rebuild it.
        /// </summary>
        private System.Collections.Hashtable lettereUnita;

        /// <summary>
        /// Set to true on every reload.
        /// </summary>
        public bool RTX_ON;
        /// <summary>
        /// Working directory at reload time. When it contains \MAIN\bin\, everything from that
        /// point on is cut off, so C:\Prog\MAIN\bin\Debug becomes C:\Prog. Many default exchange
        /// paths in CheckInterfacciaDB are built from it.
        /// </summary>
        public string programPath;
        public string RtssProgramName;
        public string RtssBusType;
        /// <summary>
        /// False only when the ON_LINE bit of the smart-check mask is set; the constructor starts
        /// it at true.
        /// </summary>
        public bool standAlone;
        public DBManager myDBManager;

        /// <summary>
        /// Queue of MESSAGE_TO_GUI codes. Methods such as saveSchema, SetSheetDimension and
        /// VisualizzaFileOpt only append to it. Every reload replaces it with an empty list,
        /// dropping codes not yet consumed.
        /// </summary>
        public ArrayList Message;
        public ArrayList MessageRTX;
        public string MessaggiMENU;
        public string unitaMisura;
        public string CurrentLanguage;
        public string SubLanguage;
        public string ConfigurazioneScelta;
        /// <summary>
        /// Timestamped alarm lines added by InserisciInMemoAllarmLog. It is created in the
        /// constructor only, so unlike Message it survives reloads.
        /// </summary>
        public ArrayList MessaggiPerLog;

        public ArrayList nome_param = new ArrayList();     //nomi dei parametri processati
        public ArrayList val_param = new ArrayList();      //valori dei parametri processati
        public ArrayList all_param = new ArrayList();      //intera riga (nome+valore+limiti)
        /// <summary>
        /// Configuration ids that IsClassicMach treats as classic machines, compared as exact
        /// strings, so "09" or " 9" does not count as classic.
        /// </summary>
        public string[] ID_CONFIG_CLASSIC = { "9", "12", "14", "18", "19", "33", "34", "35", "36", "38", "39", "40" };

        public string NomeFile_TT;
        public string NomeFile_TM;
        public string NomeFile_ZIP;
        /// <summary>
        /// Cleared by the constructor only.
        /// </summary>
        public bool FullBackupInCorso;
        public string FullBackupDir;

        public string Nomesagoma;
        /// <summary>
        /// The constructor starts with no cycle begun and the cycle marked finished.
        /// </summary>
        public bool CicloIniziato;
        public bool CicloFinito;
        public int lastBlockToCut;
        public Image StatoMacchina;

        public bool USBPresente;

        public string GGMacchina;
        public string InterfaceVers;
        public string SNPriteno;

        public string UsedPassword;
        public bool TestCiclo;
        /// <summary>
        /// Written twice during construction. The reload sets it from the CFG_MACH_FUNCT row of
        /// INFO, which is true only for one edition string. Then, if the software key is present,
        /// the constructor replaces it with the TORRE_VETRO_DEMO bit of the mask. A later reload
        /// goes back to the INFO value.
        /// </summary>
        public bool VersioneDemo;
        public string ManualFileName;
        public string ManualVersion;
        public string UserManualFileName;
        public string UserManualVersion;
        public string SparePartsFileName;
        public string SparePartsVersion;
        public string ManualAdobeReader;
        public bool LogFreeMem;

        /// <summary>
        /// Set on reload. It is true for a UNIF table whose Optional2009 has the ZERO_OPPOSITIO
        /// bit. For a classic machine it follows Quadrante == "2" instead, overriding the UNIF
        /// result. PopUpBeldevan copies it into MirrorOnX.
        /// </summary>
        public bool Unif0LastraOpp;
        public bool VersionePRITENO;

        /// <summary>
        /// Wrapper used for the shape popup and the genetic optimizer. The constructor subscribes
        /// OnGeneticProgressEvent to it, so the progress fields of this object change whenever the
        /// wrapper raises that event.
        /// </summary>
        private BeldevanUtilWrapper wrap = new BeldevanUtilWrapper();

        /// <summary>
        /// True when GestCarScar equals PARAM_DL. Otherwise CheckInterfacciaDB fills the dual-line
        /// output path and names with the placeholder "xxx".
        /// </summary>
        public bool DualLine;
        public string DualLineTipoTrasm;
        public string DualLineOutPath;
        public string DualLineOutFileName;
        public string DualLineInFileName;
        public string DualLineSpecialCycle;
        public bool DualLinePrimaVolta;
        public string DualLineOrigFileOpt;
        public bool DualLineTaglioLastraComp;
        public int DualLineCodErrDaVSX;
        public bool DualLineAttesaRisposta;
        public string DualLineFileNameEndPosX;

        /// <summary>
        /// Feature permits read by FunzAbilitata, which consults them only for LTR and laser
        /// tables.
        /// </summary>
        public bool TaglioSagomeOK;
        public bool ShapescannerOK;
        public bool ScanCadOK;

        public string OutputLabel;
        public int OutputValue;
        public int DurationTime;

        public string LogUnif;
        public string TipoTav;
        /// <summary>
        /// Derived on reload from the LAST_MOLA bit, taken from Accessori on non-UNIF tables and
        /// from Optional2009 on UNIF tables. It is forced false when grindToolType is "2".
        /// </summary>
        public bool isLMTTable;
        public bool isUnifTable;

        public int CutViewerMode;
        public string CutViewerPathOpt;
        public string CutViewerPathDat;
        public string CutViewerSyncFileName;

        /// <summary>
        /// When true, CheckInterfacciaDB sets the dual-line input name, output name and output path
        /// to TroncOutFileName and TroncOutPath.
        /// </summary>
        public bool TroncAutomPLC;
        public string TroncOutPath;
        public string TroncOutFileName;

        public string TroncModeTx;
        /// <summary>
        /// Defaults 8 and 30 are inserted into PELLATRA on first run. Convert.ToInt16 makes a
        /// stored value that is non-numeric or outside the Int16 range throw during reload.
        /// </summary>
        public int LungNomeSag;
        public int LungNomeFile;
        public bool ExecBackupRestore;

        public bool ClassicSecQuad;

        //Cut Viewer
        public string FileSchemaTaglioSorgCV;
        /// <summary>
        /// Drawing engine used by the cut-viewer export; MemorizzaDatiCV points it at paintDll.
        /// </summary>
        public Main paintDllCV;
        public string OptNameCV;
        /// <summary>
        /// Block written into the cut-viewer sync file; a value of 0 or less is written as 1.
        /// </summary>
        public int currBlockCV;
        public Strutture.DatiTaglioT datiTCV;
        public string PritenoRifiloDef;

        /// <summary>
        /// Reset to 0 on every reload.
        /// </summary>
        public int TaskNumber;

        public bool VisualizzaInizSt10;
        public bool VisualizzaInizSt11;
        public bool VisualizzaInizSt13;
        public RtxWinUPSStatusT MessaggiUPS;
        public bool DebugCiclo;

        //OPC
        public bool OPCScambioDati;
        public string OPCServerName;
        public string OPCGroupName;
        public string OPCDBcodeW;
        public string OPCDBLengthW;
        public string OPCDBcodeR;
        public string OPCDBLengthR;
        public string OPCDBcodeS;
        public string OPCDBLengthS;
        public string OPCOptFileName;
        public string OPCReadInterval;
        public bool OPCFunzLocale;
        public bool OPCSrvConnecStatus;
        public double OPCThickFromPlc;
        public int OPCPLCdataConsRead;
        public int OPCPLCdataConsWrite;
        public bool OPCFunzLocaleAllAvvio;
        public int OPCPLCdRetryInterval;
        public int OPCPLCReadingError;
        public int ConsDiTestaPrec;
        public double OPCd_XPrimRx;
        public double OPCd_YPrimRx;
        public bool OPCEseguiTaglio;
        public bool OPCNoSchemaTaglio;
        public bool OPCAzzeraTaglio;
        public int OPCTagliAbilitati;
        /// <summary>
        /// Sized from OPCDBLengthR on each reload, which gives 55 entries with the default length.
        /// A non-numeric length makes Convert.ToInt32 throw there.
        /// </summary>
        public int[] OPCDatiDBRead;
        public short OPCErroreMaccPrec;

        public WinRtxSimulDataT ParametriSimulazione;
        public RtxWinSimulCycleResultsT RisultatiSimulazione;
        public RtxWinEtnCardsStatusT DatiBusEtn;
        public RtxWinCanDiagnoDataT DatiBusCanOpen;
        public RtxWinRtxThickPointsT ThickPointsOffset;
        public RtxWinPosEndSheetT DualLinePosEndSheet;

        //GESTIONE AZIONAMENTO PANA
        //tylko do komunikacji szeregowej
        public string CodiceMessbkWrk;

        public RtxWinRtxBinaryDataT CodxFileOPTIn;
        public RtxWinLineErrorT RtxWinLineError;
        //PARAMETRI STRUTTURE RIGUARDANTI L'AUTOTARATURA
        public RtxWinPanasAutoTuningDataT DatiDaAzionamento;
        public RtxWinRtxPanasDataT ParamxAutotaratura;
        //PARAMETRI AGGIUNTIVI PER OPC
        public string TipoCaricoDaCoCP;
        public bool CaricoDaCoCPAbilitato;
        public string CoCPOutPath;
        public string CoCPOutFileName;
        /// <summary>
        /// Static, so every Global instance shares it. Each constructor resets it to 0,
        /// Insert1Blocco adds 1 and Insert2Blocchi adds 2. Example: one two-block file followed by
        /// one single-block file leaves it at 3.
        /// </summary>
        private static Int32 BlockTotalCounter;
        public string CoCPFileOptPrec;
        public int CoCPBloccoPrec;
        public bool CoCPShowIcoCaricoDa;
        public bool CoCPShowIcoColleg2;
        public int CodxFileOPTOut; //per OPC

        public bool SpessVetroInMM;

        //MODIFICHE X OPTIMIZER CLASSIC
        public int DualLine_BloccoCorrente;
        public string DualLine_FileOptCorrente;

        //FLAG sche indica se la macchina era accesa con all'interno della coda un LAM
        public bool MacchinaSpentaERiaccesa;

        //MEMORIZZA L'ULTIMO FILE OPT TAGLIATO
        public string UltimoOptTagliato;
        public int NumTotBlocchi;

        /// <summary>
        /// First and second schema names used in the CLASSICA ordering mode. They are persisted as
        /// PLCPrimoOPT and PLCSecondoOPT, read back on each reload, and filled in that order by
        /// VisualizzaFileOpt.
        /// </summary>
        public string PrimoOPT;
        public string SecondoOPT;

        /// <summary>
        /// A reload reads both values from the PELLATRA rows OptyWayClients and
        /// OptyWayClientsVisible, whose defaults are "0". The flag is true for any stored value
        /// other than "0".
        /// </summary>
        public bool OptyWayClients;
        public int OptyWayClientsVisible;
        public string OptyWayClientsDir;

        public bool EditwayRunning;

        //SAVE THIKKNESS VALUE IN OPT FILE
        public bool saveFileThick;

        //JOB MANAGER
        public bool RemoteProgramming;
        public string pathOptJM;
        public string pathDatJM;
        public string OptExtJM;
        public string MaxOptFilesJM;
        public string OpzioniJM;

        //GESTIONE JOB MANAGER
        //Flag di invio dei dati alla LOADER MENU
        public string pathDAT;
        public string CoCPLoaderMenuOutPath;
        public string CoCPLoaderMenuOutFileName;
        public string CoCPLamilineOutPath;
        public string CoCPRackDataFileName;
        public int CoCPBCSLineId;
        public int CoCPBCSNumOfLines;
        public string CoCPToLoaderDataFileName;
        //Ore di rodaggio della lamina
        public int RodaggioTempOre;
        /// <summary>
        /// Start of the running-in period. It is reset to DateTime.Now on every reload, so elapsed
        /// time counts from the last reload.
        /// </summary>
        public DateTime RodaggioTempInizio;
        //Flag rodaggio temperatura
        public bool RodaggioTempSelez;
        //NUOVA OPERAZIONI VECCHIO CONTROLLO DEL PLC
        public WinRtxPlcProgramT WinRtxPlcProgram;
        public string PlcFileFolder;

        /// <summary>
        /// After a reload these always equal the constants in CheckInterfacciaDB, which writes them
        /// into INFO whenever INFO differs.
        /// </summary>
        public string DataUltimaTraduzCompleta;
        public string UltimaLinguaAgg;
        public string DataUltimaLinguaAgg;

        //FLAG SCRITTURA VALORI OPC DIFFERITA IN CASO DI OPC SENZA VERIFICA SCRITTURA
        public bool VerifWriteOPC;


        public bool FunzLannedexSelez;
        public string GlavSourcePath;
        public string GlavConvForOldMach;

        public string GlavConvBat;
        //descrizione del job del GI e quantità lastre PLC
        public string desGI;
        public int PLCQuantlastra;
        //testi dei campi dei parametri (per indice campo)
        public object[] MessageBoxSPstr;
        /// <summary>
        /// Message objects for parameter-field texts, indexed by field. MessageBoxSPstr has 38
        /// slots and MessageBoxSP has 4. caricaMessaggiSP fills only some of them (slot 3 here), so
        /// every other slot stays null.
        /// </summary>
        public object[] MessageBoxSP;

        public RtxWinPlcInfoDataT RtxWinPlcInfoData;

        public bool OPCUsaTimerLettura;
        public RtxWinOpcDataReadyStatusT OPCDatiPronti;
        public bool OPCWritingToPlc;
        //DATI PER COMUNIIAZIONE OPC PLC
        public bool OPCPLCNoRetry;
        public bool OPCForcedReading;
        public bool OPCReadingDataFromPLC;

        /// <summary>
        /// Defaults to "1" when the row is missing. Like every flag CheckInterfacciaDB reads with
        /// != "0", any stored value other than "0" turns it on.
        /// </summary>
        public bool PLCDirectAccess; //Accesso diretto o tramite OPC
        public string PLCIPAddress;
        public string PLCRackNumb;
        public string PLCSlotNumb;
        public string PLCDBReadCode;
        public string PLCDBWriteCode;
        public string PLCDBStatusCode;
        public int PLCReadingNumRetry;
        public int PLCWritingNumRetry;
        /// <summary>
        /// Retry limit from PLCMaxNumRetry, default 3; the two counters above restart at 0 on each
        /// reload.
        /// </summary>
        public int PLCMaxNumRetry;
        public int OPCPLCdataConsTxPlc;

        //LABEL
        public string SagScancad;
        public string OptyLabelTmpXml;
        public string OptyLabelTmp1Xml;
        public string OptyLabelType;
        public string OptyPrinterName;
        public string OptyProgramName;
        public string OptyDirName;
        public bool OptyLabelDirectPrint;
        public bool OptyLabelOrdineCliente;

        //PARAMETRI DI FUNZIONAMENTO SHARED MEMORY
        public string SMipAddress;
        public string SMipPort;
        public string SMidProduction;
        public string SMfileOpt;
        public string SMPathScambio;
        public int SMStatoMaccPrec;
        public int TipoMsgErr;
        public string pathOPT;
        public int CodiceErr;
        public int CodiceErrPrec;
        public string SMidPart;
        public bool SMProdPart;
        public bool SMRemoto;

        //PARAMETRI PER LA GESTIONE MAGAZZINO
        public bool NOFloppy;     //Flag per pc senza floppy disk (magazzino)
        public bool AbilitaStatoDat;
        public string CartellaStatoDat;
        public string SecondaRigaStatoDat;
        public string PrimaRigaSecMetaStatoDat;
        public string TerzaRigaStatoDat;
        public bool AbilitaGestMag;      //Abilita il campo residuo sul DB
        //ABILITAZIONE FUNZIONALITA' PRITENO
        public bool AbilitaFunzPriteno;
        //Numero di tentativi di ottimizzazione
        public int NumTentativi;
        //Classe ereditata da C++ per ottimizzazione
        private GeneticClass gen_cl;
        //Numero di pezzi totali della lastra
        public int PezziTotali;
        //Identificativo del pezzo corrente
        public int PezzoCorrente;
        //Numero di tentativi già effettuati
        public int TentativoCorrente;
        //Numero di lastre utilizzate
        public int lastreUtilizzate;
        //Risultato del genetico
        public int risultatoGenetico;
        //PEZZO ERRATO ON/OFF RIGA SUCC. ED IN PROD
        public int PLCGIconfig;
        public bool OPCTaglioDaFile;
        public int OPCSiemensHead;
        /// <summary>
        /// Reset on every reload to STOPPED and IN_GIRO respectively.
        /// </summary>
        public int PLCStatoCinghie;
        public int PLCStatoSistemaTaglio;
        public int PLCTempoCiclo;
        public DateTime PLCInizTempoCiclo;
        public int MachineInfoPrec;
        public int OPCPLCdataConsStatus;

        //Flag abilitazione rotazione pezzo 0° o 90°
        public bool AbilRotazPezzo;
        public int MaxCutLevel;

        /// <summary>
        /// OnGeneticProgressEvent sets this to true when GENETIC_FINISH arrives; this class only
        /// ever sets it to true.
        /// </summary>
        public bool GeneticTerminato;
        //FINE PARAMETRI AGGIUNTIVI

        public string[] NOMI_OPT_CYVOLIA = {"", "A", "B", "C", "D", "F", "H", "I", "L", "M", "N", "O",
                                             "P", "Q", "R", "S"};

        //--------------idmag+messaggi ottimizer-----------------
        public string[] MSG_PRITENO = { "MSG_LAS_MISS", "MSG_PZ_MISS", "MSG_CHECK_OPT_TWO_SHAPES", "MSG_CHK_ZEROPIECES", "MSG_CHK_PIECES_SMALLER_MINDISTACCO", "MSG_CHECK_OPT_BIG_DIM",
                                       "MSG_CHECK_OPT_BIG_AREA", "MSG_CHECK_OPT_SMALL_DIM", "MSG_NO_SET", "MSG_ERROR", "MSG_WARNING", "MSG_INPUT_ERR","MSG_OPER_ERR"};
        //--------------fine idmag+messaggi ottimizer-----------------

        //DECODIFICA FILE PER TORRE VETRO
        public ArrayList EnableList;
        /// <summary>
        /// Tooltip texts aligned by index with EnableList: entry n describes the enable option at
        /// position n, so the two lists must grow together.
        /// </summary>
        public ArrayList EnableListToolTip;
        public bool SoftwareKeyPresente;


        //**********************************
        //** VARIABILI DI SISTEMA PER PELLATRA 8
        //**********************************
        public bool SingleBlockIter;
        //****************************
        //**  STATUS MACCHINA
        //****************************
        public enum StatoMacchinaEnum
        {
            /// <summary>
            /// Members without explicit values take 0 to 13 in declaration order. StatoOKxFunz and
            /// StatoOkToExit cast the raw RtxWinStatoCnc.Stato straight to this enum, so reordering
            /// or inserting a member changes what each code means.
            /// </summary>
            StatoCncFermo,
            StatoCncCut,
            StatoCncStop,
            StatoCncMov,
            StatoCncHoming,
            StatoCncEmerg,
            StatoCncOff,
            StatoCncDiag,
            StatoCncMan,
            StatoCncBoarderr,
            StatoCncInitializing,
            StatoCncWaitpreop,
            StatoCncReadytocut,
            StatoCncSyncronization,
            // Names other parts read the state under
            Run = StatoCncCut,
            /// <summary>
            /// These aliases share the value of the StatoCnc member they name; for example, Run and
            /// StatoCncCut are both 1. A switch therefore cannot list both as separate case labels,
            /// and ToString on such a value may give either name.
            /// </summary>
            Stop = StatoCncStop,
            Jog = StatoCncMov,
            INIT = StatoCncFermo,
            HOMING = StatoCncHoming,
            CARICO_MANUALE = StatoCncMan,
            mOtware = StatoCncFermo,
            mSoftStop = StatoCncStop,
            // States with no StatoCnc counterpart
            Start = 14,
            /// <summary>
            /// Start is set explicitly to 14, one past StatoCncSyncronization. The members that
            /// follow take 15 up to 27 for ASSERVIMENTO_VISIONE, so none clashes with a StatoCnc
            /// code.
            /// </summary>
            Pause,
            Position,
            GiveCycleStart,
            Recovery,
            CheckOptim,
            Multiprocessing,
            mNo_Tavola,
            BRIDGE_ALIGNMENT,
            CALCOLO_CONTROLLO_VELOCITA,
            UTENSILE,
            MOLA,
            ASSERVIMENTO_CT,
            ASSERVIMENTO_VISIONE,
        };

        /// <summary>
        /// Read from the dxfUnitInch option, default "0", and kept as text.
        /// </summary>
        public string DXF_UNIT_INCH;

        public string ReadThickModePrev;
        public string DriveSerialPort;

        /// <summary>
        /// The order matters. refreshConfigurationBRATATRA loads the DB values first, then the
        /// smart-check mask overrides some of them. The flags set here stay in effect until the
        /// next refreshConfigurationBRATATRA call reloads them from the DB.
        /// </summary>
        public Global(int smartCheck, DBManager dbMan, ENUM_GLOBAL.PROGRAM label, bool HASPkeyPresente)
        {
            // These two assignments do not depend on the database. dbMan is stored before the
            // reload is called because every query in that reload goes through myDBManager.
            FullBackupInCorso = false;
            labelProg = label;
            //settaggio del db
            myDBManager = dbMan;
            CicloFinito = true;
            CicloIniziato = false;
            // Created before the reload and never recreated by it, so alarm lines survive later
            // reloads.
            MessaggiPerLog = new ArrayList(0);
            loadHashLettere();
            // Loads ConfigurazioneScelta and CFGParameters. Everything below that reads a
            // parameter or calls refreshHTandDBValue relies on this having run.
            refreshConfigurationBRATATRA();
            maskSmartCheck = smartCheck;
            standAlone = true;
            UsedPassword = "";
            // Only the ON_LINE bit turns the session from stand-alone to on-line; any other bit
            // leaves standAlone true.
            if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.ON_LINE) != 0)
                standAlone = false;
            VisualizzaInizSt10 = true;
            VisualizzaInizSt11 = true;
            VisualizzaInizSt13 = true;
            // The first default screenshot name is Screenshot1; the counter moves only when a file
            // is actually saved.
            numScrshots = 1;
            // Resets the static block counter, which every other instance shares.
            BlockTotalCounter = 0;
            wrap.OnGeneticProgressEvent += OnGeneticProgressEvent;
            SoftwareKeyPresente = HASPkeyPresente;
            //VERSIONE DEMO TORRE VETRO
            if (SoftwareKeyPresente)
            {
                // This whole block runs only when a software key is present. Without one,
                // VersioneDemo, AbilitaFunzPriteno and the Optional2009 and Accessori bits keep
                // the values the reload read from the DB.
                if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.TORRE_VETRO_DEMO) != 0)
                    VersioneDemo = true;
                else
                    VersioneDemo = false;
                //FUNZIONALITA PRITENO
                if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.COMPLETE_PRITENO_CLIENT) != 0)
                    AbilitaFunzPriteno = true;
                else
                    AbilitaFunzPriteno = false;
                //FUNZIONALITA OPTY-WAY
                OptyWayClientsVisible = 0;
                // Each licence bit adds its own flag. Example: the label and workbench bits give
                // 0x01 | 0x04 = 5, which makes OptyWayClients true below.
                if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.OPTY_WAY_LABEL) != 0)
                    OptyWayClientsVisible |= 0x01;
                if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.OPTY_WAY_PLANNER) != 0)
                    OptyWayClientsVisible |= 0x02;
                if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.OPTY_WAY_WORKBENCH) != 0)
                    OptyWayClientsVisible |= 0x04;
                if (OptyWayClientsVisible > 0)
                    OptyWayClients = true;
                else
                    OptyWayClients = false;
                // Any exception here, such as Int32.Parse on a non-numeric Accessori or
                // Optional2009 value, is caught and nothing is done. The bit updates not yet
                // written are then skipped for this start-up.
                try
                {
                    // Only AbilitaFunzPriteno is written back to the DB here. OptyWayClients and
                    // OptyWayClientsVisible stay in memory only, so CheckInterfacciaDB replaces
                    // them with the DB values on the next reload.
                    if (AbilitaFunzPriteno)
                        refreshHTandDBValue("Interfaccia", "AbilitaFunzPriteno", "1");
                    else
                        refreshHTandDBValue("Interfaccia", "AbilitaFunzPriteno", "0");
                    //FUNZIONE DI MOLAGGIO (FARE CONTROLLO SU MACCHINE NON UNIF)
                    int nAccessori = System.Int32.Parse(UTILITY.GetValueFromHashParameter("Accessori", CFGParameters));
                    // Non-classic machines other than configurations 4, 17 and 20 carry the
                    // grinding bit in both Optional2009 and Accessori. Classic machines and those
                    // three ids update only Accessori. Example: configuration "9" is in
                    // ID_CONFIG_CLASSIC, so it takes the else branch.
                    if (!IsClassicMach(ConfigurazioneScelta) && ConfigurazioneScelta != "4" && ConfigurazioneScelta != "17" && ConfigurazioneScelta != "20")
                    {
                        int nOptional2009 = System.Int32.Parse(UTILITY.GetValueFromHashParameter("Optional2009", CFGParameters));
                        if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.GESTIONE_MOLA) != 0)
                        {
                            // Sets bit 0x2000 in Optional2009 and bit 0x0080 in Accessori.
                            nOptional2009 |= 0x00002000;
                            nAccessori |= 0x0080;
                        }
                        else
                        {
                            // The clear masks keep only bits 0 to 23 of Optional2009 and bits 0 to
                            // 15 of Accessori, minus the grinding bit. Example: 0x00012000 becomes
                            // 0x00010000, and 0x00C0 becomes 0x0040.
                            nOptional2009 &= 0x00FFDFFF;
                            nAccessori &= 0xFF7F;
                        }
                        // Optional2009 is written back only on this branch.
                        refreshHTandDBValue("TheBigOneCfg", "Optional2009", nOptional2009.ToString());
                    }
                    else
                    {
                        if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.GESTIONE_MOLA) != 0)
                            nAccessori |= 0x0080;
                        else
                            nAccessori &= 0xFF7F;
                    }
                    //FUNZIONE MULTIMISURA
                    if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.FUNZIONE_MULTI_MISURA) != 0)
                        nAccessori |= 0x0040;
                    else
                        nAccessori &= 0xFFBF;
                    // ZALREVIA INFO FUNAZIONE AGGIORNAMENTO
                    if ((maskSmartCheck & (int)ENUM_GLOBAL.SMART_CHECK_MASK_VALUES.FUNZIONE_UPGRADE) != 0)
                        nAccessori |= 0x0100;
                    else
                        nAccessori &= 0xFEFF;

                    // One write carries all three Accessori bit changes. Example: starting from 0
                    // with the grinding, multi-measure and upgrade bits all enabled gives 0x0080 |
                    // 0x0040 | 0x0100 = 0x01C0, stored as "448".
                    refreshHTandDBValue("TheBigOneCfg", "Accessori", nAccessori.ToString());
                }
                catch (Exception)
                {
                }
            }
        }

        //SUPPORTO
        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;


        /// <summary>
        /// Fills the unit-suffix table; INCH and INCH3 share the same suffix. Hashtable.Add throws
        /// if a key is listed twice.
        /// </summary>
        private void loadHashLettere()
        {
            lettereUnita = new Hashtable(0);
            lettereUnita.Add(Enumerazioni.MEASURE_UNIT.MM, "mm");
            lettereUnita.Add(Enumerazioni.MEASURE_UNIT.INCH, "inch.");
            lettereUnita.Add(Enumerazioni.MEASURE_UNIT.INCH3, "inch.");
            lettereUnita.Add(Enumerazioni.MEASURE_UNIT.INCH4, "t.inch.");
        }
        ////////////////////////////////////
        //               AREA GLOBALE
        //               FUNZIONI MIE
        ////////////////////////////////////
        // PER BRATATRA

        //RICARICA LA CONFIGURAZIONE SE PRESENTE UN UTENTE LOGGATO (richiamata anche dopo ogni salvataggio analisi macchina)
        public void refreshConfigurationBRATATRA()
        {


            // Runs at construction and whenever the configuration must be reread. It resets
            // session flags, rebuilds the exchange buffers and message queues, and reloads every
            // parameter table for the configuration named in INFO.CURRENT_CONF. It then derives
            // table type, units, document names and classic-machine options, and finishes with
            // CheckInterfacciaDB. A reference taken to any replaced object before this call keeps
            // pointing to the old instance.
            KEY_PRITENO = false;
            // KEY_PRITENO was just set to false, so the previous-value copy always starts at false
            // as well.
            KEY_PRITENO_PREC = KEY_PRITENO;
            // Cleared on each reload, so a pending closing flag does not survive it.
            IN_CHIUSURA = false;

            //ISTANZIAZIONE STRUTTURE
            LastReadThick = new RtxWinLastReadT[2];
            // A new empty reading replaces any automatic thickness reading taken before the
            // reload.
            AutomaticReadThick = new RtxWinLastReadT();
            //utilizzo di test visto che non vi sono parametri di configurazione
            TEST_MODE = true;

            infoDGV = new STRUCTS.STRUCTS_GLOBAL.currInfoDGV();
            infoDGV.indexCut = 0;
            infoDGV.cellAddr = new Point(0, 0);
            infoDGV.cellValue = 0;
            //utilizzo di RTX off per il debug
            RTX_ON = true;

            //Query per selezionare i parametri di configurazione
            CFGParameters = new Hashtable(0);

            //estrazione della configurazione scelta dall'utente
            ConfigurazioneScelta = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE");
            // ConfigurazioneScelta, read from INFO.CURRENT_CONF just above, is placed into this
            // and every later query as a bare number. It must hold a numeric configuration id for
            // these statements to parse.
            RtssBusType = myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' " +
                                                        "AND BCMSPARAM='RtssBusType' AND BCMSCONFIG = " + ConfigurazioneScelta, "BCMSVALUE");
            RtssProgramName = myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' " +
                                                        "AND BCMSPARAM='RtssProgramName' AND BCMSCONFIG = " + ConfigurazioneScelta, "BCMSVALUE");
            GGMacchina = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='GG_MACCHINA'", "INFOVALUE");
            SNPriteno = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='SN_PRITENO'", "INFOVALUE");
            //selezione del path di bratatra
            programPath = Directory.GetCurrentDirectory();
            //RIDIREZIONE PATH NELLA BEK
            if (programPath.Contains("\\MAIN\\bin\\"))
                programPath = programPath.Substring(0, programPath.IndexOf("\\MAIN\\bin\\"));
            //ISTANZIAZIONE ARRAYLIST x coda messaggi
            Message = new ArrayList(0);
            // Both message queues start empty after a reload; codes appended before it and not yet
            // read are discarded.
            MessageRTX = new ArrayList(0);
            MessaggiMENU = "";

            //imposto modo di esecuzione comandi GUI --> DLGFaseStandard
            insertMode = ENUM_GLOBAL.INSERT_MODE.MOD;

            // Replaces the empty table created a few lines up with every PELLATRA row of the
            // configuration, ordered by parameter name. Only from this point do UTILITY lookups on
            // CFGParameters return real values.
            CFGParameters = new Hashtable((System.Collections.IDictionary)this.myDBManager.GetMachineConfiguration("SELECT PELLATRAParam, PELLATRAValue, PELLATRALabel, "
                + "PELLATRARange FROM PELLATRA WHERE BCMSCONFIG = " + ConfigurazioneScelta + " ORDER BY PELLATRAParam"));

            // Only the rows whose PELLATRAFile is InterpolatoreTaglio, as name-to-value pairs; the
            // grinding table below is loaded the same way.
            CFGInterpolatoreTaglio = new Hashtable((System.Collections.IDictionary)this.myDBManager.GetHashParam("SELECT PELLATRAParam, PELLATRAValue FROM PELLATRA WHERE "
                + "PELLATRAConfig = " + ConfigurazioneScelta + " AND PELLATRAFile='InterpolatoreTaglio' ORDER BY PELLATRAParam", "PELLATRAParam", "PELLATRAValue"));
            //carico il dizionario di dati per l'interpolazione della mola
            CFGInterpolatoreMola = new Hashtable((System.Collections.IDictionary)this.myDBManager.GetHashParam("SELECT PELLATRAParam, PELLATRAValue FROM PELLATRA WHERE "
                + "PELLATRAConfig = " + ConfigurazioneScelta + " AND PELLATRAFile='InterpolatoreMola' ORDER BY PELLATRAParam", "PELLATRAParam", "PELLATRAValue"));

            //creazione struttura dati disegno per visualizzazRTX
            paintDll = new Main(CFGParameters);
            // The engine is built from the freshly loaded parameters, and datiT and datiD are
            // taken from it straight away so they match the new configuration.
            datiT = paintDll.GetDatiTaglio();
            datiD = paintDll.GetDatiDisegno();
            //impostazione del blocxco Corrente
            currBlock = 1;

            //impostazione strutture per lo scambio di dati con l'RTSS
            IOState = new RtxWinIoStateT();
            TimersState = new RtxWinTimersT();
            PosUtens = new RtxWinUtensPosT();
            DacAdcState = new RtxWinDacAdcStateT();
            RtxWinAxisData = new RtxWinAxisDataT();
            ShapeScanPos = new RtxWinShapeScanPosT();
            MouseCmdShapeScan = new WinRtxMouseCmdShapeScanT();
            RtxWinSheetMeasures = new RtxWinSheetMeasuresT();
            Thick = new STRUCTS.STRUCTS_GLOBAL.Thick();
            WinRtxVarChange = new WinRtxVarChangeT();
            ForceDac = new WinRtxForceDacT();
            RtxWinRtxStatData = new RtxWinRtxStatDataT();
            RtxWinMemorandum = new RtxWinMemorandumT();
            RtxWinOscilloReady = new RtxWinOscilloReadyT();
            WinRtxOscilloItems = new WinRtxOscilloItemsT();
            // One tag slot per oscilloscope channel, MAXCHAN entries; the elements hold default
            // values until something fills them.
            WinRtxOscilloItems.TagIO = new RtxTagIOT[(int)ENUM_GLOBAL.APLOT_MAX.MAXCHAN];
            //Strutture gestite anche con 101 x visualizzazione dato grezzo
            DatiBusEtn = new RtxWinEtnCardsStatusT();
            DatiBusCanOpen = new RtxWinCanDiagnoDataT();
            ThickPointsOffset = new RtxWinRtxThickPointsT();

            // The language is read before caricaMessaggiSP, which looks up every text with
            // CurrentLanguage and ConfigurazioneScelta.
            CurrentLanguage = UTILITY.GetValueFromHashParameter("Lingua", CFGParameters);
            caricaMessaggiSP();
            //FIRST CONTROL DERIVATED LANGUAGE MANAGEMENT
            if ((SubLanguage = UTILITY.GetValueFromHashParameter("LinguaDerivata", CFGParameters)) == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU XX - NON DERIVATA
                // When LinguaDerivata is missing, a row with "xx" is inserted for this
                // configuration and SubLanguage is set to match. CFGParameters itself is not
                // updated, so LinguaDerivata still reports not found there until the next reload.
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'LinguaDerivata', 'xx', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                SubLanguage = "xx";
            }

            TipoTav = UTILITY.GetValueFromHashParameter("TipoTavolo", CFGParameters);
            // Convert.ToInt32 throws here if PLCGIconfig is stored as non-numeric text, and
            // nothing in the reload catches it.
            PLCGIconfig = System.Convert.ToInt32(UTILITY.GetValueFromHashParameter("PLCGIconfig", CFGParameters));
            // Any failure while deriving the table flags is caught and ignored, leaving isLMTTable
            // and isUnifTable as they were.
            try
            {
                string TipoMola = UTILITY.GetValueFromHashParameter("grindToolType", CFGParameters);
                if (TipoTav != Convert.ToString((Int16)Enumerazioni.ENUM_PLC.TYPE_TABLE.UNIF))
                {
                    int nAccessori = 0;
                    Int32.TryParse(UTILITY.GetValueFromHashParameter("Accessori", CFGParameters), out nAccessori);
                    // TryParse leaves nAccessori at 0 on bad text, which reads as no LAST_MOLA
                    // bit. A grindToolType of "2" rules out LMT whatever the bit says.
                    if ((nAccessori & (int)ENUM_GLOBAL.OPTIONAL_MASK.LAST_MOLA) != 0 && TipoMola != "2")
                        isLMTTable = true;
                    else
                        isLMTTable = false;
                    isUnifTable = false;
                }
                else
                {
                    int nOptional2009 = 0;
                    Int32.TryParse(UTILITY.GetValueFromHashParameter("Optional2009", CFGParameters), out nOptional2009);
                    if ((nOptional2009 & (int)ENUM_GLOBAL.OPTIONAL_MASK_UNIF.LAST_MOLA) != 0 && TipoMola != "2")
                        isLMTTable = true;
                    else
                        isLMTTable = false;

                    isUnifTable = true;
                }
            }
            catch (Exception e)
            {
                string t1 = e.ToString();
            }

            // TestCiclo is on only when hostCom holds the TEST_TABLE machine code as a decimal
            // string.
            if (UTILITY.GetValueFromHashParameter("hostCom", CFGParameters) == ((Int16)ENUM_GLOBAL.TIPOMACCHINA.TEST_TABLE).ToString())
                TestCiclo = true;
            else
                TestCiclo = false;

            //imposto l'unità di misura usata
            try
            {
                // TIPO_VIS selects the unit label through UTILITY.VisUM; when it cannot be
                // converted, the label falls back to mm.
                unitaMisura = UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)));
            }
            catch
            {
                unitaMisura = "mm";
            }

            // An empty CFG_MACH_FUNCT value, or any value other than the one edition string, means
            // not demo. The constructor may override the flag afterwards from the smart-check
            // mask.
            string TipoTavolo = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CFG_MACH_FUNCT'", "INFOVALUE");
            if (string.IsNullOrEmpty(TipoTavolo))
            {
                VersioneDemo = false;
            }
            else
            {
                if (TipoTavolo == "2009Edition")
                    VersioneDemo = true;
                else
                    VersioneDemo = false;
            }
            
            // True only when INFO.PRITENO holds exactly "OK"; the comparison is case-sensitive, so
            // "ok" counts as false.
            string Priteno = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='PRITENO'", "INFOVALUE");
            if (string.IsNullOrEmpty(Priteno))
            {
                VersionePRITENO = false;
            }
            else
            {
                if (Priteno == "OK")
                    VersionePRITENO = true;
                else
                    VersionePRITENO = false;
            }
            // Each missing document parameter gets a default row inserted for this configuration
            // and a default in the field. CFGParameters keeps reporting it as not found until the
            // next reload reads the new row. The same pattern repeats for the five parameters
            // below.
            ManualFileName = UTILITY.GetValueFromHashParameter("ManualFileName", CFGParameters);
            if (ManualFileName == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU BCMSV-SW 
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'ManualFileName', 'BCMSV-SW-', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                ManualFileName = "BCMSV-SW-";
            }
            ManualVersion = UTILITY.GetValueFromHashParameter("ManualVersion", CFGParameters);
            if (ManualVersion == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU _0 + .pdf 
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'ManualVersion', '_0.pdf', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                ManualVersion = "_0";
            }
            UserManualFileName = UTILITY.GetValueFromHashParameter("UserManualFileName", CFGParameters);
            if (UserManualFileName == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU ZALREVIA-UM
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'UserManualFileName', 'ZALREVIA-UM-', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                UserManualFileName = "ZALREVIA-UM-";
            }
            UserManualVersion = UTILITY.GetValueFromHashParameter("UserManualVersion", CFGParameters);
            if (UserManualVersion == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU _0 + .pdf 
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'UserManualVersion', '_0.pdf', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                UserManualVersion = "_0";
            }
            SparePartsFileName = UTILITY.GetValueFromHashParameter("SparePartsFileName", CFGParameters);
            if (SparePartsFileName == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU ZALREVIA-R
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'SparePartsFileName', 'ZALREVIA-R', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                SparePartsFileName = "ZALREVIA-R";
            }
            SparePartsVersion = UTILITY.GetValueFromHashParameter("SparePartsVersion", CFGParameters);
            if (SparePartsVersion == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU _0 + .pdf 
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'SparePartsVersion', '_0.pdf', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                SparePartsVersion = "_0";
            }
            ManualAdobeReader = UTILITY.GetValueFromHashParameter("ManualAdobeReader", CFGParameters);
            if (ManualAdobeReader == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {        //PARAMETRO INSERITO IN PELLATRA ED IMPOSTATO SU AcroRd32.exe 
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'ManualAdobeReader', 'AcroRd32.exe', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                ManualAdobeReader = "AcroRd32.exe";
            }
            // UNIF tables take the opposite-zero flag from the ZERO_OPPOSITIO bit of Optional2009.
            // Int32.Parse throws if that value is not numeric, and the exception leaves the
            // reload.
            if ((TipoTav == Convert.ToString((Int16)Enumerazioni.ENUM_PLC.TYPE_TABLE.UNIF))
                && ((System.Int32.Parse(UTILITY.GetValueFromHashParameter("Optional2009", CFGParameters)) & (int)ENUM_GLOBAL.OPTIONAL_MASK_UNIF.ZERO_OPPOSITIO) != 0))
                //AGGIUNTO PARAMETRO ZERO OPPOSTO (PARAMETRO 6 BIT VALORE "8")
                Unif0LastraOpp = true;
            else
                Unif0LastraOpp = false;
            // For classic machines, Quadrante decides both flags and overrides the UNIF result
            // above: "2" gives true, anything else false.
            if (IsClassicMach(ConfigurazioneScelta))
            {
                if (UTILITY.GetValueFromHashParameter("Quadrante", CFGParameters) == "2")
                { //CLASSIC 2 QUADRANTE 0 SOTTO
                    Unif0LastraOpp = true;
                    ClassicSecQuad = true;
                }
                else
                {
                    Unif0LastraOpp = false;
                    ClassicSecQuad = false;
                }
            }
            // Reads or creates every Interfaccia option. It runs after CFGParameters is loaded
            // because each option is looked up there first.
            CheckInterfacciaDB();
            // Names of the enable options, kept in a set order that EnableListToolTip mirrors;
            // each list holds 13 entries.
            EnableList = new ArrayList(0);
            EnableList.Add("EnableShapesCorrection");
            EnableList.Add("DisableSquareInSimulatedMode");
            EnableList.Add("DisableLateralSquare");
            EnableList.Add("EnableEndCutAdvance");
            EnableList.Add("EnableReadyToStartOption");
            EnableList.Add("EnableCutGrindDivideManagement");
            EnableList.Add("EnableSlowStopForEndUnload");
            EnableList.Add("EnableIncrPressOnLastY");
            EnableList.Add("EnableIncrPressOnFirstX");
            EnableList.Add("EnableIncrPressOnFirstY");
            EnableList.Add("DisableReloadSicVetro");
            EnableList.Add("DisableSearchExitGlass");
            EnableList.Add("EnableSimulatedEndOfCut");

            EnableListToolTip = new ArrayList(0);
            EnableListToolTip.Add("Abilita la correzione delle sagome durante il taglio.(Esegue geometriz. e ordin. degli enti)");
            EnableListToolTip.Add("Se impostato a 1 la macchina non tiene conto dell’ultima squadratura nel ciclo simulato");
            EnableListToolTip.Add("Disattiva la squadratura meccanica laterale.");
            EnableListToolTip.Add("Abilità l’anticipo del fine taglio. Se 1 invia il fine taglio appena terminato ultimo taglio");
            EnableListToolTip.Add("Mantiene gli assi in ‘tiro’ alla fine del ciclo. Si azzera dopo ‘TimeTiroFineCiclo’ ");
            EnableListToolTip.Add("Abilita la gestione separata del taglio / molatura. Se abilitato mola tutto e taglia niente");
            EnableListToolTip.Add("Abilita il test contemporaneo di stop e rallentamento per decretare la fine dello scarico");
            EnableListToolTip.Add("Abilita l’incremento di pressione sull’ultima Y");
            EnableListToolTip.Add("Abilita l’incremento della pressione sulla prima X");
            EnableListToolTip.Add("Abilita l’incremento della pressione sulla prima Y");
            EnableListToolTip.Add("Rende definitiva la scelta sul fare o meno il test della sicurezza vetro in <Parametri 2>");
            EnableListToolTip.Add("Disab. la ricerca dell’uscita vetro durante la squad. elettr. della lastra in mod. speculare");
            EnableListToolTip.Add("Abilita l’invio del segnale di fine taglio anche se la macchina è in modalità simulato");
            //CLASSIC SENZA RALLENTAMENTO
            if (IsClassicMach(ConfigurazioneScelta) && UTILITY.GetValueFromHashParameter("ClassicSenzaRallentamento", CFGParameters) == "1")
            {
                // Only for classic machines with ClassicSenzaRallentamento = "1" and an existing
                // pressioneSpurgo. The upper bound of the range is the text after %, with the
                // closing bracket stripped. Example: range "[0 % 10]" gives "10]" and then "10",
                // which is above 2, so the range is narrowed to "0 % 2" in PELLATRA and in memory.
                if (UTILITY.GetValueFromHashParameter("pressioneSpurgo", CFGParameters) != Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
                { //se esiste il parametro pressione di spurgo
                    string range = UTILITY.GetRangeFromHashParameter("pressioneSpurgo", CFGParameters);
                    // This default bound is used when the range has no % separator, so such a
                    // range is always narrowed.
                    string massimo = "10"; //massimo di default
                    if (range.Contains("%"))
                    {
                        massimo = range.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        massimo = massimo.Replace("]", "");
                        massimo = massimo.Replace(".", ",");
                    }
                    if (Double.Parse(massimo) > 2)
                    {
                        string QUpdate = "UPDATE PELLATRA" +
                                         " SET PELLATRARange = '0 % 2'" +
                                         " WHERE PELLATRAConfig = " + ConfigurazioneScelta +
                                         " AND PELLATRAFile = 'TheBigOneCfg' AND PELLATRAParam = 'pressioneSpurgo'";

                        myDBManager.executeQuery(QUpdate);
                        // The range sits at index 2 of the entry list. It is removed and the new
                        // text inserted at the same index, so the other fields keep their
                        // positions.
                        if (CFGParameters["pressioneSpurgo"] != null)
                        {
                            ((ArrayList)CFGParameters["pressioneSpurgo"]).RemoveAt(2);
                            ((ArrayList)CFGParameters["pressioneSpurgo"]).Insert(2, "0 % 2");
                        }
                    }
                }
            }
            // Each reload also clears the backup-restore and cycle-debug flags and the task
            // number.
            ExecBackupRestore = false;
            //CHIAMATA ROUTINES PER IL CAMPO DEL DB
            ModCharSet("RDB$8");
            TaskNumber = 0;
            // Database maintenance that runs on every reload. ModCharSet and ModifTipoCampo change
            // the schema only when their check on RDB$FIELDS matches.
            ModifTipoCampo("THICKCUTTOOL", "THICK", "FLOAT", "RDB$44");
            DebugCiclo = false;
        }

        ////////////////////////////////////
        //               AREA GLOBALE
        //               FINE FUNZIONI MIE
        ////////////////////////////////////

        ///////////////////////////////////
        //      FUNZIONE CONTROLLO DB
        //      E SCRITTURA CONFIGURAZIONE INIZIALE
        ///////////////////////////////////
        private void CheckInterfacciaDB()
        {
            // Reads each interface option from CFGParameters through CheckDBProcessaVariabile,
            // which inserts the default row when the option is missing, and copies it to a field.
            // Flags become true for any value other than "0". Numbers go through Convert, which
            // throws on non-numeric text and aborts the rest of the reload.
            string QInsert = "";
            //INTERFACCIA DI TRONCATURA
            DualLineAttesaRisposta = CheckDBProcessaVariabile("Interfaccia", "TroncAttesaRisposta", "0", CFGParameters) != "0";
            // Reset on every reload.
            DualLinePrimaVolta = false;
            // Dual-line settings are read only when GestCarScar selects that interface; otherwise
            // their rows are neither read nor created.
            if (UTILITY.GetValueFromHashParameter("GestCarScar", CFGParameters) == Convert.ToString((Int16)ENUM_GLOBAL.ENUM_INTERFACE_TYPE.PARAM_DL))
            {
                DualLine = true;
                DualLineTipoTrasm = CheckDBProcessaVariabile("Interfaccia", "TroncEveMode", "2", CFGParameters);
                DualLineOutPath = CheckDBProcessaVariabile("Interfaccia", "TroncEveOutPath", programPath + "\\SCAMBIO", CFGParameters);
                DualLineOutFileName = CheckDBProcessaVariabile("Interfaccia", "TroncEveOutFileName", "grindcut.dat", CFGParameters);
                TroncModeTx = CheckDBProcessaVariabile("Interfaccia", "TroncEveModeComTx", "1", CFGParameters);
                DualLineSpecialCycle = CheckDBProcessaVariabile("Interfaccia", "TroncEveSpecCycle", "0", CFGParameters);
                // A nonzero special-cycle value is always forced back to "0" in memory and in
                // PELLATRA, so this option cannot stay on across a reload.
                if (DualLineSpecialCycle != "0")
                {
                    DualLineSpecialCycle = "0";
                    refreshHTandDBValue("Interfaccia", "TroncEveSpecCycle", DualLineSpecialCycle);
                }
                DualLineInFileName = CheckDBProcessaVariabile("Interfaccia", "TroncEveInFileName", "lamiline.dat", CFGParameters);
                DualLineFileNameEndPosX = CheckDBProcessaVariabile("Interfaccia", "TroncEveEndPosFileName", "possheet.txt", CFGParameters);
            }
            else
            {
                // Placeholder values. DualLineInFileName is not set on this branch and keeps its
                // previous value, unless TroncAutomPLC overrides it below.
                DualLine = false;
                DualLineTipoTrasm = "2";
                DualLineOutPath = "xxx";
                DualLineOutFileName = "xxx";
                DualLineFileNameEndPosX = "xxx";
            }
            //CUTVIEWER MODE
            CutViewerMode = int.Parse(CheckDBProcessaVariabile("Interfaccia", "CutViewerMode", "1", CFGParameters));
            CutViewerPathOpt = CheckDBProcessaVariabile("Interfaccia", "CutViewerPathOpt", programPath + "\\ScambioCV", CFGParameters);
            CutViewerPathDat = CheckDBProcessaVariabile("Interfaccia", "CutViewerPathDat", programPath + "\\ScambioCV\\DAT", CFGParameters);
            CutViewerSyncFileName = CheckDBProcessaVariabile("Interfaccia", "CutViewerSyncFileName", "CVsync.dat", CFGParameters);
            //TRONCATURA AUTOMATICA CON PLC
            TroncAutomPLC = CheckDBProcessaVariabile("Interfaccia", "TroncAutomPLC", "0", CFGParameters) != "0";
            TroncOutPath = CheckDBProcessaVariabile("Interfaccia", "TroncOutPath", programPath + "\\SCAMBIO", CFGParameters);
            TroncOutFileName = CheckDBProcessaVariabile("Interfaccia", "TroncOutFileName", "cut.dat", CFGParameters);
            if (TroncAutomPLC)
            {
                // With automatic PLC cut-off, the dual-line file names and output path follow the
                // cut-off ones, whichever branch ran above.
                DualLineInFileName = TroncOutFileName;
                DualLineOutFileName = TroncOutFileName;
                DualLineOutPath = TroncOutPath;
            }
            // Read again for all machines, so TroncModeTx is set even when the dual-line branch
            // did not run.
            TroncModeTx = CheckDBProcessaVariabile("Interfaccia", "TroncEveModeComTx", "1", CFGParameters);
            // When CFG_TIPOTRONC is missing, a row with the CLASSIC_3600_PLC code is inserted. The
            // in-memory table is not updated, so the value becomes visible only after the next
            // reload.
            if (UTILITY.GetValueFromHashParameter("CFG_TIPOTRONC", CFGParameters) == ((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND).ToString())
            {
                QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('Interfaccia', 'CFG_TIPOTRONC', '" + ((Int16)ENUM_GLOBAL.TIPOTRONC_MAX.CLASSIC_3600_PLC).ToString() + "', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
            }
            //LUNGHEZZA NOME SAGOMA
            LungNomeSag = Convert.ToInt16(CheckDBProcessaVariabile("Interfaccia", "LungNomeSag", "8", CFGParameters));
            //LUNGHEZZA NOME FILE
            LungNomeFile = Convert.ToInt16(CheckDBProcessaVariabile("Interfaccia", "LungNomeFile", "30", CFGParameters));
            //NOME RIFILO DEFINITO (USATO QUANDO PRITENO ABILITATO ED ATTIVATO RIFILO DA FWT)
            PritenoRifiloDef = CheckDBProcessaVariabile("Interfaccia", "PritenoRifiloDef", "10", CFGParameters);
            //
            //INSERIMENTO NUOVO STATO OPC x PROSEGUIRE CON IL CICLO IN CASO DI CADUTA CONNESSIONE
            OPCSrvConnecStatus = true;
            //IMPOSTAZIONI WRITEOPC E READOPC
            OPCScambioDati = CheckDBProcessaVariabile("Interfaccia", "OPCScambioDati", "0", CFGParameters) != "0";
            // OPC options each get a default row on first run. The DB codes, lengths and read
            // interval are kept as strings and converted only where they are used.
            OPCFunzLocale = CheckDBProcessaVariabile("Interfaccia", "OPCFunzLocale", "0", CFGParameters) != "0";
            OPCServerName = CheckDBProcessaVariabile("Interfaccia", "OPCServerName", "OPC.SimaticNET.1", CFGParameters);
            OPCGroupName = CheckDBProcessaVariabile("Interfaccia", "OPCGroupName", "BRATATRA-Group", CFGParameters);
            OPCDBcodeW = CheckDBProcessaVariabile("Interfaccia", "OPCDBcodeW", "\\\\S7:\\tLINE\\tobjects\\tDB\\tDB692", CFGParameters);
            OPCDBcodeR = CheckDBProcessaVariabile("Interfaccia", "OPCDBcodeR", "\\\\S7:\\tLINE\\tobjects\\tDB\\tDB691", CFGParameters);
            OPCDBcodeS = CheckDBProcessaVariabile("Interfaccia", "OPCDBcodeS", "\\\\S7:\\tLINE\\tobjects\\tDB\\tDB693", CFGParameters);
            OPCDBLengthW = CheckDBProcessaVariabile("Interfaccia", "OPCDBLengthW", "55", CFGParameters);
            OPCDBLengthR = CheckDBProcessaVariabile("Interfaccia", "OPCDBLengthR", "55", CFGParameters);
            OPCDBLengthS = CheckDBProcessaVariabile("Interfaccia", "OPCDBLengthS", "55", CFGParameters);
            OPCOptFileName = CheckDBProcessaVariabile("Interfaccia", "OPCOptFileName", "PlcToPellatra.opt", CFGParameters);
            OPCReadInterval = CheckDBProcessaVariabile("Interfaccia", "OPCReadInterval", "1000", CFGParameters);
            OPCThickFromPlc = 0;
            OPCFunzLocaleAllAvvio = CheckDBProcessaVariabile("Interfaccia", "OPCFunzLocaleAllAvvio", "1", CFGParameters) != "0";
            // Convert.ToInt16 limits the retry interval to the Int16 range; the default is 300.
            OPCPLCdRetryInterval = System.Convert.ToInt16(CheckDBProcessaVariabile("Interfaccia", "OPCPLCdRetryInterval", "300", CFGParameters));
            // The per-session OPC counters and command flags are reset on each reload: execute-cut
            // on, no-schema and reset-cut off.
            ConsDiTestaPrec = 0;
            OPCd_XPrimRx = 0;
            OPCd_YPrimRx = 0;
            OPCEseguiTaglio = true;
            OPCNoSchemaTaglio = false;
            OPCAzzeraTaglio = false;
            //OPC 140 e 141 recupero ultimo stato tagli abilitati
            OPCTagliAbilitati = System.Convert.ToInt16(CheckDBProcessaVariabile("Interfaccia", "OPCPLCTagliAbilitati", "0", CFGParameters));
            // The buffer length follows OPCDBLengthR, so changing that parameter resizes the read
            // buffer at the next reload.
            OPCDatiDBRead = new int[System.Convert.ToInt32(OPCDBLengthR)];
            OPCErroreMaccPrec = 0;
            //*****************************************
            //GESTIONE TIPO DI COLLETTORE
            TipoCaricoDaCoCP = CheckDBProcessaVariabile("Interfaccia", "TipoCaricoDaCoCP", "0", CFGParameters);
            // Collector and loader exchange paths default to folders under programPath. The line
            // id and line count below go through Convert.ToInt32, with default 2 for both.
            CoCPOutPath = CheckDBProcessaVariabile("Interfaccia", "CoCPOutPath", programPath + "\\SCAMBIO", CFGParameters);
            CoCPOutFileName = CheckDBProcessaVariabile("Interfaccia", "CoCPOutFileName", "L1.dat", CFGParameters);
            //
            CoCPLoaderMenuOutPath = CheckDBProcessaVariabile("Interfaccia", "CoCPLoaderMenuOutputPath", programPath + "\\SCAMBIO", CFGParameters);
            CoCPLoaderMenuOutFileName = CheckDBProcessaVariabile("Interfaccia", "CoCPLoaderCycleFileName", "Ciclo.dat", CFGParameters);
            //
            CoCPLamilineOutPath = CheckDBProcessaVariabile("Interfaccia", "CoCPLamilineOutputPath", programPath + "\\SCAMBIO", CFGParameters);
            CoCPRackDataFileName = CheckDBProcessaVariabile("Interfaccia", "CoCPRackDataFileName", "Magaz.dat", CFGParameters);
            CoCPBCSLineId = System.Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "CoCPBCSLineId", "2", CFGParameters));
            CoCPBCSNumOfLines = System.Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "CoCPBCSNumOfLines", "2", CFGParameters));
            CoCPToLoaderDataFileName = CheckDBProcessaVariabile("Interfaccia", "CoCPToLoaderDataFileName", "CicloL.dat", CFGParameters);
            //
            // codice creato x la gestione del rodaggio della lamina
            RodaggioTempOre = System.Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "RodaggioTempOre", "14", CFGParameters));
            // The running-in timer restarts at every reload, with selection off.
            RodaggioTempInizio = System.DateTime.Now;
            RodaggioTempSelez = false;
            //
            //PATH FILE DA COMUNICARE AL PC PER INVIO FILE
            PlcFileFolder = "PLC";
            //
            DataUltimaTraduzCompleta = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='DATA_FULL_TRANSLATION'",
                                    "INFOVALUE");
            // These three constants are written into INFO on every reload. A missing row is
            // inserted and a different value is replaced, so the stored values always end up equal
            // to them.
            string DataRelease = "07/04/2010";
            string UltRilascioLang = "THAILANDIA";
            string DataRilascioLang = "25/10/2010";
            if (string.IsNullOrEmpty(DataUltimaTraduzCompleta))
            {
                QInsert = "INSERT INTO INFO (INFOPARAM, INFOVALUE)";
                QInsert = QInsert + " VALUES ('DATA_FULL_TRANSLATION', '" + DataRelease + "')";
                myDBManager.executeQuery(QInsert);
            }
            else
            {
                if (DataUltimaTraduzCompleta != DataRelease)
                {
                    QInsert = "UPDATE INFO SET INFOVALUE = '" + DataRelease + "' WHERE INFOPARAM = 'DATA_FULL_TRANSLATION'";
                    myDBManager.executeQuery(QInsert);
                    DataUltimaTraduzCompleta = DataRelease;
                }
            }

            // Same insert-or-replace pattern as above, for the name of the last updated language.
            UltimaLinguaAgg = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='LAST_UPD_LANG'",
                                    "INFOVALUE");
            if (string.IsNullOrEmpty(UltimaLinguaAgg))
            {
                QInsert = "INSERT INTO INFO (INFOPARAM, INFOVALUE)";
                QInsert = QInsert + " VALUES ('LAST_UPD_LANG', '" + UltRilascioLang + "')";
                myDBManager.executeQuery(QInsert);
            }
            else
            {
                if (UltimaLinguaAgg != UltRilascioLang)
                {
                    QInsert = "UPDATE INFO SET INFOVALUE = '" + UltRilascioLang + "' WHERE INFOPARAM = 'LAST_UPD_LANG'";
                    myDBManager.executeQuery(QInsert);
                    UltimaLinguaAgg = UltRilascioLang;
                }
            }

            // Same insert-or-replace pattern for the language update stamp.
            DataUltimaLinguaAgg = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='DATA_LAST_UPD_LANG'",
                                    "INFOVALUE");
            if (string.IsNullOrEmpty(DataUltimaLinguaAgg))
            {
                QInsert = "INSERT INTO INFO (INFOPARAM, INFOVALUE)";
                QInsert = QInsert + " VALUES ('DATA_LAST_UPD_LANG', '" + DataRilascioLang + "')";
                myDBManager.executeQuery(QInsert);
            }
            else
            {
                if (DataUltimaLinguaAgg != DataRilascioLang)
                {
                    QInsert = "UPDATE INFO SET INFOVALUE = '" + DataRilascioLang + "' WHERE " +
                              " INFOPARAM = 'DATA_LAST_UPD_LANG'";
                    myDBManager.executeQuery(QInsert);
                    DataUltimaLinguaAgg = DataRilascioLang;
                }
            }
            // The flags below follow the same rule: a default row is inserted when missing, then
            // any value other than "0" means true.
            SpessVetroInMM = CheckDBProcessaVariabile("Interfaccia", "SpessVetroInMM", "0", CFGParameters) != "0";
            //
            OptyWayClients = CheckDBProcessaVariabile("Interfaccia", "OptyWayClients", "0", CFGParameters) != "0";
            // Convert.ToInt32 throws on a non-numeric OptyWayClientsVisible.
            OptyWayClientsVisible = Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "OptyWayClientsVisible", "0", CFGParameters));
            OptyWayClientsDir = CheckDBProcessaVariabile("Interfaccia", "OptyWayClientsDir", programPath + "\\Opty-Way_Clients", CFGParameters);
            //
            //SAVE THIKKNESS VALUE IN OPT FILE
            saveFileThick = CheckDBProcessaVariabile("Interfaccia", "saveFileThick", "1", CFGParameters) != "0";
            //LANNEDEX
            FunzLannedexSelez = CheckDBProcessaVariabile("Interfaccia", "LannedexFunctions", "0", CFGParameters) != "0";
            GlavConvBat = CheckDBProcessaVariabile("Interfaccia", "GlavConvBat", "Lannedexconverter.bat", CFGParameters);
            GlavSourcePath = CheckDBProcessaVariabile("Interfaccia", "GlavSourcePath", programPath + "\\SCAMBIO", CFGParameters);
            // PC 129 CLASSIC CHE NON INVIANO I CODICI
            GlavConvForOldMach = CheckDBProcessaVariabile("Interfaccia", "GlavConvForOldMach", "0", CFGParameters);
            //
            OPCUsaTimerLettura = CheckDBProcessaVariabile("Interfaccia", "OPCUsaTimerLetturaPLC", "1", CFGParameters) != "0";
            OPCWritingToPlc = false;
            OPCPLCNoRetry = CheckDBProcessaVariabile("Interfaccia", "OPCPLCNoRetry", "1", CFGParameters) != "0";
            OPCForcedReading = false;
            //
            PLCDirectAccess = CheckDBProcessaVariabile("Interfaccia", "PLCDirectAccess", "1", CFGParameters) != "0";
            // PLC direct-access settings. The DB block codes default to 691, 692 and 693 for read,
            // write and status.
            PLCIPAddress = CheckDBProcessaVariabile("Interfaccia", "PLCIPAddress", "203.0.113.50", CFGParameters);
            PLCRackNumb = CheckDBProcessaVariabile("Interfaccia", "PLCRackNumb", "0", CFGParameters);
            PLCSlotNumb = CheckDBProcessaVariabile("Interfaccia", "PLCSlotNumb", "2", CFGParameters);
            PLCDBReadCode = CheckDBProcessaVariabile("Interfaccia", "PLCDBReadCode", "691", CFGParameters);
            PLCDBWriteCode = CheckDBProcessaVariabile("Interfaccia", "PLCDBWriteCode", "692", CFGParameters);
            PLCDBStatusCode = CheckDBProcessaVariabile("Interfaccia", "PLCDBStatusCode", "693", CFGParameters);
            // The read and write retry counters restart at 0 on each reload.
            PLCReadingNumRetry = 0;
            PLCWritingNumRetry = 0;
            PLCMaxNumRetry = System.Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "PLCMaxNumRetry", "3", CFGParameters));
            //LABEL
            OptyLabelTmpXml = CheckDBProcessaVariabile("Interfaccia", "OptyLabelTmpXml", "LabelTmp.xml", CFGParameters);
            OptyLabelTmp1Xml = CheckDBProcessaVariabile("Interfaccia", "OptyLabelTmp1Xml", "LabelTmp1.xml", CFGParameters);
            OptyLabelType = CheckDBProcessaVariabile("Interfaccia", "OptyLabelType", "Standard.lab", CFGParameters);
            OptyPrinterName = CheckDBProcessaVariabile("Interfaccia", "OptyPrinterName", "PDF995", CFGParameters);
            OptyProgramName = CheckDBProcessaVariabile("Interfaccia", "OptyProgramName", "LabelWay.exe", CFGParameters);
            OptyDirName = CheckDBProcessaVariabile("Interfaccia", "OptyDirName", "Opty-Way_Clients", CFGParameters);
            OptyLabelDirectPrint = CheckDBProcessaVariabile("Interfaccia", "OptyLabelDirectPrint", "1", CFGParameters) != "0";
            OptyLabelOrdineCliente = CheckDBProcessaVariabile("Interfaccia", "OptyLabelOrdineCliente", "1", CFGParameters) != "0";

            //PARAMETRI DI FUNZIONAMENTO SHARED MEMORY
            SMipAddress = CheckDBProcessaVariabile("Interfaccia", "SMipAddress", "10.0.2.60", CFGParameters);
            // Shared-memory options; SMProdPart is reset to false on each reload.
            SMipPort = CheckDBProcessaVariabile("Interfaccia", "SMipPort", "13100", CFGParameters);
            SMPathScambio = CheckDBProcessaVariabile("Interfaccia", "SMPathScambio", programPath + "\\SCAMBIO", CFGParameters);
            SMProdPart = false;
            SMRemoto = CheckDBProcessaVariabile("Interfaccia", "SMRemoto", "1", CFGParameters) != "0";
            // pathOPT is the folder where VisualizzaFileOpt looks for schema files.
            pathOPT = CheckDBProcessaVariabile("Interfaccia", "pathOpt", programPath + "\\opt", CFGParameters);

            //JOB MANAGER
            RemoteProgramming = CheckDBProcessaVariabile("Interfaccia", "RemoteProgramming", "0", CFGParameters) != "0";
            OpzioniJM = CheckDBProcessaVariabile("Interfaccia", "OpzioniJM", "0", CFGParameters);
            pathOptJM = CheckDBProcessaVariabile("Interfaccia", "pathOptJM", programPath + "\\scambio\\opt", CFGParameters);
            pathDatJM = CheckDBProcessaVariabile("Interfaccia", "pathDatJM", programPath + "\\scambio\\opt", CFGParameters);
            OptExtJM = CheckDBProcessaVariabile("Interfaccia", "OptExtJM", "opt", CFGParameters);
            MaxOptFilesJM = CheckDBProcessaVariabile("Interfaccia", "MaxOptFilesJM", "3", CFGParameters);
            // UltimoOptTagliato is cleared on every reload.
            UltimoOptTagliato = "";
            //Memorizza il path dei dat
            pathDAT = CheckDBProcessaVariabile("Interfaccia", "pathDat", programPath + "\\dat", CFGParameters);

            //PARAMETRI PER LA GESTIONE MAGAZZINO
            NOFloppy = CheckDBProcessaVariabile("Interfaccia", "NOFloppy", "1", CFGParameters) != "0";
            AbilitaStatoDat = CheckDBProcessaVariabile("Interfaccia", "AbilitaStatoDat", "0", CFGParameters) != "0";
            CartellaStatoDat = CheckDBProcessaVariabile("Interfaccia", "CartellaStatoDat", programPath + "\\SCAMBIO", CFGParameters);
            // Default stock-state lines are plain comma-separated text, stored and returned as
            // strings.
            SecondaRigaStatoDat = CheckDBProcessaVariabile("Interfaccia", "SecondaRigaStatoDat", "1, 0, 0, 0, 1, 0, 0, 0, 0, 1500", CFGParameters);
            PrimaRigaSecMetaStatoDat = CheckDBProcessaVariabile("Interfaccia", "PrimaRigaSecMetaStatoDat", ", 1, 0", CFGParameters);
            // The default is an empty string, so a missing row is inserted with an empty value.
            TerzaRigaStatoDat = CheckDBProcessaVariabile("Interfaccia", "TerzaRigaStatoDat", "", CFGParameters);
            AbilitaGestMag = CheckDBProcessaVariabile("Interfaccia", "AbilitaGestMag", "0", CFGParameters) != "0";
            //FUNZIONALITA PRITENO
            AbilitaFunzPriteno = CheckDBProcessaVariabile("Interfaccia", "AbilitaFunzPriteno", "1", CFGParameters) != "0";
            //Numero di tentativi corrente
            NumTentativi = System.Convert.ToInt32(CheckDBProcessaVariabile("Interfaccia", "NumTentativi", "5", CFGParameters));
            // The OPC cut-from-file flag, the OPC head value and the cycle time are reset on each
            // reload.
            OPCTaglioDaFile = false;
            OPCSiemensHead = 0;
            PLCStatoCinghie = (int)ENUM_GLOBAL.PLCSTATO_CINGHIE.STOPPED;
            PLCStatoSistemaTaglio = (int)ENUM_GLOBAL.STATO_SISTEMA_TAGLIO.IN_GIRO;
            PLCTempoCiclo = 0;

            // Empty defaults: with no saved first schema, VisualizzaFileOpt treats the next
            // CLASSICA request as the first one.
            PrimoOPT = CheckDBProcessaVariabile("Interfaccia", "PLCPrimoOPT", "", CFGParameters);
            SecondoOPT = CheckDBProcessaVariabile("Interfaccia", "PLCSecondoOPT", "", CFGParameters);
            SingleBlockIter = CheckDBProcessaVariabile("Interfaccia", "RipSingBlocco", "0", CFGParameters) != "0";
            DXF_UNIT_INCH = CheckDBProcessaVariabile("Interfaccia", "dxfUnitInch", "0", CFGParameters);
            ReadThickModePrev = CheckDBProcessaVariabile("Interfaccia", "ReadThickModePrev", "0", CFGParameters);
            DriveSerialPort = CheckDBProcessaVariabile("Interfaccia", "DriveSerialPort", "1", CFGParameters);
            // Only ensures that the lastThickNamePrev row exists; the value is not kept in a
            // field.
            CheckDBProcessaVariabile("Interfaccia", "lastThickNamePrev", "0", CFGParameters);

        }

        //RADDOPPIA GLI APICI PER L'USO DEL VALORE IN UNA QUERY
        private static string TestoPerQuery(object valore)
        {
            // Escapes a value for a quoted SQL literal by doubling single quotes, so it's becomes
            // it''s. Null becomes an empty string, and a non-string value goes through its
            // ToString.
            if (valore == null)
                return "";
            return valore.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns the stored value of VarName. On first use it inserts a PELLATRA row (VarFile,
        /// VarName, VarDefValue) for the current configuration, adds the default to the table and
        /// returns it. An existing value is never overwritten: without a LungNomeSag row the first
        /// call stores and returns "8", and later calls return whatever was saved.
        /// </summary>
        string CheckDBProcessaVariabile(string VarFile, string VarName, string VarDefValue, Hashtable Collection)
        {
            string VarValue = UTILITY.GetValueFromHashParameter(VarName, Collection);
            // The missing-parameter mark is the PAR_NOT_FOUND code converted to a decimal string.
            if (VarValue == Convert.ToString((Int16)ENUM_GLOBAL.NR_DIGITS_TO_CONTROL.PAR_NOT_FOUND))
            {
                string QInsert = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QInsert = QInsert + " VALUES ('" + TestoPerQuery(VarFile) + "', '" + TestoPerQuery(VarName) + "', '" + TestoPerQuery(VarDefValue) + "', " + ConfigurazioneScelta + ")";
                myDBManager.executeQuery(QInsert);
                VarValue = VarDefValue;
                // Keeps the table in line with the new row, so later lookups in the same reload
                // find the value.
                UTILITY.SetValueToHashParameters(VarName, VarDefValue, ref Collection);
            }
            return VarValue;
        }

        /// <summary>
        /// Reloads CFGParameters without ORDER BY and rebuilds paintDll, datiT and datiD from it.
        /// The fields derived by refreshConfigurationBRATATRA and CheckInterfacciaDB keep their
        /// earlier values.
        /// </summary>
        public void refreshCFGParameters()
        {
            CFGParameters = new Hashtable((System.Collections.IDictionary)this.myDBManager.GetMachineConfiguration("SELECT PELLATRAParam, PELLATRAValue, PELLATRALabel, "
                + "PELLATRARange FROM PELLATRA WHERE BCMSCONFIG = " + ConfigurazioneScelta));
            //creazione struttura dati disegno per la visualizzazione RTX
            paintDll = new Main(CFGParameters);
            datiT = paintDll.GetDatiTaglio();
            datiD = paintDll.GetDatiDisegno();
        }

        //SALVA SCHEMA DI TAGLIO COL NOME PASSATO PER PARAMETRO
        public int saveSchema(string selectFilePath, Boolean AnteDll = false, Boolean daF2 = false)       //FORNITA ANCHE SEPARAZIONE PATH E NOME e F2
        {
            // An empty path clears nameOpt. Any other path must contain a backslash, because the
            // split below uses LastIndexOf and Substring(0, -1) throws.
            if (selectFilePath != "")
            {
                // Example: C:\opt\EDIT.OPT splits into DrivePathComp C:\opt and DriveFileComp
                // EDIT.OPT.
                string DrivePathComp = selectFilePath.Substring(0, selectFilePath.LastIndexOf("\\"));
                string DriveFileComp = selectFilePath.Substring(selectFilePath.LastIndexOf("\\") + 1);
                //chiede all'ottimizzatore di creare il file dello schema di taglio
                if (AnteDll)
                {//GESTIONE OK
                    // AnteDll branch: paintDll writes the schema, then copies of it and of every
                    // shape DAT it lists go under programPath\RTX_OPT, overwriting older copies.
                    paintDll.SaveSchema(selectFilePath);
                    if (!Directory.Exists(programPath + "\\RTX_OPT\\"))
                        Directory.CreateDirectory(programPath + "\\RTX_OPT\\");
                    File.Copy(selectFilePath, programPath + "\\RTX_OPT\\" + DriveFileComp, true);
                    ArrayList tmpArList = paintDll.ElencaSagome(datiT);
                    // The DAT folders are created only when the schema lists at least one shape.
                    if (tmpArList.Count > 0)
                    {
                        if (!Directory.Exists(UTILITY.GetValueFromHashParameter("pathDat", CFGParameters)))
                            Directory.CreateDirectory(UTILITY.GetValueFromHashParameter("pathDat", CFGParameters));
                        if (!Directory.Exists(programPath + "\\RTX_OPT\\DAT\\"))
                            Directory.CreateDirectory(programPath + "\\RTX_OPT\\DAT\\");
                    }
                    foreach (object tmpAr in tmpArList)
                    {
                        try
                        {
                            // Each shape file is taken from the pathDat parameter. The first
                            // failed copy ends the method with -1, leaving earlier copies in place
                            // and skipping the nameOpt and pathOpt update and the GUI message.
                            File.Copy(UTILITY.GetValueFromHashParameter("pathDat", CFGParameters) + "\\" + tmpAr.ToString(), programPath + "\\RTX_OPT\\DAT\\" + tmpAr.ToString(), true);
                        }
                        catch (Exception e)
                        {
                            string TextEx = e.ToString();
                            return -1;
                        }
                    }
                }
                else
                {
                    // Without AnteDll, the schema is written only when the file is the current
                    // nameOpt and is named EDIT.OPT in any letter case, or when daF2 is set.
                    // Example: saving C:\opt\JOB.OPT without daF2 writes nothing, but nameOpt and
                    // pathOpt are still updated below.
                    if ((DriveFileComp == UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters) &&
                        DriveFileComp.ToUpper() == "EDIT.OPT") || daF2)
                    {
                        paintDll.SaveSchema(selectFilePath);
                        // With daF2 the schema counts as saved, so its modified flag is cleared.
                        if (daF2)
                            datiT.n_Modified = (short)Enumerazioni.ENUM_SCHEMA_TAGLIO_MODIFICATO.NON_MODIFICATO;
                    }
                }
                if (DriveFileComp != UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters))
                {
                    UTILITY.SetValueToHashParameters("nameOpt", "nameOPT", ref CFGParameters);
                    // refreshHTandDBValue stores DriveFileComp both in CFGParameters and in the
                    // Interfaccia row, so the new name is what later lookups see.
                    refreshHTandDBValue("Interfaccia", "nameOpt", DriveFileComp);
                }
                if (DrivePathComp != UTILITY.GetValueFromHashParameter("pathOpt", CFGParameters))
                {
                    UTILITY.SetValueToHashParameters("pathOpt", "nameOPT", ref CFGParameters);
                    // Likewise, the folder becomes the persisted pathOpt.
                    refreshHTandDBValue("Interfaccia", "pathOpt", DrivePathComp);
                }

            }
            else
            {
                // An empty path clears nameOpt, in memory and in the DB.
                UTILITY.SetValueToHashParameters("nameOpt", "", ref CFGParameters);
                refreshHTandDBValue("Interfaccia", "nameOpt", "");
            }
            // Queued after both the empty-path and the normal path, but not after a failed DAT
            // copy.
            Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_UPDATE_INFO_LABEL);
            //ritorna il segnale di solo salvataggio correttamente
            return 0;
        }

        //SETTA LE DIMENSIONI DEL TAVOLO
        public void SetSheetDimension(double width, double lenght, double sbordX = 0, double sbordY = 0)
        {
            // Keeps the current thickness from datiT, then sets the overhangs, which default to 0,
            // and asks for a sheet redraw through the message queue.
            paintDll.SetSheetDimension(width, lenght, datiT.d_Thick);
            paintDll.SetSbordature(sbordX, sbordY);
            Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_REFRESH_SHEET);
        }

        //refresh delle variabili in fileConfig (sul db)
        public void refreshPELLATRAValue(string File, string Param, object Value)
        {
            // Inserts or updates one PELLATRA row for the current configuration. It inserts when
            // no row with this parameter exists in the configuration, and otherwise updates the
            // row matching both file and parameter. The value is stored as its ToString text with
            // quotes doubled. CFGParameters is not touched here; refreshHTandDBValue handles that.
            string QUpdate = "";
            if (string.IsNullOrEmpty(myDBManager.GetValue("SELECT BCMSPARAM FROM PELLATRA WHERE BCMSPARAM='" + TestoPerQuery(Param) + "' AND PELLATRAConfig = " + ConfigurazioneScelta, "BCMSPARAM")))
            {
                //inserisco nuova scremetinatura
                QUpdate = "INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG)";
                QUpdate = QUpdate + " VALUES ('" + TestoPerQuery(File) + "', '" + TestoPerQuery(Param) + "', '" + TestoPerQuery(Value) + "', " + ConfigurazioneScelta + ")";
            }
            else
            {
                QUpdate = "UPDATE PELLATRA SET PELLATRAValue = '" + TestoPerQuery(Value) + "' WHERE PELLATRAConfig = " + ConfigurazioneScelta;
                QUpdate = QUpdate + " AND PELLATRAFile = '" + TestoPerQuery(File) + "' AND PELLATRAParam = '" + TestoPerQuery(Param) + "'" ;
            }
            myDBManager.executeQuery(QUpdate);
        }


        //ASSEGNA VALORE A HASHPARAMETRES e SCRIVE IN DB (PERSISTENTE)
        public void refreshHTandDBValue(string File, string Param, object Value)
        {
            // Updates the in-memory copy first, then persists it. TheBigOneCfg and Interfaccia
            // values live in CFGParameters, and the two interpolator files have their own tables.
            // Any other file name, such as Statistiche, only reaches the DB.
            switch (File)
            {
                case "TheBigOneCfg":
                case "Interfaccia":
                    UTILITY.SetValueToHashParameters(Param, Value, ref CFGParameters);
                    break;
                case "InterpolatoreTaglio":
                    CFGInterpolatoreTaglio[Param] = Value;
                    break;
                case "InterpolatoreMola":
                    CFGInterpolatoreMola[Param] = Value;
                    break;
                default:
                    break;
            }
            refreshPELLATRAValue(File, Param, Value);
        }

        //refresh delle variabili di statistica
        public void refreshStatistiche()
        {
            // Writes partial and total counters for each monitored variable whose total is
            // positive, then each fixedVar counter above zero. Zero values therefore never
            // overwrite what the DB holds: with MetriTagliati 0 and NumCicli 12, only NumCicli is
            // stored.
            string QUpdate = "";
            //scrivo anche su Db i dati fissi di stat
            for (int i = 0; i < RtxWinRtxStatData.numVars; i++)
            {
                if (RtxWinRtxStatData.monitorVar[i].tot > 0)
                {
                    QUpdate = "UPDATE STAT SET STATPARZIALE='" + RtxWinRtxStatData.monitorVar[i].parziale + "',";
                    QUpdate = QUpdate + "STATTOTALE='" + RtxWinRtxStatData.monitorVar[i].tot + "' ";
                    QUpdate = QUpdate + "WHERE STATCONFIG=" + ConfigurazioneScelta + " ";
                    QUpdate = QUpdate + " AND STATLABEL='" + TestoPerQuery(RtxWinRtxStatData.monitorVar[i].label) + "'";
                    myDBManager.executeQuery(QUpdate);
                }
            }
            if (RtxWinRtxStatData.fixedVar.MetriMolati > 0)
                refreshHTandDBValue("Statistiche", "MetriMolati", RtxWinRtxStatData.fixedVar.MetriMolati);
            if (RtxWinRtxStatData.fixedVar.MetriMolatiTot > 0)
                refreshHTandDBValue("Statistiche", "MetriMolatiTot", RtxWinRtxStatData.fixedVar.MetriMolatiTot);
            if (RtxWinRtxStatData.fixedVar.MetriTagliati > 0)
                refreshHTandDBValue("Statistiche", "MetriTagliati", RtxWinRtxStatData.fixedVar.MetriTagliati);
            if (RtxWinRtxStatData.fixedVar.MetriTagliatiTot > 0)
                refreshHTandDBValue("Statistiche", "MetriTagliatiTot", RtxWinRtxStatData.fixedVar.MetriTagliatiTot);
            if (RtxWinRtxStatData.fixedVar.NumCicli > 0)
                refreshHTandDBValue("Statistiche", "NumCicli", RtxWinRtxStatData.fixedVar.NumCicli);
            if (RtxWinRtxStatData.fixedVar.TCiclo > 0)
                refreshHTandDBValue("Statistiche", "TCiclo", RtxWinRtxStatData.fixedVar.TCiclo);
            if (RtxWinRtxStatData.fixedVar.TCicloTot > 0)
                refreshHTandDBValue("Statistiche", "TCicloTot", RtxWinRtxStatData.fixedVar.TCicloTot);
        }

        /// <summary>
        /// Sets STATPARZIALE to 0 for each monitored variable of this configuration, matched by
        /// label; the fixedVar counters are left as they are.
        /// </summary>
        public void AzzeraStatisticheParz()
        {
            //scrivo anche su Db i dati fissi di stat
            string QUpdate = "";
            for (int i = 0; i < RtxWinRtxStatData.numVars; i++)
            {
                QUpdate = "UPDATE STAT SET STATPARZIALE='0'";
                QUpdate = QUpdate + "WHERE STATCONFIG=" + ConfigurazioneScelta + " ";
                QUpdate = QUpdate + " AND STATLABEL='" + TestoPerQuery(RtxWinRtxStatData.monitorVar[i].label) + "'";
                myDBManager.executeQuery(QUpdate);
            }
        }

        /// <summary>
        /// Zeroes both the partial and total columns for every monitored variable. It then writes
        /// "0" for each of the seven fixedVar counters through refreshHTandDBValue, which for the
        /// Statistiche file only updates PELLATRA.
        /// </summary>
        public void AzzeraStatisticheTotale()
        {
            //scrivo anche su Db i dati fissi di stat
            string QUpdate = "";
            for (int i = 0; i < RtxWinRtxStatData.numVars; i++)
            {
                QUpdate = "UPDATE STAT SET STATPARZIALE='0'";
                QUpdate = QUpdate + ",STATTOTALE='0' ";
                QUpdate = QUpdate + "WHERE STATCONFIG=" + ConfigurazioneScelta + " ";
                QUpdate = QUpdate + " AND STATLABEL='" + TestoPerQuery(RtxWinRtxStatData.monitorVar[i].label) + "'";
                myDBManager.executeQuery(QUpdate);
            }
            refreshHTandDBValue("Statistiche", "MetriMolati", "0");
            refreshHTandDBValue("Statistiche", "MetriTagliati", "0");
            refreshHTandDBValue("Statistiche", "TCiclo", "0");
            refreshHTandDBValue("Statistiche", "MetriMolatiTot", "0");
            refreshHTandDBValue("Statistiche", "MetriTagliatiTot", "0");
            refreshHTandDBValue("Statistiche", "TCicloTot", "0");
            refreshHTandDBValue("Statistiche", "NumCicli", "0");
        }

        //////////////////////////////
        // 	GESTIONE GUI 			//
        //////////////////////////////
        //CHIAMA PAINTDLL PER LA CARICARE I DATI SUL TAVOLO E RITORNA IL TIPO DI ERRORE SE CI SONO GRAVI
        public bool CaricaDatiTaglio(short numBlocco, string nomeFile)
        {
            // Loads block numBlocco of nomeFile into paintDll and refreshes datiT. Returns false
            // when loading failed or when the sheet is larger than the table.
            bool retVal = true;
            retVal = paintDll.CaricaDatiTaglio(numBlocco, nomeFile);
            datiT = paintDll.GetDatiTaglio();
            // A failure reported with n_OptBlock equal to NB_ERROR still counts as success here,
            // so only the size check below can reject it.
            if (retVal == false && datiT.n_OptBlock == (Int16)ENUM_GLOBAL.CARICA_STRUTTURA_RET_VAL.NB_ERROR)
                retVal = true;
            //Controllo tavolo
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters)) != ((Int16)Enumerazioni.MEASURE_UNIT.INCH3))
            {
                // Sheet sizes are compared with DimXTavolo and DimYTavolo. In INCH3 units a 0.1
                // margin is allowed, so a 3210.05 sheet on a 3210 table passes in INCH3 and fails
                // in any other unit.
                if (datiT.d_XPrim > Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", CFGParameters))
                    || datiT.d_YPrim > Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", CFGParameters)))
                    retVal = false;
            }
            else
            {
                if (datiT.d_XPrim > (Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", CFGParameters))+0.1)
                    || datiT.d_YPrim > (Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", CFGParameters)) + 0.1))
                    retVal = false;
            }
            return retVal;
        }

        //RICARICA I DATI DI TAGLIO DA PAINTDLL
        public void CaricaDatiTaglio()
        {
            // Re-reads datiT from paintDll without loading anything new.
            datiT = paintDll.GetDatiTaglio();
        }

        //CONTROLLA VALIDITA DEI VARI CAMPI INSERITI DALL'UTENTE IN OGNI FINESTRA(CONTROLLER sulla DLG).
        public int ControllaValiditaDato(string limiti, string valore)
        {
            // Returns 0 when valore fits limiti. Returns -1 when valore is numeric but outside the
            // range, or limiti has no % range. Returns -2 when valore is not numeric or limiti is
            // blank. A limiti of one non-blank character accepts any value. limiti must not be
            // null, and a % range needs text on both sides for index [1] to exist. Example: limiti
            // "[0 % 2.5]" with valore "1.2" gives 0; valore "3" gives -1.
            double valDay = 0;
            string valmin = "";
            string valmax = "";

            if (!string.IsNullOrEmpty(limiti) && limiti.Trim().Length > 1)
            {
                if (UTILITY.IsNumeric(valore))
                {
                    // Dots become commas, read as the decimal mark of it-IT whatever the culture.
                    System.Globalization.CultureInfo virgola = System.Globalization.CultureInfo.GetCultureInfo("it-IT");
                    valore = valore.Replace(".", ",");
                    valDay = double.Parse(valore, virgola);

                    // Rounding to three decimals happens before the comparison, so 2.5004 is
                    // accepted against a maximum of 2.5.
                    valDay = System.Math.Round(valDay, 3);
                    if (limiti.Contains("%"))
                    {
                        valmin = limiti.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        valmin = valmin.Replace("[", "");
                        valmin = valmin.Replace(".", ",");
                        valmax = limiti.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        valmax = valmax.Replace("]", "");
                        valmax = valmax.Replace(".", ",");
                        if(valDay >= double.Parse(valmin, virgola) && valDay <= double.Parse(valmax, virgola))
                            return 0;
                    }
                    return -1;
                }
                return -2;
            }
            else
            {
                if (limiti.Trim().Length == 1)
                    return 0;
                return -2;
            }
        }

        //CARICA VALORI DI MOLA E TAGLIO NELLA STRUTTURA THICK A SECONDA DELLO SPESSORE E DELLA TESTINA
        public int loadThick(string spessoreLastra)
        {
            // Int32.Parse throws on a non-numeric Accessori before any query runs. The head key
            // then comes from the bits: TEST_A_DUE_ANCHES takes precedence over
            // TEST_A_DUE_TESTINE, and with neither the key is default.
            int nAccessori = System.Int32.Parse(UTILITY.GetValueFromHashParameter("Accessori", CFGParameters));
            string QRead = "";
            string TestMacAbilitata = "";

            if ((nAccessori & (int)ENUM_GLOBAL.OPTIONAL_MASK.TEST_A_DUE_ANCHES) != 0)
                TestMacAbilitata = "H31";
            else if ((nAccessori & (int)ENUM_GLOBAL.OPTIONAL_MASK.TEST_A_DUE_TESTINE) != 0)
                TestMacAbilitata = "H32";
            else
                TestMacAbilitata = "default";

            QRead = "SELECT * FROM THICK WHERE THICKTestina='" + TestMacAbilitata + "'";
            // THICKNome is matched as a prefix, so "4" also matches names such as "40"; only the
            // first row returned is used.
            QRead = QRead + " AND THICKNome LIKE '" + TestoPerQuery(spessoreLastra) + "%'";
            DataTableReader TableTmp = myDBManager.GetQueryResult(QRead).CreateDataReader();
            try
            {
                // With no matching row, Thick keeps its previous values and the method still
                // returns 0.
                if (TableTmp.Read())
                {
                    Thick.thickNome = TableTmp["thickNome"].ToString();
                    Thick.thickTestina = TableTmp["thickTestina"].ToString();
                    Thick.thickCutTool = TableTmp["thickCutTool"].ToString();
                    Thick.thickMaxRett = Convert.ToInt32(TableTmp["thickMaxRett"]);
                    Thick.thickMaxSag = Convert.ToInt32(TableTmp["thickMaxSag"]);
                    Thick.thickMinRett = Convert.ToInt32(TableTmp["thickMinRett"]);
                    Thick.thickMinSag = Convert.ToInt32(TableTmp["thickMinSag"]);
                    Thick.thickNote = TableTmp["thickNote"].ToString();
                    Thick.thickTDiscTest = Convert.ToInt32(TableTmp["thickTDiscTest"]);
                    Thick.thickVelSoglia = Convert.ToInt32(TableTmp["thickVelSoglia"]);
                }
            }
            catch (Exception e)
            {
                string StrAux = e.ToString();
                // A conversion failure, for example a NULL column passed to Convert.ToInt32,
                // returns -1 with Thick partly filled.
                return -1;
            }
            finally
            {
                TableTmp.Close();
            }
            return 0;
        }

        //Recupero in db i messaggi di errore
        public string EstraiMsgDaDB(string CodeMsg, string config, string lingua)
        {
            // Turns lingua into the MESSAGES language code. An empty value uses ENG, and "it-IT"
            // is looked up as "it". For the rest CultureInfoPritezo supplies CodMsgDB, with ENG
            // again when that is empty.
            if (string.IsNullOrEmpty(lingua))
                lingua = ENUM_GLOBAL.LANGUAGE_MSG_DEFAULT.ENG.ToString();
            else
            {
                CultureInfoPritezo FindCulture = new CultureInfoPritezo(lingua);
                if (lingua == "it-IT")
                    FindCulture = new CultureInfoPritezo("it");
                lingua = FindCulture.CodMsgDB;
                if (string.IsNullOrEmpty(lingua))
                    lingua = ENUM_GLOBAL.LANGUAGE_MSG_DEFAULT.ENG.ToString();
            }

            string QSelect = "SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='" + TestoPerQuery(CodeMsg) + "' AND MESSAGESLANG = '" + TestoPerQuery(lingua) + "'";
            string ret = myDBManager.GetValue(QSelect, "MESSAGESTEXT");
            // A missing translation falls back to the ENG text. If that is missing too, the result
            // is a text naming the code, the language tried and the configuration, so this method
            // never returns an empty string.
            if (string.IsNullOrEmpty(ret))
            {
                lingua = ENUM_GLOBAL.LANGUAGE_MSG_DEFAULT.ENG.ToString();
                QSelect = "SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='" + TestoPerQuery(CodeMsg) + "' AND MESSAGESLANG = '" + TestoPerQuery(lingua) + "'";
                ret = myDBManager.GetValue(QSelect, "MESSAGESTEXT");
                if (string.IsNullOrEmpty(ret))
                    ret = "Unknown message Nr. " + CodeMsg.ToString() + " -- Language : " + lingua + " -- Config. :" + config;
            }
            return ret;
        }

        //TESTI DEI CAMPI PARAMETRI: MESSAGES 3400 + indice (MessageBoxSPstr) e 3450 + indice (MessageBoxSP)
        private void caricaMessaggiSP()
        {
            // Only nine of the 38 slots and one of the 4 are filled; the rest stay null. This runs
            // on every reload, so the texts follow CurrentLanguage after a language change and a
            // reload.
            MessageBoxSPstr = new object[38];
            MessageBoxSPstr[11] = new Messages.SQUARINGTIME(EstraiMsgDaDB("3411", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[12] = new Messages.DELAYCUTTINGSTART(EstraiMsgDaDB("3412", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[23] = new Messages.RETRY_MOV_DELAY(EstraiMsgDaDB("3423", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[25] = new Messages.NUMBERTRY(EstraiMsgDaDB("3425", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[27] = new Messages.MINDIMPIECETABLE(EstraiMsgDaDB("3427", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[28] = new Messages.MAXDIMPIECETABLE(EstraiMsgDaDB("3428", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[32] = new Messages.ENDCUTTING(EstraiMsgDaDB("3432", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[36] = new Messages.TIMESLOWBELT(EstraiMsgDaDB("3436", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSPstr[37] = new Messages.LINEPRESSBELT(EstraiMsgDaDB("3437", ConfigurazioneScelta, CurrentLanguage));
            MessageBoxSP = new object[4];
            MessageBoxSP[3] = new Messages.YSQFRONT(EstraiMsgDaDB("3453", ConfigurazioneScelta, CurrentLanguage));
        }

        //Recupero messaggi di errore del func std su sbordatura/divisione e gestione aggiotamenti sull'antepr

        public string gestErroriPaintDll(Int32 err)
        {
            // Maps a paintDll error code to the matching message text from MESSAGES.
            string retStr = "";
            Int32 msgN;

            // With TEST_MODE off, only the three grinding errors are translated and every other
            // code returns the literal text NO AUTOTEST MODE. With TEST_MODE on, the reload
            // default, the switch below covers the full list.
            if (TEST_MODE == false)
            {
                /*GESTIONE MOLE*/
                if (err == (Int32)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_MOLA_NON_SAGOMABILE)
                {
                    msgN = 1032;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                }
                else if (err == (Int32)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_SAGOMABILE_NO_TEST_CODE)
                {
                    msgN = 1033;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                }
                else if (err == (Int32)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_NO_PROGETTO_MOLA)
                {
                    msgN = 1034;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                }
                else
                    retStr = "NO AUTOTEST MODE";

                return retStr;
            }

            switch (err)
            {
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORDOPPIOCODICE:
                    msgN = 1018;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORRIGRUPPAMENTO:
                    msgN = 1019;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORESAGOMAPIUGRHU:
                    msgN = 1020;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORELIMITEPRESSIONI:
                    msgN = 1021;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERROREPRESSWATERJET:
                    msgN = 1022;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORETESTINAEQUA:
                    msgN = 1023;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERROREPASSEGGIOMIN:
                    msgN = 1024;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERROREGIREVELOCE:
                    msgN = 1025;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORELOAMINE:
                    msgN = 1026;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERROREVELMAXLAMINE:
                    msgN = 1027;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERROREFIRST_4CORNERS:
                    msgN = 1028;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORELAST_4CORNERS:
                    msgN = 1029;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORELIMITED_L_HNB:
                    msgN = 1030;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORESAGOMAIN4CORNER:
                    msgN = 1031;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_MOLA_NON_SAGOMABILE:
                    msgN = 1032;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_SAGOMABILE_NO_TEST_CODE:
                    msgN = 1033;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_NO_PROGETTO_MOLA:
                    msgN = 1034;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                /*FINE GESTIONE MOLE*/
                case (int)ENUM_GLOBAL.GESTIONE_ERRORI_PAINDLL.ERRORE_T_INF3_SAG:
                    msgN = 1035;
                    retStr = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                    break;
                // Any code not listed returns an empty string.
                default:
                    retStr = "";
                    break;
            }
            return retStr;
        }

        //richiede la password
        //ritorna falso se qualcosa va storto (o l'utente annulla o inserisce una password errata)
        public bool RichiediPassword()
        {
            // Once a password has been accepted it stays in UsedPassword, so later calls return
            // true without asking. The constructor sets it to empty and a reload leaves it alone.
            Int32 msgN;
            bool PWrCorrect = false;
            if (!string.IsNullOrEmpty(UsedPassword)) PWrCorrect = true;
            else
            {
                //Dlg
                InputDialogZALREVIA dialogPassword = new InputDialogZALREVIA(CurrentLanguage);
                dialogPassword.SetPasswordMode(true);
                msgN = 1070;
                dialogPassword.Text = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
                if (dialogPassword.ShowDialog() == DialogResult.OK)
                {
                    // The typed text is accepted only when it equals the decimal string of
                    // PERMISSION_SERVICE or PERMISSION_CHIAVE_MOLA. A wrong entry shows an error
                    // and returns false, and closing the dialog any other way returns false with
                    // no message.
                    if (dialogPassword.fileName == Convert.ToString((Int32)ENUM_GLOBAL.PERMISSION_LEVEL.PERMISSION_SERVICE)
                        || dialogPassword.fileName == Convert.ToString((Int32)ENUM_GLOBAL.PERMISSION_LEVEL.PERMISSION_CHIAVE_MOLA))
                    {
                        PWrCorrect = true;
                        //salvo la passoword usata per gestire tutti i parametri di service
                        UsedPassword = dialogPassword.fileName;

                        Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_UPDATE_INFO_LABEL);
                    }
                    else
                    {
                        msgN = 1071;
                        MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage),
                                                                                MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI, CurrentLanguage);
                        PWrCorrect = false;
                    }
                }
            }
            return PWrCorrect;
        }

        //ABILITA/ DISABILITA CONTROLLI ON LINE SUI DATI INSERITI DA UTENTE
        public bool FunzAbilitata(Int32 Tipofunz)
        {
            // Restrictions apply only to LTR and laser-cut tables. There the three feature types
            // map to TaglioSagomeOK, ShapescannerOK and ScanCadOK, and any other type is refused.
            // On every other table type the result is always true.
            bool Abilitata = true;
            if ((TipoTav == (Convert.ToInt16(Enumerazioni.ENUM_PLC.TYPE_TABLE.LTR)).ToString())
                || (TipoTav == (Convert.ToInt16(Enumerazioni.ENUM_PLC.TYPE_TABLE.TAGLIOLASER)).ToString()))
            {
                switch (Tipofunz)
                {
                    case (int)ENUM_GLOBAL.TIPO_FUNZIONE.SHAPE_CORRECTION:
                        Abilitata = TaglioSagomeOK;
                        break;
                    case (int)ENUM_GLOBAL.TIPO_FUNZIONE.SHAPE_SCANNER:
                        Abilitata = ShapescannerOK;
                        break;
                    case (int)ENUM_GLOBAL.TIPO_FUNZIONE.SCAN_CAD:
                        Abilitata = ScanCadOK;
                        break;
                    default:
                        Abilitata = false;
                        break;
                }
            }
            return Abilitata;
        }

        //INVIA SCHEMA DI TAGLIO al CUTVIEWER
        public bool InviaSchemaTaglioaCV()
        {
            // Uses the snapshot left by MemorizzaDatiCV (OptNameCV, FileSchemaTaglioSorgCV,
            // paintDllCV and datiTCV), so that method must have run first.
            string destinazioneCV = CutViewerPathOpt + "\\" + OptNameCV;
            bool retVal = true;
            string destinazioneDatCV;
            Int32 msgN;
            try
            {
                // Creating a missing opt folder also shows a message to the operator. Any folder
                // error ends the method with false.
                if (!Directory.Exists(CutViewerPathOpt))
                {
                    Directory.CreateDirectory(CutViewerPathOpt);
                    msgN = 1183;
                    MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage),
                                                                                MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI, CurrentLanguage);
                }
                if (!Directory.Exists(CutViewerPathDat))
                    Directory.CreateDirectory(CutViewerPathDat);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                retVal = false;
                return retVal;
            }
            // With no cuts, nothing is copied and the method returns true.
            if (paintDllCV.GetNumTagli() > 0)
            {
                try
                {
                    // The old destination is deleted first because File.Copy without overwrite
                    // throws on an existing file.
                    if (File.Exists(destinazioneCV))
                        File.Delete(destinazioneCV);
                    File.Copy(FileSchemaTaglioSorgCV, destinazioneCV);
                    ArrayList tmpAr = paintDllCV.ElencaSagome(datiTCV);
                    foreach (object dat in tmpAr)
                    {
                        try
                        {
                            destinazioneDatCV = CutViewerPathDat + "\\" + dat.ToString();
                            // Shape DATs come from pathDat and overwrite older copies. The first
                            // failure shows the exception and returns false, leaving the files
                            // already copied in place.
                            File.Copy(UTILITY.GetValueFromHashParameter("pathDat", CFGParameters) + "\\" +
                                    dat.ToString(), destinazioneDatCV, true);
                        }
                        catch (Exception e)
                        {
                            string TextEx = e.ToString();
                            MessageBox.Show(e.ToString());
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                    retVal = false;
                }
            }
            else
                retVal = true;
            return retVal;
        }

        //INVIA SYNCFILE A CUTVIEWER
        public bool InviaSyncFileaCV()
        {
            // Writes the sync file under a temporary name and then moves it into place, so a
            // reader of CutViewerSyncFileName sees either no file or a complete one.
            bool retVal = true;
            string destinazioneSYNCCV = CutViewerPathOpt + "\\" + CutViewerSyncFileName;
            string destinazioneTmpSYNCCV = CutViewerPathOpt + "\\TempSyncFile.dat";

            try
            {
                //distrugge il file di appoggio se esiste
                if (File.Exists(destinazioneTmpSYNCCV))
                    File.Delete(destinazioneTmpSYNCCV);
                //se esiste lo cancella
                if (File.Exists(destinazioneSYNCCV))
                    File.Delete(destinazioneSYNCCV);

                StreamWriter sw = new StreamWriter(destinazioneTmpSYNCCV, true, Encoding.ASCII);
                // The timestamp and the sizes use the current culture: with a comma-decimal
                // culture, an x size of 3210.5 is written as x2=3210,5.
                sw.WriteLine("CLF1.00 " + DateTime.Now.ToString());
                sw.WriteLine(" ");
                sw.WriteLine("[Coord]");
                sw.WriteLine("name=" + OptNameCV);
                sw.WriteLine("block=" + (currBlockCV > 0 ? currBlockCV.ToString() : "1"));
                sw.WriteLine("x1=0.0");
                sw.WriteLine("y1=0.0");
                sw.WriteLine("x2=" + datiTCV.d_XPrim.ToString());
                sw.WriteLine("y2=" + datiTCV.d_YPrim.ToString());
                sw.Close();

                // The target was already deleted before writing; this second check covers a file
                // that appeared meanwhile, since File.Move throws when the target exists.
                if (File.Exists(destinazioneSYNCCV))
                    File.Delete(destinazioneSYNCCV);
                File.Move(destinazioneTmpSYNCCV, destinazioneSYNCCV);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Records the current schema path and name from pathOpt and nameOpt, the current block and
        /// the cut data for InviaSchemaTaglioaCV and InviaSyncFileaCV. paintDllCV ends up referring
        /// to the same object as paintDll, so it reflects later changes to that engine until a
        /// reload replaces paintDll.
        /// </summary>
        public void MemorizzaDatiCV()
        {
            FileSchemaTaglioSorgCV = UTILITY.GetValueFromHashParameter("pathOpt", CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters);
            if (paintDllCV == null)
                paintDllCV = new Main(CFGParameters);
            paintDllCV = paintDll;
            OptNameCV = UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters);
            currBlockCV = currBlock;
            datiTCV = paintDll.GetDatiTaglio();
        }

        //CANCELLA E CREA poi FILE DI USCITA OK IN BRATATRA
        /* INDICA AD ALTRE
         * APPLICAZIONI CHE BRATATRA E' USCITO DALLA SESSIONE DI LAVORO */
        public void CreaFileExitOK()
        {
            // The marker is recreated empty each time; only its presence counts. The stream from
            // File.Create is closed at once, so the file is not left open.
            string NomeFile = programPath + "\\BratatraExitOK.txt";
            if (File.Exists(NomeFile))
                File.Delete(NomeFile);
            File.Create(NomeFile).Close();
        }

        //SISTEMA IL SET DI CARATTERI IN RDB$FIELDS PER NON AVERE PROB CON DB E RTX=POSIX, WIN
        public void ModCharSet(string DbFieldCode)
        {
            // Reads the character-set id of the given field from the database's RDB$FIELDS system
            // table. When it is not 3, it rewrites the field length, character length and set id
            // in place.
            string CharSet = myDBManager.GetValue("SELECT RDB$CHARACTER_SET_ID " +
			                                      "FROM RDB$FIELDS " +
			                                      "WHERE RDB$FIELD_NAME = '" + DbFieldCode + "'",
			                                      "RDB$CHARACTER_SET_ID");

            if(CharSet != "3")
                {
                    string Qupdate = " update RDB$FIELDS set RDB$FIELD_LENGTH = 765, RDB$CHARACTER_LENGTH = 255,";
                    Qupdate = Qupdate + " RDB$CHARACTER_SET_ID = 3 where RDB$FIELD_NAME = '" + DbFieldCode + "'";
                    myDBManager.executeQuery(Qupdate);
                }
        }

        //modifica del codice barra di uscita in funzione dell'editabilità e della lingua
        public string ModStrPollFraz(string Instring)
        {

            // Normalises a size string by turning blanks into quote marks and collapsing repeated
            // quotes. Examples: 12 becomes 12", because a quote is added when there is neither a
            // quote nor a fraction. 1 1/2 becomes 1"1/2. 1  1/2 with two blanks gives 1""1/2 and
            // then 1"1/2.
            string Outstring = Instring;
            string CopiaStr;
            //settaggio 29/12/09
            if (Instring.Contains("/") && Instring.LastIndexOf("\"") == (Instring.Length - 1))
            {
                // A trailing quote after a fraction is removed first, so 1 1/2" is handled like 1
                // 1/2.
                CopiaStr =  Instring.Substring(0, Instring.LastIndexOf("\""));
                Outstring = Instring = CopiaStr.Trim();
            }
            //end settaggio
            Instring = Instring.Trim().Replace(" ", "\"");
            if (Instring.Contains("\""))
            {
                //controllo il numero di volte in cui è presente
                CopiaStr = Instring;
                char[] caratteri = Instring.ToCharArray();
                Int32 count = 0;
                foreach (char car in caratteri)
                {
                    if (car == '"') count++;
                }
                // With two or more quotes, the first one is kept and the count - 1 characters
                // right after it are dropped, which merges a run of adjacent quotes into one.
                if(count > 1)
                {
                    //controllo se è presente barra F e altre lettere riferite ad altri fori
                    bool Abilitata = true;
                    // A fraction that also carries two or more of the letters A to D is returned
                    // without removing any quote.
                    if(Instring.Contains("/"))
                    {
                        Int32[] Check = new Int32[4];
                        Int32 nCheck = 0;
                        Check[0] = Instring.ToUpper().IndexOf("A");
                        Check[1] = Instring.ToUpper().IndexOf("B");
                        Check[2] = Instring.ToUpper().IndexOf("C");
                        Check[3] = Instring.ToUpper().IndexOf("D");
                        for(int i = 0; i < 4; i++)
                        {
                            if (Check[i] != -1)
                                nCheck++;
                        }
                        if (nCheck > 1) //se sono presenti altri for non perntente la cancellazione
                            Abilitata = false;
                    }
                    if (Abilitata)
                        CopiaStr = Instring.Substring(0, Instring.IndexOf("\"")) +
                             Instring.Substring(Instring.IndexOf("\"") + (count - 1),
                             Instring.Length - Instring.IndexOf("\"") - (count - 1));
                }
                // With a single quote, or when removal was refused, the string comes back with its
                // blanks already turned into quotes.
                Outstring = CopiaStr;
            }
            else
            {
                // With no quote at all, a plain number gets a closing quote, and a fraction is
                // returned as given.
                if (!Instring.Contains("/"))
                    Outstring = Instring + "\"";
            }
            return Outstring;
        }

        //CONTROLLO TIPO DEL CAMPO DA ELIMINARE E RICREARE PERCHE' IN MODO ERRATO SE CREATO DA SERVO
        public void ModifTipoCampo(string DbFieldName, string DbTableName, string DbFieldType, string DbCodeField)
        {
            // When the field's type code in RDB$FIELDS reads 8, the column is dropped and added
            // again with DbFieldType NOT NULL, then every THICK row gets THICKCUTTOOL 0.7. Values
            // held in the dropped column are not kept.
            string Retvar = myDBManager.GetValue("select rdb$field_type FROM RDB$FIELDS WHERE rdb$field_name = '" + DbCodeField + "'",
										"RDB$field_type");

            if(Retvar == "8")
            {
                //modifica del campo
                string Qdrop = " ALTER TABLE " + DbTableName + " DROP " + DbFieldName;
                myDBManager.executeQuery(Qdrop);
                Qdrop = " ALTER TABLE " + DbTableName + " ADD " + DbFieldName + " " + DbFieldType + " NOT NULL";
                myDBManager.executeQuery(Qdrop);
                Qdrop = "UPDATE THICK SET THICKCUTTOOL = 0.7 ";
                myDBManager.executeQuery(Qdrop);
            }

        }

        //SALVATAGGIO SCHEMA TAGLIO X DUAL LINE SU PATH GIA' CALCOLATO
        public int saveSchemaDL(string selectFilePath, Int16 NumBlocco)
        {
            // Returns -1 only for an empty path. Otherwise paintDll.SaveSchemaDL writes block
            // NumBlocco and the result is 0, whatever the save did.
            int retVal = 0;
            if (selectFilePath != "")
                paintDll.SaveSchemaDL(selectFilePath, NumBlocco);
            else
                retVal = -1;
            //ritorna il segnale di solo salvataggio correttamente
            return retVal;
        }

        /// <summary>
        /// Prefixes the text with the current date and time: day/month/two-digit year, with the
        /// slash replaced by the culture's date separator, then hours:minutes:seconds and two
        /// spaces. It then tells the GUI that a log line is waiting.
        /// </summary>
        public void InserisciInMemoAllarmLog(string testo)
        {
            string MessaggioInMemoAlarm = "";
            MessaggioInMemoAlarm += String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, testo);
            MessaggiPerLog.Add(MessaggioInMemoAlarm);
            Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_LOG_MSG_PRESENT);
        }

        //CHECK IN OGNI FUNZIONE SE LA MACCHINA è NELLO STATO GIUSTO
        public bool StatoOKxFunz()
        {
            // Functions are allowed in the idle, stop, emergency, board-error, initializing,
            // wait-preop, ready-to-cut and synchronization states. Cutting, jog, homing, off,
            // diagnostic, manual and any code from 14 up return false.
            bool FunzOK = false;
            switch ((StatoMacchinaEnum)RtxWinStatoCnc.Stato)
            {
                case StatoMacchinaEnum.StatoCncFermo:
                case StatoMacchinaEnum.StatoCncStop:
                case StatoMacchinaEnum.StatoCncEmerg:
                case StatoMacchinaEnum.StatoCncBoarderr: //AGGIUNTO OUT_HOME
                case StatoMacchinaEnum.StatoCncInitializing:
                case StatoMacchinaEnum.StatoCncWaitpreop:
                case StatoMacchinaEnum.StatoCncReadytocut:
                case StatoMacchinaEnum.StatoCncSyncronization:
                    FunzOK = true;
                    break;
                default:
                    break;
            }
            return FunzOK;
        }

        /// <summary>
        /// Exit is allowed in idle, emergency, off, board-error, initializing, wait-preop and
        /// synchronization. Unlike StatoOKxFunz, stop and ready-to-cut refuse while off is
        /// accepted, and codes from 14 up also refuse.
        /// </summary>
        public bool StatoOkToExit()
        {
            bool funzOK = false;
            switch ((StatoMacchinaEnum)RtxWinStatoCnc.Stato)
            {
                case StatoMacchinaEnum.StatoCncFermo:
                case StatoMacchinaEnum.StatoCncEmerg:
                case StatoMacchinaEnum.StatoCncOff:
                case StatoMacchinaEnum.StatoCncBoarderr: //AGGIUNTO OUT_HOME
                case StatoMacchinaEnum.StatoCncInitializing:
                case StatoMacchinaEnum.StatoCncWaitpreop:
                case StatoMacchinaEnum.StatoCncSyncronization:
                    funzOK = true;
                    break;
                case StatoMacchinaEnum.StatoCncDiag:
                    break;
                case StatoMacchinaEnum.StatoCncMan:
                    break;
                case StatoMacchinaEnum.StatoCncReadytocut:
                    break;
                default:
                    break;
            }
            return funzOK;
        }

        //SALVATAGGIO VIDEATA IN 'SAVECFG'
        int numScrshots;
        /// <summary>
        /// Saves the clipboard image, if there is one, as JPEG in a savecfg folder beside
        /// programPath, with every "\Bin" removed from the path (case-sensitive). The operator
        /// picks the name. An existing file is overwritten unless the overwrite prompt answers No,
        /// and cancel, abort or ignore save nothing.
        /// </summary>
        public void SalvaVideata()
        {
            if (Clipboard.ContainsImage())
            {
                Int32 msgN;
                Image CapturedImage = Clipboard.GetImage();
                string CLFDestinationPath = Path.Combine(programPath.Replace("\\Bin", ""), "savecfg");
                if (!Directory.Exists(CLFDestinationPath))
                    Directory.CreateDirectory(CLFDestinationPath);
                string NomeFile = "Screenshot" + numScrshots.ToString();
                short ret = 0;
                InputDialogZALREVIA IDialog = new InputDialogZALREVIA(CurrentLanguage);
                IDialog.SetText(NomeFile);
                switch (IDialog.ShowDialog())
                {
                    case DialogResult.Abort:
                    case DialogResult.Ignore:
                    case DialogResult.Cancel:
                        ret = -1;
                        break;
                    case DialogResult.OK:
                        NomeFile = Path.Combine(CLFDestinationPath, IDialog.fileName + ".jpg");
                        //controllo presenza del file
                        if (File.Exists(NomeFile))
                        {
                            msgN = 1036;
                            if (MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI_ANNULLA, CurrentLanguage) == DialogResult.No)
                                ret = 1;
                            else
                                ret = 0;
                        }
                        else
                            ret = 0;
                        break;
                }
                if (ret == 0)
                {
                    CapturedImage.Save(NomeFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The default name advances only after a save, so after a cancel the same name
                    // is proposed again.
                    numScrshots++;
                }
            }
        }

        /// <summary>
        /// Captures the whole primary screen into a 32-bit ARGB bitmap, then runs the same naming
        /// and overwrite prompt as SalvaVideata. The capture is taken before the dialog opens, so
        /// the dialog itself is not in the image.
        /// </summary>
        public void CatturaSalvaVideata()
        {
            Bitmap CopyScreen = new Bitmap(Screen.PrimaryScreen.Bounds.Width,
                               Screen.PrimaryScreen.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics CopyGFX = Graphics.FromImage(CopyScreen);

            CopyGFX.CopyFromScreen(Screen.PrimaryScreen.Bounds.X, Screen.PrimaryScreen.Bounds.Y,
                            0, 0, Screen.PrimaryScreen.Bounds.Size, CopyPixelOperation.SourceCopy);

            string CLFDestinationPath = Path.Combine(programPath.Replace("\\Bin", ""), "savecfg");
            if (!Directory.Exists(CLFDestinationPath))
                Directory.CreateDirectory(CLFDestinationPath);
            string NomeFile = "Screenshot" + numScrshots.ToString();
            short ret = 0;
            InputDialogZALREVIA IDialog = new InputDialogZALREVIA(CurrentLanguage);
            Int32 msgN;
            IDialog.SetText(NomeFile);
            switch (IDialog.ShowDialog())
            {
                case DialogResult.Abort:
                case DialogResult.Ignore:
                case DialogResult.Cancel:
                    ret = -1;
                    break;
                case DialogResult.OK:
                    NomeFile = Path.Combine(CLFDestinationPath, IDialog.fileName + ".jpg");
                    //controllo presenza del file
                    if (File.Exists(NomeFile))
                    {
                        msgN = 1036;
                        if (MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI_ANNULLA, CurrentLanguage) == DialogResult.No)
                            ret = 1;
                        else
                            ret = 0;
                    }
                    else
                        ret = 0;
                    break;
            }
            if (ret == 0)
            {
                // Stored with ImageFormat.Png at the path chosen above.
                CopyScreen.Save(NomeFile, System.Drawing.Imaging.ImageFormat.Png);
                numScrshots++;
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but it copies only the screen area under Videata's
        /// bounds, so anything lying over the form is captured too. It also passes the destination
        /// folder to the dialog's SetWarning.
        /// </summary>
        public void CatturaSalvaVideata(Form Videata)
        {
            Bitmap CopyScreen = new Bitmap(Videata.Bounds.Width,
                               Videata.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics CopyGFX = Graphics.FromImage(CopyScreen);

            CopyGFX.CopyFromScreen(Videata.Bounds.X, Videata.Bounds.Y,
                            0, 0, Videata.Bounds.Size, CopyPixelOperation.SourceCopy);

            string CLFDestinationPath = Path.Combine(programPath.Replace("\\Bin", ""), "savecfg");
            if (!Directory.Exists(CLFDestinationPath))
                Directory.CreateDirectory(CLFDestinationPath);
            string NomeFile = "Screenshot" + numScrshots.ToString();
            short ret = 0;
            InputDialogZALREVIA IDialog = new InputDialogZALREVIA(CurrentLanguage);
            Int32 msgN;
            IDialog.SetText(NomeFile);
            IDialog.SetWarning(CLFDestinationPath, true);
            switch (IDialog.ShowDialog())
            {
                case DialogResult.Abort:
                case DialogResult.Ignore:
                case DialogResult.Cancel:
                    ret = -1;
                    break;
                case DialogResult.OK:
                    NomeFile = Path.Combine(CLFDestinationPath, IDialog.fileName + ".jpg");
                    //controllo presenza del file
                    if (File.Exists(NomeFile))
                    {
                        msgN = 1036;
                        if (MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI_ANNULLA, CurrentLanguage) == DialogResult.No)
                            ret = 1;
                        else
                            ret = 0;
                    }
                    else
                        ret = 0;
                    break;
            }
            if (ret == 0)
            {
                CopyScreen.Save(NomeFile, System.Drawing.Imaging.ImageFormat.Png);
                numScrshots++;
            }
        }

        /// <summary>
        /// Deletes every PELLATRA row of that file in all configurations, since the statement has
        /// no BCMSCONFIG filter.
        /// </summary>
        public void CancellaFileDaDB(string TipoFile)
        {
            string Qupdate = "DELETE FROM PELLATRA WHERE BCMSFILE = '" + TestoPerQuery(TipoFile) + "'";
            myDBManager.executeQuery(Qupdate);
        }

        /// <summary>
        /// Writes each thickness point as two rows, PosXn and Offsetn, through
        /// refreshPELLATRAValue. Example: nPoints 3 gives PosX0 and Offset0 through PosX2 and
        /// Offset2, six rows.
        /// </summary>
        public void InserisciDatiNelDB(string TipoFile)
        {
            string StrXpos;
            string StrOffset;
            for (int i = 0; i < ThickPointsOffset.nPoints; i++)
            {
                StrXpos = "PosX" + i.ToString();
                refreshPELLATRAValue(TipoFile, StrXpos, ThickPointsOffset.ThickPoint[i].xPos.ToString());
                StrOffset = "Offset" + i.ToString();
                refreshPELLATRAValue(TipoFile, StrOffset, ThickPointsOffset.ThickPoint[i].offMeasure.ToString());
            }
        }

        /// <summary>
        /// Rebuilds ThickPointsOffset from the rows of TipoFile. The point count is half the row
        /// count, and rows are paired in the order read: a PosX fills the current point and the
        /// following Offset completes it and moves on. Example: six rows give three points.
        /// </summary>
        public bool LeggiDatiDalDB(string TipoFile)
        {
            bool Retval = false;
            int nParam = 0;
            string QNrecord = "SELECT COUNT(*) AS NUMRIGHE FROM PELLATRA WHERE BCMSFILE = '" +
                    TestoPerQuery(TipoFile) + "' AND BCMSCONFIG = " + ConfigurazioneScelta;
            try
            {
                // If the count query fails, nParam stays 0, so nPoints ends at 0 even when rows
                // are then read.
                nParam = System.Convert.ToInt32(myDBManager.GetValue(QNrecord, "NUMRIGHE"));
            }
            catch (Exception e)
            {
                string Stre = e.Message;
            }
            nParam = nParam / 2;
            // A fresh array of MAX_PT_SHAPE points drops earlier values. More pairs than that make
            // the indexing throw, which the catch turns into false.
            ThickPointsOffset.ThickPoint = new SingleThickPointT[(Int16)ENUM_GLOBAL.MACHDIM_SHAPES_SCANNER.MAX_PT_SHAPE];
            //ARRIVATO A QUESTO PUNTO ELIMINA ANCHE OGNI DATO PRECEDENTEMENTE LETTO

            ThickPointsOffset.nPoints = nParam;
            nParam = 0;//riporto a 0 il contatore come indice del ThiknessPoint
            //estrazione dei dati
            string Qselect = "SELECT * FROM PELLATRA WHERE BCMSFILE = '" + TestoPerQuery(TipoFile) + "' AND BCMSCONFIG = " + ConfigurazioneScelta;
            DataTableReader TableTmp = myDBManager.GetQueryResult(Qselect).CreateDataReader();
            try
            {
                while (TableTmp.Read())
                {
                    // Names are matched with Contains, so any parameter name containing PosX or
                    // Offset is taken.
                    if (TableTmp["bcmsparam"].ToString().Contains("PosX"))
                        ThickPointsOffset.ThickPoint[nParam].xPos = System.Convert.ToDouble(TableTmp["bcmsvalue"]);
                    else if (TableTmp["bcmsparam"].ToString().Contains("Offset"))
                    {
                        ThickPointsOffset.ThickPoint[nParam].offMeasure = System.Convert.ToInt32(TableTmp["bcmsvalue"]);
                        nParam++;

                    }
                }
                Retval = true;
            }
            catch (Exception e)
            {
                string StrAux = e.ToString();
                Retval = false;
            }
            finally
            {
                TableTmp.Close();
            }
            return Retval;
        }
        //INTERFACCE GLASSMASTER

        //INVIA FILE AL COLLETTORE CP PER CARICO DA CP (CP INVIA SOLO UNA LINEA)
        public bool InviaFileaCoCP()
        {
            // Writes the loader sheet file for the collector through a temporary file that is then
            // moved into place. The current schema name and block are recorded first, in
            // CoCPFileOptPrec and CoCPBloccoPrec, even if writing then fails.
            bool retVal = true;
            string destinazioneCoCPCV = CoCPOutPath + "\\" + CoCPOutFileName;
            string destinazioneTmpCoCPCV = CoCPOutPath + "\\TempCoCPFile.dat";
            CoCPFileOptPrec = UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters);
            CoCPBloccoPrec = currBlock;

            try
            {
                //distrugge il file di appoggio se esiste
                if (File.Exists(destinazioneTmpCoCPCV))
                    File.Delete(destinazioneTmpCoCPCV);
                //se esiste lo cancella
                if (File.Exists(destinazioneCoCPCV))
                    File.Delete(destinazioneCoCPCV);

                StreamWriter sw = new StreamWriter(destinazioneTmpCoCPCV, true, Encoding.ASCII);
                sw.WriteLine("CLF1.00 " + DateTime.Now.ToString());
                sw.WriteLine(" ");
                sw.WriteLine("[LOADER_SHEET]");
                // A multi-block schema sends two sheets, the current block and currBlock + 1; a
                // single-block schema sends one.
                if (datiT.n_NumeroBlocchi > 1)
                {
                    Insert2Blocchi(ref sw);
                }
                else
                {
                    Insert1Blocco(ref sw);
                }
                sw.Close();

                File.Move(destinazioneTmpCoCPCV, destinazioneCoCPCV);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Variant for the following sheet: it writes two entries only while a next block exists.
        /// Example: with 3 blocks, currBlock 2 writes blocks 2 and 3, while currBlock 3 writes only
        /// block 3.
        /// </summary>
        public bool InviaFileSucc_aCoCP()
        {
            bool retVal = true;
            string destinazioneCoCPCV = CoCPOutPath + "\\" + CoCPOutFileName;
            string destinazioneTmpCoCPCV = CoCPOutPath + "\\TempCoCPFile.dat";
            try
            {
                //distrugge il file di appoggio se esiste
                if (File.Exists(destinazioneTmpCoCPCV))
                    File.Delete(destinazioneTmpCoCPCV);
                //se esiste lo cancella
                if (File.Exists(destinazioneCoCPCV))
                    File.Delete(destinazioneCoCPCV);

                StreamWriter sw = new StreamWriter(destinazioneTmpCoCPCV, true, Encoding.ASCII);
                sw.WriteLine("CLF1.00 " + DateTime.Now.ToString());
                sw.WriteLine(" ");
                sw.WriteLine("[LOADER_SHEET]");
                //AGGIUNGI UN BLOCCO
                if (currBlock < datiT.n_NumeroBlocchi)
                {
                    Insert2Blocchi(ref sw);
                }
                else
                {
                    Insert1Blocco(ref sw);
                }

                sw.Close();

                File.Move(destinazioneTmpCoCPCV, destinazioneCoCPCV);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Writes cnt=1 and the index-0 keys from datiT. Numbers use the current culture, so a 4.5
        /// thickness can appear as thick0=4,5.
        /// </summary>
        private void Insert1Blocco(ref StreamWriter strm)
        {
            BlockTotalCounter++;
            strm.WriteLine("cnt=1");
            strm.WriteLine("sheetCnt0=" + currBlock.ToString());
            strm.WriteLine("rack0=" + datiT.n_Cavalletto.ToString());
            strm.WriteLine("dimx0=" + datiT.d_XPrim.ToString());
            strm.WriteLine("dimy0=" + datiT.d_YPrim.ToString());
            strm.WriteLine("thick0=" + datiT.d_Thick.ToString());
            strm.WriteLine("glassCode0=" + datiT.s_codice_vetro);
            strm.WriteLine("glassDescription0=" + datiT.s_descrizione_vetro);
        }

        /// <summary>
        /// Block currBlock + 1 is read from the pathOpt\nameOpt file through GetDatiTaglioBlocco,
        /// not from the data paintDll has loaded. The two sheets use key suffixes 0 and 1.
        /// </summary>
        private void Insert2Blocchi(ref StreamWriter strm)
        {
            Strutture.DatiTaglioT duplicataStruttura;
            string total_path = UTILITY.GetValueFromHashParameter("pathOpt", CFGParameters) + "\\" +
                                        UTILITY.GetValueFromHashParameter("nameOpt", CFGParameters);
            duplicataStruttura = paintDll.GetDatiTaglioBlocco(total_path, currBlock + 1);
            BlockTotalCounter++;
            strm.WriteLine("cnt=2");
            strm.WriteLine("sheetCnt0=" + currBlock.ToString());
            strm.WriteLine("rack0=" + datiT.n_Cavalletto.ToString());
            strm.WriteLine("dimx0=" + datiT.d_XPrim.ToString());
            strm.WriteLine("dimy0=" + datiT.d_YPrim.ToString());
            strm.WriteLine("thick0=" + datiT.d_Thick.ToString());
            strm.WriteLine("glassCode0=" + datiT.s_codice_vetro);
            strm.WriteLine("glassDescription0=" + datiT.s_descrizione_vetro);
            BlockTotalCounter++;
            int BlockNumber = currBlock + 1;
            strm.WriteLine("sheetCnt1=" + BlockNumber.ToString());
            strm.WriteLine("rack1=" + duplicataStruttura.n_Cavalletto.ToString());
            strm.WriteLine("dimx1=" + duplicataStruttura.d_XPrim.ToString());
            strm.WriteLine("dimy1=" + duplicataStruttura.d_YPrim.ToString());
            strm.WriteLine("thick1=" + duplicataStruttura.d_Thick.ToString());
            strm.WriteLine("glassCode1=" + duplicataStruttura.s_codice_vetro);
            strm.WriteLine("glassDescription1=" + duplicataStruttura.s_descrizione_vetro);
        }

        /// <summary>
        /// Linear search of ID_CONFIG_CLASSIC by exact string; null or an unlisted id gives false.
        /// </summary>
        public bool IsClassicMach(string Idconf)
        {
            bool RetVal = false;
            foreach (string ConfMacchina in ID_CONFIG_CLASSIC)
            {
                if (Idconf == ConfMacchina)
                {
                    RetVal = true;
                    break;
                }
            }
            return RetVal;
        }

        //GESTIONE AZIONAMENTO PANA
        //Richiesta Messaggio a PANA SERIALE 100 
        public event PanasSerialCmdReqEventHandler OnPanasSerialCmdReqEvent;
        /// <summary>
        /// Raises OnPanasSerialCmdReqEvent asynchronously. The delegate is started with BeginInvoke
        /// and this method returns at once, so handlers run on another thread and must marshal any
        /// UI work. No EndInvoke is called, so handler exceptions do not reach the caller.
        /// </summary>
        public void PanasSerialCmdReq(bool p)
        {
            PanasSerialCmdReqEventHandler x = new PanasSerialCmdReqEventHandler(PanasSerialCmdReq2);
            x.BeginInvoke(p, null, this);
        }
        private void PanasSerialCmdReq2(bool p)
        {
            if (OnPanasSerialCmdReqEvent != null)
                OnPanasSerialCmdReqEvent(p);
        }
        public event PanasAutoTuningDataReadyEventHandler OnPanasAutoTuningDataReadyEvent;
        /// <summary>
        /// Same asynchronous pattern for the auto-tuning data event.
        /// </summary>
        public void PanasAutoTuningDataReady()
        {
            PanasAutoTuningDataReadyEventHandler x = new PanasAutoTuningDataReadyEventHandler(PanasAutoTuningDataReady2);
            x.BeginInvoke(null, this);
        }
        private void PanasAutoTuningDataReady2()
        {
            if (OnPanasAutoTuningDataReadyEvent != null)
                OnPanasAutoTuningDataReadyEvent();
        }
        public event MainPowerStatusEventHandler OnMainPowerStatusReqEvent;
        /// <summary>
        /// Same asynchronous pattern for the main power status request.
        /// </summary>
        public void MainPowerStatusReq(bool p)
        {
            MainPowerStatusEventHandler x = new MainPowerStatusEventHandler(MainPowerStatusReq2);
            x.BeginInvoke(p, null, this);
        }
        private void MainPowerStatusReq2(bool p)
        {
            if (OnMainPowerStatusReqEvent != null)
                OnMainPowerStatusReqEvent(p);
        }

        //FUNZIONE CHE ESEGUE POPUP E RESTITUISCE IL CODICE DEL VETRO E MEMORIZZA IL FILE OPT
        public string PopUpBeldevan(string NomeSagParam, double xDimBox, double yDimBox)
        {

            // Fills the popup's 17 message slots from MESSAGES and sets the box size, mirroring
            // from Unif0LastraOpp, the DAT folder and the unit. It then lets the wrapper run the
            // popup and returns the glass code it gives back. On an exception the error text is
            // shown and an empty code is returned.
            string CodiceVetro = "";
            PopupClass PopBandTel = new PopupClass();
            //Set messaggi
            Int32 msgN;

            msgN = 1187;
            PopBandTel.Messaggi[0] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1188;
            PopBandTel.Messaggi[1] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1189;
            PopBandTel.Messaggi[2] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1190;
            PopBandTel.Messaggi[3] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1191;
            PopBandTel.Messaggi[4] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1172;
            PopBandTel.Messaggi[5] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1173;
            PopBandTel.Messaggi[6] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1192;
            PopBandTel.Messaggi[7] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1193;
            PopBandTel.Messaggi[8] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1194;
            PopBandTel.Messaggi[9] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1002;
            PopBandTel.Messaggi[10] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1186;
            PopBandTel.Messaggi[11] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1185;
            PopBandTel.Messaggi[12] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1137;
            PopBandTel.Messaggi[13] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            msgN = 1036;
            // Slots 14 to 16 get printf-style placeholders appended to the text from MESSAGES.
            PopBandTel.Messaggi[14] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage) + "  ( %s )";
            msgN = 1032;
            PopBandTel.Messaggi[15] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage) + "  ( %s )";
            msgN = 1195;
            PopBandTel.Messaggi[16] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage) + "(%s) :   %d [%s]";

            PopBandTel.PrimX = xDimBox;
            PopBandTel.PrimY = yDimBox;
            if (Unif0LastraOpp)
                PopBandTel.MirrorOnX = true;
            else
                PopBandTel.MirrorOnX = false;
            PopBandTel.DestinationFolder = pathDAT;
            PopBandTel.UnitaDiMisura = (MeasureUnitToSave)UTILITY.TipoUM();
            //Ricavo il risultato dal wrapper
            try
            {
                CodiceVetro = wrap.EseguiPopup(PopBandTel, NomeSagParam);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return CodiceVetro;
        }

        /// <summary>
        /// Starts a new optimizer job: a fresh GeneticClass replaces any previous one, dropping the
        /// pieces added to it. The expected order is this call, then AggiungiDatiOrdineOptyGen once
        /// per piece, then EseguiOptyGen. Calling the other two before this one fails on a null
        /// gen_cl.
        /// </summary>
        public void DatiLastraOptyGen(double dimX, double dimY, double TrimX1, double TrimX2, double TrimY1, double TrimY2, double MaxTrav, double MinCut, Int16 Thickness, Int16 quantity, bool PieceRotation, string NomeOpt, int LivDiTaglio)
        {
            gen_cl = new GeneticClass();
            Int32 msgN;
            msgN = 2005;
            gen_cl.Messaggi[17] = EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage);
            gen_cl.ParametriLastra = new SheetPar(dimX, dimY, TrimX1, TrimX2, TrimY1, TrimY2, MaxTrav, MinCut, Thickness, quantity, PieceRotation);
            gen_cl.LivelloDiTaglioMassimo = LivDiTaglio;
            gen_cl.NumTentativi = NumTentativi;
            gen_cl.NomeFile = NomeOpt;
            // Results are always requested in millimetres, whatever the display unit.
            gen_cl.UnitaDiMisura = MeasureUnitToSave.SAVE_MM;
        }

        //Aggiunge i pezzi da passare al wrapper
        public void AggiungiDatiOrdineOptyGen(double Dimx, double DimY, Int16 Quantity, string Descr, string ShapeName, string DestRack)
        {
            // Appends one piece line to the job built by DatiLastraOptyGen.
            gen_cl.Pezzi.Add(new Pezzo(Dimx, DimY, Quantity, Descr, ShapeName, DestRack));
        }

        //Passa i dati al wrapper ed esegue il genetico
        public void EseguiOptyGen()
        {
            // Hands the prepared job to the wrapper; progress comes back through
            // OnGeneticProgressEvent.
            wrap.EseguiGenetico(gen_cl);
        }

        //Chiude il genetico
        public void FermaGenetico()
        {
            // Asks the wrapper to stop with argument 1. A false result means it did not stop in
            // time, and the operator is told.
            if (!wrap.FermaGenetico(1))
                MessageBoxZALREVIA.Show("Timeout stopping Optimizer function", MessageBoxZALREVIA.MESSAGEBOX_STATE.CHIUDI, CurrentLanguage);
        }

        //Gestisce gli eventi del genetico
        private void OnGeneticProgressEvent(GeneticProgressEventArgs args)
        {
            // RUNNING updates only the attempt counter. FINISH copies the final counts and result
            // code and sets GeneticTerminato. START changes nothing.
            switch (args.EventType)
            {
                case ProgressEventType.GENETIC_START:
                    break;
                case ProgressEventType.GENETIC_RUNNING:
                    TentativoCorrente = args.TentativoCorrente;
                    break;
                case ProgressEventType.GENETIC_FINISH:
                    TentativoCorrente = args.TentativoCorrente;
                    PezziTotali = args.PezziTotali;
                    PezzoCorrente = args.PezzoCorrente;
                    lastreUtilizzate = args.LastreUtilizzate;
                    risultatoGenetico = args.GeneticReturnValue;
                    GeneticTerminato = true;
                    break;

                default:
                    break;
            }
        }

        //FUNZIONE PER VISUALIZZARE FILE OPT SPECIFICATO
        //SPECIALE==TRUE indica che il caricamento viene comandato da una variabile booleana
        //speciale==false indica che il caricamento viene richiesto dal PLC (numOptPLC)
        public int VisualizzaFileOpt(string nomeOPT, Int16 numBlocco, bool Speciale)
        {
            //12/09/2014
            //SE FILE NON HA ESTENSIONE, VIENE AGGIUNTA .opt
            //E RIPROVA (CHIAMATO DAL PLC)
            string completeOPTPath = pathOPT + "\\" + nomeOPT;
            // Looks for nomeOPT in pathOPT. When it is missing and the name has no dot, .opt is
            // appended and tried again, so "12" finds 12.opt. A name with a dot that does not
            // exist, or a name not found either way, gives FILE_NOT_FOUND.
            if (!File.Exists(completeOPTPath))
            {
                if (!nomeOPT.Contains("."))
                {
                    completeOPTPath = pathOPT + "\\" + nomeOPT + ".opt";
                    if (!File.Exists(completeOPTPath))
                    {
                        return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.FILE_NOT_FOUND;
                    }
                    else
                    {
                        // A Speciale request in CLASSICA mode: the first name becomes PrimoOPT and
                        // is loaded. A name arriving while PrimoOPT is already set becomes
                        // SecondoOPT and returns OK without loading. Both names are persisted in
                        // PELLATRA.
                        if (Speciale)
                        {
                            if (PLCGIconfig == (Int16)ENUM_GLOBAL.TIPI_ORDINI_PEZZI_ERRATI.CLASSICA) //ANCHE DI IDEALE
                            {
                                if (string.IsNullOrEmpty(PrimoOPT))
                                {
                                    PrimoOPT = nomeOPT;
                                    refreshHTandDBValue("Interfaccia", "PLCPrimoOPT", nomeOPT);
                                }
                                else
                                {
                                    SecondoOPT = nomeOPT;
                                    refreshHTandDBValue("Interfaccia", "PLCSecondoOPT", nomeOPT);
                                    return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.OK_OPERATION;
                                }

                            }
                        }
                        // A load or size failure in CaricaDatiTaglio gives MACH_MIS_EXCEEDED. On
                        // success saveSchema runs with daF2, so the schema is rewritten, its
                        // modified flag is cleared, nameOpt and pathOpt are persisted, and the GUI
                        // is asked for a full refresh.
                        if (!CaricaDatiTaglio(numBlocco, completeOPTPath))
                        {
                            return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.MACH_MIS_EXCEEDED;
                        }
                        else
                        {
                            saveSchema(completeOPTPath, false, true);
                            Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_REFRESH_ALL);
                            return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.OK_OPERATION;
                        }
                    }
                }
                else
                {
                    return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.FILE_NOT_FOUND;
                }
            }
            else
            //FINE 12/09/2014
            {
                // Same handling as above for a file found under its exact name.
                if (Speciale)
                {
                    if (PLCGIconfig == (Int16)ENUM_GLOBAL.TIPI_ORDINI_PEZZI_ERRATI.CLASSICA) //ANCHE DI IDEALE
                    {
                        if (string.IsNullOrEmpty(PrimoOPT))
                        {
                            PrimoOPT = nomeOPT;
                            refreshHTandDBValue("Interfaccia", "PLCPrimoOPT", nomeOPT);
                        }
                        else
                        {
                            SecondoOPT = nomeOPT;
                            refreshHTandDBValue("Interfaccia", "PLCSecondoOPT", nomeOPT);
                            return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.OK_OPERATION;
                        }
                    }
                }

                if (!CaricaDatiTaglio(numBlocco, completeOPTPath))
                {
                    return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.MACH_MIS_EXCEEDED;

                }
                else
                {
                    saveSchema(completeOPTPath, false, true);
                    Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_REFRESH_ALL);
                    return (Int16)ENUM_GLOBAL.SHAPESCANNER_ESEGUI_RIP.OK_OPERATION;
                }
            }
        }
        //converte il nome opt da numero a lettera e viceversa
        public string ConvNomeOPTxSEK(string nome, bool DaNumALett)
        {
            // Converts between a schema number and its letter through NOMI_OPT_CYVOLIA. Number to
            // letter: 1 to 15 map to the entry at that index, so "5" gives "F"; 0, 16 and above,
            // and non-numeric text come back unchanged. Letter to number: the upper-cased name is
            // looked up, so "f" gives "5" and an empty name gives "0". A letter not in the table,
            // such as E, comes back unchanged.
            string res = nome;

            if (DaNumALett)
            {
                //prendo una stringa
                if (UTILITY.IsNumeric(nome))
                {
                    Int32 nom = Convert.ToInt32(nome);
                    if (nom > 0 && nom < 16)
                        res = NOMI_OPT_CYVOLIA[nom];
                }
            }
            else
            {
                string tmp = nome;
                for (int kj = 0; kj < NOMI_OPT_CYVOLIA.Length; kj++)
                {
                    if (nome.ToUpper() == NOMI_OPT_CYVOLIA[kj])
                    {
                        res = kj.ToString();
                        break;
                    }
                }
            }

            return res;
        }

        public event PlcPrgInfoEventHandler OnPlcPrgInfoEvent;
        /// <summary>
        /// Same asynchronous pattern, passing the PLC program info to OnPlcPrgInfoEvent.
        /// </summary>
        public void PlcPrgInfo(RtxWinPlcInfoDataT Info)
        {
            PlcPrgInfoEventHandler x = new PlcPrgInfoEventHandler(PlcPrgInfo2);
            x.BeginInvoke(Info, null, this);
        }
        private void PlcPrgInfo2(RtxWinPlcInfoDataT Info)
        {
            if (OnPlcPrgInfoEvent != null)
                OnPlcPrgInfoEvent(Info);
        }

        //CONVERTE LA LINGUA in LIV 1 PER INVIARLA A SCANCAD
        public string LinguaScancad(string codLingua)
        {
            // Maps a culture code to a two-digit code. "it" and "it-IT" share 01, and apart from
            // zh-CN only bare two-letter codes are listed, so en-US or de-DE give xx. Codes 12 and
            // 16 are never produced.
            string retStr;
            switch (codLingua)
            {
                case "it-IT":
                case "it":
                    retStr = "01";
                    break;
                case "en":
                    retStr = "02";
                    break;
                case "fr":
                    retStr = "03";
                    break;
                case "de":
                    retStr = "04";
                    break;
                case "nl":
                    retStr = "05";
                    break;
                case "es":
                    retStr = "06";
                    break;
                case "da":
                    retStr = "07";
                    break;
                case "pt":
                    retStr = "08";
                    break;
                case "fi":
                    retStr = "09";
                    break;
                case "zh-CN":
                    retStr = "10";
                    break;
                case "pl":
                    retStr = "11";
                    break;
                case "el":
                    retStr = "13";
                    break;
                case "cs":
                    retStr = "14";
                    break;
                case "ru":
                    retStr = "15";
                    break;
                case "bg":
                    retStr = "17";
                    break;
                case "ro":
                    retStr = "18";
                    break;
                case "no":
                    retStr = "19";
                    break;
                default:
                    retStr = "xx";
                    break;
            }
            return retStr;
        }

        //FUNZIONE CHE VERIFICA LA VALIDITA DEL TESTO INSERITO DA UTENTE PER IL CAR NO
        public bool CheckCarNoOK(string nome)
        {
            // Returns true when the name is rejected, after telling the operator. A name is
            // rejected when it is empty or has a character invalid in file names, a blank, a dot
            // or &. Example: "AB 12" is rejected and "AB12" passes with false.
            bool retVal = false;

            if (string.IsNullOrEmpty(nome)
                || nome.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || nome.Contains(" ")
                || nome.Contains(".")
                || nome.Contains("&"))
            {
                Int32 msgN = 1122;
                MessageBoxZALREVIA.Show(EstraiMsgDaDB(msgN.ToString(), ConfigurazioneScelta, CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
                retVal = true;
            }

            return retVal;
        }

        //FUNZIONE PER COPIARE TUTTI FILE IN UNA DIRECTORY IN UN ALTRA
        public void CopiaFile(DirectoryInfo Sorg, DirectoryInfo Dest)
        {
            // Copies only the top-level files of Sorg into Dest, overwriting files with the same
            // name; subfolders are ignored. A file that fails to copy is skipped without notice,
            // and if Dest does not exist every copy fails that way.
            string temppath;

            FileInfo[] InfoFilesSorg = Sorg.GetFiles();
            foreach (FileInfo file in InfoFilesSorg)
            {
                try
                {
                    temppath = Path.Combine(Dest.FullName, file.Name);
                    file.CopyTo(temppath, true);
                }
                catch (Exception)
                {

                }
            }
        }

        //FUNZIONE PER CANCELLARE TUTTI I FILE IN UNA DIRECTORY 
        public void CancellaTuttiFile(DirectoryInfo Sorg)
        {

            // Deletes the top-level files of Sorg and leaves subfolders alone; a file that cannot
            // be deleted, such as one in use, is skipped.
            FileInfo[] InfoFilesSorg = Sorg.GetFiles();
            foreach (FileInfo file in InfoFilesSorg)
            {

                try
                {
                    file.Delete();
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
