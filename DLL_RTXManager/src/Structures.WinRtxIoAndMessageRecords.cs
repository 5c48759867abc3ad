/*
 * Declares value types and enums whose byte layout is fixed for marshaling to or from unmanaged
 * memory. Every struct uses sequential layout with Pack = 1, so fields sit back to back with no
 * alignment padding, and each string occupies an inline buffer of two bytes per character. The
 * structs carry no behaviour: their layout is their contract, so reordering fields, changing a
 * field type or altering a SizeConst moves every later offset. No struct field is typed with these
 * enums, so their codes must be cast to and from integers where they are stored.
 */
using System;
using System.Runtime.InteropServices;

namespace DLL_RTXManager
{
	public partial class Structures
	{
	/// <summary>
	///  Per ogni Stazione configurata sul Controllo Remoto
	/// (Controllo Qualita)
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
	[Serializable]
	 public struct WinRtxSruIoT
	{
		// indici da 10001 in poi

		// base in ingresso nel main
		// il main a questo punto moltiplica per 100
		// 100 comandi massimo per Stazione 
		public Int32 iIn;

		// base in uscita nel main
		// il main a questo punto moltiplica per 100
		// 100 eventi massimo per Stazione 
		public Int32 iOut;

		// SRU di riferimento
		public Int32 sru;

	}


