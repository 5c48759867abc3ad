/*
 * Holds the sizing constants and one public field per structure type for this library, and keeps
 * parameter rows in the PELLATRA table in step with an in-memory Hashtable for one machine
 * configuration. The constructor stores the database manager and the machine type, and every query
 * below uses both. ProcessVariable reads the Hashtable through getValue to decide between
 * inserting a missing parameter and patching blank columns of an existing one. Each Hashtable
 * entry is an ArrayList laid out as [value, unit code, range].
 */
using System;
using DLL_DBManager;

namespace DLL_RTXManager
{
    public partial class Structures
    {
        /// <summary>
        /// These are compile-time constants, so any assembly that reads them copies the value into
        /// itself when it is built; changing one here means rebuilding those assemblies too.
        /// </summary>
        public const int NUM_TICK_2MS      = 500;
        public const int NUM_TICK_10MS     = 100;
        public const int NUM_CARDS         = 24;
        public const int NUM_CHANNELS      = 2;
        public const int MAX_TASKS_2MS     = 5;
        public const int MAX_TASKS_10MS    = 20;
        public const int MAX_ENCODER       = 4;
        public const int MAX_DAC_ADC       = 16;
        public const int LUNG_LAB_DAC_ADC_ENC = 20;
        public const int MAX_CHAR_LABEL    = 30;
        public const int MAX_CHAR_ADDRESS  = 10;
        public const int MAX_CHAR_TYPE     = 10;
        public const int MAX_NUM_IO_CFG    = 512;
        public const int MAX_NUM_ASSI      = 16;
        public const int MAX_LEN_PARNAME   = 20;		//Max Length Parameter Name
        public const int MAX_LEN_PARVAL    = 100;		//Max Length Parameter Value
        public const int MAX_PAR_NUM       = 100;		//Max Numero Parameteri
        public const int MAX_PATH_LEN      = 51;
        public const int MAX_LEN_STRINGA_MSG = 100;
        public const int MAX_NUM_MESSAGES = 500;
        public const int MAX_LEN_VAR_NAME = 30;
        public const int MAX_LEN_VAR_VALUE = 100;
        public const int MAX_NUM_MONVAR = 30;
        public const int MAX_LEN_MONVAR_TXT = 30;
        public const int MAX_LEN_FILENAME = 1000;
        public const int MAX_NUM_MEMORANDUM_LINES = 16;
        public const int MAX_NUM_CAN_ANALIZER_FILTERS = 16;
        public const int MAX_TABLEPLAN_POINTS = 2000;
        public const int MAX_FINE_THICK_POINTS = 50;
        public const int MAX_AUTOTARA_FASE_NAME = 50;
        public const int MAX_LEN_FASE_TASK_NAME = 1000;
        /// <summary>
        /// The constructor sets none of these fields, so each starts at its type's default value
        /// until other code fills it.
        /// </summary>
        public TheBigOneCfgT TheBigOneCfg;
        public InterpCutT InterpCut;
        public InterpMolaT InterpMola;
        public ConfPellatraRealTimeT ConfPellatraRealTime;
        public TempiGlobaliT TempiGlobali;
        public TempiCampT TempiCamp;
        public TempiT2msT TempiT2ms;
        public TempiT10msT TempiT10ms;
        public TempiTimersT TempiTimers;
        public TaskT Task;
        public RtxWinFasiTaskT RtxWinFasiTask;
        public AdcDacInitValT AdcDacInitVal;
        public RtxWinDacAdcInitValT RtxWinDacAdcInitVal;
        public DacStateT DacState;
        public AdcStateT AdcState;
        public RtxWinDacAdcStateT RtxWinDacAdcState;
        public EncoderInitValT EncoderInitVal;
        public RtxWinEncoderInitValT RtxWinEncoderInitVal;
        public EncoderStateT EncoderState;
        public RtxWinEncoderStateT RtxWinEncoderState;
        public WinRtxForceDacT WinRtxForceDac;
        public WinRtxSruIoT WinRtxSruIo;
        public WinRtxDatiTaglioT WinRtxDatiTaglio;
        public WinRtxAxeManMoveT WinRtxAxeManMove;
        public WinRtxManMoveT WinRtxManMove;
        public SingleParamT SingleParam;
        public singleNodeT singleNode;
        public CfgNodesT CfgNodes;
        public WinRtxGestOutT WinRtxGestOut;
        public singleIoT singleIo;
        public CfgIoT CfgIo;
        public CfgAxesT CfgAxes;
        public IoStateT IoState;
        public RtxWinIoStateT RtxWinIoState;
        public RtxWinSingleTimerT RtxWinSingleTimer;
        public RtxWinTimersT RtxWinTimers;
        public RtxWinUtensPosT RtxWinUtensPos;
        public RtxWinMsgCodT RtxWinMsgCod;
        public RtxWinMsgCodStrT RtxWinMsgCodStr;
        public RtxWinMsgCodIntT RtxWinMsgCodInt;
        public RtxWinMsgCodI64T RtxWinMsgCodI64;
        public RtxWinMsgCodDoubleT RtxWinMsgCodDouble;
        public RtxWinMsgStrT RtxWinMsgStr;
        public RtxWinStatoCncT RtxWinStatoCnc;
        public RtxWinLastReadT RtxWinLastRead;
        public RtxWinSheetMeasuresT RtxWinSheetMeasures;
        public WinRtxManualCommandT WinRtxManualCommand;
        public WinRtxTaskTraceT WinRtxTaskTrace;
        public RtxWinTaskTraceFileT RtxWinTaskTraceFile;
        public RtxWinTaskTraceFilesT RtxWinTaskTraceFiles;
        public WinRtxTaskMoveT WinRtxTaskMove;
        public RtxWinTaskMoveFileT RtxWinTaskMoveFile;
        public SingleAxeDataT SingleAxeData;
        public RtxWinAxisDataT RtxWinAxisData;
        public RtxWinShapeScanPosT RtxWinShapeScanPos;
        public WinRtxMouseCmdShapeScanT WinRtxMouseCmdShapeScan;
        public WinRtxVarChangeT WinRtxVarChange;
        public WinRtxSheetDimsAnswerT WinRtxSheetDimsAnswer;
        public ChannelDataT ChannelData;
        public CardDataT CardData;
        public NodeMessagesCountersT NodeMessagesCounters;
        public MessagesCountersT MessagesCounters;
        public RtxWinCanDiagnoDataT RtxWinCanDiagnoData;
        public StatFixedDataT StatFixedData;
        public StatSingleDataT StatSingleData;
        public RtxWinRtxStatDataT RtxWinRtxStatData;
        public RtxWinMemoLineT RtxWinMemoLine;
        public RtxWinMemorandumT RtxWinMemorandum;
        public RtxTagIOT RtxTagIO;
        public WinRtxOscilloItemsT WinRtxOscilloItems;
        public RtxWinOscilloReadyT RtxWinOscilloReady;
        public SingleMessageT SingleMessage;
        public WinRtxMessaggiT WinRtxMessaggi;
        public WinRtxSingleFilterT WinRtxSingleFilter;
        public WinRtxCanAnalizerFiltersT WinRtxCanAnalizerFilters;
        public WinRtxCanAnalizerDumpFileT WinRtxCanAnalizerDumpFile;
        public RtxWinDumpCanAnalizerReadyT RtxWinDumpCanAnalizerReady;
        public RtxWinRealTimeVersionT RtxWinRealTimeVersion;
        public RtxWinMovAsseT RtxWinMovAsse;
        public WinRtxDiagnoCommandT WinRtxDiagnoCommand;
        public RtxWinPanasAutoTuningDataT RtxWinPanasAutoTuningData;
        public RtxWinRtxPanasDataT RtxWinRtxPanasData;
        public WinRtxApplicaRifT WinRtxApplicaRif;
        public WinRtxSimulDataT WinRtxSimulData;
        public WinRtxTablePlanT WinRtxTablePlan;
        public RtxWinTablePlanPointT RtxWinTablePlanPoint;
        public RtxWinTablePlanT RtxWinTablePlan;
        public RtxWinErrorPopupT RtxWinErrorPopup;
        public WinRtxToggleTaskTraceT WinRtxToggleTaskTrace;
        public RtxWinUPSStatusT RtxWinUPSStatus;
        public RtxWinSimulCycleResultsT RtxWinSimulCycleResults;
        public SingleEtnCardStatusT SingleEtnCardStatus;
        public RtxWinEtnCardsStatusT RtxWinEtnCardsStatus;
        public SingleThickPointT SingleThickPoint;
        public RtxWinRtxThickPointsT RtxWinRtxThickPoints;
        public RtxWinPosEndSheetT RtxWinPosEndSheet;
        public WinRtxPlcProgramT WinRtxPlcProgram;
        public RtxWinPlcInfoDataT RtxWinPlcInfoData;
        public RtxWinOpcDataReadyStatusT RtxWinOpcDataReadyStatus;
        public RtxWinRtxBinaryDataT RtxWinRtxBinaryData;
        public RtxWinLineErrorT RtxWinLineError;
        /// <summary>
        /// The field has the same name as its type, and inside this class DBManager.executeQuery
        /// resolves to the instance stored by the constructor.
        /// </summary>
        private DBManager DBManager;
        /// <summary>
        /// A long is concatenated into the SQL without quotes, which is why the PELLATRAConfig
        /// comparisons below need no escaping.
        /// </summary>
        private long TipoMacchina;

