using System;
using System.Runtime.InteropServices;

namespace DLL_RTXManager
{
    /// <summary>
    /// Records RtxWinMsgStrT ... TempiTimersT, exchanged with the real-time controller. Like the
    /// other records they are sequential, packed to 1 byte, with Unicode strings; the sizes come
    /// from the constants at the top of Structures.cs.
    /// </summary>
    public partial class Structures
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinMsgStrT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_STRINGA_MSG)]
            public string Messaggio;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinOpcDataReadyStatusT
        {
            // 1 = dati letti dal PLC pronti, 0 = reset dell'uscita OPC_DATA_READ
            public Int32 status;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinOscilloReadyT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public string fileName;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinPanasAutoTuningDataT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_AUTOTARA_FASE_NAME)]
            public string FaseName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_STRINGA_MSG)]
            public string Messaggio;
            public Int32 GainVal_P50;
            public Int32 InvVal_P51;
            public Int32 OffsVal_P52;
            public double PanasAutoRef;
            public double PanasVel1SImp;
            public double PanasVelMis;
            public double PanasVelTeo;
            public Int32 AutoTuned;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinPlcInfoDataT
        {
            public Int32 currentRow;
            public Int32 totalTime;
            public Int32 remainingTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public string FileNamePlc;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinPosEndSheetT
        {
            public double xPos;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinRealTimeVersionT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public string Versione;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinRtxBinaryDataT
        {
            // codice binario del file OPT (da/per gli I/O)
            public Int32 binValue;
        }

        /// <summary>
        /// ValMask says which of the three parameters (EnumPanasParam bits) carry a value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinRtxPanasDataT
        {
            public Int32 nAxe;
            public Int32 ValMask;
            public Int32 GainVal_P50;
            public Int32 InvVal_P51;
            public Int32 OffsVal_P52;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinRtxStatDataT
        {
            public StatFixedDataT fixedVar;
            public Int32 numVars;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_MONVAR)]
            public StatSingleDataT[] monitorVar;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinRtxThickPointsT
        {
            public Int32 nPoints;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_FINE_THICK_POINTS)]
            public SingleThickPointT[] ThickPoint;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinShapeScanPosT
        {
            public double posX;
            public double posY;
            // 1 = fotocellula sopra il vetro
            public Int32 bOnGlass;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinSheetMeasuresT
        {
            public double xPrim;
            public double yPrim;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinSimulCycleResultsT
        {
            public Int32 initialZeroing;
            public Int32 thicknessReadTime;
            public Int32 squaringTime;
            public Int32 bordersTime;
            public Int32 nearingCutTime;
            public Int32 climbingCutTime;
            public Int32 cuttingTime;
            public Int32 nearingGrindTime;
            public Int32 climbingGrindTime;
            public Int32 grindingTime;
            public Int32 finalZeroing;
            public Int32 totalTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinSingleTimerT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public string label;
            public Int32 tempo;
        }

        /// <summary>
        /// Stato is a Global.StatoMacchinaEnum value (0..13); MachineInfo holds MachineInfoStatus bits.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinStatoCncT
        {
            public Int32 Stato;
            public Int16 AnomOn;
            public Int32 MachineInfo;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTablePlanPointT
        {
            public double xPos;
            public double yPos;
            public double zPos;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTablePlanT
        {
            public Int32 nPoints;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TABLEPLAN_POINTS)]
            public RtxWinTablePlanPointT[] Point;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTaskMoveFileT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public string FileName;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTaskTraceFileT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public string FileName;
        }

        /// <summary>
        /// One trace file per task: up to 5 tasks at 2 ms and 20 at 10 ms.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTaskTraceFilesT
        {
            public Int32 nFiles;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TASKS_2MS + MAX_TASKS_10MS)]
            public RtxWinTaskTraceFileT[] Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinTimersT
        {
            public Int32 nTimers;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TASKS_2MS + MAX_TASKS_10MS)]
            public RtxWinSingleTimerT[] Timer;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinUPSStatusT
        {
            // 0 = rete presente
            public Int32 MainPowerDown;
            public Int32 BatteryLow;
            public Int32 BatteryAlarm;
        }

        /// <summary>
        /// Posizioni dei puntatori sinistro e destro (DualPunch).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct RtxWinUtensPosT
        {
            public double posSx;
            public double posDx;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct SingleAxeDataT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public string NomeAsse;
            public Int32 stato;
            public Int32 cfg;
            public Int32 flags;
            public Int32 reverse;
            public Int32 enc;
            public double dac;
            public double rif;
            public double posTeo;
            public double posTeoRel;
            public double posMin;
            public double posMax;
            public double velMax;
            public double velMan;
            public double accMax;
            public double kp;
            public double kv;
            public double risEnc;
            public double errServo;
            public double errServoMin;
            public double errServoMax;
            public double errServoStop;
            public double errServoWarn;
            public Int32 azzFase;
            public Int32 azzFaseJerk;
            public double azzDeltaPos;
            public double azzDeltaPosTot;
            public Int32 campAtt;
            public Int32 campTot;
            public Int32 IoPosEnc;
            public Int32 IoPosVal;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct SingleEtnCardStatusT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public string name;
            public Int32 address;
            public Int32 status;
        }

        /// <summary>
        /// Codice is the WinRtxMessagesCod number, Messaggio its text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct SingleMessageT
        {
            public Int32 Codice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_STRINGA_MSG)]
            public string Messaggio;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct SingleParamT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_PARNAME)]
            public string ParName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_PARVAL)]
            public string ParVal;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct SingleThickPointT
        {
            public double xPos;
            public Int32 offMeasure;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct StatFixedDataT
        {
            public double MetriTagliati;
            public double MetriTagliatiTot;
            public double MetriMolati;
            public double MetriMolatiTot;
            public Int32 NumCicli;
            public double TCiclo;
            public double TCicloTot;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct StatSingleDataT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_MONVAR_TXT)]
            public string label;
            public double parziale;
            public double tot;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TaskT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FASE_TASK_NAME)]
            public string taskStack;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TempiCampT
        {
            public TempiT2msT T2ms;
            public TempiT10msT T10ms;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TempiGlobaliT
        {
            public Int32 tMin;
            public Int32 tMax;
            public Int32 tMed;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TempiT10msT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUM_TICK_10MS)]
            public Int32[] tick;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TempiT2msT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUM_TICK_2MS)]
            public Int32[] tick;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable]
        public struct TempiTimersT
        {
            public Int32 nTimers;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TASKS_2MS + MAX_TASKS_10MS)]
            public TempiGlobaliT[] Timer;
        }
    }
}