		/// <summary>
		/// Holds three fixed-width text fields of MAX_CHAR_LABEL, MAX_CHAR_ADDRESS and
		/// MAX_CHAR_TYPE characters. On marshaling, a longer string is cut so that it fits together
		/// with its terminating null, so text of exactly SizeConst characters loses its last
		/// character.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct singleIoT
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_CHAR_LABEL)]
			public string label;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_CHAR_ADDRESS)]
			public string address;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_CHAR_TYPE)]
			public string type;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct singleNodeT
		{
			/// <summary>
			/// The array is always marshaled at its full MAX_PAR_NUM length whatever nParams says,
			/// and a shorter array makes marshaling fail, so allocate it at exactly MAX_PAR_NUM
			/// elements.
			/// </summary>
			public Int32 nParams;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=MAX_PAR_NUM)]
			public SingleParamT[] Parametro;
		}

		/// <summary>
		/// Every member is explicitly numbered, running 0 to 123 without gaps, so a new code gets
		/// the next free number and existing numbers must not shift.
		/// </summary>
		public enum WinRtxMessagesCod
		{
			MSG_ERR_PLANCIA_ALTA = 0,
			MSG_ERR_X_AT_HOME = 1,
			MSG_ERR_PLANCIA_GIA_ALTA = 2,
			MSG_ERR_TILT_SAFETY = 3,
			MSG_ERR_BASC_TASS_BASSI = 4,
			MSG_ERR_PLANCIA_GIA_BASSA = 5,
			MSG_ERR_PUSH_ON_LOW = 6,
			MSG_ERR_FANS_ON_HIGH = 7,
			MSG_ERR_MACC_TOUT_TASSELLI = 8,
			MSG_ERR_MISS_GLASS = 9,
			MSG_ERR_TOUT_SBLOCC_CARR = 10,
			MSG_ERR_MISS_LOCK_POS = 11,
			MSG_ERR_LOAD_RESET_TILTER = 12,
			MSG_WAR_RESET_NONE = 13,
			MSG_ERR_LASTRA_SU_TAVOLO = 14,
			MSG_ERR_TILT_NOT_LOW = 15,
			MSG_ERR_IMPATTO_PACCO = 16,
			MSG_ERR_MANCANZA_LASTRA = 17,
			MSG_ERR_SICUREZZA_VUOTO = 18,
			MSG_ERR_LOAD_NOT_HOME = 19,
			MSG_ERR_LOADER_DOWN = 20,
			MSG_ERR_CINGHIE_ALTE = 21,
			MSG_ERR_EMERG_ON = 22,
			MSG_ERR_NO_MOV_EN = 23,
			MSG_ERR_MOLA_BASSA = 24,
			MSG_ERR_SQUADR_FR_ALTA = 25,
			MSG_ERR_SQUADR_LAT_ALTA = 26,
			MSG_ERR_TASSELLI_ALTI = 27,
			MSG_ERR_TASS_TRASP_BASSI = 28,
			MSG_ERR_DIAM_INGOMBRO = 29,
			MSG_ERR_MANCA_VETRO = 30,
			MSG_ERR_CERCO_VETRO = 31,
			MSG_ERR_MOV_TOUT = 32,
			MSG_ERR_CHECK_GLASS_SAFETY = 33,
			MSG_READ_DIAM = 34,
			MSG_REG_DIAM = 35,
			MSG_ERR_MOLA_ESAURITA = 36,
			MSG_ERR_GLASS_BACK = 37,
			MSG_ERR_BAD_SQUARE_POINTS = 38,
			MSG_ERR_SMARTKEY = 39,
			MSG_ERR_BACK_LOADER_BUSY = 40,
			MSG_ERR_EXT_EN_TIMEOUT = 41,
			MSG_ERR_LOAD_TIMEOUT = 42,
			MSG_ERR_EMERG_BREAK = 43,
			MSG_ERR_DRIVES_KO = 44,
			MSG_ERR_SICUR_VETRO_CICLO = 45,
			MSG_LETTURA_SPESS = 46,
			MSG_DIMX_TOLL = 47,
			MSG_DIMY_TOLL = 48,
			MSG_ERR_STOP_MOTOR_PHASE = 49,
			MSG_ERR_OPT_IN_CORSO = 50,
			MSG_ERR_NO_AUTOTEST = 51,
			MSG_ERR_CICLO_INASPETTATO = 52,
			MSG_ERR_CICLO_DENTRO_DIAG = 53,
			MSG_ERR_TOOBIG = 54,
			MSG_ALREADY_CUT = 55,
			MSG_WAR_RESUME_CICLE = 56,
			MSG_ERR_CICLO_NON_ATTIVO = 57,
			MSG_ERR_DATI_NON_PRONTI = 58,
			MSG_ERR_POSIZ_ATTESTA = 59,
			MSG_ERR_NO_CUTS = 60,
			MSG_ERR_SHEET_OUTSIDE = 61,
			MSG_ERR_INTERPOLATORE = 62,
			MSG_ERR_SAG_COMPLESSA = 63,
			MSG_ERR_OPENFILE = 64,
			MSG_ERR_MEM = 65,
			MSG_VIOLATO_VMT = 66,
			MSG_ERR_TROPPI_ASS = 67,
			MSG_ERR_TROPPI_PROF = 68,
			MSG_ERR_TROPPI_ENTI = 69,
			MSG_ERR_BADSAGFILE = 70,
			MSG_ERR_SHAPE_OUT_BLANK= 71,
			MSG_ERR_LOAD_IN_SPECUL = 72,
			MSG_ERR_MANCA_LASTRA_SEZ = 73,
			MSG_ERR_BARRE_TRONC_ALTE = 74,
			MSG_ERR_INSUFFICIENT_PNTS = 75,
			MSG_ERR_LOAD_SAG_USED = 76,
			MSG_ERR_CREATEFILE = 77,
			MSG_ERR_SERVO = 78,
			MSG_ERR_SERVOWARN = 79,
			MSG_ERR_IN_TOUT = 80,
			MSG_ERR_AZZERAMENTO = 81,
			MSG_ERR_AZZ_WAIT_AZ_OK = 82,
			MSG_ERR_AZZ_ACCEL = 83,
			MSG_ERR_AZZ_WAIT_EXIT_STOP = 84,
			MSG_ERR_AZZ_WAIT_STOP = 85,		
			MSG_ERR_AZZ_AXIS_IN_MOVE = 86,
			MSG_ERR_AIR_MISSING = 87,
			MSG_ERR_TRANSP_OVERSTROKE = 88,
			MSG_ERR_BAD_X_QUOTE = 89,
			MSG_ERR_BAD_Y_QUOTE = 90,
			MSG_ERR_MOVE_GLASS = 91,
			MSG_ERR_X_FORCED_IN_LIMIT = 92,
			MSG_ERR_Y_FORCED_IN_LIMIT = 93,
			MSG_PRESS_TRANSP_BUTTON = 94,
			MSG_PRESS_HOME_BTN_TO_RETURN = 95,
			MSG_ERR_REFCART_NOT_DOWN = 96,
			MSG_ERR_BORDER_NOT_HIGH = 97,
			MSG_ERR_BORDER_NOT_LOW = 98,
			MSG_TASSELLI_AGGIUNTIVI_ALTI = 99,
			MSG_ONBOARD_DOOR_OPEN = 100,
			MSG_ERR_NEVER_ENTER_GLASS = 101,
			MSG_ERR_NEVER_EXIT_GLASS = 102,
			MSG_ERR_SQUARE_FOR_TRANSPORT = 103,
			MSG_TASSELLO_FRONTALE_ALTO = 104,
			MSG_TASSELLO_POSTERIORE_ALTO = 105,
			MSG_ERR_380V_DOWN = 106,
			MSG_ERR_380V_DOWN_NOT_WORK = 107,
			MSG_ERR_UPS_FAULT = 108,
			MSG_ERR_UPS_CHARGE_FINISH = 109,
			MSG_TIMEOUT_APPROACH_RETURN = 110,
			MSG_IMPOSSIBLE_TO_CUT_IN_MECC = 111,
			MSG_ERR_KERS_IS_RELOADING = 112,
			MSG_GRIND_NOT_SERVABLE_380 = 113,
			MSG_AUTOLOAD_UNLOAD_DISABLED = 114,
			MSG_HYDR_PUMP_STOPPED = 115,
			MSG_MANUAL_LUGS_NOT_DOWN = 116,
			MSG_ERR_AZZABS_QUOTE_UNREC = 117,
			MSG_ERR_EXTRA_TRANS_MALFUNCTION = 118,
			MSG_SW_DRIVES_NOT_OK = 119,
			MSG_ERR_CUTTING_HEAD_HIGH = 120,
			MSG_ERR_BORDERS_POSITION = 121,
			MSG_ERR_TRASPORTO_PALETTE_KO = 122,
			MSG_ERR_MOLA_IN_ESAURIMENTO = 123,
		}
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxMessaggiT
		{
			/// <summary>
			/// Same pattern as singleNodeT: SingleMessage always crosses at MAX_NUM_MESSAGES
			/// entries, and a shorter array makes marshaling fail.
			/// </summary>
			public Int32 numMessages;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=MAX_NUM_MESSAGES)]
			public SingleMessageT[] SingleMessage;
		}


		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxSingleFilterT
		{
			/// <summary>
			/// Three Int32 fields, 12 bytes in all. enabled is an integer rather than a bool, so
			/// its width stays four bytes.
			/// </summary>
			public Int32  address;
			public Int32  enabled;
			public Int32  MaskCobId;
		}


		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxOscilloItemsT
		{
			/// <summary>
			/// Five Int32 masks take 20 bytes, so TagIO begins at offset 20. Its 150-element length
			/// is written into the attribute itself rather than taken from a named constant.
			/// </summary>
			public Int32		posMask;
			public Int32		errMask;
			public Int32		dacMask;
			public Int32		adcMask;
			public Int32		currentMask;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=150)]
			public RtxTagIOT[]  TagIO;
			/// <summary>
			/// start comes after the whole TagIO block, so its offset depends on the marshaled size
			/// of RtxTagIOT times 150.
			/// </summary>
			public Int32		start;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_FILENAME)]
			public string		fileName;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxVarChangeT
		{
			/// <summary>
			/// varIndex is a plain Int32, so nothing limits it to the 0–7 range of WinRtxVarIndex,
			/// and value is text, so numbers must be formatted as strings of at most
			/// MAX_LEN_VAR_VALUE minus one characters.
			/// </summary>
			public Int32 varIndex;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_VAR_VALUE)]
			public string value;
		}

		/// <summary>
		/// Explicit values 0 to 7, and none of them repeats.
		/// </summary>
		public enum WinRtxVarIndex
		{
			VARID_OFFSET_X = 0,
			VARID_OFFSET_Y = 1,
			VARID_OFFSET_Z = 2,
			VARID_OFFSET_M = 3,
			VARID_OFFZ_CAMBIO_UTENSILE = 4,
			VARID_OFFM_CAMBIO_UTENSILE = 5,
			VARID_PRESSIONE_SPURGO = 6,
			VARID_DELTA_MIS_FELTRO = 7,
		}
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
		[Serializable]
		public struct WinRtxMouseCmdShapeScanT
		{
			/// <summary>
			/// With Pack = 1 the offsets are nCommand 0, posX 4, posY 12 and shapeName 20. That is
			/// 40 bytes in all, and a name keeps at most 9 characters plus the null.
			/// </summary>
			public Int32 nCommand;
			public double posX;
			public double posY;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=10)]
			public string shapeName;
		}

		/// <summary>
		/// Values 0 to 32 are explicit and contiguous. The members after them are aliases that
		/// reuse those values and add no new codes.
		/// </summary>
		public enum WinRtxOperazioniManuali
		{
			MANOP_NONE = 0,
			MANOP_READY = 1,
			MANOP_LUBRIF = 2,
			MANOP_SPURGO_LUBRIF = 3,
			MANOP_SHAPE_SCAN = 4,
			MANOP_JOYSTICK = 5,
			MANOP_JOYSTICK_MERGE = 6,
			MANOP_GLASS_THICK = 7,
			MANOP_PHOT_TEST = 8,
			MANOP_90GRADI_X = 9,
			MANOP_90GRADI_Y = 10,
			MANOP_DIAGO = 11,
			MANOP_DIMS_VERIFY = 12,
			MANOP_DIMS_MEAS = 13,
			MANOP_RILEVA_BRIDGE_ALIGN = 14,
			MANOP_CAMBIO_UTENSILE = 15,
			MANOP_COFFEE = 16,
			MANOP_SQUADR = 17,
			MANOP_CINGHIE = 18,
			MANOP_UNLOAD_FORW =	19,
			MANOP_UNLOAD_BACK =	20,
			MANOP_UNLOAD_BREAK =	21,
			MANOP_CAMBIA_MOLA = 22,
			MANOP_RESET_POT = 23,
			MANOP_PULIZIA_MOLA = 24,
			MANOP_RETTIFICA_MOLA = 25,
			MANOP_TEST_HEAD = 26,
			MANOP_TEST_JERK = 27,
			MANOP_TABLE_FLAT = 28,
			MANOP_MAN_MOVE_AXIS = 29,
			MANOP_MIS_DIAM_MOLA = 30,
			MANOP_FINE_THICK_REGUL  = 31,
			MANOP_BORDI             = 32,

			// Names the manual commands form uses (ManualComands.cs, PELLATRA.MenuKeysAndUtility.cs).
			Deactivity = MANOP_NONE,
			ATTIVA = MANOP_READY,
			TEMPORIZZAZIONI_LUBRIFICAZIONE = MANOP_LUBRIF,
			PURGE_OIL = MANOP_SPURGO_LUBRIF,
			/// <summary>
			/// These three aliases all equal MANOP_SHAPE_SCAN (4), so they compare equal.
			/// Converting 4 back with ToString or Enum.GetName yields a single name, and which one
			/// is not defined, so code cannot tell these scans apart by value.
			/// </summary>
			SHAPE_SINGLE_SCANNING = MANOP_SHAPE_SCAN,
			SHAPE_MULTIPLE_SCANNING = MANOP_SHAPE_SCAN,
			SHAPE_COMPOSED_SCANNING = MANOP_SHAPE_SCAN,
			LETTURA_SPESSORE = MANOP_GLASS_THICK,
			MISURA_X = MANOP_90GRADI_X,
			MISURA_Y = MANOP_90GRADI_Y,
			MISURA_DIAGONALE = MANOP_DIAGO,
			CHECK_NORMAL_SIZE = MANOP_DIMS_VERIFY,
			MISURA_LASTRA = MANOP_DIMS_MEAS,
			ALLINEAMENTO_TRAVERSA_PONTE = MANOP_RILEVA_BRIDGE_ALIGN,
			CAMBIO_UTENSILE = MANOP_CAMBIO_UTENSILE,
			SALITA_E_DISCESA_SQUADRATURA = MANOP_SQUADR,
			SALITA_E_DISCESA_CINGHIE = MANOP_CINGHIE,
			CAMBIO_MOLA = MANOP_CAMBIA_MOLA,
			RESET_BIASFELTRO = MANOP_RESET_POT,
			PULIZIA_MOLA = MANOP_PULIZIA_MOLA,
			RETTIFICA_MOLA = MANOP_RETTIFICA_MOLA,
			CHIUSURA_ANTA_APERTURA_VENTOLE = MANOP_MAN_MOVE_AXIS,
			CONTATORE_MOLA = MANOP_MIS_DIAM_MOLA,
			FINE_THICK_TUNING = MANOP_FINE_THICK_REGUL,
			CHIUDI_ANTINA_COPERCHIO = MANOP_BORDI,
		}
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxPlcProgramT
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_FILENAME)]
			public string FileNamePlc;

			/// <summary>
			/// Start sits right after the filename buffer, at byte offset MAX_LEN_FILENAME times 2.
			/// </summary>
			public Int32 Start;
		}

		/// <summary>
		/// Six doubles, 48 bytes. Nothing here checks that xMin is at most xMax or that the deltas
		/// are positive.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxTablePlanT
		{
			public double xMin;
			public double xMax;
			public double yMin;
			public double yMax;
			public double deltaX;
			public double deltaY;
		}

		/// <summary>
		/// Two doubles, 16 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxSheetDimsAnswerT
		{
			public double xPrim;
			public double yPrim;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxSimulDataT
		{
			/// <summary>
			/// Offsets are simulationMode 0, offLastraX 4, offLastraY 12, rotLastra 20 and
			/// FileNameOpt 28. Each of the two path buffers takes 2000 bytes, and nBlocco and thick
			/// follow them.
			/// </summary>
			public Int32 simulationMode;
			public double offLastraX;
			public double offLastraY;
			public double rotLastra;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_FILENAME)]
			public string FileNameOpt;
			/// <summary>
			/// A path longer than 999 characters is cut when marshaled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1000)]
			public string PercorsoOpt;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1000)]
			public string PercorsoSag;
			public Int32 nBlocco;
			public double thick;
		}

		/// <summary>
		/// A single Int32, 4 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxToggleTaskTraceT
		{
			public Int32 numTask;
		}


		/// <summary>
		/// Has the same layout as WinRtxTaskTraceT, but it is a distinct type, so a value of one
		/// must be copied field by field to be used as the other.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxTaskMoveT
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_FILENAME)]
			public string FileName;
		}

		/// <summary>
		/// Holds one fixed filename buffer of MAX_LEN_FILENAME characters, with the same truncation
		/// as the other ByValTStr fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)] 
		[Serializable]
		public struct WinRtxTaskTraceT
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_LEN_FILENAME)]
			public string FileName;
		}





	}
}
