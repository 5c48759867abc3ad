/*
 * Runs a request/answer exchange with a device over a serial port on a background worker thread,
 * and parses parameter dumps read from the device or from a file into name/value lists. Public
 * calls such as LeggiPar, ScriviPar, ControllaPresenzaAzionamento and LeggiTuttiIParametri fill a
 * shared request object, post a command in cmdToExecute, and block until the worker sets cmdAnswer
 * and clears cmdInExecution. MainThread takes the posted command and calls the matching phase
 * machine once per loop pass. Each pass sends one line or checks for one reply that ends in a
 * prompt, so one transaction spans many passes. StartTask must run before any command, or the
 * calls return -3, and ApriPortaSeriale must open the port first.
 */
using System;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections;
using DLL_RTXManager;

namespace parametri_azionamento
{
    /// <summary>
    /// One command runs at a time: cmdToExecute holds a posted command, cmdInExecution holds the
    /// one the worker is running, and cmdAnswer holds the result. All three are plain fields shared
    /// by the calling thread and the worker.
    /// </summary>
    public class DanaherClass
    {
        /// <summary>
        /// The public methods here only post CMD_READ_PAR and CMD_WRITE_PAR. MainThread's switch
        /// has empty cases for the two _ALL_ values, and CMD_SAVE_EEPROM runs TaskSalvaSuEEprom.
        /// </summary>
        public enum CmdEnum
        {
            CMD_NONE = 0,           // Comando nullo
            CMD_READ_PAR = 1,       // Leggi Valore parametro
            CMD_WRITE_PAR = 2,      // Scrivi Valore parametro
            CMD_READ_ALL_PAR = 3,   // Leggi Tutti i parametri
            CMD_WRITE_ALL_PAR = 4,  // Scrivi Tutti i Parametri
            CMD_SAVE_EEPROM = 5,    // Scrivi i parametri correnti come parametri di default
        }
        /// <summary>
        /// Each public call resets the answer to ANSW_NONE before posting, meaning no answer yet;
        /// the waiting loops end only on one of the other four values.
        /// </summary>
        public enum AnswEnum
        {
            ANSW_NONE = 0,          // Default Valore del Risultato
            ANSW_BAD_COMMAND = 1,   // Errore Nessuna Tx alla presenza di Errori
            ANSW_OK = 2,            // Successo nella Tx
            ANSW_ERR = 3,           // Errore nella Tx
            ANSW_TIMEOUT = 4,       // Errore non ci sono risposte nei tempi stabiliti
        }
        /// <summary>
        /// A name/value pair built by ScomponiDatiLetti from one two-token line. Because this is a
        /// struct, an item taken from an ArrayList is an unboxed copy, so changing a returned value
        /// leaves the list unchanged.
        /// </summary>
        public struct ParVal
        {
            string nome;
            string valore;
            public ParVal(string Nome, string Valore)
            {
                this.nome = Nome;
                this.valore = Valore;
            }
            public string Nome { get { return nome; } set { nome = value; } }
            public string Valore { get { return valore; } set { valore = value; } }
        }

        // Microstati Leggi Dati
        private enum LeggiParFaseEnum
        {
            IDLE=0,                 // Non sto lavorando
            /// <summary>
            /// Each send phase (CHECK_PRESENCE, SWITCH_ON_ADDR, ASK_PARAM, RETURN_ON_MASTER) writes
            /// one line and moves to its _READ partner. The _READ phase stays put until a reply
            /// ending in the prompt arrives. RETRY and ERR only set the answer and go back to IDLE.
            /// </summary>
            CHECK_PRESENCE=1,
            CHECK_PRESENCE_READ=2,
            SWITCH_ON_ADDR=3,
            SWITCH_ON_ADDR_READ=4,
            ASK_PARAM=5,
            ASK_PARAM_READ=6,
            RETURN_ON_MASTER=7,
            RETURN_ON_MASTER_READ=8,
            RETRY = 9,              // Errore di timeout superato
            ERR = 10,               // Errore comunicazione
        };
        /// <summary>
        /// Current step of the read transaction; it persists between calls so each MainThread pass
        /// resumes where the last one stopped.
        /// </summary>
        private LeggiParFaseEnum LeggiParFase = LeggiParFaseEnum.IDLE;
        /// <summary>
        /// Stamped when the read leaves IDLE; the timeout measures the whole transaction from this
        /// moment, not each step.
        /// </summary>
        private DateTime LeggiParStartTx = new DateTime();

        // Microstati Scrivi Dati
        private enum ScriviParFaseEnum
        {
            IDLE = 0,                 // Non sto lavorando
            /// <summary>
            /// Same sequence as the read machine, with WRITE_PARAM sending the name and value
            /// instead of the query.
            /// </summary>
            CHECK_PRESENCE = 1,
            CHECK_PRESENCE_READ = 2,
            SWITCH_ON_ADDR = 3,
            SWITCH_ON_ADDR_READ = 4,
            WRITE_PARAM = 5,
            WRITE_PARAM_READ = 6,
            RETURN_ON_MASTER = 7,
            RETURN_ON_MASTER_READ = 8,
            RETRY = 9,              // Errore di timeout superato
            ERR = 10,               // Errore comunicazione
        };
        private ScriviParFaseEnum ScriviParFase = ScriviParFaseEnum.IDLE;
        /// <summary>
        /// Start time of the write transaction, compared against danaherTimeOut on every pass.
        /// </summary>
        private DateTime ScriviParStartTx = new DateTime();

