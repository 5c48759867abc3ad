/*
 * Groups the integer constants for the shape preview as nested enums: fixed header values, display
 * option bits, number formatting bits, measure units, quadrant bits, insertability results, load
 * errors and drawing modes.
 */
namespace ShapePreview
{
    public class Enums
    {
        public enum DEFINIZIONI
        {
            SAG_MAGIC_NUM = 16979,

            SAG_VERSION = 256,

            NUM_PROF_HDR = 30
        }

        /// <summary>
        /// Values are distinct powers of two, so several options can be combined with bitwise OR
        /// into one value and tested with AND; without a Flags attribute, ToString on a combination
        /// prints the number.
        /// </summary>
        public enum DISP_SAG_ENUM
        {
            DISP_SAG_RUOTATA = 1,

            DISP_SAG_STATUS = 2,

            DISP_SAG_BLANK = 4,

            DISP_SAG_SAVE = 8,

            DISP_SAG_NOCLOSE = 16,

            DISP_SAG_SINGLE_STEP = 32,

            DISP_SAG_NAME = 64,

            DISP_SAG_POINT = 128,

            DISP_SAG_CROSS = 256,

            DISP_SAG_CROSS_PROF = 512,

            DISP_SAG_QUADR1 = 1024
        }

        public enum DTOA_MODE
        {
            DTOA_FILL = 1,

            /// <summary>
            /// Takes the implicit value 2, one more than DTOA_FILL, which keeps it a separate bit
            /// from the other powers of two.
            /// </summary>
            DTOA_FILLDEC,

            DTOA_LEFTJUSTIFY = 4,

            DTOA_FRACT_INCH = 8,

            DTOA_SKIP_RATIO = 16,

            ATOD_FRACT_INCH = 32,

            DTOA_SKIP_EXPR = 64
        }

        /// <summary>
        /// No explicit values, so the members number 0 to 3 in order and default(MEASURE_UNIT_ENUM)
        /// is VIS_MM.
        /// </summary>
        public enum MEASURE_UNIT_ENUM
        {
            VIS_MM,
            VIS_POLL,
            VIS_POLL_FRAZ,
            VIS_POLL_TAIW
        }

        /// <summary>
        /// Each quadrant is its own bit, so 1 | 8 = 9 selects the first and fourth quadrants
        /// together.
        /// </summary>
        public enum QUADR_ENUM
        {
            QUADRANTE1 = 1,
            QUADRANTE2 = 2,
            QUADRANTE3 = 4,
            QUADRANTE4 = 8
        }

        public enum RETURN_VALUE_ENUM
        {
            NOT_INSERTABLE,

            INSERTABLE,

            INSERTABLE_ROTATED
        }

        /// <summary>
        /// Result of loadSagoma: OK (0) is success, the others are its read errors.
        /// </summary>
        public enum ERRORI_ENUM
        {
            OK = 0,

            /// <summary>
            /// Implicitly 1, and ERR_MODPR_INESISTENTE is 2.
            /// </summary>
            ERR_MODPRIM_INVALIDO,

            ERR_MODPR_INESISTENTE
        }

        public enum SAG_MODE_ENUM
        {
            SAG_MODE_NORMALE,

            SAG_MODE_RUOTATA
        }
    }
}
