namespace PELLATRA
{
    // Inside namespace PELLATRA the name "PELLATRA" is this class, so the callers'
    // PELLATRA.Enumerazioni.Language.ID lives here, nested.
    public partial class PELLATRA
    {
        public static class Enumerazioni
        {
            public static class Language
            {
                /// <summary>
                /// MESSAGES ids (MESSAGESCODE) of the texts Laminated shows and logs.
                /// </summary>
                public enum ID
                {
                    SPECULAR_NOT_AVAILABLE_SQUAR_MACHINE = 3710,
                    SPECULAR_SET = 3711,
                    SPECULAR_MEASURE_SET = 3712,
                    SPECULAR_CLEARED = 3713,
                    TEXTBOX_LOWER_MIN_VALUE = 3714,
                    TEXTBOX_UPPER_MAX_VALUE = 3715
                }
            }
        }
    }
}
