/*
 * Declares fixed-layout value types and enums that define a binary record format: one large
 * configuration record, several small command and data records, a message-code enum, a
 * diagnostic-state enum and a bit-mask enum for CAN analyzer filters. Every struct uses sequential
 * layout with Pack = 1 and Unicode strings, so fields sit back to back with no padding and each
 * inline string costs two bytes per character. Nested records are embedded as fixed-length inline
 * arrays: WinRtxAxeManMoveT inside WinRtxManMoveT, and WinRtxSingleFilterT inside
 * WinRtxCanAnalizerFiltersT. Because of this, each outer struct has a constant size. Array and
 * string lengths come from constants of the enclosing Structures class. The types carry no logic,
 * and their layout attributes only take effect when they are marshaled to or from unmanaged
 * memory.
 */
using System;
using System.Runtime.InteropServices;
using Beldevan;

namespace DLL_RTXManager
{
    public partial class Structures
    {
        /// <summary>
        /// Serializable lets the runtime serializers copy the struct field by field. The
        /// StructLayout settings fix its unmanaged byte image: fields in declaration order, no
        /// alignment padding because of Pack = 1, and two bytes per character for inline strings
        /// because of CharSet.Unicode.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct TheBigOneCfgT {
            /// <summary>
            /// The first field starts at offset 0. The nine Int32 fields from here through
            /// canCardChan2BaudRate take 36 bytes.
            /// </summary>
            public Int32    Quadrante;
            public Int32    TipoTavolo;
            public Int32    AsseZ;
            public Int32    TipoCarico;
            public Int32    TipoTroncaggio;
            public Int32    Accessori;
            public Int32    Optional2009;
            public Int32    canCardChan1BaudRate;
            public Int32    canCardChan2BaudRate;
            /// <summary>
            /// With Pack = 1 this double starts at offset 36, where default alignment would have
            /// moved it to 40. The packing is what keeps every offset equal to the plain running
            /// sum: DimYTavolo follows at 44 and InterpAct at 52.
            /// </summary>
            public double   DimXTavolo;
            public double   DimYTavolo;
            public Int32    InterpAct;
            public Int32    AsseXS;
            public Int32    DisableAxeAlignment;
            public Int32    MaxNumIdent;
            public Int32    MaxNumSag;
            public Int32    MaxNumPrimitivi;
            public Int32    CfgPrestaz;
            public Int32    EvaquaBasc;
            public Int32    GestCarScar;
            public Int32    BeltBack;
            public Int32    Modalita;
            public Int32    TimeTiroFineCiclo;
            public Int32    TipoProp;
            public Int32    SquarTypeMachine;
            public Int32    abilitaOrtogMachine;
            public Int32    abilitaAltriMachine;
            public Int32    abilitaOrtogMolaMachine;
            public Int32    abilitaAltriMolaMachine;
            public Int32    cicliTraRavviva;
            public Int32    contaCicliRavv;
            public double   posTassSquadrFondo;
            public double   quotaSpeculare;
            public double   distTassTrasp;
            public double   distTassTraspInd;
            public double   yTassTrasp1;
            public double   yTassTrasp2;
            public double   anticfineTrasp;
            public double   tHeadEmerg;
            public Int32    ReadThickMode;
            public Int32    TranspFans;
            public Int32    adviceLen;
            public Int32    MaterialAct;
            public Int32    BascAutoFans;
            public Int32    Op805;
            public Int32    WorkModeMachine;
            public Int32    plasticUp;
            public Int32    ignoreEtnErr;
            public Int32    MeasureDim;
            public Int32    beltBackMode;
            public Int32    lubrTmrTon;
            public Int32    lubrTmrToffMin;
            public Int32    lubrTmrToffMax;
            public double   lubrVelMax;
            public Int32    lubrRitSoffio;
            public Int32    lubrAntSoffio;
            public Int32    LubrType;
            public Int32    grindToolType;
            public double   grindingMeters;
            public double   metersBetweenCleaning;
            public Int32    wheelGrindingType;
            public Int32    grindCleaningType;
            public double   QuotaMinima;
            public double   QuotaMassima;
            public Int32    OpBkm;
            public Int32    TipoOttimizzSag;
            public Int32    TipoOttimizzMolBord;
            public Int32    TipoOttimizzazione;
            public Int32    TipoOttimizzazioneMolature;
            public Int32    MolaBordo;
            public Int32    MolaQualiPass;
            public double   thickDef;
            public Int32    useFileThick;
            public Int32    optNFmt;
            public Int32    fileOptType;
            public Int32    useEntSpeedMax;
            public Int32    fastSh;
            public Int32    TimeRitStop;
            public Int32    TimeRitStart;
            public Int32    TimeRif0;
            public double   XPulizia;
            public double   YOffPulizia;
            public Int32    VelocitaPeriferica;
            public Int32    GiriMola10V;
            public double   LarghezzaUtile;
            public Int32    PassateSovrapposte;
            public double   OffsetDiametro;
            public double   kDiametro;
            public Int32    tDiscesaMolaTot;
            public Int32    TempoDiscesaParz;
            public double   posLock;
            public double   distXTestMola;
            public double   distYTestMola;
            public double   velocMola;
            public double   velYMaxMola;
            public double   accelMolaX;
            public double   accelMolaY;
            public Int32    velRotMola;
            public double   kpYMol;
            public double   controPress;
            public double   controPressSag;
            public double   xRettifMola;
            public double   yRettifMola;
            public Int32    tRettif;
            public double   pressRettif;
            public double   diamMov;
            public double   rettifDy;
            public double   minLoweThick;
            public double   maxLoweThick;
            public double   xRettifMisMola;
            public double   yRettifMisMola;
            public double   xCheckGlassRettif;
            public double   yCheckGlassRettif;
            public double   hDiam;
            public Int32    cleanOnce;
            public double   thickCilPre;
            public Int32    guardType;
            public double   thickLimitGuardPos;
            public double   pressPulMolVert;
            public Int32    autoCleaningMode;
            public Int32    molaNode;
            public Int32    distMolaHighToFeltro;
            public double   molaEncRes;
            public Int32    dirRettifOnX;
            public double   velRettifica;
            public double   deltaMisuratoreFeltro;
            public double   lastDiamRead;
            public double   deltaRiposCarter;
            public Int32    timeFromEnToStart;
            public Int32    abilPulCarter;
            public Int32    timeBefStopRot;
            public double   DimBordMol;
            public Int32    flagMolaErgon;
            public double   scartoMinMolaErgon;
            public Int32    velAllineamento;
            public Int32    deltaAllineamento;
            public Int32    maxDisassamentoPonte3V;
            public Int32    maxDisassamentoPonte1V;
            public Int32    maxSpeedToCheckAxisStop;
            public Int32    maxRilascioPonte;
            public Int32    tRitAbbassPlancia;
            public Int32    tPresaLastra;
            public Int32    tStaccoLastra;
            public Int32    tAttesaDopoStacco;
            public Int32    tRitardoRilascio;
            public Int32    tArresto95;
            public Int32    tArrestoBasso;
            public Int32    tOutVentose;
            public Int32    tOutPlancia;
            public Int32    tOutBasam;
            public Int32    tOutBloccoCarr;
            public Int32    tDelayCupsForw;
            public Int32    flagAbilVent;
            public Int32    modoCaricatrice;
            public Int32    offPosLock;
            public Int32    vuotoBistab;
            public Int32    autoLoadTransp;
            public double   velX;
            public double   velY;
            public double   velVuotoX;
            public double   velVuotoY;
            public double   accX;
            public double   accY;
            public double   accVuotoX;
            public double   accVuotoY;
            public double   ridVel;
            public double   ridVelSagCut;
            public double   ridVelSagMola;
            public Int32    tDiscTest;
            public Int32    Flags;
            public Int32    LubrAbilitata;
            public Int32    rit_lub;
            public Int32    ant_lub;
            public Int32    tempoSquadr;
            public Int32    TempoLentaCinghie;
            public double   offLastraX;
            public double   offLastraY;
            public double   rotLastra;
            public double   angleSheetOutOfSquare;
            public double   tollSheetOutOfSquare;
            public double   velTraspBasc;
            public double   xThick;
            public double   xThickEnc;
            public double   yThickEnc;

