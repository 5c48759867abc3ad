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
