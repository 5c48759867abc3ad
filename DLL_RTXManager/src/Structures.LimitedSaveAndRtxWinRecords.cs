/*
 * Copies a fixed set of TheBigOneCfg settings into a caller-supplied Hashtable and into the
 * PELLATRA table, and declares fixed-layout structs and enums of numeric codes.
 * StructToCollectionArrayListLimited handles 17 settings. For each one it calls setValue on the
 * collection and then sends an UPDATE keyed by parameter name and BCMSCONFIG, so both stores get
 * the same values for the given Config. Every struct uses sequential layout with Pack = 1 and
 * Unicode strings, so each field follows the previous one with no padding, and each string or
 * array takes the fixed number of slots set by its SizeConst. Several structs embed others by
 * value, so changing one struct or one size constant changes the byte size of every struct that
 * contains it. RtxWinCod numbers its message kinds by position and adds a second set of names that
 * map onto the same numbers.
 */
using System;
using System.Runtime.InteropServices;


namespace DLL_RTXManager
{
    public partial class Structures
    {

        #region TheBigOneCfg
        /// <summary>
        /// Mappatura di TheBigOneCfg nella Hashtable e salvataggio nella tabella PELLATRA
        /// </summary>
        public System.Collections.Hashtable StructToCollectionArrayListLimited(System.Collections.Hashtable param, int Config)
        {
            //Creo la query per update
            //inizializzo var
            string PARAMETRI_CONF = "";
            //Compilo e aggiorno
            setValue(ref param, "abilitaOrtogMachine", TheBigOneCfg.abilitaOrtogMachine, 0);
            // Each setting is first stored in the collection and then written to its PELLATRA row for
            // this Config. Doubling single quotes keeps a value containing ' from ending the SQL
            // literal early. Config is an int, so it appears as plain digits, for example 3 gives
            // "BCMSCONFIG=3".
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.abilitaOrtogMachine.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='abilitaOrtogMachine' AND BCMSCONFIG=" + Config;
            // An UPDATE only changes rows that already exist. If no PELLATRA row matches this
            // PELLATRAParam and BCMSCONFIG, the collection still gets the value but nothing is stored.
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            // From here the same pattern repeats for each remaining setting: setValue with a
            // trailing 0, then a new PARAMETRI_CONF. The new text fully replaces the old one, so
            // nothing from the previous setting carries into the next statement.
            setValue(ref param, "abilitaAltriMachine", TheBigOneCfg.abilitaAltriMachine, 0);
            // The leading space before PELLATRAValue separates it from "SET" in the concatenation
            // below; without it the statement would read "SETPELLATRAValue=". The closing quote
            // followed directly by WHERE is fine, because SQL ends the literal at the quote.
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.abilitaAltriMachine.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='abilitaAltriMachine' AND BCMSCONFIG=" + Config;
            // This method opens no transaction and sends one statement per setting. If
            // executeQuery throws partway through, the method stops there: earlier rows keep their
            // new values and later settings keep their old table values.
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "abilitaOrtogMolaMachine", TheBigOneCfg.abilitaOrtogMolaMachine, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.abilitaOrtogMolaMachine.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='abilitaOrtogMolaMachine' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "abilitaAltriMolaMachine", TheBigOneCfg.abilitaAltriMolaMachine, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.abilitaAltriMolaMachine.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='abilitaAltriMolaMachine' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "contaCicliRavv", TheBigOneCfg.contaCicliRavv, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.contaCicliRavv.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='contaCicliRavv' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            // The key given to setValue and the PELLATRAParam text in the WHERE clause are the
            // same literal. If a setting is renamed, both strings must change together, or the
            // collection and the table will hold the value under different names.
            setValue(ref param, "grindingMeters", TheBigOneCfg.grindingMeters, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.grindingMeters.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='grindingMeters' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "velRotMola", TheBigOneCfg.velRotMola, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.velRotMola.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='velRotMola' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "distMolaHighToFeltro", TheBigOneCfg.distMolaHighToFeltro, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.distMolaHighToFeltro.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='distMolaHighToFeltro' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "lastDiamRead", TheBigOneCfg.lastDiamRead, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.lastDiamRead.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='lastDiamRead' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "deltaAllineamento", TheBigOneCfg.deltaAllineamento, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.deltaAllineamento.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='deltaAllineamento' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "offLastraX", TheBigOneCfg.offLastraX, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.offLastraX.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='offLastraX' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "offLastraY", TheBigOneCfg.offLastraY, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.offLastraY.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='offLastraY' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "rotLastra", TheBigOneCfg.rotLastra, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.rotLastra.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='rotLastra' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "angleSheetOutOfSquare", TheBigOneCfg.angleSheetOutOfSquare, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.angleSheetOutOfSquare.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='angleSheetOutOfSquare' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "sicVetro", TheBigOneCfg.sicVetro, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.sicVetro.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='sicVetro' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            setValue(ref param, "EmergencyOnCarterUnlocked", TheBigOneCfg.EmergencyOnCarterUnlocked, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.EmergencyOnCarterUnlocked.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='EmergencyOnCarterUnlocked' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            // This is the last of the 17 settings. Adding one means adding another setValue,
            // PARAMETRI_CONF and executeQuery group of the same shape.
            setValue(ref param, "cicliTraMisuraMolaCounter", TheBigOneCfg.cicliTraMisuraMolaCounter, 0);
            PARAMETRI_CONF = " PELLATRAValue='" + TheBigOneCfg.cicliTraMisuraMolaCounter.ToString().Replace("'", "''") + "'WHERE PELLATRAParam='cicliTraMisuraMolaCounter' AND BCMSCONFIG=" + Config;
            DBManager.executeQuery("UPDATE PELLATRA SET" + PARAMETRI_CONF);

            // param is returned because setValue takes it by ref and may point it at a different
            // table. Callers should use the returned reference rather than the one they passed in.
            return param;
        }
        #endregion

        /// <summary>
        /// labelUnitPos is an inline buffer of 20 UTF-16 characters (40 bytes), so the struct is 40
        /// + 4 + 8 + 8 = 60 bytes. When marshaled, a longer string is cut to 19 characters plus the
        /// terminating null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct AdcDacInitValT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string labelUnitPos;
            public int index;
            public double dMinVal;
            public double dMaxVal;
        }
        /// <summary>
        /// label is an inline buffer of LUNG_LAB_DAC_ADC_ENC characters, followed directly by the
        /// 8-byte value. The size must be a compile-time constant because attribute arguments must
        /// be constants. Changing it resizes this struct and every array of it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct AdcStateT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LUNG_LAB_DAC_ADC_ENC)]
            public string label;
            public double dVal;
        }
        /// <summary>
        /// Channel always takes NUM_CHANNELS entries of 32 bytes, whatever MaxNumChannel or
        /// UsedChannel hold. That makes the struct 8 + 32 × NUM_CHANNELS bytes. When a managed
        /// instance is marshaled, the array must have exactly NUM_CHANNELS elements.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct CardDataT
        {
            public int MaxNumChannel; // (0-1) or (2) etc
            public int UsedChannel; // (0-N) or (-1)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUM_CHANNELS)]
            public ChannelDataT[] Channel;
        }
        /// <summary>
        /// nAxis is a separate count. The axe array always takes MAX_NUM_ASSI slots in the layout,
        /// so entries past the count are still present in the marshaled bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct CfgAxesT
        {
            public int nAxis;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_ASSI)]
            public singleNodeT[] axe;
        }
        /// <summary>
        /// nIo is a separate count. The io array always takes MAX_NUM_IO_CFG slots in the layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct CfgIoT
        {
            public int nIo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_IO_CFG)]
            public singleIoT[] io;
        }
        /// <summary>
        /// node uses the same element type as axe in CfgAxesT, but its slot count comes from
        /// NUM_CARDS instead of MAX_NUM_ASSI.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct CfgNodesT
        {
            public int nNodes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUM_CARDS)]
            public singleNodeT[] node;
        }
        /// <summary>
        /// Six ints and one double with no padding give 6 × 4 + 8 = 32 bytes per channel. That is
        /// the step size of the Channel array in CardDataT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct ChannelDataT
        {
            public int ChannelBaudRate; // 1000
            /// <summary>
            /// Each listed status value is a single bit (a power of two).
            /// </summary>
            public int ChannelStatus; // stato stack can (1=LOAD-2=SELECT-4=INIT-8=OPEN-16=LISTEN - 32=CONNECT-64=CONNECTED-128=DISCONNECTED - 256 DISCONNECT 
            public int TeoricBits1STx; // numero massimo trasmesso al secondo di bit
            public int RealBits1STx; // numero effettivo trasmesso al secondo di bit
            public int TeoricBits1SRx; // numero massimo ricevuto al secondo di bit
            public int RealBits1SRx; // numero effettivo ricevuto al secondo di bit
            public double PercUsedChannel; // percentuale effettiva della banda trasmessa
        }                                                      // totali (trasmessi+ricevuti)/2
        /// <summary>
        /// Two ints, 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct ConfPellatraRealTimeT
        {
            public int Debug;	//, 1 abilita la gestione da real	
            public int TimeoutMsg;		//, timeout messsaggi rtx win
        }
        /// <summary>
        /// Same layout as AdcStateT, so an instance of one has the same bytes as the other. They
        /// are still separate types and need an explicit copy to convert.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct DacStateT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LUNG_LAB_DAC_ADC_ENC)]
            public string label;
            public double dVal;
        }
        /// <summary>
        /// Holds only a fixed LUNG_LAB_DAC_ADC_ENC-character label.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct EncoderInitValT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LUNG_LAB_DAC_ADC_ENC)]
            public string label;
        }
        /// <summary>
        /// A single double, so RtxWinEncoderStateT takes 4 + 8 × MAX_ENCODER bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct EncoderStateT
        {
            public double dVal;
        }
        /// <summary>
        /// The MU_ codes run from 0 to 20 in steps of one, and each second name shares a value with
        /// one of them. Casting a stored number gives the same member either way. Enum.ToString on
        /// a value that has two names may return either of them.
        /// </summary>
        public enum EnumMeasureUnit
        {
            MU_SC = 0,
            MU_SP = 1,
            MU_TS = 2,
            MU_TD = 3,
            MU_TC = 4,
            MU_TM = 5,
            MU_NR = 6,
            MU_VMM = 7,
            MU_VMS = 8,
            MU_VMMS = 9,
            MU_RPM = 10,
            MU_IMP = 11,
            MU_AMMS2 = 12,
            MU_DIG = 13,
            MU_BAR = 14,
            MU_IMPMM = 15,
            MU_PERC = 16,
            MU_RAD = 17,
            MU_TXT = 18,
            MU_GRAD = 19,
            MU_SUPM = 20,

            // Names UTILITY.GetUnitFromHashParameter uses, by the label it gives each code.
            enumUNKONOW = MU_SC,
            enumMETER = MU_SP,
            enumTIME_SEC = MU_TS,
            enumTIME_DEC_OF_SEC = MU_TD,
            enumTIME_CENT_OF_SEC = MU_TC,
            enumTIME_MILL_OF_SEC = MU_TM,
            enumRELATIVA = MU_NR,
            enumVELOCITA = MU_VMM,
            enumVELOCITA3 = MU_VMS,
            enumVELOCITA2 = MU_VMMS,
            enumRPM = MU_RPM,
            enumRAW_DIV_SEC = MU_IMP,
            enumMETER2_DIV_SEC2 = MU_AMMS2,
            enumRAW = MU_DIG,
            enumPRESSURE = MU_BAR,
            enumRAW_DIV_METER = MU_IMPMM,
            enumRELATIVA_PERCENT = MU_PERC,
            enumRAD = MU_RAD,
            /// <summary>
            /// enumRAW2 maps to MU_GRAD (19). MU_TXT (18) and MU_SUPM (20) have no second name.
            /// </summary>
            enumRAW2 = MU_GRAD,
            /// <summary>
            /// enumUMIDITA = 21 is the only name whose value no MU_ member has. A switch over MU_
            /// members alone will not match it.
            /// </summary>
            enumUMIDITA = 21
        };

        /// <summary>
        /// Values are implicit: NONE = 0, MOV = 1, SAG = 2, END = 3.
        /// </summary>
        public enum EnumMouseCmdShapeScan
        {
            WIN_SCANMOU_CMD_NONE = 0,
            WIN_SCANMOU_CMD_MOV,
            WIN_SCANMOU_CMD_SAG,
            WIN_SCANMOU_CMD_END
        };
        /// <summary>
        /// Values are implicit, from WIN_OUT_NONE = 0 to WIN_OUT_PULSE_OFF = 4.
        /// </summary>
        public enum EnumOutputCommandCode
        {
            WIN_OUT_NONE = 0,
            WIN_OUT_ON,
            WIN_OUT_OFF,
            WIN_OUT_PULSE_ON,
            WIN_OUT_PULSE_OFF
        };

        /// <summary>
        /// Each value is a distinct bit, so values can be combined with |. For example,
        /// PANAS_PARAM50 | PANAS_PARAM52 = 5. A single parameter is tested with &amp;.
        /// </summary>
        public enum EnumPanasParam
        {
            PANAS_PARAM50 = 1,
            PANAS_PARAM51 = 2,
            PANAS_PARAM52 = 4
        };
        /// <summary>
        /// 18 doubles with no padding make 144 bytes, in field order. InterpMolaT has the same
        /// fields in the same order, so both describe the same byte layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct InterpCutT
        {
            public double VXmax;
            public double AXmax;
            public double JXmax;
            public double VYmax;
            public double AYmax;
            public double JYmax;
            public double VZmax;
            public double AZmax;
            public double JZmax;
            public double inRisX;
            public double inRisY;
            public double inRisZ;
            public double DeltaZmax;
            public double preproApprox;
            public double TempoCamp;
            public double ridVelSag;
            public double DeltaXY;
            public double DeltaZ;
        }
        /// <summary>
        /// Field-for-field the same as InterpCutT and also 144 bytes. If a field is added to only
        /// one of the two, they no longer share a layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct InterpMolaT
        {
            public double VXmax;
            public double AXmax;
            public double JXmax;
            public double VYmax;
            public double AYmax;
            public double JYmax;
            public double VZmax;
            public double AZmax;
            public double JZmax;
            public double inRisX;
            public double inRisY;
            public double inRisZ;
            public double DeltaZmax;
            public double preproApprox;
            public double TempoCamp;
            public double ridVelSag;
            public double DeltaXY;
            public double DeltaZ;
        }

        /// <summary>
        /// Three ints around an inline address buffer give 4 + 4 + 2 × MAX_CHAR_ADDRESS + 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct IoStateT
        {
            public int stato;
            public int forcedStatus;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_ADDRESS)]
            public string addr;
            public int index;
        }
        /// <summary>
        /// MACINFO_BELTS_ON is a single bit. Checking it with (value &amp; (int)MACINFO_BELTS_ON)
        /// != 0 keeps other bits in the same word from affecting the result.
        /// </summary>
        public enum MachineInfoStatus
        {
            MACINFO_BELTS_ON = 0x01
        };
        /// <summary>
        /// Nodo is sized by the literal 512, not by a named constant, so the struct is 4 + 512 × 72
        /// = 36868 bytes whatever numNodi holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct MessagesCountersT
        {
            public int numNodi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
            public NodeMessagesCountersT[] Nodo;
        }
        /// <summary>
        /// 18 ints with no padding make 72 bytes per node.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct NodeMessagesCountersT
        {
            public int Tipo;
            public int Canale;
            public int Indirizzo;
            public int Stato;
            public int cntPdo1Tx;
            public int cntPdo2Tx;
            public int cntPdo3Tx;
            public int cntPdo4Tx;
            public int cntPdo1Rx;
            public int cntPdo2Rx;
            public int cntPdo3Rx;
            public int cntPdo4Rx;
            public int cntSdoTx;
            public int cntSdoRx;
            public int cntNmtTx;
            public int cntEmgcyRx;
            public int cntNodeGuardTx;
            public int cntNodeGuardRx;
        }
        /// <summary>
        /// One int, 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxTagIOT
        {
            public int Tagged;
        }
        /// <summary>
        /// nNumAssi is a separate count. SingleAxeData always takes MAX_NUM_ASSI slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinAxisDataT
        {
            public int nNumAssi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_ASSI)]
            public SingleAxeDataT[] SingleAxeData;
        }
        /// <summary>
        /// Both members are embedded by value, so the size is (8 + 32 × NUM_CHANNELS) + 36868
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinCanDiagnoDataT
        {
            public CardDataT DatiMaster;
            public MessagesCountersT CntMesssaggi;
        }
        /// <summary>
        /// Values are assigned by position from RW_DUMMY = 0. Inserting a member anywhere before
        /// the end shifts the number of every later RW_ member, and of every alias set from one.
        /// </summary>
        public enum RtxWinCod
        {
            RW_DUMMY = 0,						//inutilizzato
            RW_RTX_IO_STATE,
            RW_RTX_DAC_ADC_INIT,
            RW_RTX_DAC_ADC_STATE,
            RW_RTX_ENCODER_INIT,
            RW_RTX_ENCODER_STATE,
            RW_RTX_DATITAGLIO,
            RW_RTX_POSUTENS,
            RW_RTX_TIMERS,
            RW_RTX_MSGCOD,
            RW_RTX_MSGCODSTR,
            RW_RTX_MSGCODINT,
            RW_RTX_MSGCODINT64,
            RW_RTX_MSGCODDBL,
            RW_RTX_MSGSTR,
            RW_RTX_CNC_STATE,
            RW_RTX_CFG_CHANGED,
            RW_RTX_FASI_TASKS,
            RW_RTX_TASK_TRACE_OK,
            RW_RTX_TASK_MOVE_OK,
            RW_RTX_DATI_ASSI,
            RW_RTX_SHAPE_SCAN_STARTED,
            RW_RTX_POSFTC_SS,
            RW_RTX_LAST_READ_THICK,
            RW_RTX_SHEET_MEASURES,
            RW_RTX_SHEET_DIMS_REQUEST,
            RW_RTX_STATDATA_TRANSFER,
            RW_RTX_FINETAGLIO,
            RW_RTX_MEMORANDUM_READY,
            RW_RTX_OSCILLO_READY,
            RW_RTX_CAN_DUMP_READY,
            RW_RTX_VERSION,
            RW_RTX_COMMAND_START,
            RW_RTX_COMMAND_END,
            RW_RTX_APPLICARIF_POSASSE,
            RW_RTX_PRESSURE_CHANGE_REQ,
            RW_RTX_TABLEPLAN_DATA,
            RW_RTX_ERROR_POPUP,
            RW_RTX_AVVIATO_SCARICO,
            RW_RTX_SHEET_LOADED,
            RW_RTX_START_SQUARING,
            RW_RTX_SHEET_SQUARED,
            RW_RTX_SHEET_UNLOADED,
            RW_RTX_REALTIME_ENDED,
            RW_RTX_CANBUS_DIAGNO,
            RW_RTX_CFG_REQUEST,
            RW_RTX_CARDS_REQUEST,
            RW_RTX_CNC_REQUEST,
            RW_RTX_IO_REQUEST,
            RW_RTX_INTERPCUT_REQUEST,
            RW_RTX_INTERPGRIND_REQUEST,
            RW_RTX_STAT_REQUEST,
            RW_RTX_MESSAGES_REQUEST,
            RW_RTX_UPS_STATE_CHANGED,
            RW_RTX_SIMULTIMEANSWER,
            RW_RTX_ETNBUS_DIAGNO,
            RW_RTX_THICK_POINTS_REQ,
            RW_RTX_THICK_POINTS_STORE,
            RW_RTX_END_SHEET_MEASURE,
            RW_RTX_PANASAUTOTUNE_DATA,
            RW_RTX_PANASPAR_READ,
            RW_RTX_PANASPAR_WRITE,
            RW_RTX_PLCPRG_INFO,
            RW_RTX_OPC_DATAREADY_CHANGE,
            RW_RTX_CHECK_THICK_READ,
            RW_RTX_BINARY_DATA_CHANGED,//=65
            /// <summary>
            /// The counting continues past 65: RW_RTX_LAST_DIAM_READ is 66 and RW_RTX_LINE_ERORR is
            /// 67.
            /// </summary>
            RW_RTX_LAST_DIAM_READ,
            RW_RTX_LINE_ERORR,

            // Names the main program uses (PELLATRA_Main), on the same codes.
            RtxWin_IO_VALUES = RW_RTX_IO_STATE,
            RtxWin_Conf_DacAdcInit = RW_RTX_DAC_ADC_INIT,
            RtxWin_DAC_ADC_VALUES = RW_RTX_DAC_ADC_STATE,
            RtxWin_Conf_Encoders = RW_RTX_ENCODER_INIT,
            RtxWin_encodervalues = RW_RTX_ENCODER_STATE,
            RtxWin_RtxStop = RW_RTX_DATITAGLIO,
            RtxWin_Conf_UtensPos = RW_RTX_POSUTENS,
            RtxWin_Timers = RW_RTX_TIMERS,
            RtxWin_CodMsg = RW_RTX_MSGCOD,
            RtxWin_CodMsgStr = RW_RTX_MSGCODSTR,
            RtxWin_CodMsgInt = RW_RTX_MSGCODINT,
            RtxWin_CodMsgDouble = RW_RTX_MSGCODDBL,
            RtxWin_Messaggio = RW_RTX_MSGSTR,
            RtxWin_Conf_StatoCnc = RW_RTX_CNC_STATE,
            RtxWin_Conf_TheBigOneCfg = RW_RTX_CFG_CHANGED,
            RtxWin_Conf_FasiTask = RW_RTX_FASI_TASKS,
            RtxWin_Conf_RtxTaskTraceFiles = RW_RTX_TASK_TRACE_OK,
            RtxWin_Conf_RtxMoveFileTrace = RW_RTX_TASK_MOVE_OK,
            RtxWin_Conf_DatiAsse = RW_RTX_DATI_ASSI,
            RtxWin_redrawshapescanner = RW_RTX_SHAPE_SCAN_STARTED,
            RtxWin_Conf_ShapeScanPos = RW_RTX_POSFTC_SS,
            RtxWin_LettureSpessore = RW_RTX_LAST_READ_THICK,
            RtxWin_canDataTask = RW_RTX_SHEET_MEASURES,
            RtxWin_resendSheetDim = RW_RTX_SHEET_DIMS_REQUEST,
            RtxWin_statData = RW_RTX_STATDATA_TRANSFER,
            RtxWin_Finetaglio_NewBlock = RW_RTX_FINETAGLIO,
            RtxWin_memoKeepAlive = RW_RTX_MEMORANDUM_READY,
            RtxWin_readyOscillo = RW_RTX_OSCILLO_READY,
            RtxWin_recvRtVersion = RW_RTX_VERSION,
            RtxWin_CycleStart = RW_RTX_COMMAND_START,
            RtxWin_CycleEnd = RW_RTX_COMMAND_END,
            RtxWin_InfoMovAsse = RW_RTX_APPLICARIF_POSASSE,
            RtxWin_LettureSpessoreAutomatiche = RW_RTX_PRESSURE_CHANGE_REQ,
            RtxWin_Finetaglio_NuovaOpt = RW_RTX_SHEET_LOADED,
            RtxWin_Finetaglio_ArchiviaNuovoOpt = RW_RTX_SHEET_UNLOADED,
            RtxWin_RequestConf = RW_RTX_REALTIME_ENDED,
            RtxWin_Conf_InfoCanOpenBus = RW_RTX_CANBUS_DIAGNO,
            RtxWin_Conf_TheBigOne = RW_RTX_CFG_REQUEST,
            RtxWin_Conf_RtxNodesCfg = RW_RTX_CARDS_REQUEST,
            RtxWin_Conf_RtxAxesCfg = RW_RTX_CNC_REQUEST,
            RtxWin_Conf_RtxIoCfg = RW_RTX_IO_REQUEST,
            RtxWin_Conf_InterpCutPar = RW_RTX_INTERPCUT_REQUEST,
            RtxWin_Conf_InterpGrindPar = RW_RTX_INTERPGRIND_REQUEST,
            RtxWin_Conf_RequestStat = RW_RTX_STAT_REQUEST,
            RtxWin_Conf_RequestMessages = RW_RTX_MESSAGES_REQUEST,
            RtxWin_Conf_UPS_Status = RW_RTX_UPS_STATE_CHANGED,
            RtxWin_Conf_SimulCycleResults = RW_RTX_SIMULTIMEANSWER,
            RtxWin_Conf_InfoEtherCatBus = RW_RTX_ETNBUS_DIAGNO,
            RtxWin_Conf_TeaticReady = RW_RTX_THICK_POINTS_REQ,
            RtxWin_RtxPointOffset = RW_RTX_THICK_POINTS_STORE,
            RtxWin_DualPosUdcT = RW_RTX_END_SHEET_MEASURE,
            RtxWin_Conf_AutoTarData = RW_RTX_PANASAUTOTUNE_DATA,
            RtxWin_Conf_DBDrive_Send = RW_RTX_PANASPAR_READ,
            RtxWin_Conf_DBDrive_Recv = RW_RTX_PANASPAR_WRITE,
            RtxWin_Conf_PlcPrgInfo = RW_RTX_PLCPRG_INFO,
            RtxWin_Conf_OPCDatiPronti = RW_RTX_OPC_DATAREADY_CHANGE,
            RtxWin_Conf_ThickForceRead = RW_RTX_CHECK_THICK_READ,
            RtxWin_Conf_RtxBinaryData = RW_RTX_BINARY_DATA_CHANGED,
            RtxWin_Conf_CorrectedThick = RW_RTX_LAST_DIAM_READ,
            /// <summary>
            /// A member added after this line with no explicit value would get 68, one more than
            /// this alias.
            /// </summary>
            RtxWin_Conf_LineError = RW_RTX_LINE_ERORR
        };
        /// <summary>
        /// Two ints, then two arrays of 60-byte AdcDacInitValT, each with MAX_DAC_ADC slots. That
        /// gives 8 + 120 × MAX_DAC_ADC bytes, whatever nDac and nAdc hold.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinDacAdcInitValT
        {
            public int nDac;
            public int nAdc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DAC_ADC)]
            public AdcDacInitValT[] dac;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DAC_ADC)]
            public AdcDacInitValT[] adc;
        }
        /// <summary>
        /// nDac and nAdc are separate counts. Each array always takes MAX_DAC_ADC slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinDacAdcStateT
        {
            public int nDac;
            public int nAdc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DAC_ADC)]
            public DacStateT[] dac;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_DAC_ADC)]
            public AdcStateT[] adc;
        }
        /// <summary>
        /// fileName is an inline buffer of MAX_LEN_FILENAME characters. A longer path is cut to
        /// fit, keeping room for the terminating null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinDumpCanAnalizerReadyT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_FILENAME)]
            public string fileName;
        }
        /// <summary>
        /// nEnc is a separate count. enc always takes MAX_ENCODER slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinEncoderInitValT
        {
            public int nEnc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ENCODER)]
            public EncoderInitValT[] enc;
        }
        /// <summary>
        /// nEnc is a separate count. enc takes MAX_ENCODER slots of 8 bytes each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinEncoderStateT
        {
            public int nEnc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ENCODER)]
            public EncoderStateT[] enc;
        }
        /// <summary>
        /// With Pack = 1 the size is 4 + 2 + 16 × 2 + 2 + 4 × 8 = 72 bytes, with DoubleExtra at
        /// offset 40. ByteExtra holds 16 shorts and DoubleExtra 4 doubles, whatever the counts
        /// before them hold.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinErrorPopupT
        {
            public int Codice;
            public short nExtraShort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] ByteExtra;
            public short nExtraDouble;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public double[] DoubleExtra;
        }
        /// <summary>
        /// nCards is a separate count. The status array takes NUM_CARDS slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinEtnCardsStatusT
        {
            public int nCards;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NUM_CARDS)]
            public SingleEtnCardStatusT[] SingleEtnCardStatus;
        }
        /// <summary>
        /// Seven ints (28 bytes) come first, then task2ms with MAX_TASKS_2MS slots and task10ms
        /// with MAX_TASKS_10MS slots. nt2ms and nt10ms are separate from those fixed slot counts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinFasiTaskT
        {
            //get
            public int used2ms;
            public int ioRefresh;
            public int sum2ms;

            public int used10ms;
            public int sum10ms;
            public int nt2ms;
            public int nt10ms;

            //lista task
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TASKS_2MS)]
            public TaskT[] task2ms;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_TASKS_10MS)]
            public TaskT[] task10ms;
        }
        /// <summary>
        /// nIn and nOut are separate counts. Both arrays take MAX_NUM_IO_CFG slots each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinIoStateT
        {
            public int nIn;
            public int nOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_IO_CFG)]
            public IoStateT[] input;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_IO_CFG)]
            public IoStateT[] output;
        }
        /// <summary>
        /// Pack = 1 puts Lettura at offset 4 and PosizioneX at 12, for 20 bytes in all. Default
        /// packing would align the doubles to offset 8 and make the struct 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinLastReadT
        {
            public int Impulsi;
            public double Lettura;
            public double PosizioneX;
        }
        /// <summary>
        /// One int, 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinLineErrorT
        {
            public int errorCode;
        }
        /// <summary>
        /// An inline label of MAX_CHAR_LABEL characters, followed by five ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMemoLineT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_CHAR_LABEL)]
            public string label;
            public int Pos;
            public int Err;
            public int Dac;
            public int Adc;
            public int Current;
        }
        /// <summary>
        /// nLines is a separate count. MemoLine always takes MAX_NUM_MEMORANDUM_LINES slots.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMemorandumT
        {
            public int nLines;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_NUM_MEMORANDUM_LINES)]
            public RtxWinMemoLineT[] MemoLine;
        }
        /// <summary>
        /// Three doubles, 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMovAsseT
        {
            public double pos;
            public double vel;
            public double velTeo;
        }
        /// <summary>
        /// Value sits at offset 4 because of Pack = 1, giving 12 bytes instead of 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMsgCodDoubleT
        {
            public int Codice;
            public double Value;
        }
        /// <summary>
        /// Same shape as RtxWinMsgCodDoubleT: Int64 at offset 4, 12 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMsgCodI64T
        {
            public int Codice;
            public Int64 Value;
        }
        /// <summary>
        /// Two ints, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMsgCodIntT
        {
            public int Codice;
            public int Value;
        }
        /// <summary>
        /// Stringa is an inline buffer of MAX_LEN_STRINGA_MSG characters after the 4-byte code. A
        /// longer message is cut to fit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMsgCodStrT
        {
            public int Codice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_LEN_STRINGA_MSG)]
            public string Stringa;
        }
        /// <summary>
        /// Only the code, 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        [Serializable()]
        public struct RtxWinMsgCodT
        {
            public int Codice;
        }
    }
}