            /// <summary>
            /// ByValTStr embeds the string inline as exactly 10 UTF-16 characters (20 bytes) rather
            /// than as a pointer. Marshaling keeps at most 9 characters plus the terminating null,
            /// so a longer value is cut off.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public String   thickEncStr;
            /// <summary>
            /// Same 20-byte inline slot as thickEncStr, placed directly after it with no gap.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public String   molaEncStr;

            public double   thickGlassSafe;
            public Int32    tThick;
            public double   offThick;
            public double   kThick;
            public double   PosThick;
            public double   xSqFront;
            public double   xOffsetSlow;
            public double   ySqFront;
            public double   ySqLat;
            public double   xPhotSq;
            public double   yPhotSq;
            public double   scanStepMin;
            public double   scanStepMax;
            public double   scanSpeed;
            public double   scanAcc;
            public double   scanSpeedRapid;
            public double   scanAccRapid;
            public double   scanXSTart;
            public double   scanYSTart;
            public double   photSpot;
            public double   photSpotY;
            public double   photSpotZ1;
            public double   scanToll;
            public double   maxDeltaZ;
            public double   geoToll;
            public Int32    thickPreSq;
            public Int32    scanMovTool;
            public double   cornerToll;
            public Int32    tAccBelt;
            public Int32    beltRefSlow;
            public Int32    beltRefFast;
            public Int32    tAccTilt;
            public Int32    tDecTilt;
            public Int32    tiltRefSlow;
            public Int32    tiltRefFast;
            public double   xTilt;
            public double   lminAccMax;
            public Int32    tLubrMin;
            public Int32    tLatenUnload;
            public double   offLastraXMecc;
            public double   offLastraYMecc;
            public Int32    jerkMode;
            public double   corrSbordSpec;
            public double   pivotOrientLen;
            public double   pivotOff;
            public Int32    delayStartBelt;
            public Int32    tApproc;
            public double   presOrient;
            public Int32    tVarPres;
            public Int32    tBeltEnd;
            public Int32    tBeltFree;
            public Int32    tLoadTout;
            public Int32    tBeltBackOnStop;
            public Int32    tBeltOnStop;
            public Int32    molaOptDisable;
            public double   squarSearchDepth;
            public Int32    basc805Ext;
            public Int32    tUnloadTout;
            public Int32    tUnloadToutSlow;
            public Int32    maskRielabCuttingScheme;
            public double   offZCambioUtensile;
            public double   posXCambioUtensile;
            public double   posYCambioUtensile;
            public double   offMCambioMola;
            public double   posXCambioMola;
            public double   posYCambioMola;
            public Int32    nGlassesCheckGlassSafety;
            public Int32    nRepSqMultipla;
            public double   deltaSqMultipla;
            public Int32    fUnloadSlow;
            public Int32    endCycleAfterCheckGlassSafety;
            public Int32    carrOutSidePlay;
            public Int32    manBeltLow;
            public double   quotaFreeTable;
            public Int32    manBeltVel;
            public Int32    beltLowEnd;
            public Int32    noCutProfOnPrim;
            public Int32    notGrindOutLineCutsScrapGen;
            public Int32    tApprocMV;
            public Int32    tDiscTestMV;
            public Int32    tGrindRiseAdv;
            public Int32    cardOffQty;
            public double   verToll;
            public Int32    negativeCorrection;
            public Int32    xCentroAla;
            public double   LunghHead;
            public double   LinePressure;
            public double   presMinRett;
            public double   presMaxRett;
            public double   presMinSag;
            public double   presMaxSag;
            public Int32    velocSogliaPress;
            public double   presAppr;
            public double   presInizDisc;
            public double   presFineDisc;
            public double   pressioneSpurgo;
            public double   minTroncaggio;
            public double   incremento_x;
            public double   incremento_y;
            public Int32    tentativi;
            public double   delta_tentativi;
            public Int32    ciclo_simulato;
            public Int32    sicVetro;
            public Int32    delta_t;
            public Int32    FlagFineTaglio;
            public double   PosFineTaglio;
            public Int32    TipoAttesta;
            public double   OffAttesta;
            public double   incrementoMola;
            public Int32    modiLavoro;
            public double   incrPresTaglio;
            public double   incrPresOrizz;
            public Int32    cutTool;
            public double   kPresAppPlast;
            public double   incrInt;
            public double   incrIntPlast;
            public double   incrExtPlast;
            public Int32    cutQuadrant;
            public double   presAppr20;
            public double   distFotBarra;
            public double   distFotScar;
            public Int32    tBracciBarra;
            public Int32    tSalitaBarra;
            public double   velScar;
            public double   accScar;
            public double   presMinRettMV;
            public double   presMaxRettMV;
            public Int32    velocSogliaPressMV;
            public double   presApprMV;
            public double   incrIntMV;
            public double   incrPresBorderVertGrind;
            public Int32    searchGlass;
            public double   pressioneProva;
            public double   xPointCheckGlass;
            public double   yPointCheckGlass;
            public Int32    offLato1;
            public Int32    offLato2;
            public double   photSqVel;
            public Int32    molaRotLock;
            public Int32    reposCarterAllCycles;
            public double   readThickToll;
            public Int32    timeBeforePOrient;
            public double   ValueSicDown4mm;
            public Int32    runVsxWorkMode;

