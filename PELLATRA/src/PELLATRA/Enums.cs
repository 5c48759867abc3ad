namespace PELLATRA
{
    public class Enums
    {

        /// <summary>
        /// Machine states numbered 0 to 11 in order.
        /// </summary>
        public enum STATO_MACCHINA
        {
            Stato00 = 0,
            Stato01,
            Stato02,
            Stato03,
            Stato04,
            Stato05,
            Stato06,
            Stato07,
            Stato08,
            Stato09,
            Stato10,
            Stato11
        }

    }
}

namespace PELLATRA
{
    /// <summary>
    /// Bits of WorkModeMachine that let a dual-line work mode turn the cut diagram before the
    /// data goes to RTX; the bits follow the LavoroModoMachine values (1 immediate, 2 programmed,
    /// 4 programmed remote).
    /// </summary>
    public enum MODE_DUAL_LINE
    {
        IMMEDIATE = 1,
        PROGRAMMED = 2,
        PROGRAMMED_REMOTE = 4,
        IMMEDIATE_REMOTE = 8,
    }

    /// <summary>
    /// MESSAGES ids the main form reads by name.
    /// </summary>
    public static class MESSAGE_ID
    {
        /// <summary>No THICK calibration row for the thickness read and the head type.</summary>
        public const int no_taratura = 1250;
    }
}
