namespace DLL_UTILITY
{
    public class Enumerazioni
    {
        /// <summary>
        /// Display unit codes stored in the "TIPO_VIS" parameter.
        /// </summary>
        public enum MEASURE_UNIT
        {
            MM = 0,
            POLL = 1,
            POLL_FRAZ = 2,
            POLL_TAIW = 3,
            MILLIMETRO = MM,
            INCH = POLL,
            POLLICE = POLL,
            FRACT_INCH = POLL_FRAZ,
            INCH3 = POLL_FRAZ,
            POLLICE_FRAZIONE = POLL_FRAZ,
            TAIW_INCH = POLL_TAIW,
            INCH4 = POLL_TAIW,
            TAIWAN = POLL_TAIW
        }

        public class ENUM_PLC
        {
            /// <summary>
            /// Table types stored in "TipoTavolo" beyond the classic ones (0-8, the cb_Table list
            /// of ConfigurazioneMACCHINA).
            /// </summary>
            public enum TYPE_TABLE
            {
                UNIF = 9,
                LTR = 10,
                TAGLIOLASER = 11
            }
        }

        /// <summary>
        /// n_Modified of the cut data: 0 is a schema as loaded from its file.
        /// </summary>
        public enum ENUM_SCHEMA_TAGLIO_MODIFICATO
        {
            NON_MODIFICATO = 0,
            MODIFICATO = 1
        }

        /// <summary>
        /// "ReadThickMode": how the sheet thickness is read.
        /// </summary>
        public enum READ_THICK_MODE
        {
            NONE = 0,
            S_UP = 1,
            AUTO = 2
        }

        /// <summary>
        /// "TranspFans": transport fans.
        /// </summary>
        public enum TRANSPORT_FANS
        {
            NO = 0,
            YES = 1,
            AUTO = 2
        }

        /// <summary>
        /// "SquarTypeMachine": squaring unit.
        /// </summary>
        public enum TIPOQUADRATRICE
        {
            PNEUMATIC = 0,
            AUTO = 1,
            ELECTRIC = 2
        }

        /// <summary>
        /// "modiLavoro": working modes.
        /// </summary>
        public enum TIPO_LAVORO
        {
            QUAD_NA = 0,
            MULT_NA = 1
        }

        /// <summary>
        /// "MaterialAct": material being cut.
        /// </summary>
        public enum TIPO_MATERIALE
        {
            VETRO = 0,
            VETRINA = 1
        }

        public enum TIPO_MISURA
        {
            MM = 0
        }

        /// <summary>
        /// "PLCGIconfig": PLC configuration.
        /// </summary>
        public enum PLCconfigType
        {
            STANDARD_CONF = 0,
            STGOBAIN_CONF = 1
        }

        /// <summary>
        /// Bits of the "Accessori" word.
        /// </summary>
        public enum Accessori_Bit
        {
            TRANSFORMER_CURVED_GLASS = 0x0010,
            ATTUATORI_ELETTRICI = 0x0020
        }

        /// <summary>
        /// Bits of the "Optional2009" word.
        /// </summary>
        public enum Optional_Bit
        {
            TransportFan = 0x1000,
            SQUARING_ELETTRIC = 0x4000,
            ValutationTime = 0x10000
        }

        /// <summary>
        /// Bits of the simulated cycle (ParametriSimulazione.simulationMode).
        /// </summary>
        public enum SIMULATION_MODE
        {
            INITIAL_ZERO = 1,
            SQUARING = 2,
            CUT_GRIND = 4
        }

        // Message ids (MESSAGES.MESSAGESCODE) of the texts read through EstraiMsgDaDB.
        public enum ErroriFunzioni
        {
            INSERIRE_NUMERO_VALIDO = 3001,
            COM_INVALID = 3002,
            DATO_NEGATIVO = 3003
        }

        public enum InternalMessages
        {
            ATTENDERE = 3010
        }

        public enum MessaggiPersonalizzati
        {
            PREVIEW = 3020,
            MODIFICA_NOME_FILE_OPT = 3021,
            PREV_NONCANC = 3022
        }

        public enum DrillString
        {
            QTY_PANELS = 3030
        }

        public enum DrillString2
        {
            UTILIZZATE_SHEET = 3040,
            PEZZI_TOTALI = 3041
        }

        public enum MESSAGGI_SISTEMA
        {
            EXE_USER_OR_NOT = 3050,
            FORCE_LEADING_START_PARAM = 3051,
            OUT_OF_RANGE = 3052,
            NO_VALID_WORD = 3053
        }
    }
}