        /// <summary>
        /// Holds the raw DUMP reply text of the last LeggiTuttiIParametri call. Each such call
        /// resets it to empty and fills it only on ANSW_OK, and SalvaParametriSuFile refuses to
        /// write while it is empty.
        /// </summary>
        public string LastReadedFromDrive { get => lastReadedFromDrive; set => lastReadedFromDrive = value; }
        /// <summary>
        /// Milliseconds allowed for a whole read or write transaction, from leaving IDLE to the
        /// final prompt; the default is 3000.
        /// </summary>
        public double DanaherTimeOut { get => danaherTimeOut; set => danaherTimeOut = value; }

        // Scrivi Parametri su EEprom
        private enum SalvaEEpromFaseEnum
        {
            /// <summary>
            /// Phases for TaskSalvaSuEEprom, which has no send or receive step and only moves
            /// between these three values.
            /// </summary>
            IDLE = 0,               // Non sto lavorando
            RETRY = 1,              // Errore di timeout superato
            ERR = 2,                // Errore comunicazione
        };
        private SalvaEEpromFaseEnum SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE;
        private DateTime SalvaEEPromStartTx = new DateTime();

        #region Variabili
        /// <summary>
        /// The worker created by StartTask; addLogTxRx compares the current thread with it to
        /// decide how to report a logging error.
        /// </summary>
        private Thread ThreadPrincipale = null;
        /// <summary>
        /// Checked at the top of each MainThread pass, so a step already under way finishes before
        /// the loop ends.
        /// </summary>
        private bool ThreadExit = false;
        /// <summary>
        /// Created by the first ApriPortaSeriale call and reused afterwards. The phase machines use
        /// it directly, so it must exist and be open before a command runs.
        /// </summary>
        SerialPort sp = null;
        CmdEnum cmdToExecute = CmdEnum.CMD_NONE;
        CmdEnum cmdInExecution = CmdEnum.CMD_NONE;
        AnswEnum cmdAnswer = AnswEnum.ANSW_NONE;
        /// <summary>
        /// When false, TimeFrom returns 0, so no transaction reaches RETRY. Only a reply, an error
        /// reply or an exception ends the transaction, and a caller in its polling loop waits as
        /// long as that takes.
        /// </summary>
        public bool GEST_TIMEOUT = true;
        /// <summary>
        /// Request and result of the current read. LeggiPar replaces it with the caller's object,
        /// so afterwards ControllaPresenzaAzionamento and LeggiTuttiIParametri write asse and
        /// parToRead into that same object.
        /// </summary>
        ReadParT readPar = new ReadParT();
        /// <summary>
        /// ScriviPar replaces this with the caller's object; the worker reads asse, parToWrite and
        /// parVal from it while the caller waits.
        /// </summary>
        WriteParT writePar = new WriteParT();
        double danaherTimeOut = 3000.0; // In Milliseconds
        private string lastReadedFromDrive;

        /// <summary>
        /// Parsed pairs from the last ScomponiDatiLetti call with fromFile false; each such call
        /// clears the list first.
        /// </summary>
        private ArrayList aListFromDrive = new ArrayList();
        /// <summary>
        /// Parsed pairs from the last file parse; CaricaParametriDaFile refills it through
        /// ScomponiDatiLetti.
        /// </summary>
        private ArrayList aListFromFile = new ArrayList();

        /// <summary>
        /// Collects received text across LeggiLinea calls until the terminator appears. ScriviLinea
        /// empties it before each send, so a reply is only matched against text received after its
        /// own command.
        /// </summary>
        string BufferLettura = "";
        /// <summary>
        /// Write and read terminators, set in each CHECK_PRESENCE step. Outgoing lines end in a
        /// carriage return, and a reply counts as complete once the text "--&gt;" arrives.
        /// sp.NewLine is switched between the two before every write and every read.
        /// </summary>
        string endLineW = "";
        string endLineR = "";
        /// <summary>
        /// Poll interval, in milliseconds, of the callers' waiting loops; the worker loop itself
        /// does not sleep.
        /// </summary>
        int SleepTask = 20;
        #endregion Variabili