            public Int32    txSupWorkMode;
            public Int32    txSupDataFromSupType;

            public Int32    runVsxSpecialCicleType;
            public double   ValueSicUp5mm;

            public double   tollToll4mm;

            public double   dxfTrimL;
            public double   dxfTrimR;
            public double   dxfTrimT;
            public double   dxfTrimB;
            
            public Int32    ScanMode;
            public Int32    oraFineCicloMol;

            public Int32    bascDownAuto;

            public Int32    timeBeforeMovVuoto;

            public Int32    percWarnI2T;
            public Int32    percOkI2T;

            public double   timeRicheck;

            public Int32    rettifOrient;

            public double   posXDisableDrive;

            /// <summary>
            /// Each of these two path strings occupies 1000 characters (2000 bytes) inline, so
            /// together they add 4000 bytes to the record. A path longer than 999 characters is
            /// truncated when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1000)]
            public String   PathShapeScanner;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1000)]
            public String   PathPrograms;

            public Int32    TempoElvOff;
            public Int32    tWaitCentralina;
            public Int32    tFromBascFastToStop;
            public Int32    tWaitForOtherFast;
            public Int32    tEmgcyElvShutDown;
            public double   offsetPosRettif20;
            public double   offsetPosRettif30;
            public double   gradiMisura;
            public double   gradiRettifica;

            /// <summary>
            /// Another 10-character, 20-byte inline string with the same 9-character limit.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public String   ShapeNameScanner;

            public Int32    tSalitaBordiSicurezza;
            public double   minPieceMustMovedForGrind;
            public double   offsetXMovedForGrind;
            public double   offsetYMovedForGrind;

            public double   distAvvicTestina;

            /// <summary>
            /// The slot length comes from the MAX_LEN_FILENAME constant of the Structures class.
            /// Changing that constant resizes this field, RealtimeLogFile, EcatXmlFileName and the
            /// file-name fields of the other structs together, and shifts every field declared
            /// after them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public String OscilloDumpFile;

            public Int32    TimeBetween2ActuatorMovement;
            public Int32    ConsecStopped;
            public Int32    RangeStopped;

            public Int32    SagomeHP;
            public Int32    EnableShapesCorrection;
            public Int32    DisableSquareInSimulatedMode;
            public Int32    EmergencyOnCarterUnlocked;
            public Int32    EnableFastSearchGlass;
            public Int32    freeSquarChange;
            public Int32    tAnticipaPMax;
            public Int32    tAnticipaFreno;
            public Int32    DisableNearing;
            public Int32    DisableCheckSheetOnStop;
            public Int32    DisableLateralSquare;
            public Int32    ReadThickFromFile;

            public Int32    MeasureUnit;

            public double   RangeCutOnPrim;
            public Int32    AttesaCinghieAlte;
            public double   HeightForCuttingHeadHigh;
            public Int32    WaitBeforeCheckGrindStopDown;
            public Int32    WaitBeforeCheckGrindStopUp;
            public Int32    TimeForBeltsOk;
            public Int32    TimeForGrindOk;
            public Int32    EnableEndCutAdvance;
            public Int32    EnableReadyToStartOption;
            public Int32    OutModoLinea;
            public Int32    TimeFromPress0ToSwitchProp;
            public Int32    EnableCutGrindDivideManagement;
            public Int32    ClassicWithDanaher;
            public Int32    PercSpeedHoming;
            public double   QuoteReturnInFastMode;
            public Int32    DisableCutInAuto;
            public Int32    WrongDataReceivedFromOpcServer;
            public Int32    EnableLineSimulation;
            public Int32    EnableSlowStopForEndUnload;
            public Int32    EnableIncrPressOnLastY;
            public Int32    EnableIncrPressOnFirstX;
            public Int32    EnableIncrPressOnFirstY;
            public Int32    TimeFromBrakeToMove;
            public Int32    tOutSalitaApproccio;
            /// <summary>
            /// Second MAX_LEN_FILENAME slot in this record. Its size is counted into the offset of
            /// every Int32 and double below it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public String RealtimeLogFile;
            public Int32    EnableNewThickResetQuota;
            public Int32    EnableFirstThickConfirm;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public String EcatXmlFileName;
            public Int32    AbilitaInvioCorrenteAssorbita;
            public Int32    DisableReloadSicVetro;
            public Int32    DisableSearchExitGlass;
            public double   xSqPost;
            public Int32    EnableSimulatedEndOfCut;
            public Int32    PLCGIconfig;
            public Int32    TipoDiscesaTestina;
            public Int32    ClassicSenzaRallentamento;
            public Int32    MolaturaLargaPiena;
            public Int32    cicliTraMisuraMola;
            public Int32    cicliTraMisuraMolaCounter;
            public Int32    TimeOutDriveSWOk;
            /// <summary>
            /// The nine doubles and nine Int32 fields at the tail take 72 and 36 bytes. As the last
            /// fields, changing them alters only the total size of the record, not the offset of
            /// any earlier field.
            /// </summary>
            public double   dTempVar1;
            public double   dTempVar2;
            public double   dTempVar3;
            public double   dTempVar4;
            public double   dTempVar5;
            public double   dTempVar6;
            public double   dTempVar7;
            public double   dTempVar8;
            public double   dTempVar9;
            public Int32    iTempVar1;
            public Int32    iTempVar2;
            public Int32    iTempVar3;
            public Int32    iTempVar4;
            public Int32    iTempVar5;
            public Int32    iTempVar6;
            public Int32    iTempVar7;
            public Int32    iTempVar8;
            public Int32    iTempVar9;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxApplicaRifT {
            public Int32    asse;
            public Int32    mode;
            public Int16    rifMax;
            public UInt16   tempo;
            public UInt16   deltaRif;
            public UInt16   durataStep;
            public Int16    status;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxAxeManMoveT {
            public Int16    bMove;
            public double   Destination;
            public double   Speed;
            public double   Acceleration;
            
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public String   AxeLabel;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxCanAnalizerDumpFileT {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public String fileName;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxCanAnalizerFiltersT {
            public Int32    nFilters;
            public Int32    FiltersEnabled;

            /// <summary>
            /// ByValArray copies the elements inline rather than as a pointer. To match the
            /// declared layout, the array should have MAX_NUM_CAN_ANALIZER_FILTERS elements, and a
            /// newly created struct starts with this field null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_CAN_ANALIZER_FILTERS)]
            public WinRtxSingleFilterT[] WinRtxSingleFilter;
        }

        /// <summary>
        /// Message codes are numbered implicitly from 0 in declaration order: WR_DUMMY is 0,
        /// WR_WIN_START_GUI is 1, WR_WIN_CFG_CARDS is 3, and the last member, WR_WIN_RESET_TESTETN,
        /// is 68. The numbers come only from position, so inserting a member anywhere but the end
        /// renumbers every member after it. Any stored or exchanged value would then decode to a
        /// different member.
        /// </summary>
        public enum WinRtxCod {
            WR_DUMMY,
            WR_WIN_START_GUI,
            WR_WIN_EXIT_GUI,
            WR_WIN_CFG_CARDS,
            WR_WIN_CFG_IO,
            WR_WIN_CFG_CNC,
            WR_WIN_START_IO,
            WR_WIN_STOP_IO,
            WR_WIN_START_DAC_ADC,
            WR_WIN_STOP_DAC_ADC,
            WR_WIN_SRU_IO,
            WR_WIN_FORCE_DAC,
            WR_WIN_UNDOALL_IO,
            WR_WIN_DATITAGLIO,
            WR_WIN_POS_UTENS_START,
            WR_WIN_POS_UTENS_STOP,
            WR_WIN_TIMERS_START,
            WR_WIN_TIMERS_STOP,
            WR_WIN_CFG_CFG,
            WR_WIN_MAN_COMMAND,
            WR_WIN_START_FASI,
            WR_WIN_STOP_FASI,
            WR_WIN_TASK_TRACE,
            WR_WIN_TASK_MOVE,
            WR_WIN_START_DATI_ASSE,
            WR_WIN_STOP_DATI_ASSE,
            WR_WIN_MOUSECMD_SHAPESCAN,
            WR_WIN_POS_FTCSS_START,
            WR_WIN_POS_FTCSS_STOP,
            WR_WIN_START_ENCODER,
            WR_WIN_STOP_ENCODER,
            WR_WIN_VAR_CHANGE,
            WR_WIN_MAN_MOVE_DATA,
            WR_WIN_SHEET_DIMS_ANSWER,
            WR_WIN_PRESS_SENT,
            WR_WIN_REQUEST_STAT,
            WR_WIN_STATDATA_TRANSFER,
            WR_WIN_MEMORANDUM_REQUEST,
            WR_WIN_OSCILLO_REQUEST,
            WR_WIN_MESSAGE_DATA,
            WR_WIN_END_INIT,
            WR_WIN_START_CAN_CAMP,
            WR_WIN_STOP_CAN_CAMP,
            WR_WIN_DUMP_CAN_CAMP,
            WR_WIN_FILTERS_CAN_CAMP,
            WR_WIN_CFG_INTERPCUT,
            WR_WIN_CFG_INTERPGRIND,
            WR_WIN_REQUEST_VERSION,
            WR_WIN_RESET_TIMERS,
            WR_WIN_DIAGNO_COMMAND,
            WR_WIN_APPLICARIF,
            WR_WIN_SIMULTIMEREQ,
            WR_WIN_PRESSURE_CHANGED,
            WR_WIN_PRESSURE_NOT_CHANGED,
            WR_WIN_TABLEPLAN_DATA,
            WR_WIN_OSCILLO_CONTINUO,
            WR_WIN_CANBUS_DIAGNO_START,
            WR_WIN_CANBUS_DIAGNO_STOP,
            WR_WIN_OUTPUT_COMMAND,
            WR_WIN_TOGGLE_TASKTRACE,
            WR_WIN_ETNBUS_DIAGNO_START,
            WR_WIN_ETNBUS_DIAGNO_STOP,
            WR_WIN_THICK_POINTS,
            WR_WIN_PANASPAR_ANSW,
            WR_WIN_PLC_PROGRAM,
            WR_WIN_THICK_READ_OK,
            WR_WIN_BINARY_DATA_CHANGE,
            WR_WIN_START_DEBUG_FUNC,
            /// <summary>
            /// Last member. A code appended after it gets 69 and leaves all existing values
            /// unchanged.
            /// </summary>
            WR_WIN_RESET_TESTETN
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxDatiTaglioT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public String FileNameOpt;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1000)]
            public String PercorsoOpt;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1000)]
            public String PercorsoSag;

            public Int32 nBlocco;
            public Int32 modified;
        }
        /// <summary>
        /// States are numbered from 0 by position: DIAGST_NONE is 0 and DIAGST_TARAT_MOVE_ASSI is
        /// 5. Inserting a member shifts the value of every member after it.
        /// </summary>
        public enum WinRtxDiagStatoEnum {
            DIAGST_NONE,
            DIAGST_LOCK_OTHER_CYCLES,
            DIAGST_TARAT_ASSE,
            DIAGST_TARAT_AZION,
            DIAGST_TARAT_PANAS_AUTO,
            DIAGST_TARAT_MOVE_ASSI
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxDiagnoCommandT {
            public Int16 Command;
        }

        /// <summary>
        /// Each member is a single bit, so members can be OR-ed together and tested with &amp;.
        /// Transmit bits take positions 0 to 8, and each receive bit sits exactly 16 positions
        /// higher. For example, MASK_PDO1_TX is 1 &lt;&lt; 3 = 8 and MASK_PDO1_RX is 1 &lt;&lt; 19
        /// = 524288, so shifting a TX mask left by 16 gives its RX counterpart. Bits 9 to 15 and 25
        /// to 31 have no member. The enum has no Flags attribute, so ToString on a combination
        /// prints the raw number instead of member names.
        /// </summary>
        public enum WinRtxFilterMaskCanAnalizerEnum {
            MASK_NMT_TX             = 1 << 0,
            MASK_SDO_TX             = 1 << 1,
            MASK_EMGCY_TX           = 1 << 2,
            MASK_PDO1_TX            = 1 << 3,
            MASK_PDO2_TX            = 1 << 4,
            MASK_PDO3_TX            = 1 << 5,
            MASK_PDO4_TX            = 1 << 6,
            MASK_NODEG_TX           = 1 << 7,
            MASK_SYNC_TX            = 1 << 8,
                
            /// <summary>
            /// The receive group starts at bit 16. The highest member, 1 &lt;&lt; 24 = 16777216,
            /// stays well inside the Int32 range of the enum.
            /// </summary>
            MASK_NMT_RX             = 1 << 16,
            MASK_SDO_RX             = 1 << 17,
            MASK_EMGCY_RX           = 1 << 18,
            MASK_PDO1_RX            = 1 << 19,
            MASK_PDO2_RX            = 1 << 20,
            MASK_PDO3_RX            = 1 << 21,
            MASK_PDO4_RX            = 1 << 22,
            MASK_NODEG_RX           = 1 << 23,
            MASK_SYNC_RX            = 1 << 24
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxForceDacT {
            public Int32  n;
            public double val;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxGestOutT {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public String   label;
            public Int32    mode;
            public Int32    time;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxManMoveT {
            public Int32    ToExecute;
            public Int32    nAxis;
            /// <summary>
            /// As with the CAN filters, the array should have MAX_NUM_ASSI elements to match the
            /// declared layout, and a new struct leaves it null. Every slot is part of the byte
            /// image whatever value nAxis holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_ASSI)]
            public WinRtxAxeManMoveT[] AxeManMove;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct WinRtxManualCommandT {
            public Int16    Command;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public String   Stringa;
        }
    }
}
