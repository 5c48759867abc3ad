using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DLL_DBManager;
using DLL_RTXManager.Enumerazioni;
using static DLL_RTXManager.Structures;

namespace DLL_RTXManager
{
    /// <summary>
    /// Interfaccia verso il controllo real-time (RTX): avvia il programma RTSS, gli invia la
    /// configurazione letta dal DB e i comandi (ToRtx*), ognuno come record Structures marshallato
    /// nella coda IPC WinBRtxCanIPC. Le risposte del controllo si leggono dalla stessa coda.
    /// </summary>
    public partial class RtxManager
    {
        public Structures struct_Funz;
        private DBManager DBManager;
        private long Configurazione;
        private string programPath;

        public RtxManager(DBManager DBMan, string configuration, string programPath)
        {
            this.DBManager = DBMan;
            this.Configurazione = Convert.ToInt64(configuration);
            this.programPath = programPath;
            struct_Funz = new Structures(DBMan, Configurazione);
        }

        #region Invio alla coda IPC
        private bool Invia(WinRtxCod cod)
        {
            return WinBRtxCanIPC.ScriveMsgWinRtx(cod, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Copies the record into unmanaged memory at its declared layout and hands it to the IPC.
        /// </summary>
        private bool Invia<T>(WinRtxCod cod, T record) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocCoTaskMem(size);
            try
            {
                Marshal.StructureToPtr(record, ptr, false);
                return WinBRtxCanIPC.ScriveMsgWinRtx(cod, ptr, size);
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }
        }
        #endregion

        #region Avvio e configurazione
        /// <summary>
        /// Completes the TheBigOneCfg rows of this configuration (CheckDB), fills the record and
        /// starts the real-time program on the given bus. False when it does not start.
        /// </summary>
        public bool StartRtx(string programName, string busType, Hashtable CFG)
        {
            struct_Funz.CheckDB(CFG);
            struct_Funz.CollectionToStruct(CFG);
            return WinBRtxCanIPC.AvviaRtx(Path.Combine(programPath, programName ?? ""), busType);
        }

        /// <summary>
        /// Sends TheBigOneCfg: 0 sent, 1 out of memory, 99 the table type is no longer the one
        /// the controller was started with (TipoTav).
        /// </summary>
        public int ToRtxCfgCfg(string TipoTav, Hashtable CFG)
        {
            struct_Funz.CollectionToStruct(CFG);
            if (struct_Funz.TheBigOneCfg.TipoTavolo.ToString() != TipoTav)
                return 99;
            try
            {
                Invia(WinRtxCod.WR_WIN_CFG_CFG, struct_Funz.TheBigOneCfg);
            }
            catch (OutOfMemoryException)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The controller changed TheBigOneCfg (already in struct_Funz): the values it changes at
        /// run time go back to the hashtable and the PELLATRA rows.
        /// </summary>
        public void FromRtxCfgCfg(Hashtable CFG)
        {
            struct_Funz.StructToCollectionArrayListLimited(CFG, (int)Configurazione);
        }

        public void ToRtxAxesCfg()
        {
            CfgAxesT cfg = new CfgAxesT();
            cfg.axe = LeggeNodi("CNC", MAX_NUM_ASSI, out cfg.nAxis);
            Invia(WinRtxCod.WR_WIN_CFG_CNC, cfg);
        }

        public void ToRtxNodesCfg()
        {
            CfgNodesT cfg = new CfgNodesT();
            cfg.node = LeggeNodi("CARDSCAN", NUM_CARDS, out cfg.nNodes);
            Invia(WinRtxCod.WR_WIN_CFG_CARDS, cfg);
        }

        public void ToRtxIoCfg()
        {
            CfgIoT cfg = new CfgIoT();
            cfg.io = new singleIoT[MAX_NUM_IO_CFG];
            foreach (DataRow r in Righe("SELECT IOPARAM, IOVALUE, IOLABEL FROM IO WHERE IOCONFIG = " + Configurazione + " ORDER BY IOLABEL, IOVALUE"))
            {
                if (cfg.nIo >= MAX_NUM_IO_CFG) break;
                cfg.io[cfg.nIo].label = r[0].ToString();
                cfg.io[cfg.nIo].address = r[1].ToString();
                cfg.io[cfg.nIo++].type = r[2].ToString();
            }
            Invia(WinRtxCod.WR_WIN_CFG_IO, cfg);
        }

        public void ToRtxSendInterpCut()
        {
            Invia(WinRtxCod.WR_WIN_CFG_INTERPCUT, DaPellatra<InterpCutT>("InterpolatoreTaglio"));
        }

        public void ToRtxSendInterpGrind()
        {
            Invia(WinRtxCod.WR_WIN_CFG_INTERPGRIND, DaPellatra<InterpMolaT>("InterpolatoreMola"));
        }

        /// <summary>
        /// Sends the stored statistics back to the controller: the fixed counters (PELLATRA file
        /// 'Statistiche') and the monitored variables of table STAT.
        /// </summary>
        public void ToRtxSendStat()
        {
            RtxWinRtxStatDataT stat = new RtxWinRtxStatDataT();
            stat.fixedVar = DaPellatra<StatFixedDataT>("Statistiche");
            stat.monitorVar = new StatSingleDataT[MAX_NUM_MONVAR];
            foreach (DataRow r in Righe("SELECT STATLABEL, STATPARZIALE, STATTOTALE FROM STAT WHERE STATCONFIG = " + Configurazione + " ORDER BY STATLABEL"))
            {
                if (stat.numVars >= MAX_NUM_MONVAR) break;
                stat.monitorVar[stat.numVars].label = r[0].ToString();
                stat.monitorVar[stat.numVars].parziale = ConvertiInDouble(r[1].ToString());
                stat.monitorVar[stat.numVars++].tot = ConvertiInDouble(r[2].ToString());
            }
            Invia(WinRtxCod.WR_WIN_STATDATA_TRANSFER, stat);
        }

        /// <summary>
        /// Sends the texts of the controller's messages (WinRtxMessagesCod, stored in MESSAGES
        /// under their four-digit code) in the program's default message language.
        /// </summary>
        public void ToRtxSendMessages()
        {
            WinRtxMessaggiT msg = new WinRtxMessaggiT();
            msg.SingleMessage = new SingleMessageT[MAX_NUM_MESSAGES];
            foreach (WinRtxMessagesCod cod in Enum.GetValues(typeof(WinRtxMessagesCod)))
            {
                string testo = DBManager.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE = '" + ((int)cod).ToString("0000") + "' AND MESSAGESLANG = 'ENG'", "MESSAGESTEXT");
                if (string.IsNullOrEmpty(testo) || msg.numMessages >= MAX_NUM_MESSAGES) continue;
                msg.SingleMessage[msg.numMessages].Codice = (int)cod;
                msg.SingleMessage[msg.numMessages++].Messaggio = testo;
            }
            Invia(WinRtxCod.WR_WIN_MESSAGE_DATA, msg);
        }

        private DataRowCollection Righe(string query)
        {
            DataSet ds = DBManager.GetQueryResult(query);
            return ds.Tables.Count > 0 ? ds.Tables[0].Rows : new DataTable().Rows;
        }

        /// <summary>
        /// Groups the rows of a CNC-like table (xxxLABEL, xxxPARAM, xxxVALUE) of this configuration
        /// into one node per label.
        /// </summary>
        private singleNodeT[] LeggeNodi(string tabella, int max, out int n)
        {
            singleNodeT[] nodi = new singleNodeT[max];
            for (int i = 0; i < max; i++)
                nodi[i].Parametro = new SingleParamT[MAX_PAR_NUM];
            n = 0;
            string label = null;
            foreach (DataRow r in Righe("SELECT " + tabella + "LABEL, " + tabella + "PARAM, " + tabella + "VALUE FROM " + tabella + " WHERE " + tabella + "CONFIG = " + Configurazione + " ORDER BY " + tabella + "LABEL, " + tabella + "PARAM"))
            {
                if (label != null && r[0].ToString() != label && ++n >= max) break;
                label = r[0].ToString();
                if (nodi[n].nParams >= MAX_PAR_NUM) continue;
                nodi[n].Parametro[nodi[n].nParams].ParName = r[1].ToString();
                nodi[n].Parametro[nodi[n].nParams++].ParVal = r[2].ToString();
            }
            if (label != null && n < max) n++;
            return nodi;
        }

        /// <summary>
        /// Fills each field of a record of numbers from the PELLATRA row of the same name in the
        /// given file; a field with no row stays 0.
        /// </summary>
        private T DaPellatra<T>(string file) where T : struct
        {
            object rec = new T();
            foreach (DataRow r in Righe("SELECT PELLATRAParam, PELLATRAValue FROM PELLATRA WHERE PELLATRAConfig = " + Configurazione + " AND PELLATRAFile = '" + file + "'"))
            {
                FieldInfo f = typeof(T).GetField(r[0].ToString());
                if (f != null)
                    f.SetValue(rec, Convert.ChangeType(ConvertiInDouble(r[1].ToString()), f.FieldType));
            }
            return (T)rec;
        }
        #endregion

        #region Comandi
        public void ToRtxWinStart() { Invia(WinRtxCod.WR_WIN_START_GUI); }
        public void ToRtxWinExit() { Invia(WinRtxCod.WR_WIN_EXIT_GUI); }
        public void ToRtxStartIO() { Invia(WinRtxCod.WR_WIN_START_IO); }
        public void ToRtxStopIO() { Invia(WinRtxCod.WR_WIN_STOP_IO); }
        public void ToRtxStartDAC_ADC() { Invia(WinRtxCod.WR_WIN_START_DAC_ADC); }
        public void ToRtxStopDAC_ADC() { Invia(WinRtxCod.WR_WIN_STOP_DAC_ADC); }
        public void ToRtxUndoAllIO() { Invia(WinRtxCod.WR_WIN_UNDOALL_IO); }
        public void ToRtxStartPosUtens() { Invia(WinRtxCod.WR_WIN_POS_UTENS_START); }
        public void ToRtxStopPosUtens() { Invia(WinRtxCod.WR_WIN_POS_UTENS_STOP); }
        public void ToRtxStartTimers() { Invia(WinRtxCod.WR_WIN_TIMERS_START); }
        public void ToRtxStopTimers() { Invia(WinRtxCod.WR_WIN_TIMERS_STOP); }
        public void ToRtxResetTimers() { Invia(WinRtxCod.WR_WIN_RESET_TIMERS); }
        public void ToRtxStartFasiTask() { Invia(WinRtxCod.WR_WIN_START_FASI); }
        public void ToRtxStopFasiTask() { Invia(WinRtxCod.WR_WIN_STOP_FASI); }
        public void ToRtxStartDatiAsse() { Invia(WinRtxCod.WR_WIN_START_DATI_ASSE); }
        public void ToRtxStopDatiAsse() { Invia(WinRtxCod.WR_WIN_STOP_DATI_ASSE); }
        public void ToRtxStartShapeScanner() { Invia(WinRtxCod.WR_WIN_POS_FTCSS_START); }
        public void ToRtxStopShapeScanner() { Invia(WinRtxCod.WR_WIN_POS_FTCSS_STOP); }
        public void ToRtxStartEncoder() { Invia(WinRtxCod.WR_WIN_START_ENCODER); }
        public void ToRtxStopEncoder() { Invia(WinRtxCod.WR_WIN_STOP_ENCODER); }
        public void ToRtxChangeThickness() { Invia(WinRtxCod.WR_WIN_PRESSURE_CHANGED); }
        public void ToRtxNoChangeThickness() { Invia(WinRtxCod.WR_WIN_PRESSURE_NOT_CHANGED); }
        public void ToRtxRequestStat() { Invia(WinRtxCod.WR_WIN_REQUEST_STAT); }
        public void ToRtxMemorandumRequest() { Invia(WinRtxCod.WR_WIN_MEMORANDUM_REQUEST); }
        public void ToRtxVersionRequest() { Invia(WinRtxCod.WR_WIN_REQUEST_VERSION); }
        public void ToRtxWinDumpOscillo() { Invia(WinRtxCod.WR_WIN_OSCILLO_CONTINUO); }
        public void ToRtxStartCanopenDataTx() { Invia(WinRtxCod.WR_WIN_CANBUS_DIAGNO_START); }
        public void ToRtxStopCanopenDataTx() { Invia(WinRtxCod.WR_WIN_CANBUS_DIAGNO_STOP); }
        public void ToRtxStartEtnDataTx() { Invia(WinRtxCod.WR_WIN_ETNBUS_DIAGNO_START); }
        public void ToRtxStopEtnDataTx() { Invia(WinRtxCod.WR_WIN_ETNBUS_DIAGNO_STOP); }
        public void ToRtxSendThickReadOK() { Invia(WinRtxCod.WR_WIN_THICK_READ_OK); }
        public void ToRtxStartDebugFunc() { Invia(WinRtxCod.WR_WIN_START_DEBUG_FUNC); }
        public void ToRtxResetTestEtn() { Invia(WinRtxCod.WR_WIN_RESET_TESTETN); }

        public void ToRtxOscilloRequest(WinRtxOscilloItemsT items) { Invia(WinRtxCod.WR_WIN_OSCILLO_REQUEST, items); }
        public void ToRtxSendVarChange(WinRtxVarChangeT var) { Invia(WinRtxCod.WR_WIN_VAR_CHANGE, var); }
        public void ToRtxStartAxisMov(WinRtxApplicaRifT rif) { Invia(WinRtxCod.WR_WIN_APPLICARIF, rif); }
        public void ToRtxStartStopDiagMovAxis(WinRtxDiagnoCommandT cmd) { Invia(WinRtxCod.WR_WIN_DIAGNO_COMMAND, cmd); }
        public void ToRtxExecCycleSimulation(WinRtxSimulDataT dati) { Invia(WinRtxCod.WR_WIN_SIMULTIMEREQ, dati); }
        public void ToRtxSendFineTuningData(RtxWinRtxThickPointsT punti) { Invia(WinRtxCod.WR_WIN_THICK_POINTS, punti); }
        public void ToRtxSendParamAutotaratura(RtxWinRtxPanasDataT par) { Invia(WinRtxCod.WR_WIN_PANASPAR_ANSW, par); }

        public void ToRtxSendOptToIO(int codice)
        {
            RtxWinRtxBinaryDataT dati = new RtxWinRtxBinaryDataT();
            dati.binValue = codice;
            Invia(WinRtxCod.WR_WIN_BINARY_DATA_CHANGE, dati);
        }

        public void ToRtxSruIO(int iIn, int iOut, int sru)
        {
            WinRtxSruIoT dati = new WinRtxSruIoT();
            dati.iIn = iIn; dati.iOut = iOut; dati.sru = sru;
            Invia(WinRtxCod.WR_WIN_SRU_IO, dati);
        }

        public void ToRtxForceDac(int n, double val)
        {
            WinRtxForceDacT dati = new WinRtxForceDacT();
            dati.n = n; dati.val = val;
            Invia(WinRtxCod.WR_WIN_FORCE_DAC, dati);
        }

        public void ToRtxNomeFile(string nomeFile, string percorsoOpt, string percorsoDat, int blocco, int nModified)
        {
            WinRtxDatiTaglioT dati = new WinRtxDatiTaglioT();
            dati.FileNameOpt = nomeFile; dati.PercorsoOpt = percorsoOpt; dati.PercorsoSag = percorsoDat;
            dati.nBlocco = blocco; dati.modified = nModified;
            Invia(WinRtxCod.WR_WIN_DATITAGLIO, dati);
        }

        public void ToRtxRequestManualCommand(WinRtxOperazioniManuali op, string nomeSagoma)
        {
            WinRtxManualCommandT dati = new WinRtxManualCommandT();
            dati.Command = (short)op; dati.Stringa = nomeSagoma;
            Invia(WinRtxCod.WR_WIN_MAN_COMMAND, dati);
        }

        public void ToRtxTaskTraceRequest(string percorso)
        {
            WinRtxTaskTraceT dati = new WinRtxTaskTraceT();
            dati.FileName = percorso;
            Invia(WinRtxCod.WR_WIN_TASK_TRACE, dati);
        }

        public void ToRtxTaskMoveRequest(string percorso)
        {
            WinRtxTaskMoveT dati = new WinRtxTaskMoveT();
            dati.FileName = percorso;
            Invia(WinRtxCod.WR_WIN_TASK_MOVE, dati);
        }

        public void ToRtxMouseCmdShapeScanner(int cmd, double x, double y, string nomeSagoma)
        {
            WinRtxMouseCmdShapeScanT dati = new WinRtxMouseCmdShapeScanT();
            dati.nCommand = cmd; dati.posX = x; dati.posY = y; dati.shapeName = nomeSagoma;
            Invia(WinRtxCod.WR_WIN_MOUSECMD_SHAPESCAN, dati);
        }

        public void ToRtxSendSheetDim(double xPrim, double yPrim)
        {
            WinRtxSheetDimsAnswerT dati = new WinRtxSheetDimsAnswerT();
            dati.xPrim = xPrim; dati.yPrim = yPrim;
            Invia(WinRtxCod.WR_WIN_SHEET_DIMS_ANSWER, dati);
        }

        public void ToRtxSetOutput(string label, int mode, int time)
        {
            WinRtxGestOutT dati = new WinRtxGestOutT();
            dati.label = label; dati.mode = mode; dati.time = time;
            Invia(WinRtxCod.WR_WIN_OUTPUT_COMMAND, dati);
        }

        public void ToRtxSetTaskNumber(int numTask)
        {
            WinRtxToggleTaskTraceT dati = new WinRtxToggleTaskTraceT();
            dati.numTask = numTask;
            Invia(WinRtxCod.WR_WIN_TOGGLE_TASKTRACE, dati);
        }

        public void ToRtxSendPlcProgCmd(string fileNamePlc, int start)
        {
            WinRtxPlcProgramT dati = new WinRtxPlcProgramT();
            dati.FileNamePlc = fileNamePlc; dati.Start = start;
            Invia(WinRtxCod.WR_WIN_PLC_PROGRAM, dati);
        }
        #endregion
    }
}
