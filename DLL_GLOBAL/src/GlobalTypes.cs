/*
 * Declares shared types for the DLL_GLOBAL namespace: event delegate signatures, small enums and
 * constant holders. Several of their values are taken at compile time from enums and constants
 * declared elsewhere. Messages defines one Messaggio subclass per parameter field, each only
 * carrying a text. No state is held here beyond the text field of each Messaggio instance.
 */
namespace DLL_GLOBAL
{
    /// <summary>
    /// Handlers receive a single args object per notification and return nothing.
    /// </summary>
    public delegate void GeneticProgressEventHandler(GeneticProgressEventArgs args);

    public delegate void MainPowerStatusEventHandler(bool read);

    public delegate void PanasAutoTuningDataReadyEventHandler();

    public delegate void PanasSerialCmdReqEventHandler(bool read);

    public delegate void PlcPrgInfoEventHandler(DLL_RTXManager.Structures.RtxWinPlcInfoDataT Info);

    /// <summary>
    /// Values run from 0 to 3 in declaration order, so a stored number maps back to a unit only
    /// within that range.
    /// </summary>
    public enum MeasureUnitToSave
    {
        SAVE_MM = 0,
        SAVE_POLL,
        SAVE_POLL_FRAZ,
        SAVE_POLL_TAIW,
    }

    public enum MessagesEnum
    {
        TRAD_TITLE_CHOICE_STEP1 = 0,
        TRAD_TITLE_CHOICE_STEP2,
        TRAD_TITLE_INSERT_SHAPE_PARAMETERS,
        TRAD_OK,
        TRAD_CANCEL,
        TRAD_WIDTH,
        TRAD_HEIGHT,
        TRAD_CUT_TYPE,
        TRAD_NORMAL,
        TRAD_OPEN,
        TRAD_ERROR_NAME_NULL,
        TRAD_INSERT_NAME_DESC,
        TRAD_INSERT_NAME_TITLE,
        TRAD_INSERT_NAME_LABEL,
        TRAD_OVERWRITE_SHAPE_FILE,
        TRAD_SHAPE_NOT_EXIST,
        TRAD_ERROR_SAGGENER,
        TRAD_GENETIC_PIECE_TOO_BIG,
        /// <summary>
        /// TRAD_MAX equals 18, the count of the members before it, which run from 0 to 17.
        /// </summary>
        TRAD_MAX,
    }

    /// <summary>
    /// Functions that FunzAbilitata checks beside ENUM_GLOBAL.TIPO_FUNZIONE.
    /// </summary>
    public static class FUNZ_ABILITATE
    {
        public const int STRUTTURA = 5;
    }

    /// <summary>
    /// Controller-to-GUI codes posted as MESSAGE_TO_GUI.
    /// </summary>
    public enum channel
    {
        /// <summary>
        /// The value is copied from MESSAGE_TO_GUI.GUI_CHANGE_BLOCK when compiling, so after a
        /// rebuild it follows that member if its number changes.
        /// </summary>
        RTX2GUI_RELOAD_SAVED_FILE = (int)MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_CHANGE_BLOCK,
    }

    /// <summary>
    /// Texts of the parameter fields held in Global.MessageBoxSPstr / MessageBoxSP.
    /// </summary>
    public class Messages
    {
        public class Messaggio
        {
            /// <summary>
            /// A public, settable field, so the text can be replaced after construction.
            /// </summary>
            public string Testo;
            public Messaggio(string testo) { Testo = testo; }
        }
        /// <summary>
        /// Each subclass adds no members; only its type tells which parameter field a text belongs
        /// to.
        /// </summary>
        public class SQUARINGTIME : Messaggio { public SQUARINGTIME(string testo) : base(testo) { } }
        public class DELAYCUTTINGSTART : Messaggio { public DELAYCUTTINGSTART(string testo) : base(testo) { } }
        public class RETRY_MOV_DELAY : Messaggio { public RETRY_MOV_DELAY(string testo) : base(testo) { } }
        public class NUMBERTRY : Messaggio { public NUMBERTRY(string testo) : base(testo) { } }
        public class MINDIMPIECETABLE : Messaggio { public MINDIMPIECETABLE(string testo) : base(testo) { } }
        public class MAXDIMPIECETABLE : Messaggio { public MAXDIMPIECETABLE(string testo) : base(testo) { } }
        public class ENDCUTTING : Messaggio { public ENDCUTTING(string testo) : base(testo) { } }
        public class TIMESLOWBELT : Messaggio { public TIMESLOWBELT(string testo) : base(testo) { } }
        public class LINEPRESSBELT : Messaggio { public LINEPRESSBELT(string testo) : base(testo) { } }
        public class YSQFRONT : Messaggio { public YSQFRONT(string testo) : base(testo) { } }
    }

    /// <summary>
    /// Controller states compared with RtxWinStatoCnc.Stato.
    /// </summary>
    public static class STATO_RTX
    {
        /// <summary>
        /// A compile-time constant taken from Global.StatoMacchinaEnum.StatoCncFermo, so standby
        /// and that state compare equal as ints.
        /// </summary>
        public const int standby = (int)Global.StatoMacchinaEnum.StatoCncFermo;
    }

    public enum ProgressEventType
    {
        /// <summary>
        /// Numbered 0 to 2 in declaration order.
        /// </summary>
        GENETIC_START = 0,
        GENETIC_RUNNING,
        GENETIC_FINISH,
    }
}
