/*
 * Talks to a drive over a serial port by way of a background worker thread. The worker runs one
 * request at a time as a step-by-step state machine: an ENQ/EOT/ACK handshake followed by
 * checksummed blocks. The public Richiedi… methods put a request into a one-slot queue and block
 * until the worker posts an answer. The two threads share fields for the request object, the
 * answer code, the reply block and the port, so ApriPortaSeriale and StartTask must run before any
 * request. Higher helpers loop over the 128 parameter indices to read or write a whole set, issue
 * single commands such as speed, alarm or model reads, and load or rewrite a text file whose part
 * after a "USER DATA" line lists the parameters in index order.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

namespace parametri_azionamento
{
    /// <summary>
    /// Owns one serial port, one worker thread and one set of request, reply and buffer fields.
    /// Every request method and every task method works on these same fields, so only one exchange
    /// with a drive can be in progress at a time.
    /// </summary>
    public class PanaClass
    {

        #region tipi_e_costanti

        #region Costanti
        /// <summary>
        /// Standard ASCII control code values. The tasks use ENQ to open an exchange, EOT to answer
        /// it, and ACK or NAK to accept or reject a block, in both directions between host and
        /// drive.
        /// </summary>
        private const int STX = 0x02;
        private const int ETX = 0x03;
        private const int EOT = 0x04;
        private const int ENQ = 0x05;
        private const int ACK = 0x06;
        private const int DLE = 0x10;
        private const int XON = 0x11;
        private const int NAK = 0x15;
        /// <summary>
        /// Subtracted when the length byte is computed: a read request whose index j ends at 4
        /// gives 4 + 1 - 4 = 1, the one parameter-index byte after axis and command.
        /// </summary>
        private const int BLOCK_FIXED_SIZE = 0x04;
        /// <summary>
        /// Attempt limit. RETRY increments CounterTx and restarts only while the new count is below
        /// 3, so a request is sent at most three times: counts 1 and 2 restart, and count 3 goes to
        /// ERR.
        /// </summary>
        private const int MAX_RETRY = 0x03;
        /// <summary>
        /// Size of every PanasRispT.dataBuf and the exclusive upper bound the tasks accept for a
        /// reply's length byte. A length of 0, or of 245 and above, ends the command with
        /// ANSW_BAD_BYTECNT.
        /// </summary>
        private const int MAX_DATI_B = 0xF5;
        /// <summary>
        /// Length of both BufferTx and BufferRx. ResetBuffer clears all 255 bytes before each
        /// attempt.
        /// </summary>
        private const int DIM_TX_BUF = 0xFF;
        #endregion

        #region Enumerazioni

        /// <summary>
        /// Parameter numbers. Each member's value is the index byte sent in read and write requests
        /// and is also the slot in ValArrayT and NomeParams. Members after an explicit number count
        /// up from it, so FIRST_VEL_LOOP_GAIN is 17 and INERTIA_RATIO is 32.
        /// </summary>
        public enum ParametersEnum : int
        {
            #region Parametri Generali
            AXIS_ADDRESS = 0,
            INITIAL_LED_STATUS,
            CONTROL_MODE_SETUP,
            ANALOG_TORQUE_LIMIT_INHIBIT,
            OVERTRAVEL_INPUT_INHIBIT,
            INTERNAL_SPEED_SWITCHING,
            ZEROSPD_INPUT_SELECTION,
            SPEED_MONITOR_SELECTION,
            TORQUE_MONITOR_SELECTION,
            TLC_OUTPUT_SELECTION,
            ZSP_OUTPUT_SELECTION,
            ABSOLUTE_ENCODER_SETUP,
            BAUD_RATE_SETUP_OF_RS232C,
            BAUD_RATE_SETUP_OF_RS485,
            #endregion

            #region Parametri Autotuning
            FIRST_POS_LOOP_GAIN = 16,
            FIRST_VEL_LOOP_GAIN,
            FIRST_VELOCITY_LOOP_INTEGRATION_TIME_CONSTANT,
            FIRST_SPEED_DETECTION_FILTER,
            FIRST_TORQUE_FILTER_TIME_CONSTANT,
            VEL_FEED_FORWARD,
            FEED_FORWARD_FILTER_TIME_CONSTANT,
            SECOND_POS_LOOP_GAIN = 24,
            SECOND_VEL_LOOP_GAIN,
            SECOND_VEL_LOOP_INTEGRATION_TIME_CONSTANT,
            SECOND_SPEED_DETECTION_FILTER,
            SECOND__TORQUE_FILTER_TIME_CONSTANT,
            NOTCH_FREQUENCY,
            NOTCH_WIDTH_SELECTION,
            DISTURBANCE_TORQUE_OBSERVER,
            INERTIA_RATIO,
            REAL_TIME_AUTO_TUNING_SETUP,
            MACHINE_STIFFNESS_AT_AUTO_TUNING,
            #endregion

            #region Parametri Gain Switching
            SECOND_GAIN_ACTION_SETUP = 48,
            POS_CONTROL_SWITCHING_MODE,
            POS_CONTROL_SWITCHING_DELAY_TIME,
            POS_CONTROL_SWITCHING_LEVEL,
            POS_CONTROL_SWITCHING_HYSTERESIS,
            POS_LOOP_GAIN_SWITCHING_TIME,
            VEL_CONTROL_SWITCHING_MODE,
            VEL_CONTROL_SWITCHING_DELAY_TIME,
            VEL_CONTROL_SWITCHING_LEVEL,
            VEL_CONTROL_SWITCHING_HYSTERESIS,
            TORQUE_CONTROL_SWITCHING_MODE,
            TORQUE_CONTROL_SWITCHING_DELAY_TIME,
            TORQUE_CONTROL_SWITCHING_LEVEL,
            TORQUE_CONTROL_SWITCHING_HYSTERESIS,
            #endregion

            #region Parametri Position Control
            CMND_PULSE_MULTIPLIER_SETUP = 64,
            CMND_PULSE_LOGIC_INVERSION,
            CMND_PULSE_INPUT_MODE_SETUP,
            CMND_PULSE_INHIBIT_INPUT_INVALIDATION,
            OUTPUT_PULSES_PER_SINGLE_TURN,
            PULSE_OUTPUT_LOGIC_INVERSION,
            NUMERATOR_OF_FIRST_CMND_PULSE_RATIO,
            NUMERATOR_OF_SECOND_CMND_PULSE_RATIO,
            NUMERATOR_OF_THIRD_CMND_PULSE_RATIO,
            NUMERATOR_OF_FOURTH_CMND_PULSE_RATIO,
            MULTIPLIER_OF_NUMERATOR_OF_CMND_PULSE_RATIO,
            DENOMINATOR_OF_CMND_PULSE_RATIO,
            SMOOTHING_FILTER_SETUP,
            COUNTER_CLEAR_INPUT,
            #endregion

            #region Parametri Velocity Control
            VEL_COMMAND_INPUT_GAIN = 80,
            VEL_COMMAND_INPUT_LOGIC_INVERSION,
            VEL_COMMAND_OFFSET,
            FIRST_INTERNAL_SPEED,
            SECOND_INTERNAL_SPEED,
            THIRD_INTERNAL_SPEED,
            FOURTH_INTERNAL_SPEED,
            JOG_SPEED_SETUP,
            ACCELERATION_TIME_SETUP,
            DECELERATION_TIME_SETUP,
            S_SHAPED_ACCEL_DECEL_TIME_SETUP,
            #endregion

            #region Parametri Torque Control
            TORQUE_CMND_INPUT_GAIN = 92,
            TORQUE_CMND_INPUT_INVERSION,
            TORQUE_LIMIT_SETUP,
            #endregion

            #region Parametri Sequence Control
            IN_POSITION_RANGE = 96,
            ZERO_SPEED,
            AT_SPEED,
            POS_ERROR_SETUP,
            POS_ERROR_INVALIDATION,
            /// <summary>
            /// The explicit 101 leaves 100 without a member, and the following members run from 102
            /// to 108.
            /// </summary>
            UVTRIP_SELECTION_AT_MAIN_POWER_OFF = 101,
            DB_INHIBITION_AT_OVERTRAVEL_LIMIT,
            SEQUENCE_AT_MAIN_POWER_OFF,
            SEQUENCE_AT_ALARM,
            SEQUENCE_AT_SERVO_OFF,
            MECH_BRAKE_ACTION_SETUP_AT_MOTOR_STANDSTILL,
            MECH_BRAKE_ACTION_SETUP_AT_MOTOR_IN_MOTION,
            EXTERNAL_REGENERATIVE_DISCHARGE_RESISTOR_SELECTION,
            #endregion

            #region Parametri Full Closed
            HYBRID_SHIFTING_SPEED = 112,
            HYBRID_SHIFTING_DELAY_TIME,
            HYBRID_CONTROL_CYCLE,
            HYBRID_ERROR,
            NUMERATOR_OF_EXT_CMND_SCALER,
            MULTIPLIER_OF_EXT_CMND_SCALER,
            DENOMINATOR_OF_EXT_SCALER,
            SCALE_ERROR_INVALIDATION,
            PULSE_OUTPUT_SELECTION,
            NUMERATOR_OF_EXT_PULSE_SCALER,
            DENOMINATOR_OF_EXT_PULSE_SCALER,
            #endregion

        }

        /// <summary>
        /// Command bytes for the drive, placed right after the axis byte in a request. CMD_NONE
        /// marks an empty slot in cmdToExecute and cmdInExecution. CMD_GENERIC is an internal
        /// marker that MainThread routes to TaskGenericCommand, which sends genericCmd.comando in
        /// its place.
        /// </summary>
        public enum CmdEnum : int
        {
            CMD_NONE = -1,
            CMD_DRIVER_EXIST = 0x00,
            CMD_CPU1_VER = 0x10,
            CMD_CPU2_VER = 0x20,
            CMD_DRIVER_MODEL = 0x50,
            CMD_PROTOCOL_PARAM_SET = 0x11,
            CMD_485_PARAM_SET = 0x21,
            CMD_EXECUTION_RIGHT = 0x71,
            CMD_STATUS_READ = 0x02,
            CMD_COMMAND_PULSE_READ = 0x12,
            CMD_FB_PULSE_READ = 0x22,
            CMD_SPEED_READ = 0x42,
            CMD_TORQUE_READ = 0x52,
            CMD_POS_ERR_READ = 0x62,
            CMD_INPUT_READ = 0x72,
            CMD_OUTPUT_READ = 0x82,
            CMD_SPD_TOR_ERR_READ = 0x92,
            CMD_STATUS_IO_READ = 0xA2,
            CMD_ABS_ENC_READ = 0xD2,
            CMD_PARAM_READ = 0x08,
            CMD_PARAM_WRITE = 0x18,
            CMD_PARAM_WRITE_EEPROM = 0x48,
            CMD_ALARM_READ = 0x09,
            CMD_ALARM_HIST_READ = 0x19,
            CMD_ALARM_HIST_READ_ALL = 0x29,
            CMD_ALARM_HIST_CLEAR = 0x39,
            CMD_ALARM_CLEAR = 0x49,
            CMD_ABSOLUTE_CLEAR = 0xB9,
            CMD_USER_PARAM_READ = 0x0B,
            CMD_USER_PARAM_PAGE_READ = 0x1B,
            CMD_USER_PARAM_PAGE_WRITE = 0x2B,
            CMD_GENERIC = 0xFF
        }

        /// <summary>
        /// Outcome of the current command. The worker writes it and the Richiedi… methods poll it.
        /// ANSW_NONE means no result yet, and each other member maps to a fixed integer return
        /// code.
        /// </summary>
        private enum AnswEnum : int
        {
            ANSW_NONE = 0,
            ANSW_OK,
            ANSW_ERR,
            ANSW_MISSING_DRIVER,
            ANSW_BAD_CMD,
            ANSW_BAD_UNKNOWN,
            ANSW_BAD_BYTECNT,
            ANSW_TIMEOUT

        }
        /// <summary>
        /// Phases of the read state machine, advanced one step per MainThread pass. On success it
        /// goes IDLE, RESET_BUFFERS, START, WAIT_EOT, WAIT_ACK, WAIT_ANSW, WAIT_BLOCK_DIM,
        /// WAIT_BLOCK and back to IDLE. RETRY restarts from START and ERR reports failure, so the
        /// enum order is not the order of execution.
        /// </summary>
        private enum LeggiParFaseEnum : int
        {
            IDLE = 0,
            RESET_BUFFERS,
            START,
            WAIT_EOT,
            WAIT_ACK,
            RETRY,
            WAIT_ANSW,
            WAIT_BLOCK_DIM,
            WAIT_BLOCK,
            ERR
        }
        /// <summary>
        /// Same phase set as the read machine, kept in its own field so the write machine's
        /// position does not depend on the others.
        /// </summary>
        private enum ScriviParFaseEnum : int
        {
            IDLE = 0,
            RESET_BUFFERS,
            START,
            WAIT_EOT,
            WAIT_ACK,
            RETRY,
            WAIT_ANSW,
            WAIT_BLOCK_DIM,
            WAIT_BLOCK,
            ERR
        }
        /// <summary>
        /// Same phase set again, for the save-to-EEPROM command.
        /// </summary>
        private enum SalvaEEpromFaseEnum : int
        {
            IDLE = 0,
            RESET_BUFFERS,
            START,
            WAIT_EOT,
            WAIT_ACK,
            RETRY,
            WAIT_ANSW,
            WAIT_BLOCK_DIM,
            WAIT_BLOCK,
            ERR
        }
        /// <summary>
        /// Same phase set, for commands sent through TaskGenericCommand.
        /// </summary>
        private enum GenericCommandFaseEnum : int
        {
            IDLE = 0,
            RESET_BUFFERS,
            START,
            WAIT_EOT,
            WAIT_ACK,
            RETRY,
            WAIT_ANSW,
            WAIT_BLOCK_DIM,
            WAIT_BLOCK,
            ERR
        }
        #endregion

        #region Strutture

        /// <summary>
        /// Request and result for one parameter read. The caller fills asse and parToRead; on
        /// success parVal holds the value and PanasRisp the decoded reply.
        /// </summary>
        public class ReadParT
        {
            public PanasRispT PanasRisp;

            public int asse;
            public int parToRead;
            public short parVal;

            /// <summary>
            /// Copy constructor. Scalars are copied and a new PanasRispT is created, but its
            /// dataBuf is then pointed at the source's array, so the copy and the original share
            /// the same data bytes.
            /// </summary>
            public ReadParT(ReadParT rPar)
            {
                asse = rPar.asse;
                PanasRisp = new PanasRispT();
                PanasRisp.axis = rPar.PanasRisp.axis;
                PanasRisp.cmd = rPar.PanasRisp.cmd;
                PanasRisp.dataBuf = rPar.PanasRisp.dataBuf;
                PanasRisp.dataBytes = rPar.PanasRisp.dataBytes;
                PanasRisp.errCode = rPar.PanasRisp.errCode;
                
                parToRead = rPar.parToRead;
                parVal = rPar.parVal;
            }

            public ReadParT()
            {
                PanasRisp = new PanasRispT();
            }
        }

        /// <summary>
        /// Write request holding the axis, the parameter index parToWrite and a 16-bit parVal,
        /// which is sent low byte first. On success PanasRisp is replaced by the shared reply.
        /// </summary>
        public class WriteParT
        {
            public PanasRispT PanasRisp;

            public int asse;
            public int parToWrite;
            public short parVal;

            public WriteParT()
            {
                PanasRisp = new PanasRispT();
            }
        }

        /// <summary>
        /// Save-to-EEPROM request. Only the axis is sent, with no data bytes.
        /// </summary>
        public class SaveEEpromParT
        {
            public PanasRispT PanasRisp;

            public int asse;

            public SaveEEpromParT()
            {
                PanasRisp = new PanasRispT();
            }
        }

        /// <summary>
        /// Request for a single command with no payload: TaskGenericCommand sends only asse and
        /// comando.
        /// </summary>
        public class GenericCmdT
        {
            public PanasRispT PanasRisp;

            public int asse;
            public CmdEnum comando;

            public GenericCmdT()
            {
                PanasRisp = new PanasRispT();
            }
        }

        /// <summary>
        /// Decoded reply block. After a task accepts a reply, dataBytes counts only the value
        /// bytes, because the last counted byte has been moved into errCode. In dataBuf, the error
        /// byte and then the trailing checksum byte follow the value bytes.
        /// </summary>
        public class PanasRispT
        {
            public byte dataBytes;
            public byte axis;
            public byte cmd;
            public byte[] dataBuf;
            public int errCode;

            public PanasRispT()
            {
                dataBuf = new byte[MAX_DATI_B];
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Worker thread running MainThread; null until StartTask is called.
        /// </summary>
        private System.Threading.Thread ThreadPrincipale = null;
        /// <summary>
        /// Stop flag checked at the top of every MainThread pass. EndTask, KillTask and the
        /// finalizer set it.
        /// </summary>
        private bool ThreadExit = false;
        /// <summary>
        /// Full length of the reply block (length byte + 4). WAIT_BLOCK_DIM sets it and the
        /// WAIT_BLOCK phase of whichever task is running reads it.
        /// </summary>
        private int DimensioneBlocco;

        /// <summary>
        /// Current request objects. Each Richiedi… method replaces its field with the caller's own
        /// object, so the worker writes results such as parVal straight into it.
        /// </summary>
        private ReadParT readPar = new ReadParT();
        private WriteParT writePar = new WriteParT();
        private SaveEEpromParT saveEEpromPar = new SaveEEpromParT();
        private GenericCmdT genericCmd = new GenericCmdT();

        /// <summary>
        /// One-slot queue. A Richiedi… method stores its command here, and MainThread moves it to
        /// cmdInExecution when nothing is running. A request that finds either slot busy is refused
        /// with -1 or -2 instead of waiting.
        /// </summary>
        private CmdEnum cmdToExecute = CmdEnum.CMD_NONE;
        private CmdEnum cmdInExecution = CmdEnum.CMD_NONE;

        /// <summary>
        /// The requester sets this to ANSW_NONE; the worker sets it to a final value before it
        /// clears cmdInExecution.
        /// </summary>
        private AnswEnum cmdAnswer = AnswEnum.ANSW_NONE;

        /// <summary>
        /// Each command keeps its own phase. Every phase is back at IDLE after success, after ERR
        /// or after an exception in MainThread, so the next command of that kind starts from the
        /// beginning.
        /// </summary>
        private LeggiParFaseEnum LeggiParFase = LeggiParFaseEnum.IDLE;
        private ScriviParFaseEnum ScriviParFase = ScriviParFaseEnum.IDLE;
        private SalvaEEpromFaseEnum SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE;
        private GenericCommandFaseEnum GenericCommandFase = GenericCommandFaseEnum.IDLE;

        /// <summary>
        /// Created only by ApriPortaSeriale. Each task reads sp.IsOpen at its IDLE step, so a
        /// command issued before the port object exists throws there, and MainThread ends it with
        /// ANSW_ERR.
        /// </summary>
        private System.IO.Ports.SerialPort sp = null;
        /// <summary>
        /// Attempt counter shared by all four tasks. It is reset at each task's IDLE step and
        /// incremented in RETRY.
        /// </summary>
        private int CounterTx = 0;

        /// <summary>
        /// Outgoing frame laid out as [length][axis][command][payload…][checksum]. WAIT_EOT builds
        /// it from index 1 and sends it with a single Write.
        /// </summary>
        private byte[] BufferTx = new byte[DIM_TX_BUF];
        /// <summary>
        /// Incoming reply. WAIT_BLOCK_DIM fills index 0 and WAIT_BLOCK fills the rest.
        /// </summary>
        private byte[] BufferRx = new byte[DIM_TX_BUF];


        /// <summary>
        /// Single reply object that CopiaRisposta refills in place for every command. On success
        /// the Richiedi… methods hand this same object to the caller, so its contents change when
        /// the next command completes.
        /// </summary>
        private PanasRispT PanasRisp = new PanasRispT();

        /// <summary>
        /// When false, TimeFrom returns 0 and no task ever times out.
        /// </summary>
        public bool GEST_TIMEOUT = true;
        
        /// <summary>
        /// Start time of the current attempt for each task, reset at IDLE and at each RETRY.
        /// TimeFrom measures elapsed time from here.
        /// </summary>
        private DateTime LeggiParStartTx = new DateTime();
        private DateTime ScriviParStartTx = new DateTime();
        private DateTime SalvaEEPromStartTx = new DateTime();
        private DateTime GenericCommandStartTx = new DateTime();

        /// <summary>
        /// Number of parameter slots, indices 0 to 127. It sizes ValArrayT and NomeParams and
        /// bounds the file and drive loops.
        /// </summary>
        public const int PARAM_QTY = 128;

        #region Stringhe

        /// <summary>
        /// Display names indexed by parameter number, filled by InizializzaStringhe.
        /// </summary>
        public string[] NomeParams;
        #endregion

        #region Valori

        /// <summary>
        /// Three value sets: loaded from file, read from the drive, and queued for writing. A -1 in
        /// any slot means no value.
        /// </summary>
        public ValArrayT parValFile = new ValArrayT();
        public ValArrayT parValReaded = new ValArrayT();
        public ValArrayT parValToWrite = new ValArrayT();

        #region classi valori

        /// <summary>
        /// 128 parameter values, all set to -1 at creation. CaricaParametriDaFile,
        /// LeggiParametriDaAzionamento and ScriviParametriSuAzionamento treat -1 as an empty or
        /// failed slot.
        /// </summary>
        public class ValArrayT
        {
            public int[] Valore;

            public ValArrayT()
            {
                Valore = new int[PARAM_QTY];
                for(int i = 0; i < PARAM_QTY; i++)
                    Valore[i] = -1;
            }

            /// <summary>
            /// Returns Valore.Length, which is 128 for an array built by the constructor.
            /// </summary>
            public int Lenght
            {
                get { return Valore.Length; }
            }

        }
        #endregion

        #endregion

        /// <summary>
        /// Per-attempt timeout in milliseconds, compared with TimeFrom; the default is 3000.
        /// </summary>
        private double panasTimeOut = 3000;
        public double PanasTimeOut
        {
            get
            {
                return panasTimeOut;
            }
            set
            {
                panasTimeOut = value;
            }
        }

        /// <summary>
        /// Polling interval in milliseconds. Callers use it while waiting on the worker, the bulk
        /// read and write loops use it as the pause between requests, and the finalizer uses it. It
        /// is 10 normally and 2 after SetFastTask.
        /// </summary>
        private int SleepTask = 0;

        /// <summary>
        /// Only fills the name table. The port is opened by ApriPortaSeriale and the worker is
        /// started by StartTask.
        /// </summary>
        public PanaClass()
        {
            SleepTask = 10;
            InizializzaStringhe();
        }

        /// <summary>
        /// Signals the worker to stop, then waits while the thread is in the Running state,
        /// checking every SleepTask ms.
        /// </summary>
        ~PanaClass()
        {
            ThreadExit = true;
            if (ThreadPrincipale != null)
            {
                while (ThreadPrincipale.ThreadState == System.Threading.ThreadState.Running)
                {
                    Thread.Sleep(SleepTask);
                }
            }
        }

        /// <summary>
        /// Fills one name for each index from 0 to 127, in order, matching the parameter numbers
        /// used in ValArrayT.
        /// </summary>
        private void InizializzaStringhe()
        {
            NomeParams = new string[PARAM_QTY];
            NomeParams[0] = "Axis address";
            NomeParams[1] = "LED display at power up";
            NomeParams[2] = "Control mode";
            NomeParams[3] = "Torque limit selection";
            NomeParams[4] = "Overtravel input inhibit";
            NomeParams[5] = "Internal/external speed switching";
            NomeParams[6] = "ZEROSPD input selection";
            NomeParams[7] = "Speed monitor(SP) selection";
            NomeParams[8] = "Torque monitor(IM) selection";
            NomeParams[9] = "TLC output selection";
            NomeParams[10] = "ZSP output selection";
            NomeParams[11] = "Absolute encoder set up";
            NomeParams[12] = "Baud rate of RS232C";
            NomeParams[13] = "Baud rate of RS485";
            NomeParams[14] = "Front panel lock set up";
            NomeParams[15] = "For manufacturer use";
            NomeParams[16] = "1st position loop gain";
            NomeParams[17] = "1st velocity loop gain";
            NomeParams[18] = "1st velocity loop integration time constant";
            NomeParams[19] = "1st speed detection filter";
            NomeParams[20] = "1st torque filter time constant";
            NomeParams[21] = "Velocity feed forward";
            NomeParams[22] = "Feed forward filter time constant";
            NomeParams[23] = "For manufacturer use";
            NomeParams[24] = "2nd position loop gain";
            NomeParams[25] = "2nd velocity loop gain";
            NomeParams[26] = "2nd velocity loop integration time constant";
            NomeParams[27] = "2nd speed detection filter";
            NomeParams[28] = "2nd torque filter time constant";
            NomeParams[29] = "1st notch frequency";
            NomeParams[30] = "1st notch width selection";
            NomeParams[31] = "For manufacturer use";
            NomeParams[32] = "Inertia ratio";
            NomeParams[33] = "Real time auto tuning set-up";
            NomeParams[34] = "Machine stiffness at auto tuning";
            NomeParams[35] = "Adaptive filter mode";
            NomeParams[36] = "Vibration suppression filter switching selection";
            NomeParams[37] = "Normal auto tuning motion set up";
            NomeParams[38] = "For manufacturer use";
            NomeParams[39] = "Velocity observer";
            NomeParams[40] = "2nd notch frequency";
            NomeParams[41] = "2nd notch width selection";
            NomeParams[42] = "2nd notch depth selection";
            NomeParams[43] = "1st vibration suppression frequency";
            NomeParams[44] = "1st vibration suppression filter";
            NomeParams[45] = "2nd vibration suppression frequency";
            NomeParams[46] = "2nd vibration suppression filter";
            NomeParams[47] = "Adaptive filter frequency";
            NomeParams[48] = "2nd gain action set up";
            NomeParams[49] = "1st control switching mode";
            NomeParams[50] = "1st control switching delay time";
            NomeParams[51] = "1st control switching level";
            NomeParams[52] = "1st control switching hysteresis";
            NomeParams[53] = "Position loop gain switching time";
            NomeParams[54] = "2nd control switching mode";
            NomeParams[55] = "2nd control switching delay time";
            NomeParams[56] = "2nd control switching level";
            NomeParams[57] = "2nd control switching hysteresis";
            NomeParams[58] = "For manufacturer use";
            NomeParams[59] = "For manufacturer use";
            NomeParams[60] = "For manufacturer use";
            NomeParams[61] = "JOG speed";
            NomeParams[62] = "For manufacturer use";
            NomeParams[63] = "For manufacturer use";
            NomeParams[64] = "Command pulse input selection";
            NomeParams[65] = "Command pulse direction of rotation set up";
            NomeParams[66] = "Command pulse input mode";
            NomeParams[67] = "Command pulse inhibit input invalidation";
            NomeParams[68] = "Numeratore if output pulse ratio";
            NomeParams[69] = "Denominator of output pulse ratio";
            NomeParams[70] = "Pulse output logic inversion";
            NomeParams[71] = "Z-phase of external scale set up";
            NomeParams[72] = "1st numerator of command pulse ratio";
            NomeParams[73] = "2nd numerator of command pulse ratio";
            NomeParams[74] = "Multiplier of numerator of command pulse ratio";
            NomeParams[75] = "Denominator of command pulse ratio";
            NomeParams[76] = "Smoothing filter";
            NomeParams[77] = "FIR filter set up";
            NomeParams[78] = "Counter clear input";
            NomeParams[79] = "For manufacturer use";
            NomeParams[80] = "Velocity command input gain";
            NomeParams[81] = "Velocity command input logic inversion";
            NomeParams[82] = "Velocity command offset";
            NomeParams[83] = "1st. internal speed";
            NomeParams[84] = "2nd. internal speed";
            NomeParams[85] = "3rd. internal speed";
            NomeParams[86] = "4th. internal speed";
            NomeParams[87] = "Velocity command filter";
            NomeParams[88] = "Acceleration time";
            NomeParams[89] = "Deceleration time";
            NomeParams[90] = "S-shaped accel/decel time";
            NomeParams[91] = "Torqeu command selection";
            NomeParams[92] = "Torque command input gain";
            NomeParams[93] = "Torque command input inversion";
            NomeParams[94] = "1st torque limit";
            NomeParams[95] = "2nd torque limit";
            NomeParams[96] = "In-position range";
            NomeParams[97] = "Zero speed";
            NomeParams[98] = "At-speed";
            NomeParams[99] = "In/position output set up";
            NomeParams[100] = "For manufacturer use";
            NomeParams[101] = "Undervoltage error response at main power-off";
            NomeParams[102] = "Error response at overtravel limit";
            NomeParams[103] = "Error response at main power-off";
            NomeParams[104] = "Error response action";
            NomeParams[105] = "Sequence at Servo-OFF";
            NomeParams[106] = "Mech. brake delay at motor standstill";
            NomeParams[107] = "Mech. brake delay at motor in motion";
            NomeParams[108] = "External regenerative resistor set up";
            NomeParams[109] = "Main power-off detection time";
            NomeParams[110] = "Emergency stop torque set up";
            NomeParams[111] = "For manufacturer use";
            NomeParams[112] = "Position deviation errore level";
            NomeParams[113] = "Analog input error level";
            NomeParams[114] = "Overload level";
            NomeParams[115] = "Overspeed level";
            NomeParams[116] = "5th internal speed";
            NomeParams[117] = "6th internal speed";
            NomeParams[118] = "7th internal speed";
            NomeParams[119] = "8th internal speed";
            NomeParams[120] = "Numerator of external scale ratio";
            NomeParams[121] = "Multiplier of numerator of external scale ratio";
            NomeParams[122] = "Denominator of external scale ratio";
            NomeParams[123] = "Hybrid deviation error level";
            NomeParams[124] = "External scale direction";
            NomeParams[125] = "For manufacturer use";
            NomeParams[126] = "For manufacturer use";
            NomeParams[127] = "For manufacturer use";
        }

        /// <summary>
        /// Starts a new worker on every call. ThreadExit is cleared first so that an earlier
        /// EndTask does not stop the new thread at once.
        /// </summary>
        public void StartTask()
        {
            ThreadExit = false;
            ThreadPrincipale = new Thread(new ThreadStart(MainThread));
            ThreadPrincipale.Name = "Simulazione Task Seriale";
            ThreadPrincipale.Start();

        }

        /// <summary>
        /// Shortens the polling interval to 2 ms. This changes how fast callers notice results and
        /// the pauses in the bulk loops, not the worker loop itself.
        /// </summary>
        public void SetFastTask()
        {
            SleepTask = 2;
        }

        /// <summary>
        /// Restores the default 10 ms polling interval.
        /// </summary>
        public void SetNormalTask()
        {
            SleepTask = 10;
        }

        /// <summary>
        /// True only while the worker's state is exactly Running. A finished thread, or none
        /// started, gives false.
        /// </summary>
        public bool IsTaskRunning()
        {
            if (ThreadPrincipale != null)
                return ThreadPrincipale.ThreadState == System.Threading.ThreadState.Running;
            else
                return false;
        }

        /// <summary>
        /// Esegue il join del thread principale, ferma il thread in maniera ordinata.
        /// </summary>
        public void EndTask()
        {
            // The flag is set before Join so the loop exits at its next check. Join then returns
            // once the current pass has finished.
            ThreadExit = true;
            if (ThreadPrincipale != null)
            {
                ThreadPrincipale.Join();
            }
        }

        /// <summary>
        /// Ammazza il thread principale.
        /// </summary>
        public void KillTask()
        {
            // Abort raises ThreadAbortException inside MainThread. Its catch resets the phases,
            // then the runtime re-raises the exception at the end of the catch, which ends the
            // thread before Join returns.
            ThreadExit = true;
            if (ThreadPrincipale != null)
            {
                ThreadPrincipale.Abort();
                ThreadPrincipale.Join();
            }
        }

        /// <summary>
        /// Worker loop. It takes at most one queued command when none is running, then advances
        /// that command's state machine by one step per pass. The loop has no sleep, so it polls
        /// continuously. Any exception ends the running command with ANSW_ERR and the loop goes
        /// on; the text is kept only in a local.
        /// </summary>
        private void MainThread()
        {
            string errMsg;

            while (!ThreadExit)
            {
                try
                {
                    //se non c'è nessun comando in esecuzione prendo quello da eseguire (visto che è stato richiamato lo faccio eseguire in ogni caso!!)
                    if (cmdInExecution == CmdEnum.CMD_NONE)
                    {
                        if (cmdToExecute != CmdEnum.CMD_NONE)
                        {
                            // Clearing the queue slot once the command is taken lets a later
                            // request pass the -2 check after this one ends.
                            cmdInExecution = cmdToExecute;
                            cmdToExecute = CmdEnum.CMD_NONE;
                        }
                    }

                    // vedo che comando è in esecuzione e lo eseguo!
                    switch (cmdInExecution)
                    {
                        // Each case runs exactly one phase of its task per pass. The task clears
                        // cmdInExecution itself when it finishes.
                        case CmdEnum.CMD_NONE:
                            break;
                        case CmdEnum.CMD_PARAM_READ:
                            TaskLeggiParametro();
                            break;
                        case CmdEnum.CMD_PARAM_WRITE:
                            TaskScriviParametro();
                            break;
                        case CmdEnum.CMD_PARAM_WRITE_EEPROM:
                            TaskSalvaSuEEprom();
                            break;
                        case CmdEnum.CMD_GENERIC:
                            TaskGenericCommand();
                            break;
                        // Any other value in cmdInExecution is rejected at once with ANSW_BAD_CMD.
                        default:
                            cmdAnswer = AnswEnum.ANSW_BAD_CMD;
                            cmdInExecution = CmdEnum.CMD_NONE;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Port exceptions end up here, for example from using a port that has been
                    // closed. All four phases are put back to IDLE, not only the running one, and
                    // the waiting caller gets ANSW_ERR.
                    errMsg = e.ToString();
                    LeggiParFase = LeggiParFaseEnum.IDLE;
                    ScriviParFase = ScriviParFaseEnum.IDLE;
                    SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE;
                    GenericCommandFase = GenericCommandFaseEnum.IDLE;
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    cmdInExecution = CmdEnum.CMD_NONE;
                }
            }
        }
        
        /// <summary>
        /// Runs one phase of a parameter read per call. The host sends ENQ, waits for EOT, sends
        /// the request block and waits for ACK. The drive then sends ENQ, the host answers EOT,
        /// receives the reply block, checks its checksum and answers ACK or NAK. Retries and the
        /// timeout use CounterTx and LeggiParStartTx.
        /// </summary>
        private void TaskLeggiParametro()
        {

            // Every phase except IDLE and ERR is subject to the timeout. Once panasTimeOut ms have
            // passed since the last start or retry, the next pass jumps to RETRY from any of them.
            // With GEST_TIMEOUT false TimeFrom returns 0, so this never fires and the machine can
            // wait forever for the drive.
            if (LeggiParFase != LeggiParFaseEnum.IDLE && LeggiParFase != LeggiParFaseEnum.ERR)
            {
                //variabile globale da impostare a true o false,[si chiama cosi perche faceva sempre il resend del paramentro].
                if (TimeFrom(LeggiParStartTx) > panasTimeOut)
                {
                    LeggiParFase = LeggiParFaseEnum.RETRY;
                }
            }

            int carRx, i, j;
            byte tmpCk;

            switch (LeggiParFase)
            {
                case LeggiParFaseEnum.IDLE:
                    // A new command starts with zero attempts and a fresh timestamp.
                    CounterTx = 0;
                    // attendo il comando di leggi parametro
                    LeggiParStartTx = DateTime.Now;
                    // A closed port goes straight to ERR, which reports ANSW_ERR on the next pass
                    // without sending anything.
                    if (sp.IsOpen)
                        LeggiParFase = LeggiParFaseEnum.RESET_BUFFERS;
                    else
                        LeggiParFase = LeggiParFaseEnum.ERR;
                    break;
                case LeggiParFaseEnum.RESET_BUFFERS:
                    // Drops stale bytes from earlier exchanges, so the first byte read in WAIT_EOT
                    // belongs to this exchange.
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    LeggiParFase = LeggiParFaseEnum.START;
                    break;
                case LeggiParFaseEnum.START:
                    ResetBuffer(ref BufferRx);
                    ResetBuffer(ref BufferTx);
                    // Asks the drive for the line; WAIT_EOT expects EOT in reply.
                    TrasmettiCarattere(ENQ);
                    LeggiParFase = LeggiParFaseEnum.WAIT_EOT;
                    break;
                case LeggiParFaseEnum.WAIT_EOT:
                    // With nothing buffered the phase stays the same, and later passes check again
                    // until the timeout moves it to RETRY.
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        carRx = sp.ReadByte();
                        // Any byte other than EOT counts as a failed attempt.
                        if (carRx == EOT)
                        {
                            // trasmetto richiesta lettura singolo parametro
                            j = 1;
                            // Example: axis 1, parameter 16 gives bytes [1][1][0x08][16]. The
                            // length byte is 4 + 1 - 4 = 1, and the checksum of those four bytes
                            // (1+1+8+16 = 26) is 256 - 26 = 230, so the five bytes sent add up to
                            // 256, which is 0 modulo 256.
                            BufferTx[j++] = (byte)readPar.asse;
                            BufferTx[j++] = (byte)CmdEnum.CMD_PARAM_READ;
                            BufferTx[j++] = (byte)readPar.parToRead;
                            BufferTx[0] = (byte)(j + 1 - BLOCK_FIXED_SIZE);  // j nelle prime posizioni previste contiene la dimensione del blocco
                            BufferTx[j] = CalcolaCheckSum(BufferTx, j);    // calcolo il checksum
                            j++;
                            // Sends the length, axis, command, index and checksum bytes in one
                            // call.
                            sp.Write(BufferTx, 0, j);
                            LeggiParFase = LeggiParFaseEnum.WAIT_ACK;
                        }
                        else
                            LeggiParFase = LeggiParFaseEnum.RETRY;
                    }
                    break;
                case LeggiParFaseEnum.WAIT_ACK:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        i = sp.ReadByte();
                        // Anything but ACK, NAK included, restarts through RETRY.
                        if (i == ACK)
                        {
                            LeggiParFase = LeggiParFaseEnum.WAIT_ANSW;                            
                        }
                        else
                            LeggiParFase = LeggiParFaseEnum.RETRY;
                    }
                    break;
                case LeggiParFaseEnum.RETRY:
                    sp.DiscardOutBuffer();  // tolgo eventuali parametri rimasti dall'altra volta visto che ci riprovo
                    sp.DiscardInBuffer();

                    // After the first failure CounterTx is 1 and after the second it is 2; both
                    // restart from START with a new timestamp. The third failure makes it 3 and
                    // leads to ERR.
                    if (++CounterTx < MAX_RETRY)
                    {
                        LeggiParStartTx = DateTime.Now;
                        LeggiParFase = LeggiParFaseEnum.START; // ripeto invio
                    }
                    else
                        LeggiParFase = LeggiParFaseEnum.ERR;
                    break;
                case LeggiParFaseEnum.WAIT_ANSW:  // aspetto la risposta a questo punto
                    // Reads and discards bytes until the drive's ENQ, which opens its reply. The
                    // while loop lets several leftover bytes go in one pass; without an ENQ the
                    // phase waits until the timeout.
                    while (sp.BytesToRead >= 1)
                    {
                        carRx = sp.ReadByte(); // rimozione dell'eventuale carattere previamente inviato dal driver (risposta al comando polling)
                        if (carRx == ENQ)
                        {
                            // Clears the buffers before answering EOT, so WAIT_BLOCK_DIM reads
                            // only bytes that arrive after the EOT.
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(EOT);
                            LeggiParFase = LeggiParFaseEnum.WAIT_BLOCK_DIM;
                            break;
                        }
                    }
                    break;
                case LeggiParFaseEnum.WAIT_BLOCK_DIM:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        BufferRx[0] = (byte)sp.ReadByte();
                        // A length byte n means a block of n + 4 bytes: length, axis, command, n
                        // bytes and checksum, which is how CopiaRisposta unpacks it. For example n
                        // = 3 gives DimensioneBlocco 7.
                        DimensioneBlocco = BufferRx[0] + 4; //+4   BufferRx[0] contiene la dimensione dei byte dei dati (n byte) -> 1 BLOCK_LENG + n dati + 1 ERR + 1 unit# + 1 CMD + 1 CHK
                        LeggiParFase = LeggiParFaseEnum.WAIT_BLOCK;
                    }
                    break;
                case LeggiParFaseEnum.WAIT_BLOCK:
                    // Waits until all DimensioneBlocco - 1 remaining bytes are buffered, so the
                    // Read below finds them all and fills indices 1 onward.
                    if (sp.BytesToRead >= DimensioneBlocco - 1) // almeno tutto il resto dei caratteri (tranne il primo letto precedentemente...) 
                    {
                        sp.Read(BufferRx, 1, (DimensioneBlocco - 1));
                        // Adding every byte, including the received checksum, gives 0 modulo 256
                        // for an intact block, and CalcolaCheckSum turns that into 0.
                        tmpCk = CalcolaCheckSum(BufferRx, DimensioneBlocco);
                        if (tmpCk == 0)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(ACK); // il checksum torna, ho finito!
                            // The shared PanasRisp is filled only after the ACK has gone out.
                            CopiaRisposta(ref PanasRisp, BufferRx, DimensioneBlocco);

                            // consegno il valore letto nella memoria apposita
                            if (PanasRisp.dataBytes > 0 && PanasRisp.dataBytes < MAX_DATI_B)
                            {
                                // The last counted byte is the drive's error code, and the
                                // pre-decrement leaves dataBytes as the count of value bytes. For
                                // n = 3, dataBuf holds d0, d1, err and the checksum; errCode is
                                // dataBuf[2] and dataBytes becomes 2.
                                PanasRisp.errCode = PanasRisp.dataBuf[--PanasRisp.dataBytes];
                                if (PanasRisp.errCode != 0x00)
                                {
                                    // 0x90 and 0xA0 map to their own answers; any other non-zero
                                    // code becomes ANSW_BAD_UNKNOWN.
                                    if (PanasRisp.errCode == 0x90)
                                        cmdAnswer = AnswEnum.ANSW_MISSING_DRIVER;    
                                    else if (PanasRisp.errCode == 0xA0)
                                        cmdAnswer = AnswEnum.ANSW_BAD_CMD;
                                    else
                                        cmdAnswer = AnswEnum.ANSW_BAD_UNKNOWN;
                                }
                                else
                                {
                                    // Little-endian 16-bit value: bytes 0x2C, 0x01 give 0x012C =
                                    // 300, and 0xFF, 0xFF give -1 as a short. The value goes into
                                    // readPar, which is the caller's object.
                                    readPar.parVal = (short)(PanasRisp.dataBuf[0] | PanasRisp.dataBuf[1] << 8);
                                    cmdAnswer = AnswEnum.ANSW_OK;
                                }
                            }
                            else
                                cmdAnswer = AnswEnum.ANSW_BAD_BYTECNT;
                        }
                        else
                        {
                            // A bad checksum is rejected with NAK and uses up one attempt.
                            TrasmettiCarattere(NAK);
                            LeggiParFase = LeggiParFaseEnum.RETRY; // retry visto che non torna il checksum
                            break; // esco dal case visto che ho volutamente cambiato il setting.
                        }
                        // Reached for every accepted block, whatever its error code.
                        // cmdInExecution is cleared only after cmdAnswer is set, so the waiting
                        // caller leaves its loop with the final answer.
                        LeggiParFase = LeggiParFaseEnum.IDLE; // pronto a ricevere il comando.
                        cmdInExecution = CmdEnum.CMD_NONE;
                    }
                    break;
                case LeggiParFaseEnum.ERR:
                    // The retry limit was reached or the port was closed; this is reported as
                    // ANSW_ERR, not ANSW_TIMEOUT.
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    LeggiParFase = LeggiParFaseEnum.IDLE; // pronto a ricevere il comando.
                    cmdInExecution = CmdEnum.CMD_NONE;
                    break;
            }
        }

        /// <summary>
        /// Same exchange and phase order as TaskLeggiParametro, with its own phase and timestamp
        /// fields. The request carries the parameter index and a two-byte value. Of the reply, only
        /// the error code decides the answer.
        /// </summary>
        private void TaskScriviParametro()
        {

            // From any active phase, once panasTimeOut ms have passed since the last start or
            // retry, the machine jumps to RETRY, as in the read task.
            if (ScriviParFase != ScriviParFaseEnum.IDLE && ScriviParFase != ScriviParFaseEnum.ERR)
            {
                //variabile globale da impostare a true o false,[si chiama cosi perche faceva sempre il resend del paramentro].
                if (TimeFrom(ScriviParStartTx) > panasTimeOut )
                {
                    ScriviParFase = ScriviParFaseEnum.RETRY;
                }
            }

            int carRx, i, j;
            byte tmpCk;

            switch (ScriviParFase)
            {
                case ScriviParFaseEnum.IDLE:
                    CounterTx = 0;
                    // attendo il comando di scrivi parametro
                    ScriviParStartTx = DateTime.Now;

                    // As in the read task, a closed port fails without sending anything.
                    if (sp.IsOpen)
                        ScriviParFase = ScriviParFaseEnum.RESET_BUFFERS;
                    else
                        ScriviParFase = ScriviParFaseEnum.ERR;
                    break;
                case ScriviParFaseEnum.RESET_BUFFERS:
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    ScriviParFase = ScriviParFaseEnum.START;
                    break;
                case ScriviParFaseEnum.START:
                    ResetBuffer(ref BufferRx);
                    ResetBuffer(ref BufferTx);
                    TrasmettiCarattere(ENQ);
                    ScriviParFase = ScriviParFaseEnum.WAIT_EOT;
                    break;
                case ScriviParFaseEnum.WAIT_EOT:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        carRx = sp.ReadByte();
                        if (carRx == EOT)
                        {
                            // trasmetto richiesta scrittura singolo parametro
                            j = 1;
                            // Example: axis 1, parameter 17, value 300 (0x012C) gives
                            // [3][1][0x18][17][0x2C][0x01]. The length is 6 + 1 - 4 = 3 and the
                            // checksum is 256 - (3+1+24+17+44+1) = 256 - 90 = 166.
                            BufferTx[j++] = (byte)writePar.asse;
                            BufferTx[j++] = (byte)CmdEnum.CMD_PARAM_WRITE;
                            BufferTx[j++] = (byte)writePar.parToWrite;
                            // The value is sent low byte first. A negative short keeps its
                            // two's-complement bytes, so -1 goes out as 0xFF, 0xFF.
                            BufferTx[j++] = (byte)(writePar.parVal & 0xFF);           // memorizzo il valore da impostare
                            BufferTx[j++] = (byte)((writePar.parVal >> 8) & 0xFF); // memorizzo il valore da impostare
                            BufferTx[0] = (byte)(j + 1 - BLOCK_FIXED_SIZE);  // j nelle prime posizioni previste contiene la dimensione del blocco
                            BufferTx[j] = CalcolaCheckSum(BufferTx, j);    // calcolo il checksum
                            j++;
                            sp.Write(BufferTx, 0, j);
                            ScriviParFase = ScriviParFaseEnum.WAIT_ACK;
                        }
                        else
                            ScriviParFase = ScriviParFaseEnum.RETRY;
                    }
                    break;
                case ScriviParFaseEnum.WAIT_ACK:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        i = sp.ReadByte();
                        if (i == ACK)
                        {
                            ScriviParFase = ScriviParFaseEnum.WAIT_ANSW;                            
                        }
                        else
                            ScriviParFase = ScriviParFaseEnum.RETRY;
                    }
                    break;
                case ScriviParFaseEnum.RETRY:
                    sp.DiscardOutBuffer();  // tolgo eventuali parametri rimasti dall'altra volta visto che ci riprovo
                    sp.DiscardInBuffer();

                    // At most three attempts, counted as in the read task.
                    if (++CounterTx < MAX_RETRY)
                    {
                        ScriviParStartTx = DateTime.Now;
                        ScriviParFase = ScriviParFaseEnum.START; // ripeto invio
                    }
                    else
                        ScriviParFase = ScriviParFaseEnum.ERR;
                    break;
                case ScriviParFaseEnum.WAIT_ANSW:  // aspetto la risposta a questo punto
                    // Drains bytes until the drive's ENQ, then answers EOT.
                    while (sp.BytesToRead >= 1)
                    {
                        carRx = sp.ReadByte(); // rimozione dell'eventuale carattere previamente inviato dal driver (risposta al comando polling)
                        if (carRx == ENQ)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(EOT);
                            ScriviParFase = ScriviParFaseEnum.WAIT_BLOCK_DIM;
                            break;
                        }
                    }
                    break;
                case ScriviParFaseEnum.WAIT_BLOCK_DIM:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        BufferRx[0] = (byte)sp.ReadByte();
                        // Reply length byte n; the whole block is n + 4 bytes.
                        DimensioneBlocco = BufferRx[0] + 4; //+4   BufferRx[0] contiene la dimensione dei byte dei dati (n byte) -> 1 BLOCK_LENG + n dati + 1 ERR + 1 unit# + 1 CMD + 1 CHK
                        ScriviParFase = ScriviParFaseEnum.WAIT_BLOCK;
                    }
                    break;
                case ScriviParFaseEnum.WAIT_BLOCK:
                    if (sp.BytesToRead >= DimensioneBlocco - 1) // almeno tutto il resto dei caratteri (tranne il primo letto precedentemente...) 
                    {
                        sp.Read(BufferRx, 1, (DimensioneBlocco - 1));
                        // Checksum over the whole block including its last byte; 0 means the block
                        // is intact.
                        tmpCk = CalcolaCheckSum(BufferRx, DimensioneBlocco);
                        if (tmpCk == 0)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(ACK); // il checksum torna, ho finito!
                            CopiaRisposta(ref PanasRisp, BufferRx, DimensioneBlocco);
                            // Any value bytes in the reply stay in PanasRisp for the caller. The
                            // answer comes from the error byte alone.
                            if (PanasRisp.dataBytes > 0 && PanasRisp.dataBytes < MAX_DATI_B)
                            {
                                PanasRisp.errCode = PanasRisp.dataBuf[--PanasRisp.dataBytes];
                                if (PanasRisp.errCode != 0x00)
                                {
                                    if (PanasRisp.errCode == 0x90)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_MISSING_DRIVER;
                                    }
                                    else if (PanasRisp.errCode == 0xA0)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_CMD;
                                    }
                                    else
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_UNKNOWN;
                                    }
                                }else
                                {
                                    cmdAnswer = AnswEnum.ANSW_OK;
                                }

                            }
                            else
                                cmdAnswer = AnswEnum.ANSW_BAD_BYTECNT;

                        }
                        else
                        {
                            // A bad checksum is answered with NAK and costs one attempt.
                            TrasmettiCarattere(NAK);
                            ScriviParFase = ScriviParFaseEnum.RETRY; // retry visto che non torna il checksum
                            break; // esco dal case visto che ho volutamente cambiato il setting.
                        }
                        // Accepted block: the machine returns to IDLE and the slot is freed after
                        // the answer is set.
                        ScriviParFase = ScriviParFaseEnum.IDLE; // pronto a ricevere il comando.
                        cmdInExecution = CmdEnum.CMD_NONE;
                    }
                    break;
                case ScriviParFaseEnum.ERR:
                    // Failure after three attempts or on a closed port.
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    ScriviParFase = ScriviParFaseEnum.IDLE; // pronto a ricevere il comando.
                    cmdInExecution = CmdEnum.CMD_NONE;
                    break;
            }
        }

        /// <summary>
        /// Same exchange as the read and write tasks, for the save command. The request block holds
        /// only axis and command, so its length byte is 0.
        /// </summary>
        private void TaskSalvaSuEEprom()
        {

            if (SalvaEEpromFase != SalvaEEpromFaseEnum.IDLE && SalvaEEpromFase != SalvaEEpromFaseEnum.ERR)
            {
                //variabile globale da impostare a true o false,[si chiama cosi perche faceva sempre il resend del paramentro].
                if (TimeFrom(SalvaEEPromStartTx) > panasTimeOut)
                {
                    SalvaEEpromFase = SalvaEEpromFaseEnum.RETRY;
                }
            }

            int carRx, i, j;
            byte tmpCk;

            switch (SalvaEEpromFase)
            {
                case SalvaEEpromFaseEnum.IDLE:
                    CounterTx = 0;
                    // attendo il comando di salvataggio su EEprom
                    SalvaEEPromStartTx = DateTime.Now;

                    // A closed port fails without sending anything.
                    if (sp.IsOpen)
                        SalvaEEpromFase = SalvaEEpromFaseEnum.RESET_BUFFERS;
                    else
                        SalvaEEpromFase = SalvaEEpromFaseEnum.ERR;
                    break;
                case SalvaEEpromFaseEnum.RESET_BUFFERS:
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    SalvaEEpromFase = SalvaEEpromFaseEnum.START;
                    break;
                case SalvaEEpromFaseEnum.START:
                    ResetBuffer(ref BufferRx);
                    ResetBuffer(ref BufferTx);
                    TrasmettiCarattere(ENQ);
                    SalvaEEpromFase = SalvaEEpromFaseEnum.WAIT_EOT;
                    break;
                case SalvaEEpromFaseEnum.WAIT_EOT:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        carRx = sp.ReadByte();
                        if (carRx == EOT)
                        {
                            // trasmetto richiesta salvataggio su EEprom
                            j = 1;
                            // Example: axis 1 gives [0][1][0x48], and the checksum is 256 - 73 =
                            // 183.
                            BufferTx[j++] = (byte)saveEEpromPar.asse;
                            BufferTx[j++] = (byte)CmdEnum.CMD_PARAM_WRITE_EEPROM;
                            BufferTx[0] = (byte)(j + 1 - BLOCK_FIXED_SIZE);  // j nelle prime posizioni previste contiene la dimensione del blocco
                            BufferTx[j] = CalcolaCheckSum(BufferTx, j);    // calcolo il checksum
                            j++;
                            sp.Write(BufferTx, 0, j);
                            SalvaEEpromFase = SalvaEEpromFaseEnum.WAIT_ACK;
                        }
                        else
                            SalvaEEpromFase = SalvaEEpromFaseEnum.RETRY;
                    }
                    break;
                case SalvaEEpromFaseEnum.WAIT_ACK:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        i = sp.ReadByte();
                        if (i == ACK)
                        {
                            SalvaEEpromFase = SalvaEEpromFaseEnum.WAIT_ANSW;                            
                        }
                        else
                            SalvaEEpromFase = SalvaEEpromFaseEnum.RETRY;
                    }
                    break;
                case SalvaEEpromFaseEnum.RETRY:
                    sp.DiscardOutBuffer();  // tolgo eventuali parametri rimasti dall'altra volta visto che ci riprovo
                    sp.DiscardInBuffer();

                    // Same three-attempt limit as the other tasks.
                    if (++CounterTx < MAX_RETRY)
                    {
                        SalvaEEPromStartTx = DateTime.Now;
                        SalvaEEpromFase = SalvaEEpromFaseEnum.START; // ripeto invio
                    }
                    else
                        SalvaEEpromFase = SalvaEEpromFaseEnum.ERR;
                    break;
                case SalvaEEpromFaseEnum.WAIT_ANSW:  // aspetto la risposta a questo punto
                    // Discards bytes until the drive's ENQ that starts its reply.
                    while (sp.BytesToRead >= 1)
                    {
                        carRx = sp.ReadByte(); // rimozione dell'eventuale carattere previamente inviato dal driver (risposta al comando polling)
                        if (carRx == ENQ)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(EOT);
                            SalvaEEpromFase = SalvaEEpromFaseEnum.WAIT_BLOCK_DIM;
                            break;
                        }
                    }
                    break;
                case SalvaEEpromFaseEnum.WAIT_BLOCK_DIM:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        BufferRx[0] = (byte)sp.ReadByte();
                        // Reply block of n + 4 bytes for length byte n.
                        DimensioneBlocco = BufferRx[0] + 4; //+4   BufferRx[0] contiene la dimensione dei byte dei dati (n byte) -> 1 BLOCK_LENG + n dati + 1 ERR + 1 unit# + 1 CMD + 1 CHK
                        SalvaEEpromFase = SalvaEEpromFaseEnum.WAIT_BLOCK;
                    }
                    break;
                case SalvaEEpromFaseEnum.WAIT_BLOCK:
                    if (sp.BytesToRead >= DimensioneBlocco - 1) // almeno tutto il resto dei caratteri (tranne il primo letto precedentemente...) 
                    {
                        sp.Read(BufferRx, 1, (DimensioneBlocco - 1));
                        // 0 means the bytes, checksum included, add up to a multiple of 256.
                        tmpCk = CalcolaCheckSum(BufferRx, DimensioneBlocco);
                        if (tmpCk == 0)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(ACK); // il checksum torna, ho finito!
                            CopiaRisposta(ref PanasRisp, BufferRx, DimensioneBlocco);

                            // A reply with length byte 0 carries no error code and is reported as
                            // ANSW_BAD_BYTECNT.
                            if (PanasRisp.dataBytes > 0 && PanasRisp.dataBytes < MAX_DATI_B)
                            {
                                PanasRisp.errCode = PanasRisp.dataBuf[--PanasRisp.dataBytes];
                                if (PanasRisp.errCode != 0x00)
                                {
                                    if (PanasRisp.errCode == 0x90)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_MISSING_DRIVER;
                                    }
                                    else if (PanasRisp.errCode == 0xA0)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_CMD;
                                    }
                                    else
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_UNKNOWN;
                                    }
                                }else
                                {
                                    cmdAnswer = AnswEnum.ANSW_OK;
                                }
                            }
                            else
                                cmdAnswer = AnswEnum.ANSW_BAD_BYTECNT;
                        }
                        else
                        {
                            // NAK, then another attempt through RETRY.
                            TrasmettiCarattere(NAK);
                            SalvaEEpromFase = SalvaEEpromFaseEnum.RETRY; // retry visto che non torna il checksum
                            break; // esco dal case visto che ho volutamente cambiato il setting.
                        }
                        // Accepted block: back to IDLE and the slot is freed.
                        SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE; // pronto a ricevere il comando.
                        cmdInExecution = CmdEnum.CMD_NONE;
                    }
                    break;
                case SalvaEEpromFaseEnum.ERR:
                    // Failure after three attempts or on a closed port.
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE; // pronto a ricevere il comando.
                    cmdInExecution = CmdEnum.CMD_NONE;
                    break;
            }
        }

        /// <summary>
        /// Sends genericCmd.comando for genericCmd.asse with no payload and stores the reply in
        /// PanasRisp for the Get… helpers. Apart from the nested timeout test and the buffer
        /// clearing in ERR, its steps match the other tasks.
        /// </summary>
        private void TaskGenericCommand()
        {

            if (GenericCommandFase != GenericCommandFaseEnum.IDLE)
            {
                // As in the other tasks, ERR is left out of the timeout check here. The error is
                // reported through the ERR case and not turned into another retry.
                if (GenericCommandFase != GenericCommandFaseEnum.ERR)
                {
                    //variabile globale da impostare a true o false,[si chiama cosi perche faceva sempre il resend del paramentro].
                    if (TimeFrom(GenericCommandStartTx) > panasTimeOut)
                    {
                        GenericCommandFase = GenericCommandFaseEnum.RETRY;
                    }
                }
            }

            int carRx, i, j;
            byte tmpCk;

            switch (GenericCommandFase)
            {
                case GenericCommandFaseEnum.IDLE:
                    CounterTx = 0;
                    // attendo il comando generico
                    GenericCommandStartTx = DateTime.Now;

                    // A closed port goes to ERR without sending anything.
                    if (sp.IsOpen)
                        GenericCommandFase = GenericCommandFaseEnum.RESET_BUFFERS;
                    else
                        GenericCommandFase = GenericCommandFaseEnum.ERR;
                    break;
                case GenericCommandFaseEnum.RESET_BUFFERS:
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    GenericCommandFase = GenericCommandFaseEnum.START;
                    break;
                case GenericCommandFaseEnum.START:
                    ResetBuffer(ref BufferRx);
                    ResetBuffer(ref BufferTx);
                    TrasmettiCarattere(ENQ);
                    GenericCommandFase = GenericCommandFaseEnum.WAIT_EOT;
                    break;
                case GenericCommandFaseEnum.WAIT_EOT:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        carRx = sp.ReadByte();
                        if (carRx == EOT)
                        {
                            // trasmetto il comando generico
                            j = 1;
                            BufferTx[j++] = (byte)genericCmd.asse;
                            // The command byte is the CmdEnum value; CMD_SPEED_READ sends 0x42.
                            // With axis 2 the frame is [0][2][0x42] with checksum 256 - 68 = 188.
                            BufferTx[j++] = (byte)genericCmd.comando;
                            BufferTx[0] = (byte)(j + 1 - BLOCK_FIXED_SIZE);  // j nelle prime posizioni previste contiene la dimensione del blocco
                            BufferTx[j] = CalcolaCheckSum(BufferTx, j);    // calcolo il checksum
                            j++;
                            sp.Write(BufferTx, 0, j);
                            GenericCommandFase = GenericCommandFaseEnum.WAIT_ACK;
                        }
                        else
                            GenericCommandFase = GenericCommandFaseEnum.RETRY;
                    }
                    break;
                case GenericCommandFaseEnum.WAIT_ACK:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        i = sp.ReadByte();
                        if (i == ACK)
                        {
                            GenericCommandFase = GenericCommandFaseEnum.WAIT_ANSW;                            
                        }
                        else
                            GenericCommandFase = GenericCommandFaseEnum.RETRY;
                    }
                    break;
                case GenericCommandFaseEnum.RETRY:
                    sp.DiscardOutBuffer();  // tolgo eventuali parametri rimasti dall'altra volta visto che ci riprovo
                    sp.DiscardInBuffer();

                    // Same three-attempt limit.
                    if (++CounterTx < MAX_RETRY)
                    {
                        GenericCommandStartTx = DateTime.Now;
                        GenericCommandFase = GenericCommandFaseEnum.START; // ripeto invio
                    }
                    else
                        GenericCommandFase = GenericCommandFaseEnum.ERR;
                    break;
                case GenericCommandFaseEnum.WAIT_ANSW:  // aspetto la risposta a questo punto
                    // Discards bytes until the drive's ENQ.
                    while (sp.BytesToRead >= 1)
                    {
                        carRx = sp.ReadByte(); // rimozione dell'eventuale carattere previamente inviato dal driver (risposta al comando polling)
                        if (carRx == ENQ)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(EOT);
                            GenericCommandFase = GenericCommandFaseEnum.WAIT_BLOCK_DIM;
                            break;
                        }
                    }
                    break;
                case GenericCommandFaseEnum.WAIT_BLOCK_DIM:
                    if (sp.BytesToRead >= 1) // almeno 1 car
                    {
                        BufferRx[0] = (byte)sp.ReadByte();
                        // Reply block of n + 4 bytes for length byte n.
                        DimensioneBlocco = BufferRx[0] + 4; //+4   BufferRx[0] contiene la dimensione dei byte dei dati (n byte) -> 1 BLOCK_LENG + n dati + 1 ERR + 1 unit# + 1 CMD + 1 CHK
                        GenericCommandFase = GenericCommandFaseEnum.WAIT_BLOCK;
                    }
                    break;
                case GenericCommandFaseEnum.WAIT_BLOCK:
                    if (sp.BytesToRead >= DimensioneBlocco - 1) // almeno tutto il resto dei caratteri (tranne il primo letto precedentemente...) 
                    {
                        sp.Read(BufferRx, 1, (DimensioneBlocco - 1));
                        // The block is accepted only when it adds up to a multiple of 256.
                        tmpCk = CalcolaCheckSum(BufferRx, DimensioneBlocco);
                        if (tmpCk == 0)
                        {
                            sp.DiscardInBuffer();
                            sp.DiscardOutBuffer();
                            TrasmettiCarattere(ACK); // il checksum torna, ho finito!
                            CopiaRisposta(ref PanasRisp, BufferRx, DimensioneBlocco);

                            // consegno il valore letto nella memoria apposita
                            if (PanasRisp.dataBytes > 0 && PanasRisp.dataBytes < MAX_DATI_B)
                            {
                                // The dataBytes value left here is the count that GetActualSpeed,
                                // GetDriveStatus and the other helpers loop over.
                                PanasRisp.errCode = PanasRisp.dataBuf[--PanasRisp.dataBytes];
                                if (PanasRisp.errCode != 0x00)
                                {
                                    if (PanasRisp.errCode == 0x90)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_MISSING_DRIVER;
                                    }
                                    else if (PanasRisp.errCode == 0xA0)
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_CMD;
                                    }
                                    else
                                    {
                                        cmdAnswer = AnswEnum.ANSW_BAD_UNKNOWN;
                                    }
                                }else
                                {
                                    cmdAnswer = AnswEnum.ANSW_OK;
                                }
                            }
                            else
                                cmdAnswer = AnswEnum.ANSW_BAD_BYTECNT;
                        }
                        else
                        {
                            // NAK, then another attempt.
                            TrasmettiCarattere(NAK);
                            GenericCommandFase = GenericCommandFaseEnum.RETRY; // retry visto che non torna il checksum
                            break; // esco dal case visto che ho volutamente cambiato il setting.
                        }
                        // Accepted block: back to IDLE and the slot is freed.
                        GenericCommandFase = GenericCommandFaseEnum.IDLE; // pronto a ricevere il comando.
                        cmdInExecution = CmdEnum.CMD_NONE;
                    }
                    break;
                case GenericCommandFaseEnum.ERR:
                    // Failure after three attempts or on a closed port.
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    GenericCommandFase = GenericCommandFaseEnum.IDLE; // pronto a ricevere il comando.
                    cmdInExecution = CmdEnum.CMD_NONE;
                    // Only the generic command also clears the port buffers on error, so leftovers
                    // from a failed exchange do not reach the next command; a closed port has none.
                    if (sp.IsOpen)
                    {
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();
                    }
                    break;
            }
        }

        /// <summary>
        /// Queues a parameter read and blocks the calling thread, polling every SleepTask ms until
        /// the worker finishes. Returns -1 if a command is running, -2 if one is already queued.
        /// Otherwise: 0 ok, 1 timeout, 2 bad byte count, 3 bad command, 4 unknown drive error, 5
        /// communication error, 6 drive error code 0x90. The worker thread must be running
        /// (StartTask), or this never returns.
        /// </summary>
        public int RichiediLetturaParametro(ref ReadParT readP)
        {
            int ret = 0;

            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1;

            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2;

            // From here on the worker writes parVal into the caller's object through this
            // reference.
            readPar = readP;
            // Reset before queuing, so a leftover answer from the previous command cannot end the
            // wait early.
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_PARAM_READ;

            // Both conditions are needed. Right after queuing, cmdInExecution is still CMD_NONE.
            // At the end, cmdAnswer is set one step before cmdInExecution is cleared.
            while (cmdAnswer == AnswEnum.ANSW_NONE || cmdInExecution != CmdEnum.CMD_NONE)
            {
                Thread.Sleep(SleepTask);
            }

            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    // readPar already refers to readP, so the object stays the same. It then
                    // receives the shared PanasRisp, whose contents the next command overwrites.
                    readP = readPar;
                    readP.PanasRisp = PanasRisp;
                    ret = 0;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    ret = 1;
                    break;
                case AnswEnum.ANSW_BAD_BYTECNT:
                    ret = 2;
                    break;
                case AnswEnum.ANSW_BAD_CMD:
                    ret = 3;
                    break;
                case AnswEnum.ANSW_MISSING_DRIVER:
                    ret = 6;
                    break;
                case AnswEnum.ANSW_BAD_UNKNOWN :
                    ret = 4;
                    break;
                case AnswEnum.ANSW_ERR:
                    ret = 5;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Queues a parameter write and blocks like RichiediLetturaParametro, with the same -1 and
        /// -2 refusals and the same result codes from 0 to 6. The worker must be running, or the
        /// wait never ends.
        /// </summary>
        public int RichiediScritturaParametro(ref WriteParT writeP)
        {
            int ret = 0;

            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1;

            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2;

            // The caller's object becomes the request that the worker sends.
            writePar = writeP;
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_PARAM_WRITE;

            // Waits for both a final answer and the freed slot, polling every SleepTask ms.
            while (cmdAnswer == AnswEnum.ANSW_NONE || cmdInExecution != CmdEnum.CMD_NONE)
            {
                Thread.Sleep(SleepTask);
            }

            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    // The caller's PanasRisp is replaced by the shared reply only on success; on
                    // failure it keeps its own empty one.
                    writeP.PanasRisp = PanasRisp;
                    ret = 0;
                    break;
                case AnswEnum.ANSW_MISSING_DRIVER:
                    ret = 6;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    ret = 1;
                    break;
                case AnswEnum.ANSW_BAD_BYTECNT:
                    ret = 2;
                    break;
                case AnswEnum.ANSW_BAD_CMD:
                    ret = 3;
                    break;
                case AnswEnum.ANSW_BAD_UNKNOWN:
                    ret = 4;
                    break;
                case AnswEnum.ANSW_ERR:
                    ret = 5;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Queues the save command and waits for its result, returning -1 if busy, -2 if a command
        /// is already queued, and otherwise the same codes as the other requests.
        /// </summary>
        public int RichiediSalvataggioSuEEprom(ref SaveEEpromParT saveEEpromP)
        {
            int ret = 0;

            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1;

            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2;

            saveEEpromPar = saveEEpromP;
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_PARAM_WRITE_EEPROM;

            while (cmdAnswer == AnswEnum.ANSW_NONE || cmdInExecution != CmdEnum.CMD_NONE)
            {
                Thread.Sleep(SleepTask);
            }

            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    // On success the caller receives the shared reply object.
                    saveEEpromP.PanasRisp = PanasRisp;
                    ret = 0;
                    break;
                case AnswEnum.ANSW_MISSING_DRIVER:
                    ret = 6;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    ret = 1;
                    break;
                case AnswEnum.ANSW_BAD_BYTECNT:
                    ret = 2;
                    break;
                case AnswEnum.ANSW_BAD_CMD:
                    ret = 3;
                    break;
                case AnswEnum.ANSW_BAD_UNKNOWN:
                    ret = 4;
                    break;
                case AnswEnum.ANSW_ERR:
                    ret = 5;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Queues a command with no payload and waits; the Get… helpers use its reply. Return
        /// codes: -1 busy, -2 already queued, otherwise 0 for success through 6.
        /// </summary>
        public int RichiediComandoGenerico(ref GenericCmdT genCmd)
        {
            int ret = 0;

            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1;


            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2;

            genericCmd = genCmd;
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_GENERIC;

            while (cmdAnswer == AnswEnum.ANSW_NONE || cmdInExecution != CmdEnum.CMD_NONE)
            {
                Thread.Sleep(SleepTask);
            }

            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    // A failed command leaves genCmd.PanasRisp as the caller created it, with
                    // dataBytes 0, so helpers that add up its bytes get 0.
                    genCmd.PanasRisp = PanasRisp;
                    ret = 0;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    ret = 1;
                    break;
                case AnswEnum.ANSW_BAD_BYTECNT:
                    ret = 2;
                    break;
                case AnswEnum.ANSW_BAD_CMD:
                    ret = 3;
                    break;
                case AnswEnum.ANSW_BAD_UNKNOWN:
                    ret = 4;
                    break;
                case AnswEnum.ANSW_ERR:
                    ret = 5;
                    break;
                case AnswEnum.ANSW_MISSING_DRIVER:
                    ret = 6;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Opens COM&lt;numPort&gt; at 9600 baud, 8 data bits, no parity and one stop bit; for
        /// example 3 gives "COM3". An already open port object is neither reconfigured nor
        /// reopened.
        /// </summary>
        public bool ApriPortaSeriale(int numPort)
        {
            if(sp == null)
                sp = new System.IO.Ports.SerialPort();

            if (sp.IsOpen)
            {
                
                // With the port already open, the result is true only if it is the same port name.
                if (sp.PortName == "COM" + numPort)
                    return true;
                else
                    return false;
            }
            else
            {
                sp.PortName = "COM" + numPort.ToString();
                sp.BaudRate = 9600;
                sp.Parity = System.IO.Ports.Parity.None;
                sp.DataBits = 8;
                sp.StopBits = System.IO.Ports.StopBits.One;
                
                try
                {
                    // An open failure, such as a port that does not exist or is in use, is shown
                    // in a message box. The method then returns false instead of throwing.
                    sp.Open();
                }
                catch (Exception ex)
                {
                    string temp = ex.ToString();
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                
                return sp.IsOpen;
            }
        }

        /// <summary>
        /// False before the first ApriPortaSeriale call.
        /// </summary>
        public bool IsSerialPortOpened()
        {
            if (sp != null)
                return sp.IsOpen;
            else
                return false;
        }

        /// <summary>
        /// True when there is no port object or it ends up closed. The object is kept so
        /// ApriPortaSeriale can reuse it.
        /// </summary>
        public bool ChiudiPortaSeriale()
        {
            if (sp == null)
                return true;
            else
            {
                if (sp.IsOpen)
                    sp.Close();

                return !sp.IsOpen;
            }
        }

        /// <summary>
        /// Writes exactly one byte, the low byte of carattere.
        /// </summary>
        private void TrasmettiCarattere(int carattere)
        {
            byte[] buf = new byte[2];
            buf[0] = (byte)carattere;
            sp.Write(buf, 0, 1);
        }

        /// <summary>
        /// Returns the byte that makes the first len bytes add up to 0 modulo 256; a sum of 26
        /// gives 230. Over a whole received block, checksum included, the result is 0 only when the
        /// block adds up to a multiple of 256. A len of 0 returns 0.
        /// </summary>
        private byte CalcolaCheckSum(byte[] buf, int len)
        {
            int sum = 0;
            int j = 0;

            while ((len--) != 0)
                sum += buf[j++];

            return (byte)(256 - sum);
        }

        /// <summary>
        /// Unpacks a received block: byte 0 into dataBytes, byte 1 into axis, byte 2 into cmd, and
        /// bytes 3 to blockDim - 1 (checksum included) into dataBuf from index 0.
        /// </summary>
        private void CopiaRisposta(ref PanasRispT PanasRisp, byte[] bufRx, int blockDim)
        {
            int i = 0, j = 0;

            PanasRisp.dataBytes = bufRx[i++];
            PanasRisp.axis = bufRx[i++];
            PanasRisp.cmd = bufRx[i++];

            // dataBuf is zeroed first so bytes from a longer earlier reply do not remain.
            for (int k = 0; k < MAX_DATI_B; k++)
                PanasRisp.dataBuf[k] = 0;

            while (i < blockDim)
            {
                PanasRisp.dataBuf[j++] = bufRx[i++];
            }
        }

        /// <summary>
        /// Zeroes the whole array.
        /// </summary>
        private void ResetBuffer(ref byte[] BufferRxTx)
        {
            for (int i = 0; i < BufferRxTx.Length; i++)
                BufferRxTx[i] = 0x00;
        }

        /// <summary>
        /// Turns an alarm number into "code - text"; for example 12 gives "12 - Overvoltage". 0
        /// gives just "OK", and codes not listed end in "Unknow Error!".
        /// </summary>
        public string AllarmeDaCodice(int alarmCod)
        {
            string strAlarm = alarmCod.ToString() + " - ";

            switch (alarmCod)
            {
                case 0:
                    strAlarm = "OK";
                    break;
                case 11:
                    strAlarm += "Undervoltage, control power";
                    break;
                case 12:
                    strAlarm += "Overvoltage";
                    break;
                case 13:
                    strAlarm += "Undervoltage, main power";
                    break;
                case 14:
                    strAlarm += "Overcurrent";
                    break;
                case 15:
                    strAlarm += "Overheat";
                    break;
                case 16:
                    strAlarm += "Overload";
                    break;
                case 17:
                    strAlarm += "Other error";
                    break;
                case 18:
                    strAlarm += "Regenerative discharge";
                    break;
                case 20:
                    strAlarm += "Encoder A/B-phase error";
                    break;
                case 21:
                    strAlarm += "Encoder communication error";
                    break;
                case 22:
                    strAlarm += "Encoder connection error";
                    break;
                case 23:
                    strAlarm += "Encoder communication data error";
                    break;
                case 24:
                    strAlarm += "Position error";
                    break;
                case 25:
                    strAlarm += "Hybrid error";
                    break;
                case 26:
                    strAlarm += "Overspeed";
                    break;
                case 27:
                    strAlarm += "Command pulse scaler error";
                    break;
                case 28:
                    strAlarm += "External scale error";
                    break;
                case 29:
                    strAlarm += "Error counter over flow";
                    break;
                case 35:
                    strAlarm += "External scale disconnection error";
                    break;
                case 36:
                    strAlarm += "EEPROM parameter error";
                    break;
                case 37:
                    strAlarm += "EEPROM check code error";
                    break;
                case 38:
                    strAlarm += "Overtravel inhibit input error";
                    break;
                case 39:
                    strAlarm += "External input trip command";
                    break;
                case 40:
                    strAlarm += "Absolute system down error";
                    break;
                case 41:
                    strAlarm += "Absolute encoder counter over flow";
                    break;
                case 42:
                    strAlarm += "Absolute encoder overspeed error";
                    break;
                case 44:
                    strAlarm += "Absolute encoder single-turn counter error";
                    break;
                case 45:
                    strAlarm += "Absolute encoder multi-turn counter error";
                    break;
                case 47:
                    strAlarm += "Absolute encoder status error";
                    break;
                default:
                    strAlarm += "Unknow Error!";
                    break;
            }

            return strAlarm;
        }

        /// <summary>
        /// Milliseconds since fromTime, or always 0 while GEST_TIMEOUT is false, which turns off
        /// every task timeout.
        /// </summary>
        private double TimeFrom(DateTime fromTime)
        {
            DateTime currTime = DateTime.Now;
            TimeSpan spanTime = currTime.Subtract(fromTime);

            if(GEST_TIMEOUT)
                return spanTime.TotalMilliseconds;
            else
                return 0;
        }


        /// <summary>
        /// Loads parValFile from a text file. Lines before one starting with "USER DATA" are
        /// skipped. After it, each data line is split on commas: field 1 holds the index in hex,
        /// optionally after "0x", and field 2 the decimal value. Returns false if the file is
        /// missing, an index is outside 0–127, or the indices do not run consecutively from 0.
        /// </summary>
        public bool CaricaParametriDaFile(string FileName)
        {
            bool Ret = true;
            int CHK_File_OK = 0;
            int CHK_File_ERROR = 0;
            int id = -1;
            string lineReader = "";

            // Starts from all -1, so indices the file never reaches stay -1.
            SvuotaDati(ref parValFile);

            if (File.Exists(FileName))
            {
                System.IO.StreamReader sr = new StreamReader(FileName);

                // Stops at end of file or once CHK_File_OK is non-zero: 1 after index 127, and -2
                // or -3 on error.
                while (!sr.EndOfStream && CHK_File_OK == 0)
                {
                    lineReader = sr.ReadLine();

                    // CHK_File_ERROR is the reading state: 0 before the USER DATA line, 1 inside
                    // the data.
                    switch (CHK_File_ERROR)
                    {
                        case 0:
                            if (lineReader.StartsWith("USER DATA"))    // cerco l'inizio utile di questo file
                                CHK_File_ERROR = 1;
                            break;
                        case 1:     // carico i dati da questo punto in poi
                            if (lineReader.StartsWith("#")) // sono inizio commento
                                continue;

                            // Lines starting with # were skipped above; the continue moves the
                            // while loop on to the next line with the state unchanged.
                            string[] OraDati = lineReader.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            // Example: a line "name,0x1A,300" gives index 0x1A = 26 and value 300.
                            // A line with fewer than three fields, or with fields that do not
                            // parse, throws out of this method.
                            string[] temp = OraDati[1].Split(new string[] { "0x" }, StringSplitOptions.RemoveEmptyEntries);
                            int Indirizzo = int.Parse(temp[0].Replace(" ", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
                            int Valore = int.Parse(OraDati[2]);

                            // controlli di limite e di tempificazione     
                                
                            if (Indirizzo >= 0 && Indirizzo < PARAM_QTY)
                            {
                                // id counts the data lines seen, and the n-th line must carry
                                // index n - 1. A file listing 0, 1, 3 fails at 3 with -3; the
                                // break leaves the switch, and the while condition then ends the
                                // loop.
                                id++;
                                //errore parametri disordinati
                                if (Indirizzo != id) 
                                {
                                    CHK_File_OK = -3;
                                    Ret = false;
                                    break;
                                }

                                parValFile.Valore[Indirizzo] = Valore; // salvo il valore del parametro al suo indirizzo
                                // Index 127 ends the read; lines after it are never parsed.
                                if (Indirizzo == (PARAM_QTY - 1))
                                    CHK_File_OK = 1;
                            }
                            else
                            {
                                // Out-of-range index; the loop stops at its next check.
                                CHK_File_OK = -2;
                                Ret = false;
                            }
                            break;
                    }

                }

                sr.Close();
            }
            else // file does not exist!
                Ret = false;

            // Also true when the file ends before index 127 or has no USER DATA line; the slots
            // not read keep -1.
            return Ret;
        }

        /// <summary>
        /// Rewrites FileName with values from parVal. It copies the file line by line into a .TMP
        /// file. Data lines whose value differs from parVal, and whose parVal slot is not -1, get a
        /// new value column. On success the original is deleted and the copy renamed in its place.
        /// Parsing and ordering rules match CaricaParametriDaFile.
        /// </summary>
        public bool SalvaParametriSuFile(string FileName, ValArrayT parVal)
        {
            bool Ret = true;
            int CHK_File_OK = 0;
            int CHK_File_ERROR = 0;
            int id = -1;
            string lineReader = "";
            // For example "drive.par" gives "drive.TMP"; everything after the last dot is
            // replaced.
            string FileNameTemp = FileName.Substring(0, FileName.LastIndexOf(".")) + ".TMP";
            
            if (File.Exists(FileName))
            {
                StreamReader sr = new StreamReader(FileName);
                StreamWriter sw = new StreamWriter(FileNameTemp);
                
                while (!sr.EndOfStream && CHK_File_OK == 0)
                {
                    lineReader = sr.ReadLine();

                    switch (CHK_File_ERROR)
                    {
                        case 0:
                            if (lineReader.StartsWith("USER DATA"))    // cerco l'inizio utile di questo file
                                CHK_File_ERROR = 1;
                            
                            // Header lines and the USER DATA line itself are copied unchanged.
                            sw.WriteLine(lineReader);
                            break;
                        case 1:     // leggo i dati da questo punto in poi per verificarne la congruenza e catturare i nuovi dati se ce ne sono di nuovi
                            if (lineReader.StartsWith("#")) // sono inizio commento
                            {
                                // Comment lines are copied as they are.
                                sw.WriteLine(lineReader);
                                continue;
                            }

                            string[] OraDati = lineReader.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            string[] temp = OraDati[1].Split(new string[] { "0x" }, StringSplitOptions.RemoveEmptyEntries);
                            int Indirizzo = int.Parse(temp[0].Replace(" ", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
                            int Valore = int.Parse(OraDati[2]);

                            // controlli di limite e di tempificazione     

                            if (Indirizzo >= 0 && Indirizzo < PARAM_QTY)
                            {
                                // Index order is enforced as in CaricaParametriDaFile; a gap sets
                                // -3 and stops the copy.
                                id++;
                                //errore parametri disordinati
                                if (Indirizzo != id)
                                {
                                    CHK_File_OK = -3;
                                    Ret = false;
                                    break;
                                }

                                if (parVal.Valore[Indirizzo] != Valore && parVal.Valore[Indirizzo] != -1)
                                {
                                    // A -1 in parVal means no new value, and the line is then kept
                                    // as is. Otherwise the value column is rebuilt at fixed
                                    // positions: characters 0–28 are kept, then the new value,
                                    // then the text from character 35 on.
                                    string val = lineReader.Substring(0,29);

                                    val += parVal.Valore[Indirizzo].ToString();
                                    int Lngt = parVal.Valore[Indirizzo].ToString().Length;
                                    
                                    // Pads the value to 6 characters with trailing spaces; for
                                    // example 42 (length 2) gets four spaces, and a value of 6 or
                                    // more digits gets none.
                                    if (Lngt < 2)
                                        val += " ";
                                    if (Lngt < 3)
                                        val += " ";
                                    if (Lngt < 4)
                                        val += " ";
                                    if (Lngt < 5)
                                        val += " ";
                                    if (Lngt < 6)
                                        val += " ";

                                    val += lineReader.Substring(35);
                                    sw.WriteLine(val);
                                }
                                else
                                    sw.WriteLine(lineReader);
                                
                                // After index 127 the state becomes 2 and the remaining lines are
                                // copied word for word.
                                if (Indirizzo == (PARAM_QTY - 1))
                                    CHK_File_ERROR = 2;
                            }
                            else
                            {
                                CHK_File_OK = -2;
                                Ret = false;
                            }
                            break;
                        case 2:     // copio fino alla fine del file
                            sw.WriteLine(lineReader);
                            break;
                    }

                }
                // Stopping before the end of the file means an error ended the loop, so the
                // original is left in place.
                if (!sr.EndOfStream)
                    Ret = false;

                sr.Close();
                sw.Close();
            }
            else // file does not exist!
                Ret = false;

            if (Ret)
            {
                // Only a fully successful pass replaces the original with the temporary copy.
                File.Delete(FileName);
                File.Move(FileNameTemp, FileName);
            }

            return Ret;
        }

        /// <summary>
        /// Reads all 128 parameters of axis drive, one request at a time, into parValReaded and
        /// returns that shared instance; each failed read stores -1. With the defaults, an axis
        /// that never answers costs about 9 s per index (three timeouts of 3000 ms), roughly 19
        /// minutes for all 128.
        /// </summary>
        public ValArrayT LeggiParametriDaAzionamento(int drive)
        {
            SvuotaDati(ref parValReaded);

            // One request object is reused; only parToRead changes between iterations.
            ReadParT rPar = new ReadParT();
            rPar.asse = drive;

            for (int i = 0; i < PARAM_QTY; i++)
            {
                rPar.parToRead = i;
                if (RichiediLetturaParametro(ref rPar) == 0)
                    parValReaded.Valore[i] = rPar.parVal;
                else
                    parValReaded.Valore[i] = -1;

                // Pause of SleepTask ms between requests.
                System.Threading.Thread.Sleep(SleepTask);
            }

            return parValReaded;
        }

        /// <summary>
        /// Keeps a reference to val, not a copy, so later changes to val affect the next
        /// ScriviParametriSuAzionamento.
        /// </summary>
        public void ImpostaParametriDaScrivere(ValArrayT val)
        {
            parValToWrite = val;
        }

        /// <summary>
        /// Writes each non-negative value in parValToWrite to axis drive and returns how many
        /// writes returned 0. Slots holding -1, or any negative value, are skipped. No save command
        /// is sent; ExecuteSaveEEprom does that.
        /// </summary>
        public int ScriviParametriSuAzionamento(int drive)
        {
            WriteParT wPar = new WriteParT();
            wPar.asse = drive;
            int i = 0;
            int numOk = 0;

            for (i = 0; i < PARAM_QTY; i++)
            {
                if (parValToWrite.Valore[i] >= 0)
                {
                    wPar.parToWrite = i;
                    // Narrowed to 16 bits for the two-byte value in the frame.
                    wPar.parVal = (short)parValToWrite.Valore[i];

                    if (RichiediScritturaParametro(ref wPar) == 0)
                        numOk++;

                    System.Threading.Thread.Sleep(SleepTask);
                }
            }

            return numOk;

        }

        #region Spostare nella form

        /// <summary>
        /// Sets every slot back to -1, the empty marker.
        /// </summary>
        private void SvuotaDati(ref ValArrayT val)
        {
            

            int i = 0;

            for (i = 0; i < PARAM_QTY; i++)
            {
                val.Valore[i] = -1;
            }
        }

        /// <summary>
        /// Returns the instance that CaricaParametriDaFile filled, not a copy.
        /// </summary>
        public ValArrayT GetValReadedFromFile()
        {
            return parValFile;
        }

        #endregion

        /// <summary>
        /// Reads the speed with a generic command and assembles the dataBytes reply bytes
        /// little-endian. The request's return code is not checked.
        /// </summary>
        public long GetActualSpeed(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_SPEED_READ;

            RichiediComandoGenerico(ref cmd);

            long val = 0;

            for (int i = 0; i < cmd.PanasRisp.dataBytes; i++)
            {
                // Byte i is shifted by 8·i bits; for example 0x10, 0x27 give 0x2710 = 10000.
                val += cmd.PanasRisp.dataBuf[i] << (i*8);
            }

            return val;
        }

        /// <summary>
        /// Reads the alarm code the same way and converts it with AllarmeDaCodice. The request's
        /// return code is not checked; without a reply dataBytes is 0 and the loop adds nothing.
        /// </summary>
        public string GetDriveAlarm(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_ALARM_READ;

            RichiediComandoGenerico(ref cmd);

            int val = 0;

            for (int i = 0; i < cmd.PanasRisp.dataBytes; i++)
            {
                val += cmd.PanasRisp.dataBuf[i] << (i * 8);
            }

            return AllarmeDaCodice(val);
        }

        /// <summary>
        /// Builds the model string from the reply, one char per byte, stopping at the first zero
        /// byte or after dataBytes bytes. A failed request yields an empty string.
        /// </summary>
        public string GetDriveModel(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_DRIVER_MODEL;

            RichiediComandoGenerico(ref cmd);

            string val = "";

            for (int i = 0; i < cmd.PanasRisp.dataBytes && cmd.PanasRisp.dataBuf[i] != 0; i++)
            {
                val += (char)cmd.PanasRisp.dataBuf[i];
            }

            return val;
        }

        /// <summary>
        /// Probes an axis with the model command and returns true only when the exchange ends with
        /// result 0. An axis that does not answer uses the full retry time before giving false.
        /// </summary>
        public bool GetDrivePresence(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_DRIVER_MODEL;

            if (RichiediComandoGenerico(ref cmd) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Status bytes are combined little-endian and shown in hex; for example 0xA3, 0x01 give
        /// "0x1A3".
        /// </summary>
        public string GetDriveStatus(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_STATUS_READ;

            RichiediComandoGenerico(ref cmd);

            int val = 0;

            for (int i = 0; i < cmd.PanasRisp.dataBytes; i++)
            {
                val += cmd.PanasRisp.dataBuf[i] << (i * 8);
            }

            return "0x" + val.ToString("X");
        }

        /// <summary>
        /// Feedback pulse count, assembled from the reply bytes in the same way as GetActualSpeed.
        /// </summary>
        public long GetPosEnc(int drive)
        {
            GenericCmdT cmd = new GenericCmdT();
            cmd.asse = drive;
            cmd.comando = CmdEnum.CMD_FB_PULSE_READ;

            RichiediComandoGenerico(ref cmd);

            long val = 0;

            for (int i = 0; i < cmd.PanasRisp.dataBytes; i++)
            {
                val += cmd.PanasRisp.dataBuf[i] << (i * 8);
            }

            return val;
        }

        /// <summary>
        /// Returns the 16-bit parameter value widened to int, or -1 when the request does not
        /// return 0.
        /// </summary>
        public int ExecuteReadPar(int drive, ParametersEnum par)
        {
            ReadParT read = new ReadParT();
            read.asse = drive;
            read.parToRead = (int)par;
            
            if (RichiediLetturaParametro(ref read) == 0)
                return read.parVal;
            else
                return -1;
        }

        /// <summary>
        /// Sends the save command for axis drive and discards the result code.
        /// </summary>
        public void ExecuteSaveEEprom(int drive)
        {
            SaveEEpromParT par = new SaveEEpromParT();
            par.asse = drive;

            RichiediSalvataggioSuEEprom(ref par);
        }

        /// <summary>
        /// Writes one parameter; true only when the request returns 0.
        /// </summary>
        public bool ExecuteWritePar(int drive, ParametersEnum par, short value)
        {
            WriteParT write = new WriteParT();
            write.asse = drive;
            write.parToWrite = (int)par;
            write.parVal = value;

            if (RichiediScritturaParametro(ref write) == 0)
                return true;
            else
                return false;
        }


    }
}
