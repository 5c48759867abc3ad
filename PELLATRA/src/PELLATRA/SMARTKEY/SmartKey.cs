/*
 * Holds constant codes for key operations: commands, network commands, model identifiers, network
 * transport types, buffer lengths and status codes. The enums hold no logic, so each value is what
 * is exchanged as a short or byte and must stay as written.
 */
namespace PELLATRA.SMARTKEY
{
    // Enums For Keys Setup And Errors
    #region KEY_ENUMS
    public enum SK_COMMANDS : short
    {
        SCRAMBLING_MODE = (short)0x73,
        READING_MODE = (short)0x72,
        WRITING_MODE = (short)0x77,
        FIXING_MODE = (short)0x66,
        LOCATING_MODE = (short)0x6C,
        COMPARING_MODE = (short)0x63,
        PROGRAMMING_MODE = (short)0x70,
        MODEL_READING_MODE = (short)0x6D,
        ENCRYPTING_MODE = (short)0x65,
        /// <summary>
        /// Block reading and writing, and the two access modes, use two-byte codes; the high byte
        /// of 0x7262 and 0x7762 equals READING_MODE and WRITING_MODE.
        /// </summary>
        BLOCK_READING_MODE = (short)0x7262,
        BLOCK_WRITING_MODE = (short)0x7762,
        SERIAL_NUMBER_READING_MODE = (short)0x6E,
        FIX_READING_MODE = (short)0x78,
        EXT_MODEL_READING_MODE = (short)0x68,
        FAIL_COUNTER_READING_MODE = (short)0x61,
        DEACTIVATE_ACCESS_MODE = (short)0x6464,
        ACTIVATE_ACCESS_MODE = (short)0x6164,
        ANTIHACKER_MODE = (short)0x74
    }
    public enum SK_NET_COMMANDS : short
    {
        NET_KEY_OPEN = (short)0x4F,
        NET_KEY_ACCESS = (short)0x41,
        NET_KEY_CLOSE = (short)0x43,
        USER_NUMBER_MODE = (short)0x55
    }
    public enum SK_MODELS : byte
    {
        SKEY_NONE = (byte)0x30,
        SKEY_FX = (byte)0x31,
        SKEY_PR = (byte)0x32,
        SKEY_EP = (byte)0x33,
        SKEY_NET_5 = (byte)0x34,
        SKEY_NET_10 = (byte)0x35,
        SKEY_NET_25 = (byte)0x36,
        SKEY_NET_50 = (byte)0x37,
        SKEY_NET_NL = (byte)0x38,
        SKEY_SP = (byte)0x39,
        SKEY_NET = (byte)0x41,
        SKEY_SB = (byte)0x42,
        SKEY_WI = (byte)0x43
    }
    public enum SK_NET_TYPES : byte
    {
        NET_TYPE_LOCAL = (byte)0,
        NET_TYPE_IPX = (byte)1,
        NET_TYPE_ANP = (byte)2,
        NET_TYPE_TCPIP = (byte)3
    }
    /// <summary>
    /// This is a plain int enum, so a length needs an (int) cast before it can size an array;
    /// DATA_LENGTH 64 and EXTENDED_DATA_LENGTH 352 are separate sizes.
    /// </summary>
    public enum SK_CONSTANTS
    {
        LABEL_LENGTH = 16,
        PASSWORD_LENGTH = 16,
        DATA_LENGTH = 64,
        EXTENDED_DATA_LENGTH = 352,
        SCRAMBLE_LENGTH = 8
    }
    public enum SK_ERRORS : short
    {
        ST_OK = 0,
        ST_NONE_KEY = -1,
        ST_SYNT_ERR = -2,
        ST_LABEL_FAILED = -3,
        ST_PW_DATA_FAILED = -4,
        ST_EXEC_ERROR = -16,
        ST_HW_FAILURE = -20
    }
    /// <summary>
    /// Names shared with SK_ERRORS keep the same values, so a code cast between the two enums keeps
    /// its meaning; the network-only codes fill -5 to -15 and -21 to -26.
    /// </summary>
    public enum SK_NET_ERRORS : short
    {
        ST_OK = 0,
        ST_NONE_KEY = -1,
        ST_SYNT_ERR = -2,
        ST_LABEL_FAILED = -3,
        ST_PW_DATA_FAILED = -4,
        ST_EXEC_ERROR = -16,
        ST_HW_FAILURE = -20,
        ST_NET_ERROR = -5,
        ST_CLOSE_ERROR = -6,
        ST_ACCESS_ERROR = -7,
        ST_USER_ERROR = -8,
        ST_NET_PWD_ERR = -9,
        ST_TSR_NOT_INST = -10,
        ST_INIT_ERROR = -11,
        ST_PATH_ERR = -12,
        ST_DRIVER_NOT_INST = -13,
        ST_TOO_MANY_OPEN_KEY = -14,
        ST_NET_PASS_INVALID = -15,
        ST_NET_CONF_ERROR = -21,
        ST_NET_ANP_INIT_ERROR = -22,
        ST_NET_TCPIP_INIT_ERROR = -23,
        ST_NET_NOVELL_INIT_ERROR = -24,
        ST_NET_LOCAL_INIT_ERROR = -25,
        ST_NET_KEY_NOT_MAP = -26
    }
    #endregion

}
