using System;
using System.Threading;
using System.Collections;
using System.Diagnostics;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using MESSAGGI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL;		//DLL_GLOBAL

using BOTTOM_BAR;                       //BOTTOM_BAR
using TOP_BAR;                          //TOP_BAR
using SHEET;                            //SHEET
using EDITOR;                           //EDITOR
using INFO;                             //INFO
using LOG;                              //LOG

using System.Management;

#if USE_CNC_NETLIB
using MachineInterface;
#endif

using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_RTXManager;
using DLL_DBManager;
using DLL_UTILITY;
using PRITENO_SAGOME;

#if USE_PRITENO_API
using Priteno.Interop;
#endif

namespace PELLATRA
{
    public partial class PELLATRA : System.Windows.Forms.Form
    {
        #region funzioni di supporto

        private void ControllaSpessoreLetto()
        {
            int codMsg = 1060;
            string textMsg = _Global.EstraiMsgDaDB(codMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            string sTemp = "";
            if (!_Global.SpessVetroInMM)
            {
                sTemp =
                  DLL_UTILITY.UTILITY.ConvDaMM(
                  (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(
                  DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                  _Global.LastReadThick[0].Lettura);

                textMsg = textMsg + " " + sTemp + " " +
                    DLL_UTILITY.UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)
                    Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
            }
            else
            {
                sTemp = _Global.LastReadThick[0].Lettura.ToString();
                textMsg = textMsg + " " + sTemp + " " + "mm";
            }

            _Global.MacchinaSpentaERiaccesa = false;

            if (MessageBoxZALREVIA.Show(textMsg, MessageBoxZALREVIA.MESSAGEBOX_STATE.onlyOkNo, _Global.CurrentLanguage) == DialogResult.Yes)
                _Global.MessageRTX.Add(MESSAGGI.MESSAGE_TO_RTX.READING_THCK_OK);
            else
            {
                if (!_Global.MacchinaSpentaERiaccesa)
                {
                    if (_LetturaSpex != null) _LetturaSpex.Close();
                    _LetturaSpex = new LetturaSpex(_Global);
                    _LetturaSpex.VisualizzaReset(false); 
                    _LetturaSpex.Focus();
                    _LetturaSpex.ShowDialog();
                    _Global.MessageRTX.Add(MESSAGGI.MESSAGE_TO_RTX.READING_THCK_OK);                
                } 
            }
        }

        private void CheckMachErr()
        {
            int aSC;

            switch (_Global.TipoMsgErr)
            {
                //CCodice
                case 1:
                    aSC = _Global.MsgCod.Codice;
                    break;
                //CCodiceDoubleT
                case 2:
                    aSC = _Global.MsgCodDoubleT.Codice;
                    break;
                //CCodiceInt        
                case 3:
                    aSC = _Global.MsgCodInt.Codice;
                    break;
                //CCodiceStr    
                case 4:
                    aSC = _Global.MsgCodStr.Codice;
                    break;
                default:
                    aSC = 0;
                    break;
            }
            switch (aSC)
            {
                case 6:
                case 17:
                case 30:
                case 42:
                    _Global.CodiceErr = 5;
                    break;

                case 18:
                    _Global.CodiceErr = 4;
                    break;

                case 44:
                case 78:
                case 82:
                    _Global.CodiceErr = 2;
                    break;

                case 87:
                    _Global.CodiceErr = 3;
                    break;

                case 100:
                    _Global.CodiceErr = 6;
                    break;

                case 23:
                case 32:
                case 38:
                case 45:
                case 49:
                case 81:
                case 83:
                case 85:
                case 97:
                case 98:
                case 101:
                case 102:
                case 106:
                case 110:
                case 115:
                    _Global.CodiceErr = 100;
                    break;

                default:
                    _Global.CodiceErr = 0;
                    break;
            }
        }

        private MachineInterface.MachineErrorCodes StatoMacchinaaSM()
        {
            MachineInterface.MachineErrorCodes myRet = MachineInterface.MachineErrorCodes.MachineOk;

            if (_Global.CodiceErr > 0)
            {
                _Global.CodiceErrPrec = _Global.CodiceErr;

                switch (_Global.CodiceErr)
                {
                    case 1:
                        myRet = MachineInterface.MachineErrorCodes.TypeCodeError;
                        break;

                    case 2:
                        myRet = MachineInterface.MachineErrorCodes.MachineStopSequence;
                        break;

                    case 3:
                        myRet = MachineInterface.MachineErrorCodes.TypeCodeDoub;
                        break;

                    case 4:
                        myRet = MachineInterface.MachineErrorCodes.TypeCodeInt;
                        break;

                    case 5:
                        myRet = MachineInterface.MachineErrorCodes.TypeCodeStr;
                        break;

                    case 6:
                        myRet = MachineInterface.MachineErrorCodes.TypeCodeError;
                        break;

                    case 100:
                        myRet = MachineInterface.MachineErrorCodes.MachineStoppedExt;
                        break;

                }

                _Global.CodiceErr = 0;
            }
            else
            {
                _Global.SMStatoMaccPrec = _Global.RtxWinStatoCnc.Stato;
                switch ((Global.StatoMacchinaEnum)_Global.RtxWinStatoCnc.Stato)
                {
                    case Global.StatoMacchinaEnum.mOtware:
                        _Global.CodiceErrPrec = _Global.CodiceErr;
                        myRet = MachineInterface.MachineErrorCodes.MachineOk;
                        break;

                    case Global.StatoMacchinaEnum.mNo_Tavola:
                        myRet = MachineInterface.MachineErrorCodes.MachineBusy;
                        break;

                    case Global.StatoMacchinaEnum.mSoftStop:
                        myRet = MachineInterface.MachineErrorCodes.MachineStopSequence;
                        break;
                }
            }
            return myRet;
        }

        private void RicaricaPosXDisableDrive()
        {
            _Global.TestCiclo = false;
            _Global.RodaggioTempSelez = false;
            string sTemp = _Global.myDBManager.GetValue("SELECT BCMSCOMMENTI FROM PELLATRA WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta + " AND PELLATRAParam = 'posXDisableDrive'", "BCMSCOMMENTI");
            if (!string.IsNullOrEmpty(sTemp))
            {
                _Global.refreshHTandDBValue("TheBigOneCfg", "posXDisableDrive", sTemp);
            }

            _INFO.updateInfoLabel();

            lbl_ReadingPLC.Visible = false;
            _BOTTOM_BAR.ChangeSfondoTEST(false);

            //Timer per visualizzare l'ora di inizio e fine rodaggio
            timerRodagTemp.Stop();
            _Global.MessageRTX.Add(MESSAGGI.MESSAGE_TO_RTX.DIS_RODAGGIO_TEMP);
        }

        /// <summary>
        /// Gestisce il dato Offset Spessore (salvataggio e caricamento)
        /// </summary>
        /// <param name="SalvaNelDB">Se True, salva in DB, altrimenti preleva da DB e 
	    /// chiede ad Rtx di inviare nuovamente i dati ad AMC.</param>
        private void GestisciOffsetSpessore(bool SalvaNelDB)
        {
            if (SalvaNelDB)
            {       //Salvo in DB rispetto ai dati correnti in Hashtable TheBigOneCfg
                _Global.CancellaFileDaDB("TaraturaFine");
                _Global.InserisciDatiNelDB("TaraturaFine");
            }
            else
            {      // Carico da DB e chiedo l'invio nuovamente ad Altair
                if (_Global.LeggiDatiDalDB("TaraturaFine"))
                {
                    _Global.MessageRTX.Add(MESSAGGI.MESSAGE_TO_RTX.SET_FINE_TUNING);
                }
                else _LOG.addLog("Error reading Fine tuning data from DB ");
            }
        }

        private void ShowWaitInfo()
        {

            try
            {
                if (_Global.RtxWinStatoCnc.Stato == 10)
                {       // Ricarica Zero
                    if (_Global.VisualizzaInizSt10)
                    {
                        _Global.VisualizzaInizSt10 = false;
                        if (_WaitDialog == null)
                            _WaitDialog = new WaitDiag();

                        _WaitDialog.AbilitaMessaggi(10, "xxx");
                        _WaitDialog.ShowDialog();
                        this.Focus();
                    }
                }
                else if (_Global.RtxWinStatoCnc.Stato == 11)
                {     //Uscita-Carico in Pressa
                    if (_Global.VisualizzaInizSt11)
                    {
                        _Global.VisualizzaInizSt11 = false;
                        if (_WaitDialog == null)
                            _WaitDialog = new WaitDiag();

                        _WaitDialog.AbilitaMessaggi(11, "yyy");
                        _WaitDialog.ShowDialog();
                        this.Focus();
                    }
                }
                else if (_Global.RtxWinStatoCnc.Stato == 13)
                {     // Uscita in pressa catturata (cattura pezzo)
                    if (_Global.VisualizzaInizSt13)
                    {
                        _Global.VisualizzaInizSt13 = false;
                        if (_WaitDialog == null)
                            _WaitDialog = new WaitDiag();

                        _WaitDialog.AbilitaMessaggi(13, "zzz");
                        _WaitDialog.ShowDialog();
                        this.Focus();
                    }
                }
                else if (_Global.RtxWinStatoCnc.Stato == 0)
                {     // Stato Macchina OTWARE
                    _Global.VisualizzaInizSt11 = true;
                    _Global.VisualizzaInizSt10 = true;
                    _Global.VisualizzaInizSt13 = true;
                    if (_Global.MessaggiUPS.MainPowerDown == 0 &&
                            _Global.MessaggiUPS.BatteryAlarm == 0 &&
                            _Global.MessaggiUPS.BatteryLow == 0)
                    {
                        if (_WaitDialog != null)
                        {
                            _WaitDialog.Close();
                            _WaitDialog = null;
                        }
                    }
                }
                else
                {                                          // Altro stato macchina        
                    if (_Global.MessaggiUPS.MainPowerDown == 0 &&
                            _Global.MessaggiUPS.BatteryAlarm == 0 &&
                            _Global.MessaggiUPS.BatteryLow == 0)
                    {
                        if (_WaitDialog != null)
                        {
                            _WaitDialog.Close();
                            _WaitDialog = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string error = e.Message;
            }
        }

        #endregion

        #region Definizione bkWrk_DoWork - Gestione evento lanciato da backGroundWorker1
        //questo viene nato e rimane qui a controllare in qualsiasi momento i messaggi e la chiave
        private void bkWrk_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            while (true)
            {
                Thread.Sleep(1);

                if (_Global.Message.Count > 0)
                {
                    worker.ReportProgress(0, _Global.Message[0]);
                    _Global.Message.RemoveAt(0);
                }
                else
                {
                    if (_Global.MessaggiMENU != "")			//Messaggi da visualizzare nella barra di menu
                    {       //Possibili: MEM_ADD / MEM_DEL / MEM_REP / SAVE_REM / BAR_MENU / FILE_LOAD
                        worker.ReportProgress(0, _Global.MessaggiMENU);
                        _Global.MessaggiMENU = "";
                    }
                    else if (!HASPkeyPresente)                // Chiave SW
                        UsbKeyChecks();
                }
            }
        }

        private void UsbKeyChecks()
        {
            mSC = new ArrayList(0);

            if (!_Global.VersioneDemo)
            {
                if (!_Global.IN_CHIUSURA)
                {

                    if (!_Global.VersionePRITENO)
                    {
                        if (global::PELLATRA.SMARTKEY.BrataTraCheck.ControllaChiave(ref mSC) != 0)
                        {
                            _Global.IN_CHIUSURA = true;
                            _Global.Message.Add(MESSAGGI.MESSAGE_TO_GUI.NO_USB_ROSSO);
                            int codMsg = 1063;
                            _LOG.addLog(_Global.EstraiMsgDaDB(codMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false);
                        }
                    }
                }
            }
        }
        #endregion

        //-------------------------------------------------------------------
        //                            TICK                                  -
        //-------------------------------------------------------------------
        #region TICK timerUsbKey
        //Intervallo di tempo tra i test della Usb.

        #region Ticks ui timers
        private void timerUsbKey_Tick(object sender, EventArgs e)
        {
            _Global.KEY_PRITENO = _GWShapes.checkKey();
            if (_Global.KEY_PRITENO != _Global.KEY_PRITENO_PREC)
            {
                _Global.Message.Add(MESSAGGI.MESSAGE_TO_GUI.TASTO_MODIFICA_IN_PROGRESS);
                _Global.KEY_PRITENO_PREC = _Global.KEY_PRITENO;
                if (!_Global.KEY_PRITENO)
                    timerUsbKey.Interval = 6000;
                else
                    timerUsbKey.Interval = 30000;
            }
        }

        #endregion

        //-------------------------------------------------------------------
        //                     FUNZIONI RTX                                 -
        //-------------------------------------------------------------------
        #region RTX command

        private void RtxPressioneCambiata(bool changed)
        {
            if (changed)
                RtxManager.ToRtxChangeThickness();
            else
                RtxManager.ToRtxNoChangeThickness();

        }

        private void RtxStartIO(bool start)
        {
            if (start)
                RtxManager.ToRtxStartIO();
            else
                RtxManager.ToRtxStopIO();
        }

        private void RtxWinStart(bool start)
        {
            if (start)
                RtxManager.ToRtxWinStart();
            else
            {
                RtxManager.ToRtxWinExit();
                AspettaStatoMacchinaOK();
            }
            _Global.RTX_ON = start;
        }

        /// <summary>
        /// Attende in attesa attiva la fine dell'Rtx, per circa 60 secondi al massimo prima di chiedere se forzare l'uscita
        /// </summary>
        public void AspettaStatoMacchinaOK()
        {
            //attende il ritorno dell'rtx
            int Giri;
            bool esci = false;

            Giri = 6000;

            if (!_Global.standAlone && _Global.RtxWinRtxStatData.numVars != -1 && _Global.RtxWinRtxStatData.numVars != 0)
            {
                while (true)
                {
                    while (true)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        if (RtxEnded || Giri <= 0)
                        {
                            if (Giri <= 0)
                            {
                                if (MessageBoxZALREVIA.Show("Rtx program is busy !    Do you want to force the exit ? ", MessageBoxZALREVIA.MESSAGEBOX_STATE.yesNo, "") == DialogResult.Yes)
                                    esci = true;
                                else
                                {
                                    Giri = 2500;
                                    esci = false;
                                }
                            }
                            else esci = true;
                            break;
                        }
                        Thread.Sleep(10);
                        Giri--;
                    }
                    if (esci) break;
                }
            }
        }

        private void RtxStartTimers(bool start)
        {
            if (start)
                RtxManager.ToRtxStartTimers();
            else
                RtxManager.ToRtxStopTimers();
        }

        private void RtxStartPosUtens(bool start)
        {
            if (start)
                RtxManager.ToRtxStartPosUtens();
            else
                RtxManager.ToRtxStopPosUtens();
        }

        private void RtxStartADC_DAC(bool start)
        {
            if (start)
                RtxManager.ToRtxStartDAC_ADC();
            else
                RtxManager.ToRtxStopDAC_ADC();
        }

        private void RtxSruIO()
        {
            RtxManager.ToRtxSruIO(_Global.SruIO.iIn, _Global.SruIO.iOut, _Global.SruIO.sru);
        }

        private void RtxUndoAllIO()
        {
            RtxManager.ToRtxUndoAllIO();
        }

        private void RtxSendTheBigOne()
        {
            int ret;

            if (!_Global.TestCiclo)
            {
                if (_Global.TipoTav != DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoTavolo", _Global.CFGParameters))
                {
                    _LOG.addLog("Technical Info : AT START TIME --> Table Type (To RTX) = " + _Global.TipoTav);
                    _LOG.addLog("Technical Info : NOW --> Table Type = " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoTavolo", _Global.CFGParameters));
                    _Global.myDBManager.executeQuery("UPDATE PELLATRA SET PELLATRAValue = '" + (_Global.TipoTav ?? "").Replace("'", "''") + "' WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta + " AND PELLATRAParam = 'TipoTavolo'");
                    _LOG.addLog("Technical Info : Table Type FORCED TO  " + _Global.TipoTav);
                }
            }

            ret = RtxManager.ToRtxCfgCfg(_Global.TipoTav, _Global.CFGParameters);

            if (ret == 99)
                _LOG.addLog("ToRtxCfgCfg() Error : Table Type CHANGED ! ");
            else if(ret == 1)
                _LOG.addLog("ToRtxCfgCfg() Error : Out of memory ! ");
        }

        private void RtxSendCNC()
        {
            RtxManager.ToRtxAxesCfg();
        }

        private void RtxSendManualCmdRequest()
        {
            RtxManager.ToRtxRequestManualCommand(_Global.WinRtxManualCommand, _Global.Nomesagoma);
        }

        private void RtxStartFasiTask(bool start)
        {
            if (start)
                RtxManager.ToRtxStartFasiTask();
            else
                RtxManager.ToRtxStopFasiTask();
        }

        private void RtxTaskTraceRequest()
        {
            string filePath = _Global.programPath + "\\Log\\" + _Global.NomeFile_TT;
            RtxManager.ToRtxTaskTraceRequest(filePath);
        }
        private void RtxTaskMoveRequest()
        {
            string filePath = _Global.programPath + "\\Log\\" + _Global.NomeFile_TM;
            RtxManager.ToRtxTaskMoveRequest(filePath);
        }
        private void RtxTaskTraceRequest_f()
        {
            string t = _Global.programPath.Replace(@"\Bin", "") + _Global.FullBackupDir;
            if (t.ToUpper().Contains("PELLATRA.NET")) t=@"c:\bratatra" + _Global.FullBackupDir;
            string filePath = t + @"\Task";
            RtxManager.ToRtxTaskTraceRequest(filePath);
        }
        private void RtxTaskMoveRequest_f()
        {
            string t = _Global.programPath.Replace(@"\Bin", "") + _Global.FullBackupDir;
            if (t.ToUpper().Contains("PELLATRA.NET")) t = @"c:\bratatra" + _Global.FullBackupDir;
            string filePath = t + @"\TaskMov";
            RtxManager.ToRtxTaskMoveRequest(filePath);
        }

        private void RtxVersionRequest()
        {
            RtxManager.ToRtxVersionRequest();
        }

        private void RtxResetTimers()
        {
            RtxManager.ToRtxResetTimers();
        }

        private void RtxStartAxisMov()
        {
            RtxManager.ToRtxStartAxisMov(_Global.WinRtxApplicaRif);
        }

        private void RtxStartStopDiagMovAxis()
        {
            RtxManager.ToRtxStartStopDiagMovAxis(_Global.WinRtxDiagnoCommand);
        }

        private void RtxStartDatiAsse(bool start)
        {
            if (start)
                RtxManager.ToRtxStartDatiAsse();
            else
                RtxManager.ToRtxStopDatiAsse();
        }

        private void RtxStartShapeScanner(bool start)
        {
            if (start)
                RtxManager.ToRtxStartShapeScanner();
            else
                RtxManager.ToRtxStopShapeScanner();
        }
        private void RtxMouseCmdShapeScanner()
        {
            RtxManager.ToRtxMouseCmdShapeScanner(_Global.MouseCmdShapeScan.nCommand, _Global.MouseCmdShapeScan.posX, _Global.MouseCmdShapeScan.posY, _Global.Nomesagoma);
        }

        private void RtxStartEncoder(bool start)
        {
            if (start)
                RtxManager.ToRtxStartEncoder();
            else
                RtxManager.ToRtxStopEncoder();
        }

        private void RtxSendVarChange()
        {
            RtxManager.ToRtxSendVarChange(_Global.WinRtxVarChange);
        }

        private void RtxForceDac()
        {
            RtxManager.ToRtxForceDac(_Global.ForceDac.n, _Global.ForceDac.val);
        }

        private void RtxRequestStat()
        {
            RtxManager.ToRtxRequestStat();
        }

        private void RtxSendStat()
        {
            RtxManager.ToRtxSendStat();
        }

        private void RtxMemorandumRequest()
        {
            RtxManager.ToRtxMemorandumRequest();
        }

        private void RtxOscilloRequest()
        {
            RtxManager.ToRtxOscilloRequest(_Global.WinRtxOscilloItems);
        }

        private void RtxSetOutput()
        {
            RtxManager.ToRtxSetOutput(_Global.OutputLabel, _Global.OutputValue, _Global.DurationTime);
        }

        private void RtxToggleTaskTrace()
        {
            RtxManager.ToRtxSetTaskNumber(_Global.TaskNumber);
        }

        private void RtxExecCycleSimulation()
        {
            RtxManager.ToRtxExecCycleSimulation(_Global.ParametriSimulazione);
        }

        private void RtxToggleEtnData(bool start)
        {
            if (start)
                RtxManager.ToRtxStartEtnDataTx();
            else
                RtxManager.ToRtxStopEtnDataTx();
        }

        private void RtxToggleCanopenData(bool start)
        {
            if (start)
                RtxManager.ToRtxStartCanopenDataTx();
            else
                RtxManager.ToRtxStopCanopenDataTx();
        }

        private void RtxSendFineTuningData()
        {
            RtxManager.ToRtxSendFineTuningData(_Global.ThickPointsOffset);
        }

        private void RtxSendParamAutotaratura()
        {
            RtxManager.ToRtxSendParamAutotaratura(_Global.ParamxAutotaratura);
        }

        private void RtxSendPlcProgCmd()
        {
            RtxManager.ToRtxSendPlcProgCmd(_Global.WinRtxPlcProgram.FileNamePlc, _Global.WinRtxPlcProgram.Start);
        }

        private void RtxSendThickReadOK()
        {
            RtxManager.ToRtxSendThickReadOK();
        }

        private void RtxSendResetAzionamenti()
        {
            _LOG.addLog("Function < RESET ERRORE AZIONAMENTI > not yet available ! ");
        }

        private void RtxSendOptToIO()
        {
            RtxManager.ToRtxSendOptToIO(_Global.CodxFileOPTOut);
        }

        private void RtxStartDebugFunc()
        {
            _LOG.addLog("Rtx Debug function started ! ");
            RtxManager.ToRtxStartDebugFunc();
        }

        private void RtxResetTestEtn()
        {
            RtxManager.ToRtxResetTestEtn();
        }
        #endregion

        #region DualLine

        #region DualLine utilities

        private void timerDualLine_Tick(object sender, EventArgs e)
        {

            timerDualLine.Enabled = false;

            if (DualLine.EsisteFileScambio())
            {
                if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - Esiste file di scambio da VSX: " + _Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName);

                if (DualLine.CopiaCancFileScambioDaVsx())
                {
                    if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - Copiato e rinominato file da VSX in cartella OPT: " + _Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName);

                    //Scrive sul log EXTRA
                    _LOG.addLogExtra("DualLine Info - Copiato e rinominato file da VSX in cartella OPT: " + _Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName);


                        if (_Global.DualLineSpecialCycle == "1")
                        {
                            if (_Global.DualLineCodErrDaVSX > 0)
                            {
                                //Scrive sul log EXTRA
                                _LOG.addLogExtra("DualLine Info: NON inviati dati taglio a RTX per codice Errore proveniente da VSX: " + _Global.DualLineCodErrDaVSX);
                            }
                            else
                            {
                                //LETTURA OTTIMIZZAZIONE: si ricarica l'ottimo per refreshare l'immagine della sagoma

                                //Correzione per ottimizzazioni da VSX: se non è un lavoro programmato il blocco 
                                //viene forzato ad 1 perchè l'ottimizzazione da VSX è sempre fatta come se fosse un Ciclo Unico (blocco 1)
                                if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "2" && //PROGRAMMATO
                                    DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "4")   //PROGRAMMATO REMOTO
                                    _Global.currBlock = 1;

                                _INFO.fileOpened = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                if (!_EDITOR.getTagli(1, DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters)
                                    + @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true))
                                {
                                    _SHEET.refreshSheet();          // Refresh sheet dimension/offsets
                                    _EDITOR.checkOptim(true);
                                }
                                else
                                {
                                    //L'ottimo contiene tagli non stampabili in lastra , setto la sheet alla dimensione del tavolo per non fare errori di visualizzazione impedendo la stampa
                                    if (_Global.datiT.d_XPrim > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) ||
                                        _Global.datiT.d_YPrim > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
                                    {
                                        _Global.SetSheetDimension(Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)), 0, 0);
                                    }
                                    else
                                    {
                                        _INFO.updateInfoLabel();        // Refresh Dimensione lastra (Info)
                                        if (_Global.datiT.n_NumeroBlocchi > 1) _TOP_BAR.SelectBlock(true); else _TOP_BAR.SelectBlock(false);
                                        _SHEET.refreshSheet();          // Refresh sheet dimension/offsets
                                        _EDITOR.checkOptim();           // Disegna la sagoma & ABILITA/DISABILITA IL PULSANTE DI SCARTO LASTRA
                                    }
                                }
                                if (_Global.DualLineTaglioLastraComp)
                                {
                                    //------------------------------------------------------------------
                                    //      Sono finiti i tagli da RTX e richiesti da VSX (no intact lights)
                                    //------------------------------------------------------------------

                                    //Scrive sul log se extra
                                    _LOG.addLogExtra("DualLine Info: Taglio lastra completato");

                                    if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                                    {//PROGRAMMATO
                                        if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO con DualLine");
                                        _LOG.addLogExtra("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO con DualLine");
                                        GestLavProgrammato();
                                    }
                                    else if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4")
                                    {//PROGRAMMATO REMOTO
                                        if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO REMOTO con DualLine");
                                        _LOG.addLogExtra("DualLine Info: Fine taglio in modo di lavoro PROGRAMMATO REMOTO con DualLine");
                                        GestLavProgrammato();
                                    }
                                    else
                                    {//IMMEDIATO
                                        if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Fine taglio in modo di lavoro IMMEDIATO");
                                        _LOG.addLogExtra("DualLine Info: Fine taglio in modo di lavoro IMMEDIATO");

                                        //Chiusura lastra: pulisce Edit.opt
                                        //Cancellati i tagli richiesti da VSX già fatti in lastra
                                        _Global.paintDll.ClearLastra(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");

                                        //Memorizzo nella config il nome file ottimo originale da caricare
                                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", _Global.DualLineOrigFileOpt);

                                        _Global.currBlock = 1;                                      // Active Block 1
                                        _Global.infoDGV.cellAddr = new System.Drawing.Point(0, 0);  // Base cell Text Box
                                        _Global.infoDGV.cellValue = 0;                              // Base cell Text Box
                                        _Global.infoDGV.indexCut = 0;                               // Base Index cutting

                                        _Global.CaricaDatiTaglio((short)_Global.currBlock, DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + _Global.DualLineOrigFileOpt);
                                        _Global.datiT.n_Modified = 0;       // Rem for recolour
                                        _Global.Message.Add(MESSAGGI.MESSAGE_TO_GUI.TASTO_MODIFICA_IN_PROGRESS);

                                        RtxManager.ToRtxNomeFile("",      //<------  NON SERVE ! VERRA' usato il file Dualline_xxx_i.dat
                                                        "",
                                                        "",
                                                        -1,    //Block number (-1 in questo caso farà in modo che il file caricato sarà DualLine_xxx_i.dat)
                                                        (int)_Global.datiT.n_Modified);         //0

                                        if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Informa RTX che sono finiti i tagli da VSX");
                                        _LOG.addLogExtra("DualLine Info: Informa RTX che sono finiti i tagli da VSX");
                                    }
                                    _Global.DualLineTaglioLastraComp = false;
                                    timerDualLine.Enabled = true;
                                }
                                else
                                {     // Stringa manipolazione ottieni dal Cut Diag
                                    ApplyCutDiagramManipulation(this, DualLine.EstraeAssiTronc());

                                    // Stringa manipolazione da inviare a RTX
                                    DLL_UTILITY.UTILITY.SetValueToHashParameters("MaskCutDiagManip", DualLine.MaskCDM, ref _Global.CFGParameters);

                                    _Global.Message.Add(MESSAGGI.MESSAGE_TO_GUI.TASTO_MODIFICA_IN_PROGRESS);

                                if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - 10I.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                                _LOG.addLogExtra("DualLine Info - 10I.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " + DLL_UTILITY.UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

                                if (DualLine.CambiaQuad())
                                    {
                                        _Global.paintDll.SetVisualizzazione();
                                        _Global.Message.Add(MESSAGGI.MESSAGE_TO_GUI.TASTO_MODIFICA_IN_PROGRESS);
                                    }

                                    _Global.saveSchema(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);

                                    string RtxNameFile = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();

                                    RtxManager.ToRtxNomeFile(RtxNameFile,
                                                    _Global.programPath + "\\RTX_OPT\\",
                                                    _Global.programPath + "\\RTX_OPT\\DAT\\",
                                                    _Global.currBlock,
                                                    (int)_Global.datiT.n_Modified);

                                if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: invio dati taglio a RTX in modo DUAL LINE");
                                _LOG.addLogExtra("DualLine Info: invio dati taglio a RTX in modo DUAL LINE");
                            }
                        }
                    }
                    else
                    {
                        if (_Global.DualLineCodErrDaVSX > 0)
                        {
                            if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Codice Errore proveniente da VSX: " + _Global.DualLineCodErrDaVSX);

                            //Scrive sul log EXTRA
                            _LOG.addLogExtra("DualLine Info: Codice Errore proveniente da VSX: " + _Global.DualLineCodErrDaVSX);
                        }
                        else
                        {
                            if (!_Global.DualLineTaglioLastraComp)
                            {
                                //invia Cod. richiesta taglio ad RTX (3)
                                DualLine_TrasmARTX("3");
                            }
                            else
                            {
                                if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: Taglio lastra completato");

                                //Scrive sul log se extra
                                _LOG.addLogExtra("DualLine Info: Taglio lastra completato");
                            }
                        }
                    }
                }
                else
                {
                    timerDualLine.Enabled = true;
                }
            }
            else
            {
                timerDualLine.Enabled = true;
            }
        }

        #endregion
        #endregion

        #endregion
    }
}
