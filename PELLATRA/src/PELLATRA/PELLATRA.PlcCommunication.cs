/*
 * Connects this form to the PLC, either by direct access or through an OPC data-exchange form. A
 * polling timer waits for a finished read, turns the PLC data into a cut schema, and then sets or
 * clears configuration flags, which are pushed to RTX through the MessageRTX queue. It relaunches
 * the next read after every processed one. On the direct path, failed relaunches reconnect until a
 * retry limit stops the timer. Write verification re-reads the written block with growing delays,
 * and a second timer sends the saved schema to RTX once the PLC-reading flag is cleared.
 * DualLine_TrasmARTX chooses which schema goes to RTX from the configured work mode; all of these
 * share state through _Global and its CFGParameters hash.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Threading;
using DLL_UTILITY;
using MESSAGE_TO_GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using MESSAGE_TO_RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace PELLATRA
{
    public partial class PELLATRA : System.Windows.Forms.Form
    {
        //----------------------------------------------------
        // Comunic. PLC.

        #region COMUNIC. PLC

        private void DualLine_TrasmARTX(string mitt)
        {
            // Picks the data to send from LavoroModoMachine: "1" sends the schema already named by
            // nameOpt, "2" and "4" take the first QUEUE row, and any other value sends nothing.
            // mitt only tags the log lines. WorkModeMachine is a bit set parsed with int.Parse,
            // which throws if the stored value is not numeric.
            int choice = int.Parse(UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));
            string currWorkMode = UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters);
            switch (currWorkMode)
            {
                case "1":
                    { // caso linea ferma: invio a RTX diretta
                        // The cut diagram is manipulated only when OutModoLinea is "1". Otherwise
                        // the schema is saved and sent unchanged.
                        if ((UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")) // lavorazione DualLine
                        {
                            // Each test passes only if every bit of the flag is set in choice, so
                            // one value can enable several modes at once. Here the immediate bits
                            // decide; the queue cases further down test the programmed bits
                            // instead.
                            if (((choice & (int)MODE_DUAL_LINE.IMMEDIATE) == (int)MODE_DUAL_LINE.IMMEDIATE)
                                    ||
                                ((choice & (int)MODE_DUAL_LINE.IMMEDIATE_REMOTE) == (int)MODE_DUAL_LINE.IMMEDIATE_REMOTE)
                                )
                            {
                                // The manipulation runs before the save below, so the saved and
                                // sent schema carries the changed cuts. The mask it produces is
                                // stored in CFGParameters under MaskCutDiagManip.
                                ApplyCutDiagramManipulation(this, DualLine.EstraeAssiTronc());
                                UTILITY.SetValueToHashParameters("MaskCutDiagManip",
                                    DualLine.MaskCDM,
                                    ref _Global.CFGParameters);

                                // Asks the GUI to redraw the sheet with the manipulated cuts. Only
                                // DebugCiclo gates the first log; the extra log is always written.
                                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);
                                if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - "+mitt+"I.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                    UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

                                _LOG.addLogExtra("DualLine Info - "+mitt+"I.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                    UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                            }

                            // The schema is written to pathOpt\nameOpt before the name is handed
                            // to RTX, so the file named next holds the current cut data.
                            _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);

                            // In this case the file name is upper-cased. The queue cases pass
                            // QUEUEOPT exactly as stored.
                            string corrFileName = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();
                            // Both folders are built from programPath. The block number and the
                            // modified count come from _Global, so these must be up to date before
                            // the call.
                            RtxManager.ToRtxNomeFile(corrFileName,
                                _Global.programPath + "\\RTX_OPT\\",
                                _Global.programPath + "\\RTX_OPT\\DAT\\",
                                _Global.currBlock,
                                (int)_Global.datiT.n_Modified);

                            if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: invio dati taglio a RTX in modo DUAL LINE IMMEDIATO dopo risposta (Sez."+mitt+")");
                            _LOG.addLogExtra("DualLine Info: invio dati taglio a RTX in modo DUAL LINE IMMEDIATO dopo risposta (Sez."+mitt+")");
                            if (_Global.TestCiclo) _LOG.addLog("Invio dati taglio a RTX in modo DUAL LINE IMMEDIATO");
                        }
                        break;
                    }
                // Uses the first row of QUEUE. Its block and file become the current cut data
                // before anything is manipulated or sent.
                case "2":
                    {
                        // caso linea in Marcia: forzo partenza
                        DataTableReader myDTR = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE")
                                      .CreateDataReader();
                        // Only the first row is read. With an empty queue nothing is loaded or
                        // sent, but the reader is still closed below.
                        if (myDTR.Read())
                        {
                            // currBlock is taken from QUEUEFIRSTPLATE and then cast to short for
                            // CaricaDatiTaglio. The block number must therefore fit in a short, or
                            // the unchecked cast wraps it.
                            _Global.currBlock = Convert.ToInt32(myDTR["QUEUEFIRSTPLATE"]);
                            _Global.CaricaDatiTaglio((short)_Global.currBlock,
                                UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + myDTR["QUEUEOPT"].ToString());

                            if ((UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")) // lavorazione DualLine
                            {
                                // The queue path reacts to the PROGRAMMED bits, not the IMMEDIATE
                                // ones. A choice with only IMMEDIATE set sends the queued schema
                                // without any manipulation.
                                if (((choice & (int)MODE_DUAL_LINE.PROGRAMMED) == (int)MODE_DUAL_LINE.PROGRAMMED)
                                    ||
                                    ((choice & (int)MODE_DUAL_LINE.PROGRAMMED_REMOTE) == (int)MODE_DUAL_LINE.PROGRAMMED_REMOTE)
                                    )
                                {
                                    ApplyCutDiagramManipulation(this, DualLine.EstraeAssiTronc());
                                    UTILITY.SetValueToHashParameters("MaskCutDiagManip",
                                        DualLine.MaskCDM,
                                        ref _Global.CFGParameters);
                                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);
                                    if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - " + mitt + "P.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                        UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

                                    _LOG.addLogExtra("DualLine Info - " + mitt + "P.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                        UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                                }
                            }

                            // Saves to pathOpt plus the queued file name and then sends that same
                            // name. Unlike case 1, the name keeps its stored case.
                            _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                myDTR["QUEUEOPT"].ToString(), true, false);

                            RtxManager.ToRtxNomeFile(myDTR["QUEUEOPT"].ToString(),
                                    _Global.programPath + "\\RTX_OPT\\",
                                    _Global.programPath + "\\RTX_OPT\\DAT\\",
                                    _Global.currBlock,
                                    (int)_Global.datiT.n_Modified);

                            // A redraw is queued after the send too. When manipulation ran, the
                            // GUI therefore receives REFRESH_SHEETVIEW_EXT twice.
                            _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);

                            if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: invio dati taglio a RTX in modo DUAL LINE PROGRAMMATO dopo risposta (Sez."+mitt+")");
                            _LOG.addLogExtra("DualLine Info: invio dati taglio a RTX in modo DUAL LINE PROGRAMMATO dopo risposta (Sez."+mitt+")");
                        }
                        // Closed on both outcomes, whether or not a row was read.
                        myDTR.Close();
                        break;
                    }
                // Follows the same steps as case "2" and differs only in the wording of its logs.
                case "4":
                    {
                        // caso linea in Marcia a distanza: forzo partenza
                        DataTableReader myDTR = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE")
                                      .CreateDataReader();
                        if (myDTR.Read())
                        {
                            _Global.currBlock = Convert.ToInt32(myDTR["QUEUEFIRSTPLATE"]);
                            _Global.CaricaDatiTaglio((short)_Global.currBlock,
                                UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + myDTR["QUEUEOPT"].ToString());

                            if ((UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")) // lavorazione DualLine
                            {
                                if (((choice & (int)MODE_DUAL_LINE.PROGRAMMED) == (int)MODE_DUAL_LINE.PROGRAMMED)
                                    ||
                                    ((choice & (int)MODE_DUAL_LINE.PROGRAMMED_REMOTE) == (int)MODE_DUAL_LINE.PROGRAMMED_REMOTE)
                                    )
                                {
                                    ApplyCutDiagramManipulation(this, DualLine.EstraeAssiTronc());
                                    UTILITY.SetValueToHashParameters("MaskCutDiagManip",
                                        DualLine.MaskCDM,
                                        ref _Global.CFGParameters);
                                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);
                                    if (_Global.DebugCiclo) _LOG.addLog("DualLine Info - " + mitt + "P.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                        UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));

                                    _LOG.addLogExtra("DualLine Info - " + mitt + "P.Ruotato i tagli richiesti in config.(maskRielabCuttingScheme)= " +
                                        UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", _Global.CFGParameters));
                                }
                            }

                            _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                                myDTR["QUEUEOPT"].ToString(), true, false);

                            RtxManager.ToRtxNomeFile(myDTR["QUEUEOPT"].ToString(),
                                    _Global.programPath + "\\RTX_OPT\\",
                                    _Global.programPath + "\\RTX_OPT\\DAT\\",
                                    _Global.currBlock,
                                    (int)_Global.datiT.n_Modified);

                            _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);

                            if (_Global.DebugCiclo) _LOG.addLog("DualLine Info: invio dati taglio a RTX in modo DUAL LINE PROGRAMMATO REMOTO dopo risposta (Sez." + mitt + ")");
                            _LOG.addLogExtra("DualLine Info: invio dati taglio a RTX in modo DUAL LINE PROGRAMMATO REMOTO dopo risposta (Sez." + mitt + ")");
                        }
                        myDTR.Close();
                        break;
                    }
            }
            
            return;
        }

        /// <summary>
        /// Reads the file as XML, takes the first non-empty CONFIGURAZIONIID value found under a
        /// RECORD_CONFIGURAZIONI record, and stores it as INFOVALUE of the CURRENT_CONF row in
        /// INFO. If no such value is found, the table is not touched.
        /// </summary>
        private void AggCurrConfINFO(String file)
        {
            String CurrConfID = "";
            // caricamento del documento
            XmlTextReader reader;
            reader = new XmlTextReader(file);
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            reader.XmlResolver = null;
            // Moves the reader to its first node before XmlDataDocument.Load consumes the rest.
            reader.Read();
            XmlDataDocument xmlDoc = new XmlDataDocument();
            xmlDoc.Load(reader);
            // Walks the root's direct children. Only one named CONFIGURAZIONI starts the search,
            // and each level stops as soon as an ID has been found.
            foreach (XmlNode xRoot in xmlDoc.DocumentElement)
            {
                if (xRoot.Name == "CONFIGURAZIONI")
                {
                    // The leading // makes the XPath search the whole document from its root, not
                    // just below xRoot.
                    foreach (XmlNode nodo in xRoot.SelectNodes("//RECORD_" + xRoot.Name))
                    {
                        foreach (XmlNode nodoConf in nodo.ChildNodes)
                        {
                            // Takes the text of the first CONFIGURAZIONIID child. An empty value
                            // leaves CurrConfID empty, so the search moves on to the next record.
                            if (nodoConf.Name == "CONFIGURAZIONIID")
                            {
                                CurrConfID = nodoConf.InnerXml;
                                break;
                            }
                            else
                                if (!String.IsNullOrEmpty(CurrConfID))
                                break;
                        }
                        if (!String.IsNullOrEmpty(CurrConfID))
                            break;
                    }
                }
                if (!String.IsNullOrEmpty(CurrConfID))
                    break;
            }

            if (!String.IsNullOrEmpty(CurrConfID))
            {
                // Single quotes are doubled so the SQL string literal stays well formed. For
                // example, an ID of A'B is written as 'A''B'.
                _Global.myDBManager.executeQuery("UPDATE INFO SET  INFOVALUE = '" + CurrConfID.Replace("'", "''") + "' where INFOPARAM = 'CURRENT_CONF'");
            }
        }

        /// <summary>
        /// Runs on every tick of timerOPCRead. With PLCDirectAccess it works through
        /// frmPLCDirectAccess and retries failed reads; otherwise it works through
        /// frmOPCDataExchange, where any exception stops the timer with a warning. In both paths a
        /// finished read is converted, the flags are updated, and the next read is launched.
        /// </summary>
        private void timerOPCRead_Tick(object sender, EventArgs e)
        {
            if (_Global.PLCDirectAccess)
            {
                if (frmPLCDirectAccess != null)
                {
                    // The icon turns on every tick as a sign that polling is active, even when the
                    // read is not finished yet.
                    _BOTTOM_BAR.RotateImageOPCTimerAttivo();
                    // While a write is being verified, reads are skipped, unless the timer-driven
                    // reading mode is on. ThScritturaSuPLCOK sets OPCWritingToPlc during its
                    // checks.
                    if (_Global.OPCUsaTimerLettura == false && _Global.OPCWritingToPlc) return;
                    // The tick does nothing more until the direct-access form reports a finished
                    // read.
                    if (frmPLCDirectAccess.DBReadFinished)
                    {
                        #region COSTRUZIONE SCHEMA TAGLIO
                        // costruzione schema taglio
                        bool riusc = true;
                        // Configurations 0 and 1 use the original converter and 2 uses the new
                        // one. Any other value fails with error code 1, which the failure branch
                        // below only logs through the default case, because it reacts to codes
                        // above 1.
                        switch (_Global.PLCGIconfig)
                        {
                            case 0:
                            case 1:
                                riusc = frmPLCDirectAccess.ConvertiDatiPLCinOPT();
                                break;
                            case 2:
                                riusc = frmPLCDirectAccess.ConvertiDatiPLCinOPTNew(_Global.PLCGIconfig);
                                break;
                            default:
                                _LOG.addLogExtra("Wrong G.I. configuration : " + _Global.PLCGIconfig);
                                _LOG.addLog("Wrong G.I. configuration : " + _Global.PLCGIconfig);
                                riusc = false;
                                _Global.OPCPLCReadingError = 1;
                                break;
                        }
                        #endregion

                        if (riusc)    // riuscito salvataggio schema taglio
                        {
                            #region IL PLC HA MANDATO DATI OK
                            // The consistency value is logged on every good read, which helps
                            // match log entries to PLC exchanges.
                            _LOG.addLogExtra("PLC data consistency Read : " + _Global.OPCPLCdataConsRead);

                            lbl_ReadingPLC.Visible = false;
                            // Cleared on a good read. The dimension and generic error branches
                            // below set it to true.
                            _Global.RodaggioTempSelez = false;

                            // The flag is cleared only when it is set, so good reads in a row do
                            // not rewrite the database or ask RTX to reload parameters each time.
                            if (UTILITY.GetValueFromHashParameter("WrongDataReceivedFromOpcServer", _Global.CFGParameters) == "1")
                            {
                                _Global.refreshHTandDBValue("TheBigOneCfg",
                                    "WrongDataReceivedFromOpcServer",
                                    "0");
                                _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                            }

                            // The poll timer is stopped after a good conversion. The read
                            // relaunched at the end of this tick still starts.
                            SetResetTimerOPC(false);
                            // In handshake mode (no timer reading), RTX is told to raise
                            // OUT_OPC_DATA_READ. A forced read skips that output once and clears
                            // its flag.
                            if (!_Global.OPCUsaTimerLettura)
                            {
                                if (!_Global.OPCForcedReading)
                                {
                                    // aggiorno l'info per il plc (RTX)
                                    _Global.OutputLabel = "OUT_OPC_DATA_READ";
                                    _Global.OutputValue = 1;
                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.SET_OUTPUT_VALUE);
                                    _LOG.addLogExtra("Set output OPC_DATA_READ to PLC");
                                }
                                else
                                    _Global.OPCForcedReading = false;

                                // Clearing this flag lets timerOPCWaitReadCompl_Tick save the
                                // schema and send it to RTX. In local operation it stays set here.
                                if (!_Global.OPCFunzLocale)
                                    _Global.OPCReadingDataFromPLC = false;
                            }

                            #region Gestione ciclo NO TAGLIO
                            // When the PLC sent no cut schema, DisableCutInAuto is set from
                            // OPCEseguiTaglio: false writes "1" and true writes "0". RTX is then
                            // asked to reload its machine parameters. OPCAzzeraTaglio also resets
                            // the editor grid and redraws the sheet.
                            if (_Global.OPCNoSchemaTaglio)
                            {
                                if (_Global.OPCAzzeraTaglio)
                                {
                                    _EDITOR.set_dgvEdit();
                                    _SHEET.refreshSheet();
                                }

                                if (!_Global.OPCEseguiTaglio)
                                {
                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "DisableCutInAuto",
                                        "1");
                                    _LOG.addLogExtra("OPC request to disable cut");
                                }
                                else
                                {
                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "DisableCutInAuto",
                                        "0");
                                    _LOG.addLogExtra("OPC request to enable cut");
                                }

                                _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            #region IL PLC HA MANDATO DATI NON OK
                            // Codes 0 and 1 show nothing here. Code 2 reports wrong sheet
                            // dimensions, 999 only logs a restart, and 3, 4 and 5 reload block 1
                            // of the nameOpt file. Any other code above 1 shows the generic
                            // message and sets the same flags as code 2.
                            if (_Global.OPCPLCReadingError > 1)
                            {
                                if (_Global.OPCPLCReadingError == 2)  // errore su dimensioni
                                {
                                    _LOG.addLog("PLC data Read. Wrong sheet dimensions! Received : " +
                                        _Global.OPCd_XPrimRx + "x" + _Global.OPCd_YPrimRx + " " + _Global.unitaMisura);

                                    _Global.RodaggioTempSelez = true;
                                    lbl_ReadingPLC.Visible = true;
                                    // The label text is fetched from the database by message ID
                                    // for the chosen configuration and language.
                                    lbl_ReadingPLC.Text = _Global.EstraiMsgDaDB(1181.ToString(),
                                        _Global.ConfigurazioneScelta,
                                        _Global.CurrentLanguage);

                                    // Marks the received data as wrong and re-enables automatic
                                    // cutting. The next good read clears the wrong-data flag
                                    // again.
                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "WrongDataReceivedFromOpcServer",
                                        "1");
                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "DisableCutInAuto",
                                        "0");

                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                }
                                else
                                    if (_Global.OPCPLCReadingError == 999)
                                {
                                    _LOG.addLogExtra("Restarted BRATATRA <-> PLC data exchange. ");
                                }
                                else if (_Global.OPCPLCReadingError == 3)
                                {
                                    _LOG.addLogExtra("Nome file errato!");
                                    _LOG.addLog("File name not correct!");
                                    // Reloads block 1 of the file in nameOpt, so the screen goes
                                    // back to the locally named schema instead of the rejected PLC
                                    // data.
                                    _Global.CaricaDatiTaglio((short)1,
                                        _Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters));
                                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);
                                }
                                else if (_Global.OPCPLCReadingError == 4)
                                {
                                    _LOG.addLogExtra("File OPT sconosciuto!");
                                    _LOG.addLog("Unknown Optimization file!");
                                    _Global.CaricaDatiTaglio((short)1,
                                        _Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters));
                                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);   
                                }
                                else if (_Global.OPCPLCReadingError == 5)
                                {
                                    _LOG.addLogExtra("Dati nel file OPT non corretti!");
                                    _LOG.addLog("Optimization schema not correct!");
                                    _Global.CaricaDatiTaglio((short)1,
                                        _Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters));
                                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_SHEETVIEW_EXT);
                                }
                                else
                                {
                                    _LOG.addLogExtra("Wrong PLC data Read. Error code : " + _Global.OPCPLCReadingError +
                                        " at consistency value : " + _Global.OPCPLCdataConsRead);

                                    _Global.RodaggioTempSelez = true;
                                    lbl_ReadingPLC.Visible = true;
                                    lbl_ReadingPLC.Text = _Global.EstraiMsgDaDB(1182.ToString(),
                                        _Global.ConfigurazioneScelta,
                                        _Global.CurrentLanguage);

                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "WrongDataReceivedFromOpcServer",
                                        "1");
                                    _Global.refreshHTandDBValue("TheBigOneCfg",
                                        "DisableCutInAuto",
                                        "0");

                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                }
                            }
                            #endregion
                        }

                        // rilancio la lettura
                        if (!frmPLCDirectAccess.LeggiDatiDaPLC(_Global.PLCDBReadCode, _Global.OPCDBLengthR))
                        {
                            // The count goes up once per failed relaunch and returns to 0 on
                            // success. For example, with PLCMaxNumRetry 3, the first three
                            // failures reconnect and raise the count to 1, 2 and 3; the fourth
                            // failure sees 3 >= 3, resets the count and stops polling.
                            if (_Global.PLCReadingNumRetry >= _Global.PLCMaxNumRetry)
                            {
                                // stop all
                                _Global.PLCReadingNumRetry = 0;
                                SetResetTimerOPC(false);
                                // The icon shows the link as down, and the operator is asked to
                                // check the cable and restart.
                                _BOTTOM_BAR.ChangeImageOPC(false);
                                _LOG.addLog("PLC communication problems. ( Check cable connection and restart BRATATRA )");
                                _LOG.addLogExtra("PLC communication problems. ( Check cable connection and restart BRATATRA )");
                            }
                            else
                            {
                                // Reconnects and increases PLCReadingNumRetry. The timer is not
                                // stopped, so a later tick can try again.
                                GestisciRWRetry(true);
                            }
                        }
                        else
                            _Global.PLCReadingNumRetry = 0;
                    }
                }
            }
            else
            {
                // Any exception in the OPC path, from the form or from conversion, ends in the
                // catch. The catch stops the timer and reports a missing OPC server.
                try
                {
                    if (frmOPCDataExchange != null)
                    {
                        // Without a server connection the timer is stopped at once and there is no
                        // retry.
                        if (_Global.OPCSrvConnecStatus)
                        {
                            _BOTTOM_BAR.RotateImageOPCTimerAttivo();
                            // Same write-verification guard as the direct path: reads wait while
                            // OPCWritingToPlc is set, unless timer reading is on.
                            if (_Global.OPCUsaTimerLettura == false && _Global.OPCWritingToPlc) return;

                            if (frmOPCDataExchange.DBReadFinished)
                            {
                                #region COSTRUZIONE SCHEMA TAGLIO
                                // costruzione schema taglio
                                if (frmOPCDataExchange.ConvertiDatiPLCinOPT())
                                {
                                    #region IL PLC HA MANDATO DATI OK
                                    _LOG.addLogExtra("OPC PLC data consistency Read : " + _Global.OPCPLCdataConsRead);

                                    lbl_ReadingPLC.Visible = false;
                                    _Global.RodaggioTempSelez = false;

                                    if (UTILITY.GetValueFromHashParameter("WrongDataReceivedFromOpcServer", _Global.CFGParameters) == "1")
                                    {
                                        _Global.refreshHTandDBValue("TheBigOneCfg",
                                            "WrongDataReceivedFromOpcServer",
                                            "0");
                                        _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                    }

                                    // Stops polling after a good conversion. The handshake and the
                                    // release of the wait timer follow the same rules as the
                                    // direct path.
                                    SetResetTimerOPC(false);
                                    if (!_Global.OPCUsaTimerLettura)
                                    {
                                        if (!_Global.OPCForcedReading)
                                        {
                                            // aggiorno l'info per il plc (RTX)
                                            _Global.OutputLabel = "OUT_OPC_DATA_READ";
                                            _Global.OutputValue = 1;
                                            _Global.MessageRTX.Add(MESSAGE_TO_RTX.SET_OUTPUT_VALUE);
                                            _LOG.addLogExtra("Set output OPC_DATA_READ to PLC");
                                        }
                                        else
                                            _Global.OPCForcedReading = false;

                                        if (!_Global.OPCFunzLocale)
                                            _Global.OPCReadingDataFromPLC = false;
                                    }

                                    #region Gestione ciclo NO TAGLIO
                                    if (_Global.OPCNoSchemaTaglio)
                                    {
                                        if (_Global.OPCAzzeraTaglio)
                                        {
                                            _EDITOR.set_dgvEdit();
                                            _SHEET.refreshSheet();
                                        }

                                        if (!_Global.OPCEseguiTaglio)
                                        {
                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "DisableCutInAuto",
                                                "1");
                                            _LOG.addLogExtra("OPC request to disable cut");
                                        }
                                        else
                                        {
                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "DisableCutInAuto",
                                                "0");
                                            _LOG.addLogExtra("OPC request to enable cut");
                                        }

                                        _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                    }
                                    #endregion
                                    #endregion
                                }
                                else
                                {
                                    #region IL PLC HA MANDATO DATI NON OK
                                    // Unlike the direct path, codes 3, 4 and 5 are not handled on
                                    // their own here. They fall to the generic branch with message
                                    // 1182.
                                    if (_Global.OPCPLCReadingError > 1)
                                    {
                                        if (_Global.OPCPLCReadingError == 2)  // errore su dimensioni
                                        {
                                            _LOG.addLog("OPC PLC data Read. Wrong sheet dimensions! Received : " +
                                                _Global.OPCd_XPrimRx + "x" + _Global.OPCd_YPrimRx + " " + _Global.unitaMisura);

                                            _Global.RodaggioTempSelez = true;
                                            lbl_ReadingPLC.Visible = true;
                                            lbl_ReadingPLC.Text = _Global.EstraiMsgDaDB(1181.ToString(),
                                                _Global.ConfigurazioneScelta,
                                                _Global.CurrentLanguage);

                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "WrongDataReceivedFromOpcServer",
                                                "1");
                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "DisableCutInAuto",
                                                "0");

                                            _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                        }
                                        else if (_Global.OPCPLCReadingError == 999)
                                        {
                                            _LOG.addLogExtra("Restarted BRATATRA <-> OPC PLC data exchange. ");
                                        }
                                        else
                                        {
                                            _LOG.addLogExtra("Wrong OPC PLC data Read. Error code : " + _Global.OPCPLCReadingError +
                                                " at consistency value : " + _Global.OPCPLCdataConsRead);

                                            _Global.RodaggioTempSelez = true;
                                            lbl_ReadingPLC.Visible = true;
                                            lbl_ReadingPLC.Text = _Global.EstraiMsgDaDB(1182.ToString(),
                                                _Global.ConfigurazioneScelta,
                                                _Global.CurrentLanguage);

                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "WrongDataReceivedFromOpcServer",
                                                "1");
                                            _Global.refreshHTandDBValue("TheBigOneCfg",
                                                "DisableCutInAuto",
                                                "0");

                                            _Global.MessageRTX.Add(MESSAGE_TO_RTX.REFRESH_MACHINE_PARAMETER);
                                        }
                                    }
                                    #endregion
                                }
                                #endregion

                                // rilancio la lettura
                                frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthR;
                                // OPCDBLength must be set to the read length first, because
                                // ScritturaSuPLCOK and ThScritturaSuPLCOK change it to the write
                                // length. A failed relaunch stops the timer at once, with no retry
                                // count.
                                if (!frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeR))
                                {
                                    SetResetTimerOPC(false);
                                    _BOTTOM_BAR.ChangeImageOPC(false);
                                    _LOG.addLog("PLC communication problems. ( Reading )");
                                }
                            }
                        }
                        else
                        {
                            // The form exists but the server is disconnected, so polling stops and
                            // the icon shows the link as down.
                            SetResetTimerOPC(false);
                            _BOTTOM_BAR.ChangeImageOPC(false);
                            _LOG.addLog("PLC communication problems. ( No connection )");
                        }
                    }
                    else
                    {
                        // With no OPC exchange form, the timer is stopped before the modal
                        // warning. Otherwise further ticks could queue up more message boxes.
                        SetResetTimerOPC(false);
                        MessageBox.Show("Missing PLC management functions",
                                "PLC COMMUNICATION PROBLEMS",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                    }
                }
                catch
                {
                    // Stopping the timer before the message box keeps the same exception from
                    // raising one warning per tick.
                    SetResetTimerOPC(false);
                    MessageBox.Show("Missing OPC Server",
                                "PLC COMMUNICATION PROBLEMS",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Increases the read or write retry counter, logs it, then closes and reopens the direct
        /// PLC connection with the configured address, rack and slot. The counter is not checked
        /// against any limit here; timerOPCRead_Tick compares it with PLCMaxNumRetry. The 100 ms
        /// pause between close and open blocks the calling thread.
        /// </summary>
        private void GestisciRWRetry(bool RetryRead)
        {
            if (RetryRead)
            {
                _Global.PLCReadingNumRetry++;
                _LOG.addLog("PLC communication problems. ( Reading retry num. : " + 
                    _Global.PLCReadingNumRetry + " )");
                _LOG.addLogExtra("PLC communication problems. ( Reading retry num. : " +
                    _Global.PLCReadingNumRetry + " )");
                frmPLCDirectAccess.ChiudiConnessione();
                System.Threading.Thread.Sleep(100);
                frmPLCDirectAccess.ApriConnessione(_Global.PLCIPAddress,
                     _Global.PLCRackNumb, _Global.PLCSlotNumb);
            }
            else
            {
                _Global.PLCWritingNumRetry++;
                _LOG.addLog("PLC communication problems. ( Writing retry num. : " +
                    _Global.PLCWritingNumRetry + " )");
                _LOG.addLogExtra("PLC communication problems. ( Writing retry num. : " +
                    _Global.PLCWritingNumRetry + " )");
                frmPLCDirectAccess.ChiudiConnessione();
                System.Threading.Thread.Sleep(100);
                frmPLCDirectAccess.ApriConnessione(_Global.PLCIPAddress,
                     _Global.PLCRackNumb, _Global.PLCSlotNumb);
            }
        }

        /// <summary>
        /// Turns the PLC read polling on or off. When disabled, timerOPCRead_Tick stops running
        /// until the timer is enabled again.
        /// </summary>
        private void SetResetTimerOPC(bool set)
        {
            timerOPCRead.Enabled = set;
        }

        private void timerRodagTemp_Tick(object sender, EventArgs e)
        {
            // Time elapsed since RodaggioTempInizio, taken from the local clock.
            TimeSpan elapsed = System.DateTime.Now.Subtract(_Global.RodaggioTempInizio);

            // The elapsed hours count whole days too.
            int ore = _Global.RodaggioTempOre - 1 - (int)elapsed.TotalHours;
            int minu = 59 - elapsed.Minutes;
            int sec = 59 - elapsed.Seconds;

            lbl_ReadingPLC.Text = "Tempo rimanente =  " +
                string.Format("{0:00}:{1:00}:{2:00}", ore, minu, sec);
        }

        /// <summary>
        /// Verifies a PLC write by reading the write block back and checking it, up to three times.
        /// The waits before each check are 1, 2 and 3 times OPCPLCdRetryInterval; with an interval
        /// of 200 ms that adds up to 1200 ms before it returns false. It changes OPCDBLength to the
        /// write length, so a read relaunched afterwards must set the read length again.
        /// </summary>
        private bool ScritturaSuPLCOK()
        {
            bool ret = false;
            frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthW;
            frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
            // The first check waits after the read. The retries sleep before their read and check
            // right after it.
            System.Threading.Thread.Sleep(_Global.OPCPLCdRetryInterval);
            if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                ret = true;
            else
            {
                System.Threading.Thread.Sleep(2*_Global.OPCPLCdRetryInterval);
                _LOG.addLogExtra("First attempt of PLC Writing NOT OK !  Retrying. ");

                frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
                if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                    ret = true;
                else
                {
                    System.Threading.Thread.Sleep(3*_Global.OPCPLCdRetryInterval);
                    _LOG.addLogExtra("Second attempt of PLC Writing NOT OK !  Retrying. ");

                    frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
                    if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                        ret = true;
                    else
                    {
                        // After the third failed check the result stays false, and only the logs
                        // report the failed write.
                        _LOG.addLogExtra("Third attempt of PLC Writing NOT OK !  Retrying stopped. ");
                        _LOG.addLog("PLC communication problems. ( Writing )");
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Thread loop that repeats the three-step write verification each time VerifWriteOPC is
        /// set. The request flag is cleared first, so each request triggers one verification.
        /// OPCWritingToPlc stays true during the checks, which pauses timerOPCRead_Tick in
        /// handshake mode. It is cleared on every outcome, success or failure.
        /// </summary>
        private void ThScritturaSuPLCOK()
        {
            bool fine = false;
            while (!fine)
            {
                // The loop checks the request flag on every pass and has no wait between passes.
                if (_Global.VerifWriteOPC)
                {
                    _Global.VerifWriteOPC = false;
                    _Global.OPCWritingToPlc = true;
                    frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthW;
                    frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
                    System.Threading.Thread.Sleep(_Global.OPCPLCdRetryInterval);
                    if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                    {
                        // The GUI is told about a successful write only outside local operation. A
                        // failed write sends no GUI message and only writes to the log.
                        if (!_Global.OPCFunzLocale)
                            _Global.Message.Add(MESSAGE_TO_GUI.PLC_DATAWRITING_OK);
                        _Global.OPCWritingToPlc = false;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(2 * _Global.OPCPLCdRetryInterval);
                        _LOG.addLogExtra("First attempt of PLC Writing NOT OK !  Retrying. ");

                        frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
                        if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                        {
                            if (!_Global.OPCFunzLocale)
                                _Global.Message.Add(MESSAGE_TO_GUI.PLC_DATAWRITING_OK);
                            _Global.OPCWritingToPlc = false;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(3 * _Global.OPCPLCdRetryInterval);
                            _LOG.addLogExtra("Second attempt of PLC Writing NOT OK !  Retrying. ");

                            frmOPCDataExchange.LeggiDatiDaPLC(frmOPCDataExchange.OPCDBcodeW);
                            if (frmOPCDataExchange.VerificaDatiPLCxCheckW())
                            {
                                if (!_Global.OPCFunzLocale)
                                    _Global.Message.Add(MESSAGE_TO_GUI.PLC_DATAWRITING_OK);
                                _Global.OPCWritingToPlc = false;
                            }
                            else
                            {
                                _LOG.addLogExtra("Third attempt of PLC Writing NOT OK !  Retrying stopped. ");
                                _LOG.addLog("PLC communication problems. ( Writing )");
                                // Clearing the flag after the last failure lets PLC reads start
                                // again, even though the write was not confirmed.
                                _Global.OPCWritingToPlc = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Waits for the PLC read to complete: while OPCReadingDataFromPLC is set, it only logs on
        /// each tick. Once timerOPCRead_Tick clears the flag, it saves the schema to
        /// pathOpt\nameOpt, sends the upper-cased name to RTX, and disables itself, so each enable
        /// sends the schema once.
        /// </summary>
        private void timerOPCWaitReadCompl_Tick(object sender, EventArgs e)
        {
            // mando il programma a RTX
            if (!_Global.OPCReadingDataFromPLC)
            {
                _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" +
                    UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);

                string corrFileName = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper();

                RtxManager.ToRtxNomeFile(corrFileName, _Global.programPath + "\\RTX_OPT\\", 
                    _Global.programPath + "\\RTX_OPT\\DAT\\", _Global.currBlock, (int)_Global.datiT.n_Modified);

                _LOG.addLogExtra("Sending OPC cut data to RTX");

                timerOPCWaitReadCompl.Enabled = false;
            }
            else
                _LOG.addLogExtra("Waiting Read completed from PLC");
        }
        #endregion
    }
}
