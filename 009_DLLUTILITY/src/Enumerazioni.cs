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
            POLL_TAIW = 3
        }
       
       
    }
}