        #region Task_Send_Receive
        public DanaherClass()
        {
        }
        /// <summary>
        /// Asks the worker to stop and waits for it; the worker only sees ThreadExit at the start
        /// of its next pass.
        /// </summary>
        ~DanaherClass()
        {
            ThreadExit = true;
            if (ThreadPrincipale != null)
                ThreadPrincipale.Join();
        }
        /// <summary>
        /// Clears ThreadExit and creates a new worker on each call, so a task stopped with EndTask
        /// can be started again.
        /// </summary>
        public void StartTask()
        {
            ThreadExit = false;
            ThreadPrincipale = new Thread(MainThread);
            ThreadPrincipale.Name = "Simulazione Task Seriale";
            ThreadPrincipale.Start();
        }
        /// <summary>
        /// True only when the thread state is exactly Running. The public commands use it as their
        /// third check and return -3 when it is false, including after the worker has left
        /// MainThread because of an exception.
        /// </summary>
        public bool IsTaskRunning()
        {
            if (ThreadPrincipale == null)
                return false;
            return (ThreadPrincipale.ThreadState == System.Threading.ThreadState.Running);
        }
        /// <summary>
        /// Graceful stop: the current pass completes, the loop exits, and Join blocks the caller
        /// until then.
        /// </summary>
        public void EndTask()
        {
            ThreadExit = true;
            if (ThreadPrincipale != null)
            {
                ThreadPrincipale.Join();
            }
        }
        /// <summary>
        /// Abort raises ThreadAbortException inside MainThread, where the catch block resets the
        /// phases and sets ANSW_ERR before the thread ends; Join then waits for that to finish.
        /// </summary>
        public void KillTask()
        {
            ThreadExit = true;
            if (ThreadPrincipale != null)
            {
                ThreadPrincipale.Abort();
                ThreadPrincipale.Join();
            }
        }
        /// <summary>
        /// Runs until ThreadExit is set. A new command is taken from cmdToExecute only when nothing
        /// is in execution, and the running command's phase machine is called once per pass, so no
        /// single call waits on the port.
        /// </summary>
        private void MainThread()
        {
            try
            {
                while (!ThreadExit)
                {
                    // Taking the command clears cmdToExecute, which ends the -2 refusal.
                    // cmdInExecution then refuses new requests with -1 until the phase machine
                    // releases it.
                    if (cmdInExecution == CmdEnum.CMD_NONE)
                    {
                        if (cmdToExecute != CmdEnum.CMD_NONE)
                        {
                            cmdInExecution = cmdToExecute;
                            cmdToExecute = CmdEnum.CMD_NONE;
                        }
                    }
                    switch (cmdInExecution)
                    {
                        case CmdEnum.CMD_NONE:              // Non ci sono comandi da eseguire        
                            break;
                        case CmdEnum.CMD_READ_ALL_PAR:      // Leggi Tutti i parametri
                            break;
                        case CmdEnum.CMD_READ_PAR:          // Leggi Valore parametro
                            TaskLeggiParametro();
                            break;
                        case CmdEnum.CMD_WRITE_ALL_PAR:     // Scrivi Tutti i Parametri
                            break;
                        case CmdEnum.CMD_WRITE_PAR:         // Scrivi Valore parametro
                            TaskScriviParametro();
                            break;
                        case CmdEnum.CMD_SAVE_EEPROM:       // Scrivi i parametri correnti come parametri di default
                            TaskSalvaSuEEprom();
                            break;
                        // Reached only by a value outside CmdEnum; it answers at once and frees
                        // the worker for the next command.
                        default:
                            cmdAnswer = AnswEnum.ANSW_BAD_COMMAND;
                            cmdInExecution = CmdEnum.CMD_NONE;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The handler sits outside the while loop. Any exception from a step, such as a
                // port error, resets both phase machines, reports ANSW_ERR to the waiting caller
                // and ends the worker. IsTaskRunning then stays false until StartTask is called
                // again.
                string s = ex.ToString();
                LeggiParFase = LeggiParFaseEnum.IDLE;
                ScriviParFase = ScriviParFaseEnum.IDLE;
                cmdAnswer = AnswEnum.ANSW_ERR;
                cmdInExecution = CmdEnum.CMD_NONE;
            }
        }
        // Comandi Seriali
        private void TaskLeggiParametro()
        {
            // Each call performs one step of the read. It checks for the prompt with a bare
            // carriage return, switches to the axis with "\ " and asse, sends the parameter name
            // and extracts its value, then switches back with "\ 0". If a reply after the switch
            // or the query contains "ERR", the read ends with ANSW_ERR.
            string Letto = "";
            string errMsg = "";
            // Gestione TimeOut
            if ((LeggiParFase != LeggiParFaseEnum.IDLE) && (TimeFrom(LeggiParStartTx) > danaherTimeOut))
            {
                LeggiParFase = LeggiParFaseEnum.RETRY;
            }
            switch (LeggiParFase)
            {
                // The start time is stamped before the port check, so the timeout covers
                // everything from here. A closed port goes to ERR, which the next pass reports.
                case LeggiParFaseEnum.IDLE:
                    // Inizio Procedura di Lettura
                    LeggiParStartTx = DateTime.Now;
                    if (sp.IsOpen)
                        LeggiParFase = LeggiParFaseEnum.CHECK_PRESENCE;
                    else
                        LeggiParFase = LeggiParFaseEnum.ERR;
                    break;
                case LeggiParFaseEnum.CHECK_PRESENCE:
                    // The terminators are set here, at the start of every transaction. Because the
                    // line is empty, only the carriage return is sent, and the next phase waits
                    // for "-->".
                    endLineW = "";
                    endLineW += (char)13; // scrivo enter
                    endLineR = "-->";
                    sp.NewLine = endLineW;
                    ScriviLinea(sp, "");
                    LeggiParFase = LeggiParFaseEnum.CHECK_PRESENCE_READ;
                    break;
                case LeggiParFaseEnum.CHECK_PRESENCE_READ:
                    sp.NewLine = endLineR;
                    try
                    {
                        // Returns false until the prompt arrives, so the phase stays the same. The
                        // received text is not checked for ERR in this step.
                        if (LeggiLinea(sp))
                        {
                            LeggiParFase = LeggiParFaseEnum.SWITCH_ON_ADDR;
                        }
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        LeggiParFase = LeggiParFaseEnum.IDLE;
                    }
                    break;

                case LeggiParFaseEnum.SWITCH_ON_ADDR:
                    sp.NewLine = endLineW;
                    // Sends "\ " followed by the axis number; for asse 3 the line is "\ 3" plus a
                    // carriage return.
                    ScriviLinea(sp, "\\ " + readPar.asse);
                    LeggiParFase = LeggiParFaseEnum.SWITCH_ON_ADDR_READ;
                    break;
                case LeggiParFaseEnum.SWITCH_ON_ADDR_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        // No complete reply yet: break leaves the phase unchanged and the next
                        // pass reads again, with the timeout as the only limit.
                        if (!LeggiLinea(sp, out Letto))
                            break;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        LeggiParFase = LeggiParFaseEnum.IDLE;
                        break;
                    }
                    // Letto holds all text received since the send, up to the first "-->"; any
                    // "ERR" substring in it counts as a failure.
                    if (Letto.IndexOf("ERR") >= 0)
                    {
                        errMsg = "Error sending command ";
                        LeggiParFase = LeggiParFaseEnum.ERR;
                    }
                    else
                    {
                        LeggiParFase = LeggiParFaseEnum.ASK_PARAM;
                    }
                    break;

                case LeggiParFaseEnum.ASK_PARAM:
                    sp.NewLine = endLineW;
                    ScriviLinea(sp, readPar.parToRead);
                    LeggiParFase = LeggiParFaseEnum.ASK_PARAM_READ;
                    break;
                case LeggiParFaseEnum.ASK_PARAM_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (!LeggiLinea(sp, out Letto))
                            break;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        LeggiParFase = LeggiParFaseEnum.IDLE;
                        break;
                    }
                    if (Letto.IndexOf("ERR") >= 0)
                    {
                        errMsg = "Error sending command ";
                        LeggiParFase = LeggiParFaseEnum.ERR;
                    }
                    else
                    {
                        // Takes the text between the last "name\r\n" and the last "\r\n". Example:
                        // parToRead "ADDR" and Letto "ADDR\r\n3\r\n" give indxStart = 0+4+2 = 6
                        // and indxStop = 7, so parVal becomes "3". If the name line is missing,
                        // LastIndexOf returns -1 and indxStart is the name length plus 1.
                        int indxStart = Letto.LastIndexOf(readPar.parToRead + "\r\n") + readPar.parToRead.Length + 2;
                        int indxStop = Letto.LastIndexOf("\r\n");
                        // When no text lies between the two markers, parVal keeps its previous
                        // value and the read can still end with ANSW_OK.
                        if (indxStop > indxStart)
                            readPar.parVal = Letto.Substring(indxStart, indxStop - indxStart);

                        LeggiParFase = LeggiParFaseEnum.RETURN_ON_MASTER;
                    }
                    break;

                case LeggiParFaseEnum.RETURN_ON_MASTER:
                    sp.NewLine = endLineW;
                    // Sent only after a query whose reply had no "ERR"; the ERR and RETRY paths
                    // skip this step.
                    ScriviLinea(sp, "\\ 0");
                    LeggiParFase = LeggiParFaseEnum.RETURN_ON_MASTER_READ;
                    break;
                case LeggiParFaseEnum.RETURN_ON_MASTER_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (!LeggiLinea(sp, out Letto))
                            break;
                        // ANSW_OK is set only once the final prompt arrives. An exception here is
                        // reported as ANSW_ERR, while the earlier receive steps report exceptions
                        // as ANSW_TIMEOUT.
                        cmdAnswer = AnswEnum.ANSW_OK;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_ERR;
                    }
                    cmdInExecution = CmdEnum.CMD_NONE;
                    LeggiParFase = LeggiParFaseEnum.IDLE;
                    break;

                // Entered only through the timeout check; no "\ 0" is sent on this path.
                case LeggiParFaseEnum.RETRY:
                    cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                    cmdInExecution = CmdEnum.CMD_NONE;
                    LeggiParFase = LeggiParFaseEnum.IDLE;
                    break;
                case LeggiParFaseEnum.ERR:
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    cmdInExecution = CmdEnum.CMD_NONE;
                    LeggiParFase = LeggiParFaseEnum.IDLE;
                    break;
            }
        }
        /// <summary>
        /// Uses the same step sequence, terminators and timeout rules as TaskLeggiParametro. Its
        /// third exchange sends "parToWrite parVal" and only checks the reply for ERR, and no value
        /// is parsed.
        /// </summary>
        private void TaskScriviParametro()
        {
            string Letto = "";
            string errMsg = "";
            // Gestione TimeOut
            if ((ScriviParFase != ScriviParFaseEnum.IDLE) && (TimeFrom(ScriviParStartTx) > danaherTimeOut))
            {
                ScriviParFase = ScriviParFaseEnum.RETRY;
            }
            switch (ScriviParFase)
            {
                case ScriviParFaseEnum.IDLE:
                    // Inizi Procedura di Scrittura
                    ScriviParStartTx = DateTime.Now;
                    if (sp.IsOpen)
                        ScriviParFase = ScriviParFaseEnum.CHECK_PRESENCE;
                    else
                        ScriviParFase = ScriviParFaseEnum.ERR;
                    break;
                case ScriviParFaseEnum.CHECK_PRESENCE:
                    endLineW = "";
                    endLineW += (char)13; // scrivo enter
                    endLineR = "-->";
                    sp.NewLine = endLineW;
                    ScriviLinea(sp, "");
                    ScriviParFase = ScriviParFaseEnum.CHECK_PRESENCE_READ;
                    break;
                case ScriviParFaseEnum.CHECK_PRESENCE_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (LeggiLinea(sp, out Letto))
                        {
                            ScriviParFase = ScriviParFaseEnum.SWITCH_ON_ADDR;
                        }
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        ScriviParFase = ScriviParFaseEnum.IDLE;
                    }
                    break;
                case ScriviParFaseEnum.SWITCH_ON_ADDR:
                    sp.NewLine = endLineW;
                    ScriviLinea(sp, "\\ " + writePar.asse);
                    ScriviParFase = ScriviParFaseEnum.SWITCH_ON_ADDR_READ;
                    break;
                case ScriviParFaseEnum.SWITCH_ON_ADDR_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (!LeggiLinea(sp, out Letto))
                            break;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        ScriviParFase = ScriviParFaseEnum.IDLE;
                        break;
                    }
                    if (Letto.IndexOf("ERR") >= 0)
                    {
                        errMsg = "Error sending command ";
                        ScriviParFase = ScriviParFaseEnum.ERR;
                    }
                    else
                    {
                        ScriviParFase = ScriviParFaseEnum.WRITE_PARAM;
                    }
                    break;
                case ScriviParFaseEnum.WRITE_PARAM:
                    sp.NewLine = endLineW;
                    // Example: parToWrite "NAME" and parVal "12" go out as "NAME 12" plus a
                    // carriage return. A null parVal gives "NAME ", because string concatenation
                    // treats null as empty.
                    ScriviLinea(sp, writePar.parToWrite + " " + writePar.parVal);
                    ScriviParFase = ScriviParFaseEnum.WRITE_PARAM_READ;
                    break;
                case ScriviParFaseEnum.WRITE_PARAM_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (!LeggiLinea(sp, out Letto))
                            break;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                        cmdInExecution = CmdEnum.CMD_NONE;
                        ScriviParFase = ScriviParFaseEnum.IDLE;
                        break;
                    }
                    // The write is accepted when the text before the prompt contains no "ERR".
                    if (Letto.IndexOf("ERR") >= 0)
                    {
                        errMsg = "Error sending command ";
                        ScriviParFase = ScriviParFaseEnum.ERR;
                    }
                    else
                    {
                        ScriviParFase = ScriviParFaseEnum.RETURN_ON_MASTER;
                    }
                    break;
                case ScriviParFaseEnum.RETURN_ON_MASTER:
                    sp.NewLine = endLineW;
                    ScriviLinea(sp, "\\ 0");
                    ScriviParFase = ScriviParFaseEnum.RETURN_ON_MASTER_READ;
                    break;
                case ScriviParFaseEnum.RETURN_ON_MASTER_READ:
                    try
                    {
                        sp.NewLine = endLineR;
                        if (!LeggiLinea(sp, out Letto))
                            break;
                        cmdAnswer = AnswEnum.ANSW_OK;
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        cmdAnswer = AnswEnum.ANSW_ERR;
                    }
                    cmdInExecution = CmdEnum.CMD_NONE;
                    ScriviParFase = ScriviParFaseEnum.IDLE;
                    break;

                case ScriviParFaseEnum.RETRY:
                    cmdAnswer = AnswEnum.ANSW_TIMEOUT;
                    cmdInExecution = CmdEnum.CMD_NONE;
                    ScriviParFase = ScriviParFaseEnum.IDLE;
                    break;
                case ScriviParFaseEnum.ERR:
                    cmdAnswer = AnswEnum.ANSW_ERR;
                    cmdInExecution = CmdEnum.CMD_NONE;
                    ScriviParFase = ScriviParFaseEnum.IDLE;
                    break;
            }
        }
        /// <summary>
        /// On successive passes this moves the phase from IDLE to ERR and from ERR back to IDLE, or
        /// through RETRY to IDLE after a timeout, without writing to the port.
        /// </summary>
        private void TaskSalvaSuEEprom()
        {
            // Gestione TimeOut
            if ((SalvaEEpromFase != SalvaEEpromFaseEnum.IDLE) && (TimeFrom(SalvaEEPromStartTx) > danaherTimeOut))
            {
                SalvaEEpromFase = SalvaEEpromFaseEnum.RETRY;
            }
            switch (SalvaEEpromFase)
            {
                case SalvaEEpromFaseEnum.IDLE:
                    SalvaEEpromFase = SalvaEEpromFaseEnum.ERR;
                    break;
                case SalvaEEpromFaseEnum.RETRY:
                    SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE;
                    break;
                case SalvaEEpromFaseEnum.ERR:
                    SalvaEEpromFase = SalvaEEpromFaseEnum.IDLE;
                    break;
            }
        }
        #endregion Task_Send_Receive

        #region Serial_Port_Interaction
        /// <summary>
        /// Opens COM plus numPort at 9600 baud, 8 data bits, no parity and one stop bit; numPort 3
        /// gives "COM3". If the port is already open, this returns true only when it has that same
        /// name, and the settings are left unchanged. An open failure shows a message box and
        /// returns false.
        /// </summary>
        public bool ApriPortaSeriale(int numPort)
        {
            if (sp == null)
                sp = new SerialPort();
            if (sp.IsOpen) // se la porta è gia aperta
            {
                if (sp.PortName == "COM" + numPort) // e la porta è la stessa di quella richiesta
                    return true; // ok
                else
                    return false; // non riesco a cambiare la porta se è gia aperta
            }
            else
            {
                sp.PortName = "COM" + numPort.ToString();
                sp.BaudRate = 9600;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                try
                {
                    sp.Open();
                }
                catch (Exception ex)
                {
                    string s = ex.ToString();
                    MessageBox.Show(ex.Message);
                }
                return sp.IsOpen; // ritorno lo stato della porta seriale
            }
        }
        /// <summary>
        /// False when no port has been created yet.
        /// </summary>
        public bool IsSerialPortOpened()
        {
            if (sp != null)
                return sp.IsOpen;
            else
                return false;
        }
        /// <summary>
        /// Returns true when the port is closed afterwards or was never created. A new transaction
        /// then goes to ERR, and a write in progress on the closed SerialPort throws, which ends
        /// the worker through MainThread's catch.
        /// </summary>
        public bool ChiudiPortaSeriale()
        {
            // la porta non era stata mai aperta
            if (sp == null)
                return true;
            else
            {
                if (sp.IsOpen)
                    sp.Close();
                // quindi ritorno il valore true se la porta è chiusa                
                return !sp.IsOpen;
            }
        }
        #endregion Serial_Port_Interaction

        #region Comandi
        // Metodo che calcola lo scorrere del tempo tra fromTime e il tempo attuale
        // se il booleano GEST_TIMEOUT è false ritorna sempre 0
        private double TimeFrom(DateTime fromTime)
        {
            // Example: a start time 2.5 s ago gives 2500, below the 3000 default, so no timeout
            // yet.
            DateTime Now = DateTime.Now;
            TimeSpan ts = Now.Subtract(fromTime);
            if (GEST_TIMEOUT)
                return (ts.TotalMilliseconds);
            else
                return 0;
        }

        //***************************************************************
        // OK lo metto nella SOFT
        public int ControllaPresenzaAzionamento(int azAddr)
        {
            // Reads parameter ADDR from axis azAddr through the normal read machine and returns it
            // as an int. The refusal codes -1, -2 and -3 are returned before any traffic. After
            // the exchange, -3 means timeout, -4 bad command and -5 error. A non-numeric value
            // gives 0, because TryParse sets Value to 0 when parsing fails.
            int Value = 0;
            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1; // Non posso accettare comandi perche devo ancora finire il precedente             
            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2; // Non posso accettare comandi perche ho ancora un comando che devo eseguire
            if (!IsTaskRunning())
                return -3; // La thread di comunicazione non è in esecuzione

            readPar.asse = azAddr;
            readPar.parToRead = "ADDR";
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_READ_PAR;
            // The caller blocks, polling every SleepTask ms (20), until an answer is set and the
            // worker has released the command. Both conditions are needed because the worker sets
            // cmdAnswer a moment before it releases the command.
            while ((cmdAnswer == AnswEnum.ANSW_NONE) || (cmdInExecution != CmdEnum.CMD_NONE))
            {
                Thread.Sleep(SleepTask);
            }
            readPar.risposta = cmdAnswer;
            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    int.TryParse(readPar.parVal, out Value);
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    Value = -3;
                    break;
                case AnswEnum.ANSW_BAD_COMMAND:
                    Value = -4;
                    break;
                case AnswEnum.ANSW_ERR:
                    Value = -5;
                    break;
            }
            return Value;
        }

        /// <summary>
        /// Request passed to ScriviPar; the copy constructor copies the axis, name and value but
        /// not risposta.
        /// </summary>
        public class WriteParT
        {
            public AnswEnum risposta;
            public int asse;
            public string parToWrite;
            public string parVal;
            public WriteParT(WriteParT rPar)
            {
                this.asse = rPar.asse;
                this.parToWrite = rPar.parToWrite;
                this.parVal = rPar.parVal;
            }
            public WriteParT()
            {
            }
        }
        //***************************************************************
        // OK lo metto nella SOFT
        public int ScriviPar(ref WriteParT wPar)
        {
            // Returns -1, -2 or -3 when the request is refused. Otherwise it returns 0 for
            // ANSW_OK, 1 for timeout, 2 for bad command and 3 for error, and stores the answer in
            // wPar.risposta. The worker reads the fields of wPar itself, not a copy, while this
            // call blocks.
            int Value = 0;
            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1; // Non posso accettare comandi perche devo ancora finire il precedente             
            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2; // Non posso accettare comandi perche ho ancora un comando che devo eseguire
            if (!IsTaskRunning())
                return -3; // La thread di comunicazione non è in esecuzione

            writePar = wPar;
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_WRITE_PAR;
            while ((cmdAnswer == AnswEnum.ANSW_NONE) || (cmdInExecution != CmdEnum.CMD_NONE))
            {
                Thread.Sleep(SleepTask);
            }
            wPar.risposta = cmdAnswer;
            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    Value = 0;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    Value = 1;
                    break;
                case AnswEnum.ANSW_BAD_COMMAND:
                    Value = 2;
                    break;
                case AnswEnum.ANSW_ERR:
                    Value = 3;
                    break;
            }
            return Value;
        }
        /// <summary>
        /// Request and result of a read: asse and parToRead go in, and parVal and risposta come
        /// out. The copy constructor skips risposta.
        /// </summary>
        public class ReadParT
        {
            public AnswEnum risposta;
            public int asse;
            public string parToRead;
            // Empty until a reply comes: a failed DUMP leaves an empty list, not a null one.
            public string parVal = "";
            public ReadParT(ReadParT rPar)
            {
                this.asse = rPar.asse;
                this.parToRead = rPar.parToRead;
                this.parVal = rPar.parVal;
            }
            public ReadParT()
            {
            }
        }
        //***************************************************************
        // OK lo metto nella SOFT
        public int LeggiPar(ref ReadParT rPar)
        {
            // Same refusal codes and answer mapping as ScriviPar. On ANSW_OK, parVal holds the
            // text extracted in ASK_PARAM_READ; on other answers, rPar.parVal keeps whatever the
            // object held before.
            int Value = 0;
            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1; // Non posso accettare comandi perche devo ancora finire il precedente             
            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2; // Non posso accettare comandi perche ho ancora un comando che devo eseguire
            if (!IsTaskRunning())
                return -3; // La thread di comunicazione non è in esecuzione

            // From here readPar and rPar are the same object, and it stays the worker's read
            // object after this call returns.
            readPar = rPar;
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_READ_PAR;
            while ((cmdAnswer == AnswEnum.ANSW_NONE) || (cmdInExecution != CmdEnum.CMD_NONE))
            {
                Thread.Sleep(SleepTask);
            }
            rPar.risposta = cmdAnswer;
            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    rPar.parVal = readPar.parVal;
                    Value = 0;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    Value = 1;
                    break;
                case AnswEnum.ANSW_BAD_COMMAND:
                    Value = 2;
                    break;
                case AnswEnum.ANSW_ERR:
                    Value = 3;
                    break;
            }
            return Value;
        }
        //***************************************************************
        // OK lo metto nella SOFT
        public int LeggiTuttiIParametri(ref ReadParT rPar)
        {
            // Sends DUMP to axis rPar.asse through the read machine. parVal is then the text
            // between the last "DUMP\r\n" and the last line break before the prompt, kept in
            // lastReadedFromDrive for SalvaParametriSuFile. Failures return -3, -4 and -5, as in
            // ControllaPresenzaAzionamento, not 1 to 3 as in LeggiPar. The device list is not
            // filled here; ScomponiDatiLetti with fromFile false builds it from the text.
            int Value = 0;
            if (cmdInExecution != CmdEnum.CMD_NONE)
                return -1; // Non posso accettare comandi perche devo ancora finire il precedente             
            if (cmdToExecute != CmdEnum.CMD_NONE)
                return -2; // Non posso accettare comandi perche ho ancora un comando che devo eseguire
            if (!IsTaskRunning())
                return -3; // La thread di comunicazione non è in esecuzione

            // Only the axis is taken from rPar. The request goes through readPar, which may be
            // rPar itself after an earlier LeggiPar.
            readPar.asse = rPar.asse;
            readPar.parToRead = "DUMP";
            cmdAnswer = AnswEnum.ANSW_NONE;
            cmdToExecute = CmdEnum.CMD_READ_PAR;
            while ((cmdAnswer == AnswEnum.ANSW_NONE) || (cmdInExecution != CmdEnum.CMD_NONE))
            {
                Thread.Sleep(SleepTask);
            }
            rPar.risposta = cmdAnswer;
            lastReadedFromDrive = "";
            switch (cmdAnswer)
            {
                case AnswEnum.ANSW_OK:
                    rPar.parVal = readPar.parVal;
                    lastReadedFromDrive = readPar.parVal;
                    Value = 0;
                    break;
                case AnswEnum.ANSW_TIMEOUT:
                    Value = -3;
                    break;
                case AnswEnum.ANSW_BAD_COMMAND:
                    Value = -4;
                    break;
                case AnswEnum.ANSW_ERR:
                    Value = -5;
                    break;
            }
            return Value;
        }
        /// <summary>
        /// Returns false only for a missing file. Otherwise the whole text replaces the contents of
        /// aListFromFile, and read errors propagate as exceptions.
        /// </summary>
        public bool CaricaParametriDaFile(String NomeFile)
        {
            if (!File.Exists(NomeFile))
                return false;
            StreamReader sr = new StreamReader(NomeFile);
            string s = sr.ReadToEnd();
            sr.Close();
            ScomponiDatiLetti(s, true);
            return true;
        }
        /// <summary>
        /// The header starts with ";" but not ";ADDR", so ScomponiDatiLetti skips it when the file
        /// is loaded back. The raw dump text follows unchanged, and StreamWriter overwrites an
        /// existing file.
        /// </summary>
        public bool SalvaParametriSuFile(String NomeFile)
        {
            if(string.IsNullOrEmpty(lastReadedFromDrive))
                return false;
            StreamWriter sw = new StreamWriter(NomeFile);
            // The file is read back split on CRLF, on any system.
            sw.NewLine = "\r\n";
            string s = ";Saved From BrataTra On ";
            s +=DateTime.Now.ToString("dd-MM-yyyy  hh:mm:ss");
            sw.WriteLine(s);
            sw.Write(LastReadedFromDrive);
            sw.Close();
            return true;
        }
        

        /// <summary>
        /// Count of parsed pairs in the chosen list, for iterating with LeggiPar(index, fromFile).
        /// </summary>
        public int GetParLenght(bool fromFile)
        {
            if (fromFile)
                return aListFromFile.Count;
            return aListFromDrive.Count;
        }
        /// <summary>
        /// An index out of range, including a negative one, returns a pair named "Invalid Param"
        /// with an empty value instead of throwing.
        /// </summary>
        public ParVal LeggiPar(int index, bool fromFile)
        {
            if (fromFile)
            {
                if (index >=0 && index < aListFromFile.Count)
                    return (ParVal)aListFromFile[index];
            }
            else
            {
                if (index >= 0 && index < aListFromDrive.Count)
                    return (ParVal)aListFromDrive[index];
            }
            return new ParVal("Invalid Param","");
        }
        /// <summary>
        /// Returns the list itself, so a later parse through ScomponiDatiLetti clears and refills
        /// what the caller holds.
        /// </summary>
        public ArrayList GetValReadedFromFile()
        {
            return aListFromFile;
        }
        public ArrayList GetValReadedFromDrive()
        {
            return aListFromDrive;
        } 

        /// <summary>
        /// Splits on CRLF and drops empty lines. It clears the target list before adding, so an
        /// empty text leaves the list empty. Lines starting with ";" are skipped unless they start
        /// with ";ADDR". Each kept line is split on spaces and stored only when it has exactly two
        /// tokens.
        /// </summary>
        public void ScomponiDatiLetti( string linea, bool fromFile)
        {
            String[]aLettura = linea.Split(new String[] { "\r\n" },StringSplitOptions.RemoveEmptyEntries);
            if(fromFile)
                aListFromFile.Clear();
            else
                aListFromDrive.Clear();
            String[] aLinea;
            foreach (String dettaglio in aLettura)
            {
                if (dettaglio.StartsWith(";") && !dettaglio.StartsWith(";ADDR") )
                    continue;
                // Example: ";ADDR 3" gives ("ADDR","3") after the leading ";" is removed, and
                // "NAME   12" gives ("NAME","12") because empty entries between spaces are
                // dropped. A line with one or three tokens is ignored.
                aLinea = dettaglio.Split(new Char[] { ' ' },StringSplitOptions.RemoveEmptyEntries);
                if (aLinea.Length == 2)
                {
                    if (aLinea[0].StartsWith(";"))
                        aLinea[0] = aLinea[0].Substring(1);
                    if(fromFile)
                        aListFromFile.Add(new ParVal(aLinea[0], aLinea[1]));
                    else
                        aListFromDrive.Add(new ParVal(aLinea[0], aLinea[1]));
                }
            }
        }
        #endregion Comandi

        #region Funzioni_Comunicazione_Seriale
        /// <summary>
        /// Clears the receive buffer, logs the line to the Tx log, and then sends it followed by
        /// the port's current NewLine; the phase machines set NewLine to a carriage return before
        /// each write.
        /// </summary>
        public void ScriviLinea(SerialPort _sp, String Line)
        {
            BufferLettura = "";
            addLogTxRx(Line, true);
            _sp.WriteLine(Line);
        }
        /// <summary>
        /// Overload for callers that only need to know that a complete reply has arrived.
        /// </summary>
        public bool LeggiLinea(SerialPort _sp)
        {
            string LineaLetta = "";
            return LeggiLinea(_sp, out LineaLetta);
        }
        /// <summary>
        /// Appends whatever text is waiting and returns true once the buffer holds the current
        /// NewLine, with LineaLetta set to the text before its first occurrence. Example: the
        /// buffer "ADDR\r\n3\r\n--&gt;" with NewLine "--&gt;" gives "ADDR\r\n3\r\n". If no new
        /// bytes are waiting, it returns false even when the buffer already holds a terminator. The
        /// buffer is kept until the next ScriviLinea.
        /// </summary>
        public bool LeggiLinea(SerialPort _sp, out string LineaLetta)
        {
            LineaLetta = "";
            string endLine = _sp.NewLine;
            if (_sp.BytesToRead > 0)
            {
                BufferLettura += _sp.ReadExisting();
                if (BufferLettura.Contains(endLine))
                {
                    LineaLetta = BufferLettura.Substring(0, BufferLettura.IndexOf(endLine));
                    addLogTxRx(LineaLetta, false);
                    return true;
                }
            }
            return false;
        }
        #endregion Funzioni_Comunicazione_Seriale

        #region Funzioni_Debug
        /// <summary>
        /// Appends one line per message, "dd/MM/yy HH:mm:ss  message", to Log\TxSerialParam.log for
        /// sends or Log\RxSerialParam.log for replies. The file is opened and closed on each call.
        /// </summary>
        public void addLogTxRx(string message, bool Tx)
        {
            String sMsg = null;
            String file;
            String LOGPATHFILE;
            StreamWriter objStreamWriter;
            // Removes "\Bin" from the startup path with a case-sensitive match, so "X\Bin" becomes
            // "X" while a folder named "bin" is kept.
            string rootPath = Application.StartupPath.Replace(@"\" + "Bin", "");
            try
            {
                if (Tx)
                    file = @"\Log\TxSerialParam.log";
                else
                    file = @"\Log\RxSerialParam.log";
                sMsg = null;
                LOGPATHFILE = rootPath + file;
                objStreamWriter = new StreamWriter(LOGPATHFILE, true);
                string aux = "";
                aux = message;
                sMsg += String.Format("{0:dd/MM/yy} {0:HH:mm:ss}  {1}", DateTime.Now, aux);
                objStreamWriter.WriteLine(sMsg);
                objStreamWriter.Close();
            }
            catch (Exception ex)
            {
                // A logging failure opens a message box, except on the worker thread, where it is
                // only written to the debug output. This method is called from the worker
                // thread during serial traffic.
                if (Thread.CurrentThread != ThreadPrincipale)
                    MessageBox.Show(ex.ToString());
                else
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        #endregion Funzioni_Debug
    }
}
