/*
 * Runs an endless message pump between this Windows form and the real-time side that the code
 * calls RTX. Each pass takes at most one queued request from _Global.MessageRTX and hands it to
 * the matching Rtx* sender. It then checks WinBRtxCanIPC for a pending incoming message, reads its
 * code and copies any payload into a _Global field. Incoming handlers react by queuing GUI work on
 * _Global.Message, adding follow-up requests to _Global.MessageRTX, or calling RtxManager at once.
 * Cut-cycle events drive the cutting workflow: sending the next cut data, updating the job queue,
 * timing the cycle for the PLC and pulsing the end-of-cut output.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Priteno.Interop;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Timers;
using System.Threading;
using System.Management;
using Ionic.Zip;                                                            //*** 20141006 *** //*#20140910#*//
using DLL_RTXManager;
using DLL_RTXManager.Enumerazioni;
using static DLL_RTXManager.Structures;
using DLL_MessageDialog;
using CFGManager;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using static DLL_UTILITY.Enumerazioni;
using MachineInterface;
using MESSAGE_TO_RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;
using MESSAGE_TO_GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;

namespace PELLATRA
{
	public partial class PELLATRA : Form
	{
		#region Gestione RTX
		/// <summary>
		/// This method never returns, so whatever calls it gives up that thread for good. Each pass
		/// handles at most one outgoing and one incoming message, and the outgoing one comes first.
		/// A request that an incoming handler adds to _Global.MessageRTX is therefore sent on a
		/// later pass at the earliest. With both directions busy, the 5 ms pause caps throughput
		/// near 200 messages per second each way, less the handling time.
		/// </summary>
		private void GestioneMessaggiRTX()
		{   // *** 20131210 ***
			while (true)
			{
				// The pause runs even when both queues hold work, so a backlog of 20 outgoing
				// requests takes at least 100 ms to drain. With nothing queued, it keeps the loop
				// from spinning a processor core.
				Thread.Sleep(5);
                // While standAlone is true, a pass does nothing but sleep and neither direction is
                // read. Requests added to _Global.MessageRTX meanwhile stay queued until the flag
                // turns false, since it is checked again on every pass.
                if (!standAlone)
                {
                    // Only the head of the list is taken, so requests are sent in the order
                    // callers added them, one per pass.
                    if (_Global.MessageRTX.Count > 0)
                    {
                        MESSAGE_TO_RTX msg = (MESSAGE_TO_RTX)_Global.MessageRTX[0];
                        // The request is removed before it is dispatched. A sender that throws
                        // therefore loses it: the catch below logs the error and moves on without
                        // queuing it again.
                        _Global.MessageRTX.RemoveAt(0);
                        try
                        {
                            // The message is a bare enum code with no data attached. Any values a
                            // sender needs must already be stored elsewhere before the code is
                            // queued. Paired start/stop codes share one sender and pass true for
                            // start and false for stop.
                            switch (msg)
                            {
                                #region  CASES FROM WIN TO RTX
                                case MESSAGE_TO_RTX.startIO:
                                    RtxStartIO(true);
                                    break;
                                case MESSAGE_TO_RTX.stopIO:
                                    RtxStartIO(false);
                                    break;
                                case MESSAGE_TO_RTX.startADC_DAC:
                                    RtxStartADC_DAC(true);
                                    break;
                                case MESSAGE_TO_RTX.stopADC_DAC:
                                    RtxStartADC_DAC(false);
                                    break;
                                case MESSAGE_TO_RTX.startTimers:
                                    RtxStartTimers(true);
                                    break;
                                case MESSAGE_TO_RTX.stopTimers:
                                    RtxStartTimers(false);
                                    break;
                                case MESSAGE_TO_RTX.startUtensPos:
                                    RtxStartPosUtens(true);
                                    break;
                                case MESSAGE_TO_RTX.stopUtensPos:
                                    RtxStartPosUtens(false);
                                    break;
                                case MESSAGE_TO_RTX.SRU_IO:
                                    RtxSruIO();
                                    break;
                                case MESSAGE_TO_RTX.UndoAll_IO:
                                    RtxUndoAllIO();
                                    break;
                                // The same sender is also called directly by the incoming
                                // RtxWin_Conf_TheBigOne case, which does not go through this
                                // queue.
                                case MESSAGE_TO_RTX.TheBigOne:
                                    RtxSendTheBigOne();
                                    break;
                                case MESSAGE_TO_RTX.manualCmdRequest:
                                    RtxSendManualCmdRequest();
                                    break;
                                case MESSAGE_TO_RTX.startFasiTask:
                                    RtxStartFasiTask(true);
                                    break;
                                case MESSAGE_TO_RTX.stopFasiTask:
                                    RtxStartFasiTask(false);
                                    break;
                                case MESSAGE_TO_RTX.taskTraceRequest:
                                    RtxTaskTraceRequest();
                                    break;
                                case MESSAGE_TO_RTX.taskMoveRequest:
                                    RtxTaskMoveRequest();
                                    break;
                                case MESSAGE_TO_RTX.startDatiAsse:
                                    RtxStartDatiAsse(true);
                                    break;
                                case MESSAGE_TO_RTX.stopDatiAsse:
                                    RtxStartDatiAsse(false);
                                    break;
                                case MESSAGE_TO_RTX.startShapeScanner:
                                    RtxStartShapeScanner(true);
                                    break;
                                case MESSAGE_TO_RTX.stopShapeScanner:
                                    RtxStartShapeScanner(false);
                                    break;
                                case MESSAGE_TO_RTX.mouseCmdShapeScanner:
                                    RtxMouseCmdShapeScanner();
                                    break;
                                case MESSAGE_TO_RTX.startEncoder:
                                    RtxStartEncoder(true);
                                    break;
                                case MESSAGE_TO_RTX.stopEncoder:
                                    RtxStartEncoder(false);
                                    break;
                                case MESSAGE_TO_RTX.CNC:
                                    RtxSendCNC();
                                    break;
                                case MESSAGE_TO_RTX.VarChange:
                                    RtxSendVarChange();
                                    break;
                                case MESSAGE_TO_RTX.ForceDac:
                                    RtxForceDac();
                                    break;
                                case MESSAGE_TO_RTX.RequestStat:
                                    RtxRequestStat();
                                    break;
                                case MESSAGE_TO_RTX.SendStat:
                                    RtxSendStat();
                                    break;
                                case MESSAGE_TO_RTX.MemorandumRequest:
                                    RtxMemorandumRequest();
                                    break;
                                case MESSAGE_TO_RTX.OscilloRequest:
                                    RtxOscilloRequest();
                                    break;
                                // The _f variants belong to the full-backup chain. While
                                // FullBackupInCorso is set, the incoming trace-files case queues
                                // taskMoveRequest_f here instead of raising TaskTraceFilesReady.
                                case MESSAGE_TO_RTX.taskTraceRequest_f:
                                    RtxTaskTraceRequest_f();
                                    break;
                                case MESSAGE_TO_RTX.taskMoveRequest_f:
                                    RtxTaskMoveRequest_f();
                                    break;
                                case MESSAGE_TO_RTX.versionRequest:
                                    RtxVersionRequest();
                                    break;
                                case MESSAGE_TO_RTX.resetTimers:
                                    RtxResetTimers();
                                    break;
                                case MESSAGE_TO_RTX.StartStopDiagMovAxis:
                                    RtxStartStopDiagMovAxis();
                                    break;
                                case MESSAGE_TO_RTX.StartAxisMov:
                                    RtxStartAxisMov();
                                    break;
                                // The incoming automatic thickness case queues Off when no
                                // calibration row matches. When a row matches, it queues On right
                                // after TheBigOne.
                                case MESSAGE_TO_RTX.cambiaPressione_Off:
                                    RtxPressioneCambiata(false);
                                    break;
                                case MESSAGE_TO_RTX.cambiaPressione_On:
                                    RtxPressioneCambiata(true);
                                    break;
                                // This code is queued by the end-of-block handling below after it
                                // fills OutputLabel, OutputValue and DurationTime. The code itself
                                // carries no values, so those fields must be set before it is
                                // queued.
                                case MESSAGE_TO_RTX.setOutput:
                                    RtxSetOutput();
                                    break;
                                case MESSAGE_TO_RTX.ToggleTaskTrace:
                                    RtxToggleTaskTrace();
                                    break;
                                case MESSAGE_TO_RTX.ExecCycleSimulation:
                                    RtxExecCycleSimulation();
                                    break;
                                case MESSAGE_TO_RTX.ToggleEtherCatData_ON:
                                    RtxToggleEtnData(true);
                                    break;
                                case MESSAGE_TO_RTX.ToggleEtherCatData_OFF:
                                    RtxToggleEtnData(false);
                                    break;
                                case MESSAGE_TO_RTX.ToggleCanopenData_ON:
                                    RtxToggleCanopenData(true);
                                    break;
                                case MESSAGE_TO_RTX.ToggleCanopenData_OFF:
                                    RtxToggleCanopenData(false);
                                    break;
                                case MESSAGE_TO_RTX.SendFineTuningData:
                                    RtxSendFineTuningData();
                                    break;
                                case MESSAGE_TO_RTX.SendParamAutotaratura:
                                    RtxSendParamAutotaratura();
                                    break;
                                case MESSAGE_TO_RTX.SendPlcProgCmd:
                                    RtxSendPlcProgCmd();
                                    break;
                                case MESSAGE_TO_RTX.ThickReadOK:
                                    RtxSendThickReadOK();
                                    break;
                                case MESSAGE_TO_RTX.SendResetAzionamenti:
                                    RtxSendResetAzionamenti();
                                    break;
                                case MESSAGE_TO_RTX.SendOptToIO:
                                    RtxSendOptToIO();
                                    break;
                                case MESSAGE_TO_RTX.StartDebugFunc:
                                    RtxStartDebugFunc();
                                    break;
                                case MESSAGE_TO_RTX.ResetTestEtn:
                                    RtxResetTestEtn();
                                    break;
                                    #endregion
                                // An unknown code shows a modal box on this loop's thread. All
                                // message handling stops in both directions until the operator
                                // clicks OK, and the log line is written only after that.
                                default:
                                    MessageBox.Show("Message To RTX not handled. (Code:" + msg.ToString() + ")",
                                                    "MISSING MESSAGE",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    _LOG.addLog("Message To RTX not handled. (Code:" + msg.ToString() + ")");
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            string errore = ex.ToString();
                            // Only the first 150 characters of the exception text are logged. A
                            // 400-character trace keeps its first 150, and a 90-character one is
                            // kept whole because of Math.Min.
                            _LOG.addLog("GestioneMessaggiRTX(WIN->RTX) Error: " + errore.Substring(0, Math.Min(150, errore.Length)));
                        }

                    }// *** END If(_Global.MessageRTX.Count>0) ***
                    #region CASES FROM RTX TO WIN
                    // This is checked on every pass, whether or not an outgoing request was
                    // handled above.
                    if (WinBRtxCanIPC.NumMsgRtxWin() != 0)
                    {
                        // Getting the code does not consume the message; only a LeggeMsgRtxWin
                        // call inside the chosen case does that. When RTX_ON is false, no case
                        // runs and nothing here calls LeggeMsgRtxWin for this message.
                        RtxWinCod cod = WinBRtxCanIPC.CodMsgRtxWin();
                        if (_Global.RTX_ON)
                        {
                            // msgLetto records, for the catch below, whether this message has been
                            // consumed. Every case sets it immediately after its LeggeMsgRtxWin
                            // call, before any other work that could throw.
                            bool msgLetto = false;
                            try
                            {
                            switch (cod)
                            {
                                case RtxWinCod.RtxWin_IO_VALUES:		// valori letti INPUT da porte I/O
                                    // Payload cases follow one pattern. They allocate unmanaged
                                    // memory of the target struct's marshalled size and let
                                    // LeggeMsgRtxWin copy that many bytes into it. They then
                                    // convert the bytes with PtrToStructure into the _Global field
                                    // and free the buffer. The byte count requested is the
                                    // struct's marshalled size, so its layout must agree with what
                                    // the sender wrote.
                                    IntPtr v1Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.IOState));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v1Ptr, Marshal.SizeOf(_Global.IOState));
                                    msgLetto = true;
                                    _Global.IOState = (RtxWinIoStateT)Marshal.PtrToStructure(v1Ptr, typeof(RtxWinIoStateT));
                                    Marshal.FreeCoTaskMem(v1Ptr);
                                    break;
                                case RtxWinCod.RtxWin_DAC_ADC_VALUES:	// valori letti DAC e ADC
                                    IntPtr v3Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DacAdcState));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v3Ptr, Marshal.SizeOf(_Global.DacAdcState));
                                    msgLetto = true;
                                    _Global.DacAdcState = (RtxWinDacAdcStateT)Marshal.PtrToStructure(v3Ptr, typeof(RtxWinDacAdcStateT));
                                    Marshal.FreeCoTaskMem(v3Ptr);
                                    break;
                                case RtxWinCod.RtxWin_RtxStop:		// RTX ha terminato task (ricevuto EOF)
                                    // This message has no payload. A zero pointer and zero length
                                    // consume it.
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // With TipoCaricoDaCoCP "2", lastcut.tmp is deleted unless
                                    // SMProdPart or SMRemoto is set. When SMProdPart is set, the
                                    // case logs and leaves at once. None of the cut-data sending,
                                    // drawing updates or StartCiclo below happen for that stop.
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        if (!_Global.SMProdPart)
                                        {
                                            if (!_Global.SMRemoto)
                                            {
                                                // Every "\Bin" is removed from programPath, so
                                                // C:\App\Bin gives C:\App\rtx\lastcut.tmp. Replace
                                                // is case-sensitive, so "\bin" would stay.
                                                // File.Delete does nothing when the file is absent,
                                                // but a missing rtx folder throws, and the catch
                                                // logs that.
                                                File.Delete(_Global.programPath.Replace(@"\Bin", "") + @"\rtx\lastcut.tmp");
                                            }

                                        }
                                        else
                                        {
											// DebugCiclo only decides whether the normal log also
											// gets this line. The extra log always receives it.
											if (_Global.DebugCiclo)
												_LOG.addLog("SM Info : Cycle Button pressed during Remote mode functioning.");
                                            _LOG.addLogExtra("SM Info : Cycle Button pressed during Remote mode functioning.");

                                            break;

                                        }

                                    }

                                    // A dual line with special cycle "1" queues sendStopMacc and
                                    // carries on. With special cycle "0", the stop is queued only
                                    // when bit 0 of TroncModeTx is set: "1" or "3" queue it, "2"
                                    // does not.
                                    if (_Global.DualLine == true && _Global.DualLineSpecialCycle=="1")
                                    {
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendStopMacc);
                                    }
                                    else if (_Global.DualLine == true && _Global.DualLineSpecialCycle == "0" && (int.Parse(_Global.TroncModeTx) & 1) != 0)
                                    {
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendStopMacc);
                                        // dlm holds the WorkModeMachine bit field. int.Parse
                                        // throws on non-numeric text, which ends the case through
                                        // the catch with the message already consumed.
                                        int dlm=int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
                                        
                                        // The case ends here when OutModoLinea is "1" and
                                        // WorkModeMachine has bit 0 clear and bit 1 set. dlm 2 or
                                        // 6 leaves; dlm 1 or 3 continues. Leaving also skips the
                                        // automatic-break send, the cut-data send, the cutting
                                        // drawing and StartCiclo below.
                                        if (UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1"  && (dlm& 1) == 0 && (dlm & 2) != 0)
                                        { 
                                            //non esegue niente, per output TI con DL, in modo di troncatura puro. Il set di qView avviene a fine interpolatore.
                                            break;
                                        }
                                        
                                    }
                                    //*** Tronc. automatico PLC --inicio ***/
                                    if (_Global.TroncAutomPLC && (int.Parse(_Global.TroncModeTx) & 1) != 0)
                                    {
                                        // Bit 0 of TroncModeTx sends the exchange file at cycle
                                        // stop, here. Bit 1 does the same at block end in the
                                        // Finetaglio_NewBlock case, and TroncModeTx "3" sends at
                                        // both points. currBlock is narrowed to short for the
                                        // call.
                                        DualLine.CopiaFileScambioAVsx((short)_Global.currBlock);
                                        _LOG.addLog("Breakout Info: invio dati in modo Tronc. autom. ad inizio taglio");
                                    }
                                    //***Fine Tronciatura Automatica ***/
                                    if (!_Global.DualLine || (_Global.DualLine && !_Global.DualLineAttesaRisposta))
                                    {
                                        // This block runs only when dual line is off or no reply
                                        // is awaited. A dual line with DualLineAttesaRisposta set
                                        // sends no cut data for this stop, but the drawing and
                                        // StartCiclo steps after the block still run.
                                        if (_Global.OPCScambioDati)
                                        {
                                            // With OPC exchange on, this stop restarts the cycle
                                            // stopwatch from zero and sets cutting-system state 3.
                                            // The Finetaglio_NewBlock case later stops the watch,
                                            // converts it to centiseconds and sets state 1 before
                                            // sending the state again.
                                            stopWatch.Reset();
                                            stopWatch.Start();
                                            _Global.PLCTempoCiclo = 0;
                                            _Global.PLCStatoSistemaTaglio = 3;
                                        }

                                        // With a connected, non-local OPC server, the cycle is
                                        // handed to the PLC. A tag re-read is queued only when no
                                        // read timer is in use, and the state set above is sent
                                        // right away. Otherwise LavoroModoMachine picks the cut
                                        // data, and any value other than "1", "2" or "4" sends
                                        // nothing.
                                        if (_Global.OPCScambioDati && _Global.OPCSrvConnecStatus && !_Global.OPCFunzLocale)
                                        {
                                            if (!_Global.OPCUsaTimerLettura)
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendOPCreATAG);
                                            InviaStatoaPLC();
                                        }
                                        else
                                        {
   
                                            switch (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters))
                                            {
                                                //*** *** INIZIO LAVORO IN MODO "IMMEDIATO"  VERO NUOVO DATO: E SOLO OTTIM. Locale      *** ***//
                                                case "1":
                                                    
                                                    // Immediate mode saves the schema under the
                                                    // configured nameOpt but sends the name upper-cased.
                                                    // A nameOpt of "job1" saves pathOpt\job1 and sends
                                                    // "JOB1", with the RTX_OPT and RTX_OPT\DAT folders,
                                                    // the current block and datiT.n_Modified.
                                                    _Global.saveSchema(
                                                        UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                                        UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);
                                                    string tmp1 = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();
                                                    RtxManager.ToRtxNomeFile(
                                                        tmp1,
                                                        _Global.programPath + @"\RTX_OPT\",
                                                        _Global.programPath + @"\RTX_OPT\DAT\",
                                                        _Global.currBlock,
                                                        (int)_Global.datiT.n_Modified);
                                                    if (_Global.DebugCiclo || _Global.TestCiclo)
                                                    {
                                                        _LOG.addLog("Modo lavoro: Invio dati taglio in modo di lavoro IMMEDIATO");
                                                        // Free-memory logging happens only inside the debug
                                                        // or test branch, and only with LogFreeMem also set.
                                                        if (_Global.LogFreeMem)
                                                            _LOG.addLog("Modo lavoro: " + FreeMemoryCounter.RawValue + " Mbyte di memoria libera");
                                                    }
                                                    break;
                                                //*** *** FINE LAVORO IN MODO "IMMEDIATO" VERO                                                  *** ***//


                                                //*** *** INIZIO LAVORO IN MODO "PROGRAMMATO"   MODIFICA C.TAGLIO SE NECESSARIO              *** ***//
                                                case "2":
                                                    // *** Estrae i dati dalla tabella QUEUE e salva lo schema ***
                                                    DataTableReader tdr2 = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
                                                    // Programmed mode uses the first row the QUEUE query
                                                    // returns. Its QUEUEOPT name is used unchanged both
                                                    // for the saved schema and for the name sent to RTX.
                                                    // An empty queue falls back to sending the
                                                    // upper-cased nameOpt without saving any schema.
                                                    if (tdr2.Read())
                                                    {
                                                        _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                                                            tdr2["QUEUEOPT"].ToString(), true, false);
                                                        RtxManager.ToRtxNomeFile(tdr2["QUEUEOPT"].ToString(),
                                                                                _Global.programPath + @"\RTX_OPT\",
                                                                                _Global.programPath + @"\RTX_OPT\DAT\",
                                                                                _Global.currBlock,
                                                                                (int)_Global.datiT.n_Modified);
                                                        if (_Global.DebugCiclo || _Global.TestCiclo)
                                                        {
                                                            _LOG.addLog("Modo lavoro: Invio dati taglio in modo di lavoro PROGRAMMATO");
                                                            if (_Global.LogFreeMem)
                                                                _LOG.addLog("Modo lavoro: " + FreeMemoryCounter.RawValue + " Mbyte di memoria libera");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        string tmp = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();
                                                        RtxManager.ToRtxNomeFile(  
                                                            tmp,
                                                            _Global.programPath + @"\RTX_OPT\",
                                                            _Global.programPath + @"\RTX_OPT\DAT\",
                                                            _Global.currBlock,
                                                            (int)_Global.datiT.n_Modified);
                                                    }
                                                    break;
                                                //*** *** FINE LAVORO IN MODO "PROGRAMMATO" VERO                                                *** ***//


                                                //*** *** INIZIO LAVORO IN MODO "PROGRAMMATO REMOTO" CON LASTRA JM. NON TOCCA OTTIM E CICLO. *** ***//
                                                case "4":
                                                    // ***        Estrae il nomefile dalla prima entries nella queue                 ***
                                                    DataTableReader tdr3_x = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE").CreateDataReader();
                                                    // Remote programmed mode also uses the first queue
                                                    // row. It first zeroes PLCQuantlastra, takes the
                                                    // block total from QUEUELASTPLATE and queues
                                                    // SincronizzaVisWinTouch. Convert.ToInt32 throws on
                                                    // a null column, which ends the case in the catch
                                                    // before anything is sent.
                                                    if (tdr3_x.Read())
                                                    {
                                                        _Global.PLCQuantlastra = 0;
                                                        _Global.NumTotBlocchi = Convert.ToInt32(tdr3_x["QUEUELASTPLATE"]);   // Salva info numero blocchi JM
                                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SincronizzaVisWinTouch);
                                                        // *** Salva lo schema OTTIMIZZATO JM ***
                                                        _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                                                            tdr3_x["QUEUEOPT"].ToString(), true, false);
                                                        RtxManager.ToRtxNomeFile(tdr3_x["QUEUEOPT"].ToString(),
                                                                                _Global.programPath + @"\RTX_OPT\",
                                                                                _Global.programPath + @"\RTX_OPT\DAT\",
                                                                                _Global.currBlock,
                                                                                (int)_Global.datiT.n_Modified);
                                                        if (_Global.DebugCiclo || _Global.TestCiclo)
                                                            _LOG.addLog("Modo lavoro: Invio dati taglio in modo di lavoro PROGRAMMATO REMOTO");
                                                        /* Non dice niente a loop per nuova ottimizzazione, per ora */
                                                    }
                                                    else
                                                    {
                                                        // With an empty queue, this mode sends the
                                                        // upper-cased nameOpt exactly as programmed mode
                                                        // does, and no schema is saved.
                                                        string tmp = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();
                                                        RtxManager.ToRtxNomeFile(
                                                                tmp,
                                                                _Global.programPath + @"\RTX_OPT\",
                                                                _Global.programPath + @"\RTX_OPT\DAT\",
                                                                _Global.currBlock,
                                                                (int)_Global.datiT.n_Modified);
                                                    }
                                                    break;
                                                    //*** *** FINE LAVORO IN "PROGRAMMATO REMOTO" CON LASTRA JM                                   *** ***//
                                            }// *** END Switch ***
                                        }// *** END else OPC ***
                                    }// *** [_Global.DualLine && !_Global.DualLineAttesaRisposta)] ***
                                    // Bit 0 of CutViewerMode suppresses the cutting drawing at
                                    // cycle stop: values 0 and 2 draw, 1 and 3 do not. Bits 1 and
                                    // 2 are tested by the block-end and archive cases.
                                    if ((_Global.CutViewerMode & 1) == 0) _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.DrawSheet_Cutting);
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        // With TipoCaricoDaCoCP "2", the GUI is asked to start the
                                        // cycle after the data has gone out. The matching EndCiclo
                                        // is queued at block end, and only when SMRemoto is set.
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.StartCiclo);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_Finetaglio_NewBlock:
                                    // This is the end of a cut block. Without dual line, only the
                                    // programmed modes touch the job queue here; immediate mode
                                    // only logs.
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    if (!_Global.DualLine)
                                    {
                                        switch (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters))
                                        {

                                            //*** *** MODO "IMMEDIATO" VERO: Aggiornamento dati job              *** ***//
                                            case "1":
                                                if (_Global.DebugCiclo)
                                                    _LOG.addLog("Modo lavoro: Fine taglio in modo di lavoro IMMEDIATO");

                                                break;
                                            //*** *** MODO "PROGRAMMATO" VERO: Aggiornamento dati job            *** ***//
                                            case "2":
                                                if (_Global.DebugCiclo)
                                                    _LOG.addLog("Modo lavoro: Fine taglio in modo di lavoro PROGRAMMATO");
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.QUEUE_UPDATEREMOVE);
                                                break;
                                            //*** *** MODO "PROGRAMMATO REMOTO" CON LASTRA JM                     *** ***//
                                            case "4":
                                                // Remote mode removes the finished queue entry here
                                                // only when bit 3 (0x0008) of OpzioniJM is clear.
                                                // With the bit set, removal waits for
                                                // RtxWin_Finetaglio_NuovaOpt. OpzioniJM "5" removes
                                                // here and "12" defers.
                                                if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4")
                                                {
                                                    int virbit = int.Parse(_Global.OpzioniJM);
                                                    if ((virbit & 0x0008) == 0)
                                                    {
                                                        if (_Global.DebugCiclo)
                                                            _LOG.addLog("Modo lavoro: Fine taglio in modo di lavoro PROGRAMMATO REMOTO");
                                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.QUEUE_UPDATEREMOVE);
                                                        if (_Global.DebugCiclo)
                                                            _LOG.addLog("Modo lavoro: Ricerca nuovo ottimiz. a fine taglio per PROGRAMMATO REMOTO");
                                                        //*** Fine Step 2.Programmato a fine Taglio ***
                                                    }
                                                }
                                                break;

                                        }//*** END Switch ***

                                    }
                                    else
                                    {
                                        // Dual line applies the same WorkModeMachine test as at
                                        // cycle stop (OutModoLinea "1", bit 0 clear, bit 1 set).
                                        // When it passes, the cut diagram is reworked from
                                        // DualLine.EstraeAssiTronc and DualLine.MaskCDM is stored
                                        // as MaskCutDiagManip. tkCornerSet is then queued.
                                        int dlm=int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
                                        if(UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1"  && (dlm& 1) == 0 && (dlm & 2) != 0)
                                        {
                                            ApplyCutDiagramManipulation(this,DualLine.EstraeAssiTronc());                            
                                            // The value is written through ref into
                                            // _Global.CFGParameters, so later parameter reads in
                                            // this same pass already see the new mask.
                                            UTILITY.SetValueToHashParameters("MaskCutDiagManip", DualLine.MaskCDM, ref _Global.CFGParameters);
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.tkCornerSet);


                                            if (_Global.DebugCiclo)
                                            {
                                            _LOG.addLog("DualLine Info - 9.Ri-Ruotato, a Fine Taglio,i tagli  richiesti in config.(maskRielabCuttingScheme)= " + UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                                            _LOG.addLogExtra("DualLine Info - 9.Ri-Ruotato, a Fine Taglio,i tagli  richiesti in config.(maskRielabCuttingScheme)= " + UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                                            }
                                           
                                        }
                                        // When CambiaQuad returns true, the painting view is
                                        // refreshed and tkCornerSet is queued. A single block end
                                        // can therefore queue tkCornerSet twice.
                                        if (DualLine.CambiaQuad())
                                        {    _Global.paintDll.SetVisualizzazione(); 
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.tkCornerSet);
                                        }
                                        // In dual line, this mode switch only logs. Job-queue
                                        // updates are driven by the TroncModeTx bits further down
                                        // instead.
                                        switch (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters))
                                        {

                                            //*** *** MODO "IMMEDIATO" VERO: Aggiornamento dati job                     *** ***//
                                            case "1":

                                            if (_Global.DebugCiclo)                                                
						                    _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro IMMEDIATO");
                                            break;
                                            //*** *** MODO "PROGRAMMATO" VERO: Aggiornamento dati job                   *** ***//
                                            case "2":

                                            if (_Global.DebugCiclo)
							                _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO");
                                            //*** *** MODO "PROGRAMMATO REMOTO" CON LASTRA JM                          *** ***//
                                            break;
                                            case "4":

						                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4" && _Global.DebugCiclo)
                                            _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO REMOTO");
                                            //*** Fine Step 2.Programmato a fine Taglio ***
						                    break;
                                        }//*** END Switch ***
                                        // With special cycle "0" at block end, bit 1 of
                                        // TroncModeTx queues sendStopMacc. Bit 0 queues the
                                        // job-queue removal in modes "2" and "4". TroncModeTx "3"
                                        // does both; "1" only updates the queue.
                                        if (_Global.DualLineSpecialCycle == "0")
                                        {
                                            if ((int.Parse(_Global.TroncModeTx) & 2) != 0)
                                            {
                                                if (_Global.DebugCiclo)
                                                    _LOG.addLog("DualLine Info: TX a Fine Taglio");
                                                _LOG.addLogExtra("DualLine Info: TX a Fine Taglio");
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendStopMacc);
                                            }

                                            if ((int.Parse(_Global.TroncModeTx) & 1) != 0)
                                            {
                                                if (_Global.DebugCiclo)
                                                    _LOG.addLog("DualLine Info: Visualizza eventuale blocco successivo");
                                                _LOG.addLogExtra("DualLine Info: Visualizza eventuale blocco successivo");
                                                if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2" ||
                                                UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4")
                                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.QUEUE_UPDATEREMOVE);
                                            }
                                        }
                                        else if (_Global.DualLineSpecialCycle == "1")
                                        {
                                            // Special cycle "1" reacts only to bit 1 and never
                                            // updates the job queue here. Special cycle values
                                            // other than "0" and "1" do nothing in this part.
                                            if ((int.Parse(_Global.TroncModeTx) & 2) != 0)
                                            {
                                                if (_Global.DebugCiclo)
                                                    _LOG.addLog("DualLine Info: Attende eventuale blocco successivo)");
                                                _LOG.addLogExtra("DualLine Info: Attende eventuale blocco successivo)");
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendStopMacc);
                                            }
                                        }
                                    }
                                    // Any AutoArchiveMode above zero queues automatic archiving at
                                    // every block end, whether or not dual line is on.
                                    if (UTILITY.ConvertiInInt32(UTILITY.GetValueFromHashParameter("AutoArchiveMode", _Global.CFGParameters)) > 0)
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.AutoArchive);
                                    // Bit 1 of CutViewerMode draws the finished cuts at each block
                                    // end, and bit 2 does so on
                                    // RtxWin_Finetaglio_ArchiviaNuovoOpt. CutViewerMode 6 draws in
                                    // both places.
                                    if ((_Global.CutViewerMode&2)!=0) { _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.DrawSheet_CutsDone); }
                                    /*  *** Tronc. automatico PLC -- inicio ***  */
                                    if (_Global.TroncAutomPLC && (int.Parse(_Global.TroncModeTx) & 2) != 0)
                                    {
                                        // This is the block-end counterpart of the bit 0 send at
                                        // cycle stop. currBlock is again narrowed to short.
                                        DualLine.CopiaFileScambioAVsx((short)_Global.currBlock);
                                        if (_Global.DebugCiclo)
                                            _LOG.addLog("Breakout Info: invio dati in modo Tronc. autom. a fine taglio");
                                        _LOG.addLogExtra("Breakout Info: invio dati in modo Tronc. autom. a fine taglio");
                                     }
                                    /*   *** Fine Tronciatura Automatica ***   */
                                    if (_Global.OPCScambioDati)
                                    {
                                        // This queues the blade-move notice and stops the
                                        // stopwatch started at cycle stop. The cast to Int32
                                        // happens before the division, so 12345 ms gives 1234 cs
                                        // and the remainder is dropped.
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendBladeMoveFromPLC);//"TX" indirizzo su PLC
                                        stopWatch.Stop();
                                        _Global.PLCTempoCiclo = (Int32)stopWatch.ElapsedMilliseconds / 10; //in cs
                                        if (_Global.DebugCiclo)
                                            _LOG.addLog("Tempo Ciclo per PLC G.I. : " + _Global.PLCTempoCiclo + " cs");
                                        _LOG.addLogExtra("Tempo Ciclo per PLC G.I. : " + _Global.PLCTempoCiclo + " cs");
                                        // State 1 replaces the 3 set at cycle stop, and then the
                                        // state goes to the PLC.
                                        _Global.PLCStatoSistemaTaglio = 1;
                                        InviaStatoaPLC();
                                    }
                                    else
                                    {
                                        // Without OPC, the end of cut is signalled through
                                        // OUT_FINE_TAGLIO with a setOutput request to RTX.
                                        // PLCGIconfig 3 also queues GestioneFTPOut and uses output
                                        // value 1. Every other configuration uses value 3, and
                                        // both use a duration of 100.
                                        if (_Global.PLCGIconfig == 3)
                                        {
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GestioneFTPOut);
                                            _Global.OutputLabel = "OUT_FINE_TAGLIO";
                                            _Global.OutputValue = 1;
                                            _Global.DurationTime = 100;
                                            // setOutput carries only its code, so the three shared
                                            // fields are filled first. The request is handled by
                                            // this same loop on a later pass, after anything
                                            // queued before it.
                                            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.setOutput);
                                        }
                                        else
                                        {
                                            _Global.OutputLabel = "OUT_FINE_TAGLIO";
                                            _Global.OutputValue = 3;
                                            _Global.DurationTime = 100;
                                            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.setOutput);
                                        }
                                    }

                                    /* *** Controllo Tempo di Rodaggio *** */
                                    if (_Global.TestCiclo && _Global.RodaggioTempSelez)
                                    {
                                        // The run-in limit is checked only at block ends. The stop
                                        // is queued at the first block end at least
                                        // RodaggioTempOre hours after RodaggioTempInizio. With a
                                        // limit of 8 and a start at 10:00, a block ending at 18:05
                                        // queues sendStopper.
                                        TimeSpan diffMin;
                                        diffMin = DateTime.Now.Subtract(_Global.RodaggioTempInizio);
                                        // TotalHours counts the whole span, days included: a
                                        // span of 1 day and 2 hours gives 26.
                                        if (diffMin.TotalHours >= _Global.RodaggioTempOre)
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendStopper);
                                    }
                                    /* *** Fine Controllo Rodaggio *** */
                                    /* *** Se carico da COCP apro GUI di info *** */
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        // Only TipoCaricoDaCoCP "2" sessions with SMRemoto set get
                                        // EndCiclo here.
                                        if(_Global.SMRemoto)
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.EndCiclo);
                                    }
                                    if(_Global.AbilitaStatoDat)
                                    {
                                        // Cutting data is always saved without dual line. With
                                        // dual line, it is saved only with special cycle "0" and
                                        // OutModoLinea not "1".
                                        if(!_Global.DualLine || (_Global.DualLine && _Global.DualLineSpecialCycle == "0" && UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) != "1"))    
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SaveCuttingData);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_Finetaglio_ArchiviaNuovoOpt:
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // This case reacts only to bit 2 of CutViewerMode; the
                                    // block-end case handles bit 1.
                                    if ((_Global.CutViewerMode&4)!=0){_Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.DrawSheet_CutsDone);}
                                    break;
                                case RtxWinCod.RtxWin_Finetaglio_NuovaOpt:
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // This is the counterpart of the block-end check. In remote
                                    // mode with bit 3 of OpzioniJM set, the queue entry is removed
                                    // here instead. The debug line is logged whatever the bit is.
                                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4")
                                    {
                                        int virbit = int.Parse(_Global.OpzioniJM);
                                        if ((virbit & 0x0008) != 0)
                                        {
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.QUEUE_UPDATEREMOVE);
                                        }
                                        if (_Global.DebugCiclo)
                                        _LOG.addLog("Modo lavoro: Ricerca nuovo ottimiz. dopo lastra caricata per PROGRAMMATO REMOTO");

                                    }
                                    break;
                                /********************************/
                                /*****   CONFIGURATION CASES *****/
                                /********************************/
                                case RtxWinCod.RtxWin_Conf_UtensPos: // DualPunch        Posizioni puntatori Destra e Sinistra
                                    // The new tool positions simply replace _Global.PosUtens;
                                    // nothing else reacts here.
                                    IntPtr v7Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.PosUtens));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v7Ptr, Marshal.SizeOf(_Global.PosUtens));
                                    msgLetto = true;
                                    _Global.PosUtens = (RtxWinUtensPosT)Marshal.PtrToStructure(v7Ptr, typeof(RtxWinUtensPosT));
                                    Marshal.FreeCoTaskMem(v7Ptr);
                                    break;
                                case RtxWinCod.RtxWin_Timers: // All		   Tempi di trascorrenza
                                    IntPtr v8Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.TimersState));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v8Ptr, Marshal.SizeOf(_Global.TimersState));
                                    msgLetto = true;
                                    _Global.TimersState = (RtxWinTimersT)Marshal.PtrToStructure(v8Ptr, typeof(RtxWinTimersT));
                                    Marshal.FreeCoTaskMem(v8Ptr);
                                    break;
                                case RtxWinCod.RtxWin_CodMsg: // All		   Messaggi
                                    IntPtr v9Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MsgCod));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v9Ptr, Marshal.SizeOf(_Global.MsgCod));
                                    msgLetto = true;
                                    _Global.MsgCod = (RtxWinMsgCodT)Marshal.PtrToStructure(v9Ptr, typeof(RtxWinMsgCodT));
                                    Marshal.FreeCoTaskMem(v9Ptr);
                                    // The numeric code is logged as text. The GUI is told to show
                                    // it only with TipoCaricoDaCoCP "2".
                                    _LOG.addLog(_Global.MsgCod.Codice.ToString(), true);
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        // TipoMsgErr records which message field is newest before
                                        // showMsg is queued: 1 for this coded case, 2 for coded
                                        // double, 3 for coded int and 4 for coded string.
                                        _Global.TipoMsgErr = 1;
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.showMsg);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_CodMsgDouble: // All		   Messaggi con valore double
                                    IntPtr v13Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MsgCodDoubleT));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v13Ptr, Marshal.SizeOf(_Global.MsgCodDoubleT));
                                    msgLetto = true;
                                    _Global.MsgCodDoubleT = (RtxWinMsgCodDoubleT)Marshal.PtrToStructure(v13Ptr, typeof(RtxWinMsgCodDoubleT));
                                    Marshal.FreeCoTaskMem(v13Ptr);
                                    // Codes 47, 48, 89 and 90 are treated as lengths. The value is
                                    // rounded to 2 decimals, converted from millimetres to the
                                    // TIPO_VIS unit and logged with that unit's label. Other codes
                                    // log only the rounded number, so 12.3456 is logged as 12.35.
                                    if (_Global.MsgCodDoubleT.Codice == 47 || _Global.MsgCodDoubleT.Codice == 48 || _Global.MsgCodDoubleT.Codice == 89 || _Global.MsgCodDoubleT.Codice == 90)
                                        _LOG.addLogStr(new string[] {
                                        _Global.MsgCodDoubleT.Codice.ToString(),
                                        " " + UTILITY.ConvDaMM((MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),Math.Round(_Global.MsgCodDoubleT.Value,2)) + " " + UTILITY.VisUM((MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))
                                    }, true);
                                    else
                                        _LOG.addLogStr(new string[] {
                                        _Global.MsgCodDoubleT.Codice.ToString(),
                                        Math.Round(_Global.MsgCodDoubleT.Value,2).ToString()
                                    }, true);
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        _Global.TipoMsgErr = 2;
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.showMsg);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_CodMsgInt: // All		   Messaggi con valore intero
                                    IntPtr v11Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MsgCodInt));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v11Ptr, Marshal.SizeOf(_Global.MsgCodInt));
                                    msgLetto = true;
                                    _Global.MsgCodInt = (RtxWinMsgCodIntT)Marshal.PtrToStructure(v11Ptr, typeof(RtxWinMsgCodIntT));
                                    Marshal.FreeCoTaskMem(v11Ptr);
                                    _LOG.addLogStr(new string[] {
                                        _Global.MsgCodInt.Codice.ToString(),
                                        _Global.MsgCodInt.Value.ToString()
                                }, true);
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        _Global.TipoMsgErr = 3;
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.showMsg);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_CodMsgStr: // All		   Messaggi con valore string
                                    IntPtr v10Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MsgCodStr));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v10Ptr, Marshal.SizeOf(_Global.MsgCodStr));
                                    msgLetto = true;
                                    _Global.MsgCodStr = (RtxWinMsgCodStrT)Marshal.PtrToStructure(v10Ptr, typeof(RtxWinMsgCodStrT));
                                    Marshal.FreeCoTaskMem(v10Ptr);
                                    _LOG.addLogStr(new string[] {
                                        _Global.MsgCodStr.Codice.ToString(),
                                        _Global.MsgCodStr.Stringa
                                }, true);
                                    if (_Global.TipoCaricoDaCoCP == "2")
                                    {
                                        _Global.TipoMsgErr = 4;
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.showMsg);
                                    }
                                    break;
                                case RtxWinCod.RtxWin_Messaggio: // All		   Messaggi senza codice
                                    IntPtr v14Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MsgStr));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v14Ptr, Marshal.SizeOf(_Global.MsgStr));
                                    msgLetto = true;
                                    _Global.MsgStr = (RtxWinMsgStrT)Marshal.PtrToStructure(v14Ptr, typeof(RtxWinMsgStrT));
                                    Marshal.FreeCoTaskMem(v14Ptr);
                                    if (!standAlone)
                                        _LOG.addLog(_Global.MsgStr.Messaggio, false);
                                    break;
                                case RtxWinCod.RtxWin_Conf_DacAdcInit: // All		   Valori iniziali di tensione DAC e ADC (CLAMP)
                                    IntPtr v2Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DacAdcInitVal));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v2Ptr, Marshal.SizeOf(_Global.DacAdcInitVal));
                                    msgLetto = true;
                                    _Global.DacAdcInitVal = (RtxWinDacAdcInitValT)Marshal.PtrToStructure(v2Ptr, typeof(RtxWinDacAdcInitValT));
                                    Marshal.FreeCoTaskMem(v2Ptr);
                                    break;
                                case RtxWinCod.RtxWin_Conf_StatoCnc: // Deprecato
                                    IntPtr v15Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinStatoCnc));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v15Ptr, Marshal.SizeOf(_Global.RtxWinStatoCnc));
                                    msgLetto = true;
                                    _Global.RtxWinStatoCnc = (RtxWinStatoCncT)Marshal.PtrToStructure(v15Ptr, typeof(RtxWinStatoCncT));
                                    Marshal.FreeCoTaskMem(v15Ptr);
                                    // Machine status reaches the bottom bar and the info icon only
                                    // while _Lavorazione is null. The OPC change reporting is
                                    // nested inside the same test, so nothing is reported while
                                    // _Lavorazione is set.
                                    if (_Lavorazione == null)
                                    {
                                        _BOTTOM_BAR.refreshStatoMacchina(_Global.RtxWinStatoCnc.Stato);
                                        _INFO.updateMachStatusIco();
                                        if (_Global.OPCScambioDati && _Global.OPCSrvConnecStatus)
                                        {
                                            // Only changes are reported. AnomOn is compared first,
                                            // and MachineInfo only when AnomOn is unchanged. When
                                            // both change in one message, only AnomOn is stored;
                                            // if MachineInfo still differs on a later message, it
                                            // is stored and reported then.
                                            if (_Global.RtxWinStatoCnc.AnomOn != _Global.OPCErroreMaccPrec)
                                            {
                                                _Global.OPCErroreMaccPrec = _Global.RtxWinStatoCnc.AnomOn;
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendInfoAnomPLC);
                                            }
                                            else if (_Global.RtxWinStatoCnc.MachineInfo != _Global.MachineInfoPrec)
                                            {
                                                _Global.MachineInfoPrec = _Global.RtxWinStatoCnc.MachineInfo;
                                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.sendInfoAnomPLC);
                                            }
                                        }
                                    }
                                    break;
                                case RtxWinCod.RtxWin_Conf_TheBigOneCfg: // All		   Configurazione THE BIG ONE
                                    // This configuration lives in RtxManager.struct_Funz, not in
                                    // _Global. Outside test cycles it is written straight to the
                                    // database between BloccaModificheDB(true) and
                                    // BloccaModificheDB(false). During a test, only a log line is
                                    // written.
                                    IntPtr v16Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(RtxManager.struct_Funz.TheBigOneCfg));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v16Ptr, Marshal.SizeOf(RtxManager.struct_Funz.TheBigOneCfg));
                                    msgLetto = true;
                                    RtxManager.struct_Funz.TheBigOneCfg = (TheBigOneCfgT)Marshal.PtrToStructure(v16Ptr, typeof(TheBigOneCfgT));
                                    Marshal.FreeCoTaskMem(v16Ptr);
                                    if (!_Global.TestCiclo)
                                    {
                                        BloccaModificheDB(true);
                                        RtxManager.FromRtxCfgCfg(_Global.CFGParameters); //Aggiornamento diretto DB
                                        BloccaModificheDB(false);
                                    }
                                    else
                                        _LOG.addLog("Test Info: Aggiornamento DB annullato durante Test Hardware");
                                    break;
                                case RtxWinCod.RtxWin_Conf_FasiTask: // All		   Configurazione FASI TASK
                                    IntPtr v17Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinFasiTask));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v17Ptr, Marshal.SizeOf(_Global.RtxWinFasiTask));
                                    msgLetto = true;
                                    _Global.RtxWinFasiTask = (RtxWinFasiTaskT)Marshal.PtrToStructure(v17Ptr, typeof(RtxWinFasiTaskT));
                                    Marshal.FreeCoTaskMem(v17Ptr);
                                    break;
                                case RtxWinCod.RtxWin_Conf_RtxTaskTraceFiles: // All		   File e posizione per il task di trace
                                    IntPtr v18Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinTaskTraceFiles));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v18Ptr, Marshal.SizeOf(_Global.RtxWinTaskTraceFiles));
                                    msgLetto = true;
                                    _Global.RtxWinTaskTraceFiles = (RtxWinTaskTraceFilesT)Marshal.PtrToStructure(v18Ptr, typeof(RtxWinTaskTraceFilesT));
                                    Marshal.FreeCoTaskMem(v18Ptr);
                                    // During a full backup, the trace-files reply is followed at
                                    // once by a taskMoveRequest_f request to RTX. Otherwise
                                    // TaskTraceFilesReady is raised for other code to pick up.
                                    if (_Global.FullBackupInCorso)
                                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.taskMoveRequest_f);
                                    else
                                        _Global.TaskTraceFilesReady = true;

                                    break;
                                case RtxWinCod.RtxWin_Conf_RtxMoveFileTrace: // 19							File e posizione per il task di move
                                    IntPtr v19Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinTaskMoveFile));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v19Ptr, Marshal.SizeOf(_Global.RtxWinTaskMoveFile));
                                    msgLetto = true;
                                    _Global.RtxWinTaskMoveFile = (RtxWinTaskMoveFileT)Marshal.PtrToStructure(v19Ptr, typeof(RtxWinTaskMoveFileT));
                                    Marshal.FreeCoTaskMem(v19Ptr);
                                    // During a full backup, this reply is passed to the GUI queue
                                    // as taskMoveRequest_f. Otherwise TaskMoveFilesReady is
                                    // raised.
                                    if (_Global.FullBackupInCorso)
                                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.taskMoveRequest_f);
                                    else
                                        _Global.TaskMoveFilesReady = true;
                                    break;

                                case RtxWinCod.RtxWin_Conf_DatiAsse: // All		   Dati relativi all'asse
                                    IntPtr v20Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinAxisData));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v20Ptr, Marshal.SizeOf(_Global.RtxWinAxisData));
                                    msgLetto = true;
                                    _Global.RtxWinAxisData = (RtxWinAxisDataT)Marshal.PtrToStructure(v20Ptr, typeof(RtxWinAxisDataT));
                                    Marshal.FreeCoTaskMem(v20Ptr);
                                    break;
                                case RtxWinCod.RtxWin_redrawshapescanner: /* Shape Scanner */
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // The message has no payload; only a shape redraw is queued
                                    // for the GUI.
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.Shapecheck);
                                    break;
                                case RtxWinCod.RtxWin_Conf_ShapeScanPos:
                                    // The scanner position is stored and nothing else happens.
                                    IntPtr v21Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.ShapeScanPos));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v21Ptr, Marshal.SizeOf(_Global.ShapeScanPos));
                                    msgLetto = true;
                                    _Global.ShapeScanPos = (RtxWinShapeScanPosT)Marshal.PtrToStructure(v21Ptr, typeof(RtxWinShapeScanPosT));
                                    Marshal.FreeCoTaskMem(v21Ptr);
                                    // PEr ora non facciamo nulla
                                    break;
                                case RtxWinCod.RtxWin_Conf_Encoders: /* Encoder */
                                    IntPtr v4Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.EncoderInitVal));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v4Ptr, Marshal.SizeOf(_Global.EncoderInitVal));
                                    msgLetto = true;
                                    _Global.EncoderInitVal = (RtxWinEncoderInitValT)Marshal.PtrToStructure(v4Ptr, typeof(RtxWinEncoderInitValT));
                                    Marshal.FreeCoTaskMem(v4Ptr);
                                    break;
                                case RtxWinCod.RtxWin_encodervalues:                  /* Invia stato encoder  */
                                    IntPtr v5Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.EncoderState));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(v5Ptr, Marshal.SizeOf(_Global.EncoderState));
                                    msgLetto = true;
                                    _Global.EncoderState = (RtxWinEncoderStateT)Marshal.PtrToStructure(v5Ptr, typeof(RtxWinEncoderStateT));
                                    Marshal.FreeCoTaskMem(v5Ptr);
                                    break;
                                case RtxWinCod.RtxWin_LettureSpessore: // 23
                                    // The previous reading is kept. Impulsi, Lettura and
                                    // PosizioneX of slot 0 are copied into slot 1 before slot 0 is
                                    // overwritten, so these steps cannot be reordered. Only those
                                    // three fields move; any other field of slot 1 keeps its old
                                    // value.
                                    IntPtr e3Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.LastReadThick[0]));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e3Ptr, Marshal.SizeOf(_Global.LastReadThick[0]));
                                    msgLetto = true;
                                    _Global.LastReadThick[1].Impulsi = _Global.LastReadThick[0].Impulsi;
                                    _Global.LastReadThick[1].Lettura = _Global.LastReadThick[0].Lettura;
                                    _Global.LastReadThick[1].PosizioneX = _Global.LastReadThick[0].PosizioneX;
                                    _Global.LastReadThick[0] = (RtxWinLastReadT)Marshal.PtrToStructure(e3Ptr, typeof(RtxWinLastReadT));
                                    Marshal.FreeCoTaskMem(e3Ptr);
                                    break;

                                case RtxWinCod.RtxWin_LettureSpessoreAutomatiche: //35
                                    IntPtr e4Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.AutomaticReadThick));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e4Ptr, Marshal.SizeOf(_Global.AutomaticReadThick));
                                    msgLetto = true;
                                    _Global.AutomaticReadThick = (RtxWinLastReadT)Marshal.PtrToStructure(e4Ptr, typeof(RtxWinLastReadT));
                                    Marshal.FreeCoTaskMem(e4Ptr);
                                    // An automatic reading is applied unless MaterialAct is "2".
                                    // PLCGIconfig 3 rounds to whole units with Math.Round, where
                                    // 12.5 gives 12 and 13.5 gives 14. Other configurations round
                                    // half up to a tenth before thickAssignParThick: 12.36 becomes
                                    // 124.1, then 124, then 12.4.
                                    if (UTILITY.GetValueFromHashParameter("MaterialAct", _Global.CFGParameters) != "2")
                                    {
                                        double ThickE;
                                        int tstfg;
                                        if (_Global.PLCGIconfig == 3)
                                            ThickE = Math.Round(_Global.AutomaticReadThick.Lettura);
                                        else
                                        {
                                            tstfg = (int)((_Global.AutomaticReadThick.Lettura) * 10 + .5);
                                            ThickE = thickAssignParThick((double)tstfg / 10);
                                            
                                        }
                                        _Global.datiT.d_Thick = ThickE;
                                        // This reads the selected head type for the active
                                        // configuration. An empty or missing value is treated as
                                        // "0".
                                        string TipoTest = _Global.myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='TipoTestina' AND BCMSCONFIG = " + _Global.ConfigurazioneScelta, "BCMSVALUE");
                                        if (String.IsNullOrEmpty(TipoTest)) TipoTest = "0";
                                        var tDiscMetTesta = UTILITY.GetValueFromHashParameter("TipoDiscesaTestina", _Global.CFGParameters);

                                        // The calibration name is "A" plus the thickness as text
                                        // in the current culture. 12 gives A12, and 12.3 gives
                                        // A12.3, or A12,3 where the decimal separator is a comma.
                                        // Quotes in the head type are doubled so the SQL literal
                                        // stays intact.
                                        DataTableReader calibT = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK WHERE THICKNOME = 'A" + ThickE
                                            + "' AND THICKTESTINA = '" + TipoTest.Replace("'", "''")
                                            + "' ORDER BY THICKNOME").CreateDataReader();
                                        #region *    Aggiorna parametri di calibrazione automatica   *
                                        // Only the first matching row is used. Its values
                                        // overwrite the pressure, speed and descent parameters
                                        // through refreshHTandDBValue. TipoDiscesaTestina "0" sets
                                        // presAppr from ThickPresAppr, and any other value sets
                                        // presInizDisc from Thickcuttool.
                                        if (calibT.HasRows)
                                        {
                                            calibT.Read();
                                            {
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "presMaxRett", Convert.ToDouble(calibT["ThickMaxRett"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "presMinRett", Convert.ToDouble(calibT["ThickMinRett"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "presMaxSag", Convert.ToDouble(calibT["ThickMaxSag"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "presMinSag", Convert.ToDouble(calibT["ThickMinSag"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "velocSogliaPress", Convert.ToInt32(calibT["ThickVelSoglia"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "ridVel", Convert.ToInt32(calibT["ThickVelRett"]));
                                                _Global.refreshHTandDBValue("InterpolatoreTaglio", "ridVelSag", Convert.ToInt32(calibT["ThickVelSag"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "tDiscTest", Convert.ToInt32(calibT["ThickTDiscTest"]));
                                                if (tDiscMetTesta == "0")
                                                    _Global.refreshHTandDBValue("TheBigOneCfg", "presAppr", Convert.ToDouble(calibT["ThickPresAppr"]));
                                                else
                                                    _Global.refreshHTandDBValue("TheBigOneCfg", "presInizDisc", Convert.ToDouble(calibT["Thickcuttool"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "incrPresTaglio", Convert.ToDouble(calibT["ThickIncrPresTaglio"]));
                                                _Global.refreshHTandDBValue("TheBigOneCfg", "lastThickName", calibT["ThickNome"].ToString());
                                                _LOG.addLog(calibT["ThickNote"].ToString());
                                                // TheBigOne is queued before cambiaPressione_On.
                                                // This loop sends them on later passes in that
                                                // order, so RTX receives the updated parameters
                                                // before the pressure change.
                                                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.TheBigOne);
                                                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.cambiaPressione_On);
                                            }
                                        }
                                        else
                                        {
                                            // When no row matches this thickness and head, the
                                            // missing-calibration text is logged with the
                                            // thickness and cambiaPressione_Off is queued. No
                                            // parameters change.
                                            _LOG.addLog(_Global.EstraiMsgDaDB(MESSAGE_ID.no_taratura.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " : " + ThickE.ToString());
                                            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.cambiaPressione_Off);
                                        }
                                        #endregion
                                        calibT.Close();
                            }
                                    break;

                                case RtxWinCod.RtxWin_canDataTask: //24                // *  New Task per ricezione dati da Bus CAN  * //
                                    IntPtr e5Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinSheetMeasures));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e5Ptr, Marshal.SizeOf(_Global.RtxWinSheetMeasures));
                                    msgLetto = true;
                                    _Global.RtxWinSheetMeasures = (RtxWinSheetMeasuresT)Marshal.PtrToStructure(e5Ptr, typeof(RtxWinSheetMeasuresT));
                                    Marshal.FreeCoTaskMem(e5Ptr);
                                    // The sheet size from the bus is rounded to 2 decimals before
                                    // it reaches the painter. The editor then rechecks the
                                    // optimisation, and tkCornerSet is queued.
                                    _Global.paintDll.SetSheetDimension(Math.Round(_Global.RtxWinSheetMeasures.xPrim, 2),Math.Round(_Global.RtxWinSheetMeasures.yPrim, 2));
                                    _EDITOR.checkOptim();
									_Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.tkCornerSet);
									break;
                                case RtxWinCod.RtxWin_resendSheetDim: //25
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // This sends back the sheet size already held in datiT; the
                                    // message itself carries no payload.
                                    RtxManager.ToRtxSendSheetDim(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim);
                                break;
                                // Production statistics are stored for later use, and no GUI
                                // message is queued.
                                case RtxWinCod.RtxWin_statData: //26                  //*  New task x calcolo statistiche di produzione   *//
                                    IntPtr e6Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinRtxStatData));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e6Ptr, Marshal.SizeOf(_Global.RtxWinRtxStatData));
                                    msgLetto = true;
                                    _Global.RtxWinRtxStatData = (RtxWinRtxStatDataT)Marshal.PtrToStructure(e6Ptr, typeof(RtxWinRtxStatDataT));
                                    Marshal.FreeCoTaskMem(e6Ptr);
                                break;
                                case RtxWinCod.RtxWin_memoKeepAlive: // 28                                   *  Keep Alive Memorandum      *//
                                    IntPtr e7Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinMemorandum));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e7Ptr, Marshal.SizeOf(_Global.RtxWinMemorandum));
                                    msgLetto = true;
                                    _Global.RtxWinMemorandum = (RtxWinMemorandumT)Marshal.PtrToStructure(e7Ptr, typeof(RtxWinMemorandumT));
                                    Marshal.FreeCoTaskMem(e7Ptr);
                                break;
                                case RtxWinCod.RtxWin_readyOscillo: // 29
                                    IntPtr e8Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinOscilloReady));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e8Ptr, Marshal.SizeOf(_Global.RtxWinOscilloReady));
                                    msgLetto = true;
                                    _Global.RtxWinOscilloReady = (RtxWinOscilloReadyT)Marshal.PtrToStructure(e8Ptr, typeof(RtxWinOscilloReadyT));
                                    Marshal.FreeCoTaskMem(e8Ptr);
                                break;
                                case RtxWinCod.RtxWin_recvRtVersion: // 31                            *  Invio versione dello scheduler   *//
                                    IntPtr e9Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RealtimeVersion));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(e9Ptr, Marshal.SizeOf(_Global.RealtimeVersion));
                                    msgLetto = true;
                                    _Global.RealtimeVersion= (RtxWinRealTimeVersionT)Marshal.PtrToStructure(e9Ptr, typeof(RtxWinRealTimeVersionT));
                                    Marshal.FreeCoTaskMem(e9Ptr);
                                break;
                                case RtxWinCod.RtxWin_CycleEnd: // 33                               *  TaskComanda Ffine ciclo   *//
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    // These two cases set CicloIniziato and CicloFinito as an
                                    // opposite pair, so they never both read true after either
                                    // message.
                                    _Global.CicloIniziato = false;
                                    _Global.CicloFinito = true;
                                break;
                                case RtxWinCod.RtxWin_InfoMovAsse: // 34                                * *  * *  * *  * *//
                                     IntPtr e10Ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinMovAsse));
                                     WinBRtxCanIPC.LeggeMsgRtxWin(e10Ptr, Marshal.SizeOf(_Global.RtxWinMovAsse));
                                     msgLetto = true;
                                     _Global.RtxWinMovAsse = (RtxWinMovAsseT)Marshal.PtrToStructure(e10Ptr, typeof(RtxWinMovAsseT));
                                     Marshal.FreeCoTaskMem(e10Ptr);
                                break;
                                case RtxWinCod.RtxWin_CycleStart: // 32                               *  TaskComanda Inizio ciclo   *//
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     _Global.CicloIniziato = true;
                                     _Global.CicloFinito = false;
                                break;
                                case RtxWinCod.RtxWin_RequestConf: // 43                              *  crea file RtxConf.dat per task  *//
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     // This request only raises RtxEnded; nothing is written to
                                     // disk here.
                                     RtxEnded = true;
                                break;
                                case RtxWinCod.RtxWin_Conf_TheBigOne: // 45
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     // TheBigOne is sent directly on this thread rather than
                                     // queued, so it goes out before any outgoing request still
                                     // waiting in _Global.MessageRTX.
                                     RtxSendTheBigOne();
                                break;
                                case RtxWinCod.RtxWin_Conf_RtxNodesCfg: // 46
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     // The RTX requests for nodes, axes, I/O, cut and grind
                                     // interpolation, statistics and messages are answered
                                     // immediately through RtxManager on this thread.
                                     RtxManager.ToRtxNodesCfg();
                                break;
                                case RtxWinCod.RtxWin_Conf_RtxAxesCfg: // 47
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     RtxManager.ToRtxAxesCfg();
                                break;

                                case RtxWinCod.RtxWin_Conf_RtxIoCfg: // 48
                                     WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                     msgLetto = true;
                                     RtxManager.ToRtxIoCfg();
                                break;

                                case RtxWinCod.RtxWin_Conf_InterpCutPar: // 49
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    RtxManager.ToRtxSendInterpCut();
                                break;
                                case RtxWinCod.RtxWin_Conf_InterpGrindPar: // 50
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    RtxManager.ToRtxSendInterpGrind();
                                break;
                                case RtxWinCod.RtxWin_Conf_RequestStat: // 51
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    RtxManager.ToRtxSendStat();
                                break;
                                case RtxWinCod.RtxWin_Conf_RequestMessages: // 52
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    RtxManager.ToRtxSendMessages();
                                break;
                                case RtxWinCod.RtxWin_Conf_UPS_Status: // 53
                                    IntPtr eaPtrUPS = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.MessaggiUPS));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrUPS, Marshal.SizeOf(_Global.MessaggiUPS));
                                    msgLetto = true;
                                    _Global.MessaggiUPS = (RtxWinUPSStatusT)Marshal.PtrToStructure(eaPtrUPS, typeof(RtxWinUPSStatusT));
                                    Marshal.FreeCoTaskMem(eaPtrUPS);
                                    _Global.Message.Add(MESSAGE_TO_GUI.sendUPSmess);
                                    // MainPowerDown 0 calls MainPowerStatusReq(false). Any nonzero
                                    // value, not only 1, calls it with true, after sendUPSmess has
                                    // been queued.
                                    if (_Global.MessaggiUPS.MainPowerDown == 0)
                                        _Global.MainPowerStatusReq(false);
                                    else
                                        _Global.MainPowerStatusReq(true);
                                    break;
                                case RtxWinCod.RtxWin_Conf_SimulCycleResults:  //54
                                    IntPtr eaPtrSimul = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RisultatiSimulazione));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrSimul, Marshal.SizeOf(_Global.RisultatiSimulazione));
                                    msgLetto = true;
                                    _Global.RisultatiSimulazione = (RtxWinSimulCycleResultsT)Marshal.PtrToStructure(eaPtrSimul, typeof(RtxWinSimulCycleResultsT));
                                    Marshal.FreeCoTaskMem(eaPtrSimul);
                                    // The simulation results are stored first, so the GUI finds
                                    // them in place when it handles graphSimulCycle.
                                    _Global.Message.Add(MESSAGE_TO_GUI.graphSimulCycle);
                                    break;
                                case RtxWinCod.RtxWin_Conf_InfoEtherCatBus: //55 
                                    IntPtr eaPtrBusEtn = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DatiBusEtn));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrBusEtn, Marshal.SizeOf(_Global.DatiBusEtn));
                                    msgLetto = true;
                                    _Global.DatiBusEtn = (RtxWinEtnCardsStatusT)Marshal.PtrToStructure(eaPtrBusEtn, typeof(RtxWinEtnCardsStatusT));
                                    Marshal.FreeCoTaskMem(eaPtrBusEtn);
                                    // The EtherCAT and CANopen bus data are each stored in their
                                    // own field before the matching ready notice is queued.
                                    _Global.Message.Add(MESSAGE_TO_GUI.EtnDataReady);
                                    break;
                                case RtxWinCod.RtxWin_Conf_InfoCanOpenBus: //44 
                                    IntPtr eaPtrBusCanOpen = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DatiBusCanOpen));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrBusCanOpen, Marshal.SizeOf(_Global.DatiBusCanOpen));
                                    msgLetto = true;
                                    _Global.DatiBusCanOpen = (RtxWinCanDiagnoDataT)Marshal.PtrToStructure(eaPtrBusCanOpen, typeof(RtxWinCanDiagnoDataT));
                                    Marshal.FreeCoTaskMem(eaPtrBusCanOpen);
                                    _Global.Message.Add(MESSAGE_TO_GUI.CanOpenDataReady);
                                    break;

                                case RtxWinCod.RtxWin_RtxPointOffset:
                                    IntPtr eaPtrPointOffset = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.ThickPointsOffset));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrPointOffset, Marshal.SizeOf(_Global.ThickPointsOffset));
                                    msgLetto = true;
                                    _Global.ThickPointsOffset = (RtxWinRtxThickPointsT)Marshal.PtrToStructure(eaPtrPointOffset, typeof(RtxWinRtxThickPointsT));
                                    Marshal.FreeCoTaskMem(eaPtrPointOffset);
                                    // The auto-scan point offsets are stored before
                                    // autoreadspmessage is queued for the GUI.
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.autoreadspmessage);
                                    break; // RtxWinCod.RtxWin_RtxPointOffset task autoscansione
                                case RtxWinCod.RtxWin_Conf_TeaticReady: 
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.TeaticReady);
                                    break;

                                case RtxWinCod.RtxWin_DualPosUdcT: // 58 
                                    IntPtr eaPtrDualLinePosEndSheet = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DualLinePosEndSheet));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrDualLinePosEndSheet, Marshal.SizeOf(_Global.DualLinePosEndSheet));
                                    msgLetto = true;
                                    _Global.DualLinePosEndSheet = (RtxWinPosEndSheetT)Marshal.PtrToStructure(eaPtrDualLinePosEndSheet, typeof(RtxWinPosEndSheetT));
                                    Marshal.FreeCoTaskMem(eaPtrDualLinePosEndSheet);
                                    // The end-of-sheet position is stored before the dual-line
                                    // data exchange is queued.
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.DualLineScambiodati);
                                    break;

                                case RtxWinCod.RtxWin_Conf_AutoTarData: //59=0x3B   *WinCod* Salva Dati ricevuti a run-time dal db telegam
                                    IntPtr eaPtrRun_Time_Param = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.DatiDaAzionamento));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrRun_Time_Param, Marshal.SizeOf(_Global.DatiDaAzionamento));
                                    msgLetto = true;
                                    _Global.DatiDaAzionamento = (RtxWinPanasAutoTuningDataT)Marshal.PtrToStructure(eaPtrRun_Time_Param, typeof(RtxWinPanasAutoTuningDataT));
                                    Marshal.FreeCoTaskMem(eaPtrRun_Time_Param);
                                    // The drive's auto-tuning data is stored, and
                                    // PanasAutoTuningDataReady is called at once on this loop's
                                    // thread.
                                    _Global.PanasAutoTuningDataReady();
                                    break;
                                case RtxWinCod.RtxWin_Conf_DBDrive_Send: //60=0x3C  *WinCmd* Aggiorna DB Telegam da Asse a File su Win
                                    IntPtr eaPtrCmdVal4AxAdcPerformanceControl = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.ParamxAutotaratura));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrCmdVal4AxAdcPerformanceControl, Marshal.SizeOf(_Global.ParamxAutotaratura));
                                    msgLetto = true;
                                    _Global.ParamxAutotaratura = (RtxWinRtxPanasDataT)Marshal.PtrToStructure(eaPtrCmdVal4AxAdcPerformanceControl, typeof(RtxWinRtxPanasDataT));
                                    Marshal.FreeCoTaskMem(eaPtrCmdVal4AxAdcPerformanceControl);
                                    // The Send and Recv cases write the same ParamxAutotaratura
                                    // field. They differ only in the flag given to
                                    // PanasSerialCmdReq: true here, false in the Recv case.
                                    _Global.PanasSerialCmdReq(true);
                                    break;
                                case RtxWinCod.RtxWin_Conf_DBDrive_Recv: //61=0x3D   *WinCod* Aggiorna DB Telegam da File Win a Asse
                                    IntPtr eaPtrAutoTuningDataFromfile4Upload = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.ParamxAutotaratura));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrAutoTuningDataFromfile4Upload, Marshal.SizeOf(_Global.ParamxAutotaratura));
                                    msgLetto = true;
                                    _Global.ParamxAutotaratura = (RtxWinRtxPanasDataT)Marshal.PtrToStructure(eaPtrAutoTuningDataFromfile4Upload, typeof(RtxWinRtxPanasDataT));
                                    Marshal.FreeCoTaskMem(eaPtrAutoTuningDataFromfile4Upload);
                                    _Global.PanasSerialCmdReq(false);
                                    break;

                                case RtxWinCod.RtxWin_Conf_PlcPrgInfo:// 62
                                    IntPtr eaPtrPlcPrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinPlcInfoData));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrPlcPrg, Marshal.SizeOf(_Global.RtxWinPlcInfoData));
                                    msgLetto = true;
                                    _Global.RtxWinPlcInfoData = (RtxWinPlcInfoDataT)Marshal.PtrToStructure(eaPtrPlcPrg, typeof(RtxWinPlcInfoDataT));
                                    Marshal.FreeCoTaskMem(eaPtrPlcPrg);
                                    // PlcPrgInfo is called before DescrizJobGI is read from
                                    // jobStatus, and the description is stored upper-cased in
                                    // desGI.
                                    _Global.PlcPrgInfo(_Global.RtxWinPlcInfoData);
                                    _Global.desGI = MachineInterface.InterfacciaMacchinaBase.jobStatus["DescrizJobGI"].ToString().ToUpper();
                                    break;
                                case RtxWinCod.RtxWin_Conf_OPCDatiPronti:// 63    messaggio che i "dati letti da PLC GI sono pronti e letti"
                                    IntPtr eaPtrOpcDatiPronti = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.OPCDatiPronti));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrOpcDatiPronti, Marshal.SizeOf(_Global.OPCDatiPronti));
                                    msgLetto = true;
                                    _Global.OPCDatiPronti = (RtxWinOpcDataReadyStatusT)Marshal.PtrToStructure(eaPtrOpcDatiPronti, typeof(RtxWinOpcDataReadyStatusT));
                                    Marshal.FreeCoTaskMem(eaPtrOpcDatiPronti);
                                    // With a read timer in use, nothing is queued. Otherwise
                                    // status 1 queues the real reset, and any other status sets
                                    // LogUnif and queues the virtual one.
                                    if (!_Global.OPCUsaTimerLettura)
                                    {
                                        if (_Global.OPCDatiPronti.status == 1)
                                            //0->indicazione per reset out OPC_DATA_READ ,1-> indicazione di messaggio di dati pronti gi
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ResetOpcLetto);
                                        else
                                        {
                                            _Global.LogUnif = "Reset output OPC_DATA_READ to PLC (Virtually) ";
                                            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ResetOpcLettoVirtually);
                                        }
                                    }
                                    break;


                                case RtxWinCod.RtxWin_Conf_ThickForceRead:// 64    
                                    // A forced reading replaces slot 0 without shifting the old
                                    // value into slot 1, unlike the thickness-reading and
                                    // corrected-thickness cases. The GUI is then told a result is
                                    // ready.
                                    IntPtr eaPtrAutomaticReadThick = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.LastReadThick[0]));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrAutomaticReadThick, Marshal.SizeOf(_Global.LastReadThick[0]));
                                    msgLetto = true;
                                    _Global.LastReadThick[0] = (RtxWinLastReadT)Marshal.PtrToStructure(eaPtrAutomaticReadThick, typeof(RtxWinLastReadT));
                                    Marshal.FreeCoTaskMem(eaPtrAutomaticReadThick);
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.AutoReadThickResult);
                                    break;
                                case RtxWinCod.RtxWin_Conf_RtxBinaryData:// 65    
                                    IntPtr eaPtrCodxFileOPTIn = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.CodxFileOPTIn));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrCodxFileOPTIn, Marshal.SizeOf(_Global.CodxFileOPTIn));
                                    msgLetto = true;
                                    _Global.CodxFileOPTIn = (RtxWinRtxBinaryDataT)Marshal.PtrToStructure(eaPtrCodxFileOPTIn, typeof(RtxWinRtxBinaryDataT));
                                    Marshal.FreeCoTaskMem(eaPtrCodxFileOPTIn);
                                    // The binary data is stored first and then the GUI is told the
                                    // file has arrived.
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.FileOptinRecivedFromRTX);
                                    break;
                                case RtxWinCod.RtxWin_Conf_CorrectedThick:// 66   
                                    IntPtr eaPtrGestUltimoSpessore = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.LastReadThick[0]));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrGestUltimoSpessore, Marshal.SizeOf(_Global.LastReadThick[0]));
                                    msgLetto = true;
                                    // This uses the same shift into slot 1 as the
                                    // thickness-reading case, but nothing is queued for the GUI.
                                    _Global.LastReadThick[1].Impulsi = _Global.LastReadThick[0].Impulsi;
                                    _Global.LastReadThick[1].Lettura = _Global.LastReadThick[0].Lettura;
                                    _Global.LastReadThick[1].PosizioneX = _Global.LastReadThick[0].PosizioneX;
                                    _Global.LastReadThick[0] = (RtxWinLastReadT)Marshal.PtrToStructure(eaPtrGestUltimoSpessore, typeof(RtxWinLastReadT));
                                    Marshal.FreeCoTaskMem(eaPtrGestUltimoSpessore);
                                    break;
                                case RtxWinCod.RtxWin_Conf_LineError:// 67   
                                    IntPtr eaPtrLineError = Marshal.AllocCoTaskMem(Marshal.SizeOf(_Global.RtxWinLineError));
                                    WinBRtxCanIPC.LeggeMsgRtxWin(eaPtrLineError, Marshal.SizeOf(_Global.RtxWinLineError));
                                    msgLetto = true;
                                    _Global.RtxWinLineError = (RtxWinLineErrorT)Marshal.PtrToStructure(eaPtrLineError, typeof(RtxWinLineErrorT));
                                    Marshal.FreeCoTaskMem(eaPtrLineError);
                                    // The line error is stored before ErrorLineMessage is queued,
                                    // so the GUI reads the new values.
                                    _Global.Message.Add(MESSAGE_TO_GUI.ErrorLineMessage);
                                break;
                                default:
                                    // An unrecognised code is read with no buffer and dropped, so
                                    // it does not stay at the head of the incoming channel.
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                    msgLetto = true;
                                    break;
                                    #endregion
                            }
                            }
                        catch (Exception ex)
                        {
                                // A failure before the case read its message (msgLetto still
                                // false) reads it with no buffer, so that one bad message does not
                                // block later ones. Once read, the next message is left queued.
                                if (!msgLetto)
                                    WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
                                // This uses the same 150-character cut as the outgoing side, but
                                // is tagged RTX->WIN so the two directions can be told apart in
                                // the log.
                                string errore = ex.ToString();
                                _LOG.addLog("GestioneMessaggiRTX(RTX->WIN) Error: " + errore.Substring(0, Math.Min(150, errore.Length)));
                        }
                    }   // *** END RTX ON ***
                    }// *** END If numMsgRtxWin != 0 ***
                }// *** END If Not StandAlone 20150818 Vari Dual Line ***
			}// *** END While ***
		}// *** End SubRoutine GestioneMessaggiRTX ***
		#endregion
	}
}