        /// <summary>
        /// TipoMacch picks which machine configuration (PELLATRAConfig) every later query reads and
        /// writes.
        /// </summary>
        public Structures(DBManager DBMan, long TipoMacch)
        {
            this.TipoMacchina = TipoMacch;
            this.DBManager = DBMan;
        }

        /// <summary>
        /// Returns element mode of the ArrayList stored under key, "" when that list is empty, or
        /// null on any failure. For the list ["5", "2", "0-10"], mode 2 gives "0-10" and mode 3
        /// gives null. A missing key also gives null, because the Hashtable indexer yields null and
        /// reading Count then throws.
        /// </summary>
        private string getValue(System.Collections.Hashtable param, string key, int mode)
        {	
            // Starting at "" keeps an empty list ("") apart from a missing key or an out-of-range
            // index (null), and ProcessVariable relies on that difference.
            String tempVal = ""; 
			System.Collections.ArrayList tempVal2;
			try
			{                
				tempVal2 = (System.Collections.ArrayList) param[key];
			

				// This guards only the empty list; a non-empty list that is shorter than mode
				// still throws and falls into the catch.
				if (tempVal2.Count > 0)
				{
					// A null element throws here on ToString and is also reported as null.
					tempVal = tempVal2[mode].ToString();
				}

            }
            catch (Exception)
            {
                // Every exception is swallowed, so callers cannot tell a missing key from a bad
                // index, a non-ArrayList value or a null element.
                return null;
            }
            return tempVal;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s and stays inside one quoted SQL
        /// literal; null passes through and then concatenates as empty text between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Makes sure VarName has a row for this machine type. If the Hashtable has no usable
        /// entry, it inserts a row and an entry. Otherwise it fills in only the columns whose
        /// cached text is exactly "". The three column checks are independent, so an entry with all
        /// three blank issues three UPDATE statements.
        /// </summary>
        private void ProcessVariable(string VarName, string VarDefValue, int MeasUnit, string VarRange, System.Collections.Hashtable Collection)
        {

            // The column order here must match the order of the VALUES list built below.
            string queryA = "INSERT INTO PELLATRA(PELLATRAFile, PELLATRALabel, PELLATRAParam, PELLATRAValue, PELLATRAConfig, PELLATRARange) ";
            string queryB = "UPDATE PELLATRA SET ";

            // Null covers a missing key and also an unreadable entry, such as one holding no
            // ArrayList; both lead to an INSERT.
            if (getValue(Collection, VarName, 0) == null)
            {
                // MeasUnit goes into PELLATRALabel. TipoMacchina is a long and is written without
                // quotes, so PELLATRAConfig is compared as a number.
                DBManager.executeQuery(queryA + "VALUES('TheBigOneCfg', '" + MeasUnit + "', '" + EscapeSql(VarName) + "', '" + EscapeSql(VarDefValue) + "', " + this.TipoMacchina + ", '" + EscapeSql(VarRange) + "')");
                // Stored as the same [value, unit code, range] list the rows are loaded into, so
                // later reads and setValue find the new parameter like any other.
                Collection[VarName] = new System.Collections.ArrayList { VarDefValue, MeasUnit.ToString(), VarRange };
            }
            else
            {
                // Both the table and the cached list are updated, so a second call with the same
                // arguments finds a value and issues no UPDATE for it.
                if (getValue(Collection, VarName, 0) == "")
                {
                    DBManager.executeQuery(queryB + "PELLATRAValue = '" + EscapeSql(VarDefValue) + "' WHERE PELLATRAConfig = " + this.TipoMacchina + " AND PELLATRAParam = '" + EscapeSql(VarName) + "'");
                    // The Hashtable is a reference type, so passing it by ref lets setValue even
                    // replace the caller's variable, not just change entries.
                    setValue(ref Collection, VarName, VarDefValue, 0);
                }

                // Only the database is updated for the unit and the range; the cached list keeps
                // "" at these positions, so every later call repeats these UPDATEs. MeasUnit is an
                // int and is written without escaping.
                if (getValue(Collection, VarName, 1) == "")
                    DBManager.executeQuery(queryB + "PELLATRALabel = '" + MeasUnit + "' WHERE PELLATRAConfig = " + this.TipoMacchina + " AND PELLATRAParam = '" + EscapeSql(VarName) + "'");

                // A short entry is skipped rather than patched. For ["", "3"], index 0 is "" and
                // the value is updated, index 1 is "3" and is left alone, and index 2 is out of
                // range, gives null, and the range is not written.
                if (getValue(Collection, VarName, 2) == "")
                    DBManager.executeQuery(queryB + "PELLATRARange = '" + EscapeSql(VarRange) + "' WHERE PELLATRAConfig = " + this.TipoMacchina + " AND PELLATRAParam = '" + EscapeSql(VarName) + "'");
            }

        }

    }
}
