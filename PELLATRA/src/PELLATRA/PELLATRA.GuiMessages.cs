/*
 * Handles each progress report of a background worker and turns its UserState into user interface,
 * file, PLC, RTX or server actions. A MESSAGE_TO_GUI value selects one case of a large switch, and
 * any other non-empty value is passed as a command string to switchCommand. The cases read and
 * write shared fields on _Global. Many of them do not call their follow-up work directly: they
 * queue further MESSAGE_TO_GUI values into _Global.Message, or RTX messages into
 * _Global.MessageRTX. Pulse outputs are described by setting OutputLabel, OutputValue and
 * DurationTime before RTX_OUT_PULSE is queued. Exceptions are caught inside the method and written
 * to the extra log, cut to 160 characters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Management;
using System.Diagnostics;
using Utility = DLL_UTILITY.UTILITY;
using DIALOG = DLL_MessageDialog.MessageBoxZALREVIA;
using ZOOM_FORM = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.ZOOM_FORM;
using MESSAGE_TO_GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using MESSAGE_TO_RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;
using MachineInterface;
using DLL_GLOBAL;
using Ionic.Zip;

namespace PELLATRA
{
	public partial class PELLATRA : Form
	{
		#region MANAGE BACKGROUND WORKER	
		/// <summary>
		/// Runs for each progress report of the worker. It first tries to give the editor focus,
		/// then dispatches e.UserState. Both steps sit in separate try blocks, so a failure in the
		/// first does not stop the dispatch. A failure in the second is logged with the message
		/// code last stored in CodiceMessbkWrk and goes no further.
		/// </summary>
		private void bkWrk_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Focus is requested on every report, before the message is looked at. Because it has
			// its own try block, an exception from Focus is only logged, and the message below is
			// still processed.
			try
			{
				_EDITOR.Focus();
			}
			catch (Exception ex)
			{
				// Log text is capped at 160 characters. A 200-character exception message logs its
				// first 160 characters, and a 40-character one is logged whole. The same cap is
				// used in every catch block of this method.
				int Len = ex.Message.Length > 160 ? 160 : ex.Message.Length;
				_LOG.addLogExtra("bkWrk_ProgressChanged(): " + ex.Message.Substring(0, Len) + " - (_EDITOR.Focus()) ");
            }
            
			// This try block wraps the whole dispatch, including every case of the switch. Any
			// exception a case does not catch itself ends processing of this report only, and the
			// outer catch logs it.
			try
			{
                // The marker is stored before e.UserState is converted. If UserState is null,
                // ToString throws while the field still holds this text. The outer catch then
                // finds "CONVERSION" in it and logs the short message with the marker instead of a
                // message name.
                string msg = "CONVERSION error for <ProgressChangedEventArgs>"; // salvataggio stato prima di conversioni che possono generare eccezioni
                _Global.CodiceMessbkWrk = msg;

				// For a MESSAGE_TO_GUI value, ToString gives the member name, for example
				// "GUI_FORCE_REFRESH", so the stored code reads as a name in the logs. For a plain
				// string it is the string itself.
				msg=e.UserState.ToString();
                
                // An empty string does nothing at all. CodiceMessbkWrk then keeps the CONVERSION
                // marker until the next report replaces it.
                if (!string.IsNullOrEmpty(msg) )				
				{
                    // A MESSAGE_TO_GUI goes to the switch below, whatever its name; plain command
                    // strings go to switchCommand.
                    if (e.UserState is MESSAGE_TO_GUI)
                    {
                        // Unboxes the enum value from UserState. The type test just above
                        // guarantees this cast cannot fail.
                        MESSAGE_TO_GUI code;code = (MESSAGE_TO_GUI)e.UserState;
                        // Replaces the marker with the member name. From here on, an uncaught
                        // exception is logged with the start of the full exception text and "(Msg
                        // = name)".
                        _Global.CodiceMessbkWrk = msg;
                        switch (code)
                        {
                            #region Messaggi da gestire
                            // Calls SetCellFont(0, 0) on the editor, then redraws the sheet. The
                            // info panel and the top bar are not touched.
                            case MESSAGE_TO_GUI.GUI_REFRESH_GUI:
                                {
                                    _EDITOR.SetCellFont(0, 0);
                                    _SHEET.refreshSheet();
                                    break;
                                }
                            // Only the info panel's refreshTagliUR list is rebuilt. Nothing else
                            // is redrawn.
                            case MESSAGE_TO_GUI.GUI_REFRESH_OFFCUT_LIST:
                                {
                                    _INFO.refreshTagliUR();
                                    break;
                                }
                            // Updates the info label, then sets the bottom bar backgrounds from
                            // shared flags. The password background is on whenever UsedPassword is
                            // non-empty, and the test background follows TestCiclo. The inner
                            // catch logs failures tagged with the message name and then leaves the
                            // case normally.
                            case MESSAGE_TO_GUI.GUI_UPDATE_INFO_LABEL:
                                {
                                    try
                                    {
                                        _INFO.updateInfoLabel();
                                        if (!string.IsNullOrEmpty(_Global.UsedPassword))
                                        {

                                            _BOTTOM_BAR.ChangeSfondoPWD(true);
                                        }
                                        else
                                        {
                                            _BOTTOM_BAR.ChangeSfondoPWD(false);
                                        }

                                        if (_Global.TestCiclo)
                                        {
                                            _BOTTOM_BAR.ChangeSfondoTEST(true);
                                            // The label and timerRodagTemp are shown and started
                                            // only when TestCiclo and RodaggioTempSelez are both
                                            // true. They are hidden and stopped only when both are
                                            // false. With TestCiclo false and RodaggioTempSelez
                                            // true, neither branch touches them, so a running
                                            // timer keeps running.
                                            if (_Global.RodaggioTempSelez)
                                            {
                                                lbl_ReadingPLC.Visible = true;
                                                timerRodagTemp.Start();
                                            }
                                        }
                                        else
                                        {
                                            _BOTTOM_BAR.ChangeSfondoTEST(false);
                                            if (!_Global.RodaggioTempSelez)
                                            {
                                                lbl_ReadingPLC.Visible = false;
                                                timerRodagTemp.Stop();
                                            }
                                        }

                                    }
                                    catch (Exception x)
                                    {
                                        int lenLog = x.Message.Length > 160 ? 160 : x.Message.Length;
                                        _LOG.addLogExtra("bkWrk_ProgressChanged(): " + x.Message.Substring(0, lenLog) + " - ( GUI_UPDATE_INFO_LABEL )");
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_UNDO_ZOOM_SHEET:
                                {
                                    // Calls zoomSheet with false and ZOOM_NONE, which is how this
                                    // handler leaves any zoomed layout.
                                    zoomSheet(false, ZOOM_FORM.ZOOM_NONE);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_REINIT:
                                {
                                    // Reapplies the current language to the form. It then sets the
                                    // editor's dgvPos to 999, the same value the SM file-in case
                                    // sets after it loads a new schema.
                                    setLanguage(_Global.CurrentLanguage);
                                    _EDITOR.dgvPos = 999;
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_REFRESH_EDITOR:
                                {
                                    // Focus goes back to the editor only when all of these hold:
                                    // neither the _Lavorazione form nor the _ShapeScanner form is
                                    // open, the log panel is shorter than the sheet, and the sheet
                                    // is visible. Otherwise the message has no effect.
                                    if (_Lavorazione == null && _ShapeScanner == null && _LOG.Height < _SHEET.Height && _SHEET.Visible)
                                    {
                                        _EDITOR.Focus();
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_REFRESH_SCHEMA:
                                {
                                    // Reloads the cuts of the current block from pathOpt + "\" +
                                    // nameOpt, both read from CFGParameters. For example, pathOpt
                                    // "D:\Opt" and nameOpt "EDIT.OPT" load "D:\Opt\EDIT.OPT". The
                                    // sheet is redrawn afterwards so it matches the reloaded data.
                                    _EDITOR.getTagli(_Global.currBlock, Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true);
                                    _SHEET.refreshSheet();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_ZOOM_SHEET:
                                {
                                    // Also GUI_ACTIVATE_SHAPES_SCANNER (a scan started): the scanner
                                    // screen opens; GUI_CLOSE_SHAPES_SCANNER, below, closes it.
                                    zoomSheet(true, ZOOM_FORM.ZOOM_ON_SHEET);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_UNDO_ZOOM_LOG:
                                {
                                    // Closing the shape-scanner form is the only action here. When
                                    // that form is not open, the message is ignored.
                                    if (_ShapeScanner != null) _ShapeScanner.Close();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_TEST_ON:
                                {
                                    // The bottom-bar icon and the global TEST_MODE flag are set
                                    // together, so they stay in step. GUI_TEST_OFF below reverses
                                    // both.
                                    _BOTTOM_BAR.swapTestIcon(true);
                                    _Global.TEST_MODE = true;
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_TEST_OFF:
                                {
                                    _BOTTOM_BAR.swapTestIcon(false);
                                    _Global.TEST_MODE = false;
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_ESCAPE:
                                {
                                    // Simulates an Escape key press by calling Container_KeyDown
                                    // with a new KeyEventArgs. The sender passed on is the worker,
                                    // not a control.
                                    Container_KeyDown(sender, new KeyEventArgs(Keys.Escape));
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_FORCE_REFRESH:
                                {
                                    // Full refresh in a fixed order: editor, sheet, offcut list,
                                    // info label, top bar. Several other cases queue this message
                                    // instead of calling these methods themselves.
                                    _EDITOR.refreshEditor();
                                    _SHEET.refreshSheet();
                                    _INFO.refreshTagliUR();
                                    _INFO.updateInfoLabel();
                                    _TOP_BAR.refreshTOPBAR();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OPEN_ABOUT:
                                {
                                    // Reuses the menu command path of switchCommand, so the about
                                    // window opens the same way as from the menu.
                                    switchCommand("FILE_About", false);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_MOVE_MESSAGES_TO_LOG:
                                {
                                    // Drains MessaggiPerLog from the front, so three entries are
                                    // written in the order they were added. Each entry goes to the
                                    // _Lavorazione log if that form is open, otherwise to the
                                    // _ShapeScanner log if that one is open, and always to the
                                    // main log. Only then is the entry removed. A non-string entry
                                    // makes the cast throw, and it and the later entries stay in
                                    // the list for the next drain.
                                    while (_Global.MessaggiPerLog.Count > 0)
                                    {
                                        if (_Lavorazione != null)
                                            _Lavorazione.InserisciInLog((String)_Global.MessaggiPerLog[0]);
                                        else if (_ShapeScanner != null)
                                            _ShapeScanner.InserisciInLog((String)_Global.MessaggiPerLog[0]);
                                        _LOG.InserisciInLog((String)_Global.MessaggiPerLog[0]);
                                        _Global.MessaggiPerLog.RemoveAt(0);
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_START_BACKUP_ZIP:
                                {
                                    // Delegates backup creation to GeneraZipFileBackup. Any
                                    // exception it lets escape is logged by the outer catch.
                                    GeneraZipFileBackup();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_CLOSE_SOFTWARE:
                                {
                                    // UsbPresente is cleared before Close is called, so the
                                    // closing code already sees the flag as false.
                                    UsbPresente = false;
                                    Close();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_DIAGNOSE:
                                {
                                    // The oscilloscope form, if open, is closed before the layout
                                    // is zoomed on the log panel.
                                    if (_Oscilloscopio != null)
                                        _Oscilloscopio.Close();
                                    zoomSheet(true, ZOOM_FORM.ZOOM_ON_LOG);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_STAND_ALONE_REQ:
                                {
                                    // Calls RtxWinStart(false) and only then sets standAlone. The
                                    // info label is updated and the bottom bar is resized to the
                                    // form's current width so both show the new mode.
                                    RtxWinStart(false);
                                    _Global.standAlone = true;
                                    _INFO.updateInfoLabel();
                                    _BOTTOM_BAR.ResizeBOTTOM_BAR(this.getDimesion.Width);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_ERROR_MAX_CHAR:
                                {
                                    // The warning text is read from the message database by code,
                                    // chosen configuration and current language. The dialog blocks
                                    // until OK is pressed. Riavvio is then set and the form
                                    // closes.
                                    int cod = 1008; // parametro errato
                                    System.Windows.Forms.MessageBox.Show(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta,
                                        _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    Riavvio = true;
                                    Close();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_DUMP_ZIP:
                                {
                                    // The dump request is passed straight to RtxManager. Nothing
                                    // else in the interface changes.
                                    RtxManager.ToRtxWinDumpOscillo();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_SAVE_OPT_STANDALONE:
                                {
                                    // Archiving runs only for the last block, or for a
                                    // single-block schema whose current block is 0. With 3 blocks,
                                    // blocks 1 and 2 do nothing and block 3 archives. With 1
                                    // block, currBlock 0 or 1 both archive.
                                    if (_Global.currBlock >= _Global.datiT.n_NumeroBlocchi || (_Global.currBlock == 0 && _Global.datiT.n_NumeroBlocchi == 1))
                                    {
                                        // Both archive folders are created if missing, whatever
                                        // the archive mode, even when AutoArchiveMode matches none
                                        // of the cases below.
                                        string pathOptArc = Utility.GetValueFromHashParameter("pathArchOpt", _Global.CFGParameters);
                                        if (!Directory.Exists(pathOptArc))
                                            Directory.CreateDirectory(pathOptArc);
                                        string pathSagArc = Utility.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters);
                                        if (!Directory.Exists(pathSagArc))
                                            Directory.CreateDirectory(pathSagArc);
                                        string pathOptClosed = Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);

                                        // The mode number comes from the AutoArchiveMode parameter
                                        // through ConvertiInInt32. Only 1, 2 and 3 do anything,
                                        // and any other value skips archiving, since there is no
                                        // default case.
                                        switch (Utility.ConvertiInInt32(Utility.GetValueFromHashParameter("AutoArchiveMode", _Global.CFGParameters)))
                                        {
                                            //archiviazione opt e save opt come edit
                                            case 1:
                                                {
                                                    // Mode 1 copies the schema into the archive,
                                                    // deleting an older archived copy first because
                                                    // File.Copy without overwrite throws if the target
                                                    // exists. If the name is not EDIT.OPT (compared in
                                                    // upper case), the working file is deleted, nameOpt
                                                    // is reset to EDIT.OPT, the block goes back to 1 and
                                                    // the editor loads EDIT.OPT. A schema already named
                                                    // EDIT.OPT is copied but kept.
                                                    string optname = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                                    if (File.Exists(pathOptArc + "\\" + optname))
                                                        File.Delete(pathOptArc + "\\" + optname);
                                                    File.Copy(pathOptClosed + "\\" + optname, pathOptArc + "\\" + optname);

                                                    if (optname.ToUpper() != "EDIT.OPT")
                                                    {
                                                        File.Delete(pathOptClosed + "\\" + optname);
                                                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT");
                                                        _Global.currBlock = 1;
                                                        _EDITOR.getTagli(_Global.currBlock, pathOptClosed + "\\EDIT.OPT", true);
                                                    }
                                                    // The refresh is queued rather than run here, so the
                                                    // editor and sheet redraw on a later message after
                                                    // the files have changed.
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_FORCE_REFRESH);
                                                }
                                                break;

                                            //salvataggio sagome e rimozione
                                            case 2:
                                                {
                                                    // Mode 2 moves only the shape files. ElencaSagome
                                                    // lists the shape names used by the schema at
                                                    // _Global.pathOPT plus nameOpt. This path comes from
                                                    // _Global.pathOPT, not from the pathOpt parameter
                                                    // that modes 1 and 3 copy from.
                                                    string optname = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                                    // Elenco sagome da archiviare
                                                    ArrayList ElencoSagome = _Global.paintDll.ElencaSagome(_Global.pathOPT + "\\" + optname);
                                                    if (ElencoSagome.Count > 0)
                                                    {
                                                        string shapeName, sagnam;
                                                        foreach (Object element in ElencoSagome)
                                                        {
                                                            shapeName = (string)element; //nome della sagoma
                                                            // The shape file is looked up with a ".dat" ending
                                                            // first, then ".DAT" if that is missing. For a shape
                                                            // "A12", it checks pathDAT\A12.dat and then
                                                            // pathDAT\A12.DAT. The name that is found is also
                                                            // used as the archive name.
                                                            sagnam = "\\" + shapeName + ".dat"; //nome estesto della sagoma
                                                            if (!File.Exists(_Global.pathDAT + sagnam)) sagnam = "\\" + shapeName + ".DAT";
                                                            // Shapes without a .dat/.DAT file are skipped. Each one
                                                            // found is copied into the archive and then deleted
                                                            // from the working folder, so it is moved and not
                                                            // duplicated.
                                                            if (File.Exists(_Global.pathDAT + sagnam))
                                                            {
                                                                // An existing archive copy is deleted first, because
                                                                // File.Copy without an overwrite flag throws when
                                                                // the target exists. The source is deleted only
                                                                // after the copy succeeded.
                                                                if (File.Exists(pathSagArc + sagnam))
                                                                    File.Delete(pathSagArc + sagnam);
                                                                File.Copy(_Global.pathDAT + sagnam, pathSagArc + sagnam);
                                                                File.Delete(_Global.pathDAT + sagnam);
                                                            }
                                                        }
                                                        // The info dialog and the two queued messages follow
                                                        // whenever the list held at least one name, even if
                                                        // no file was found and moved. An empty list shows
                                                        // nothing.
                                                        int cod = 1032; // messaggio, se sono state archiviate le sagome
                                                        DIALOG.Show(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                        DIALOG.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                                                        // GUI_TEST_OFF is queued ahead of GUI_FORCE_REFRESH.
                                                        // The test icon and flag are therefore cleared by
                                                        // the time the full refresh is taken from the queue.
                                                        _Global.Message.Add(MESSAGE_TO_GUI.GUI_TEST_OFF); // aggiunta per GUI pulita
                                                        _Global.Message.Add(MESSAGE_TO_GUI.GUI_FORCE_REFRESH);
                                                    }
                                                }
                                                break;


                                            // Mode 3 combines the other two. Shapes are moved
                                            // first, then the schema is archived and possibly
                                            // replaced by EDIT.OPT, as in mode 1. There is no
                                            // count check and no dialog, and an empty list just
                                            // skips the loop.
                                            case 3:
                                                {

                                                    string optname = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                                    ArrayList ElencoSagome = _Global.paintDll.ElencaSagome(_Global.pathOPT + "\\" + optname);
                                                    string shapeName, sagnam;

                                                    foreach (Object element in ElencoSagome)//Archiviazione sagome standard
                                                    {
                                                        shapeName = (string)element; //nome della sagoma
                                                        sagnam = "\\" + shapeName + ".dat"; //nome esteso della sagoma
                                                        if (!File.Exists(_Global.pathDAT + sagnam)) sagnam = "\\" + shapeName + ".DAT";
                                                        if (File.Exists(_Global.pathDAT + sagnam))
                                                        {
                                                            if (File.Exists(pathSagArc + sagnam))
                                                                File.Delete(pathSagArc + sagnam);
                                                            File.Copy(_Global.pathDAT + sagnam, pathSagArc + sagnam);
                                                            File.Delete(_Global.pathDAT + sagnam);
                                                        }
                                                    }

                                                    // Same schema archiving as mode 1: replace any
                                                    // archived copy, then reset to EDIT.OPT unless the
                                                    // schema already has that name.
                                                    if (File.Exists(pathOptArc + "\\" + optname))
                                                        File.Delete(pathOptArc + "\\" + optname);
                                                    File.Copy(pathOptClosed + "\\" + optname, pathOptArc + "\\" + optname);

                                                    if (optname.ToUpper() != "EDIT.OPT")
                                                    {
                                                        File.Delete(pathOptClosed + "\\" + optname);
                                                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT");
                                                        _Global.currBlock = 1;
                                                        _EDITOR.getTagli(_Global.currBlock, pathOptClosed + "\\EDIT.OPT", true);
                                                    }
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_FORCE_REFRESH);
                                                }
                                                break;

                                        }

                                    }

                                    break;
                                }

                            case MESSAGE_TO_GUI.GUI_DUAL_TX_TO_VSX:
                                {
                                    // DualLineSpecialCycle is compared as text with "1" and "0".
                                    // Any other value leaves this message without effect.
                                    if (_Global.DualLineSpecialCycle == "1")
                                    {
                                        // In the special cycle, the exchange file is copied only
                                        // when none exists yet. After a successful copy,
                                        // DualLinePrimaVolta is cleared and a pulse on
                                        // OUT_TX_VSX_REQ_DATA is requested. The wait timer is
                                        // enabled whether or not a copy happened.
                                        if (!DualLine.EsisteFileScambio())
                                        {
                                            _Global.DualLinePrimaVolta = false;
                                            if (DualLine.CopiaFileScambioAVsx((Int16)_Global.currBlock))
                                            {
                                                if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Copiato file in scambio per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                _LOG.addLogExtra("DualLine Info - Copiato file in scambio per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                // The queued RTX_OUT_PULSE message carries no values
                                                // of its own. The pulse is described by these three
                                                // _Global fields, which are set just before the
                                                // message is added.
                                                _Global.OutputLabel = "OUT_TX_VSX_REQ_DATA";
                                                _Global.OutputValue = 3;
                                                _Global.DurationTime = 100;
                                                _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                            }
                                        }
                                        if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Attivazione Timer attesa file da VSX");
                                        timerDualLine.Enabled = true;
                                    }
                                    else if (_Global.DualLineSpecialCycle == "0")
                                    {
                                        // With no answer pending, TroncModeTx is parsed as an
                                        // integer and tested as bits. Bit 2 is checked first, and
                                        // bit 1 only when bit 2 is clear: "3" takes the bit-2
                                        // branch only, and "1" takes the bit-1 branch. A
                                        // non-numeric value makes Int32.Parse throw into the outer
                                        // catch.
                                        if (!_Global.DualLineAttesaRisposta)
                                        {
                                            #region Codici gestiti -> send 5

                                            if ((Int32.Parse(_Global.TroncModeTx) & 2) != 0)
                                            {
                                                // Under bit 2, LavoroModoMachine "2" and "4" do the
                                                // same work: GestLavProgrammato, then a copy of the
                                                // exchange file for the current block. They differ
                                                // only in log text. Any other mode copies nothing.
                                                if (Utility.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                                                {
                                                    if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info: modo di lavoro PROGRAMMATO (Tx a FINE TAGLIO)");
                                                    GestLavProgrammato();
                                                    if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                    _LOG.addLogExtra("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                    DualLine.CopiaFileScambioAVsx((Int16)_Global.currBlock);
                                                }
                                                else if (Utility.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "4") // remote programmed
                                                {
                                                    if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info: modo di lavoro PROGRAMMATO REMOTO(Tx a FINE TAGLIO)");
                                                    GestLavProgrammato();
                                                    if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                    _LOG.addLogExtra("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                    DualLine.CopiaFileScambioAVsx((Int16)_Global.currBlock);
                                                }
                                            }
                                            else if ((Int32.Parse(_Global.TroncModeTx) & 1) != 0)
                                            {
                                                if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori - Tx INIZIO TAGLIO): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                _LOG.addLogExtra("DualLine Info: Copiato file in scambio per VSX con CICLO=Nessuno (No Gestione errori - Tx INIZIO TAGLIO): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
                                                DualLine.CopiaFileScambioAVsx((Int16)_Global.currBlock);
                                            }
                                        // Code "5" is sent to RTX whenever no answer is pending,
                                        // whatever TroncModeTx holds, even when neither bit caused
                                        // a copy.
                                        DualLine_TrasmARTX("5");
                                        #endregion

                                        #region Codici gestiti in OTTIMA -> send 4
                                        }
                                        else
			                            {
				                            // With an answer pending, OutModoLinea "1" follows the
				                            // special-cycle pattern: copy and pulse when no
				                            // exchange file exists, or copy again without a pulse
				                            // when one does, then enable the wait timer. Any other
				                            // value copies, sends code "4" and starts no timer.
				                            if (Utility.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")
				                            {
					                            if (!DualLine.EsisteFileScambio())
					                            {
						                            _Global.DualLinePrimaVolta = false;
						                            if (DualLine.CopiaFileScambioAVsx((Int16) _Global.currBlock))
						                            {
							                            if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Copiato file in scambio per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
							                            _LOG.addLogExtra("DualLine Info - Copiato file in scambio per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
							                            _Global.OutputLabel = "OUT_TX_VSX_REQ_DATA";
							                            _Global.OutputValue = 3;
							                            _Global.DurationTime = 100;
							                            _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
						                            }
					                            }
					                            else
					                            {							
						                            DualLine.CopiaFileScambioAVsx((Int16) _Global.currBlock);
						                            if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Copiato file in scambio (NO VSX REQ) per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
						                            _LOG.addLogExtra("DualLine Info - Copiato file in scambio (NO VSX REQ) per VSX: " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);					
					                            }
					                            if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Gestione Errori con CICLO=Nessuno (OutModoLinea=1)");
					                            _LOG.addLogExtra("DualLine Info - Gestione Errori con CICLO=Nessuno (OutModoLinea=1)");
					                            if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Attivazione Timer attesa file da VSX");
					                            timerDualLine.Enabled = true;
				                            }
				                            else
				                            {
					                            if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - Copiato file in scambio per VSX con CICLO=Nessuno (OutModoLinea=0): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
					                            _LOG.addLogExtra("DualLine Info - Copiato file in scambio per VSX con CICLO=Nessuno (OutModoLinea=0): " + _Global.DualLineOutPath + "\\" + _Global.DualLineInFileName);
					                            DualLine.CopiaFileScambioAVsx((Int16) _Global.currBlock);	
					                            DualLine_TrasmARTX("4");

				                            }
                                        #endregion

                                        }
		                            }

                                    break;
                                }

                            case MESSAGE_TO_GUI.GUI_STOP_TIMER_ATTESA_VSX:
                                {
                                    // Only disables timerDualLine, which the DualLine case above
                                    // enables while it waits for the other line's file.
                                    timerDualLine.Enabled = false;
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_NO_LAVORO:
                                {
                                    // Logs the current LogUnif text to the main log. The
                                    // GUI_MOD_LAV_SAGOMA_IO case sets LogUnif just before queueing
                                    // this message.
                                    _LOG.addLog(_Global.LogUnif); // ctrl forza invio dati
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_NO_LAVORO_INVIA_VSX:
                                {
                                    // Copies the exchange file for the current block at once. It
                                    // does not check for an existing file or a pending answer, and
                                    // sends no pulse.
                                    DualLine.CopiaFileScambioAVsx((Int16)_Global.currBlock);
                                    _LOG.addLog("Breakout Info: forzatura invio dati al Troncaggio"); // ctrl forza invio dati
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_NO_LAVORO_PULSE_VSX:
                                {
                                    // Requests a pulse on OUT_FINE_TAGLIO with the same value and
                                    // duration that the PLC write case uses at its end.
                                    _Global.OutputLabel = "OUT_FINE_TAGLIO";
                                    _Global.OutputValue = 3;
                                    _Global.DurationTime = 100;
                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                    _LOG.addLog("Breakout Info: settato Output FINE_TAGLIO per Troncaggio");
                                    break;
                                }
                            #endregion

                            #region Cutviewer
                            case MESSAGE_TO_GUI.GUI_SEND_SCHEMATAGLIO_TO_CV:
                                {
                                    // Stores the CV data first, then sends the schema, and sends
                                    // the sync file only if the schema was sent. Both failures are
                                    // logged only when DebugCiclo is set, so without it a failed
                                    // send leaves no trace here.
                                    _Global.MemorizzaDatiCV();
                                    if (_Global.InviaSchemaTaglioaCV())
                                    {
                                        if (_Global.InviaSyncFileaCV())
                                        {
                                            if (_Global.DebugCiclo == true) _LOG.addLog("Cutviewer Info: forzatura invio dati al CutViewer");
                                        }
                                        else
                                        {
                                            if (_Global.DebugCiclo == true) _LOG.addLog("Cutviewer Info : SYNC File NOT SENT < " + _Global.CutViewerPathOpt + "\\" + _Global.CutViewerSyncFileName + ">");
                                        }
                                    }
                                    else
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("Cutviewer Info : OPT File NOT SENT < " + _Global.CutViewerPathOpt + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + ">");
                                    }

                                    break;
                                }
                            #endregion

                            #region RITARDI MESSAGGI TERMINAZIONE UPS
                            case MESSAGE_TO_GUI.GUI_INFO_DARK: // Messaggio su tempo di attesa
                                {
                                    // Delegates to ShowWaitInfo. This case has no effect of its
                                    // own.
                                    ShowWaitInfo();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_MSG_UPS: // Gestione messaggi UPS
                                {
                                    // Delegates to GestioneMsgUPS. This case has no effect of its
                                    // own.
                                    GestioneMsgUPS();
                                    break;
                                }
                            #endregion

                            #region Messaggi PLC spessore
                            case MESSAGE_TO_GUI.GUI_SPESS_RESET: // Messaggio di reset della lettura dello spessore
                                {
                                    // Only writes a fixed line to the main log. No reading state
                                    // is changed here.
                                    _LOG.addLog("RESET Thick reading");
                                    break;
                                }
                            #endregion
							
							#region Messaggi PCSIM
			                case MESSAGE_TO_GUI.GUI_PCSIM_VIEW_RESULTS:
					                {
						                // Called without a null check. If _Simulazione is not set,
						                // the exception goes to the outer catch and is logged
						                // there.
						                _Simulazione.VisualizzaRisultati();
						                break;
					                }
			                case MESSAGE_TO_GUI.GUI_PCSIM_DIAGNOSTIC_IN_ACTIVE_BUTTON:
					                {
						                // The true or false argument is the only difference
						                // between this case and the next. Like the simulation
						                // case, there is no null check on _Diagnostica.
						                _Diagnostica.AggiornaDatiBus(true);
						                break;
					                }
			                case MESSAGE_TO_GUI.GUI_PCSIM_DIAGNOSTIC_IN_NOT_ACTIVE_BUTTON:
					                {
						                _Diagnostica.AggiornaDatiBus(false);
						                break;
					                }
                            #endregion
                            #region Direct or indirect PLC acces
                            case MESSAGE_TO_GUI.PLC_WRITE_DB:
                                {
                                    // Two write paths: direct access through frmPLCDirectAccess,
                                    // or OPC through frmOPCDataExchange, and each does nothing
                                    // when its form is null. After either path, even a skipped
                                    // one, the OUT_FINE_TAGLIO pulse is queued. The one exception
                                    // is an invalid PLCGIconfig, where the inner break leaves the
                                    // case before the pulse.
                                    if (_Global.PLCDirectAccess)
                                    {
                                        if (frmPLCDirectAccess != null)
                                        {
                                            // The OPC image on the bottom bar is switched on only
                                            // when no read timer is used, in both the direct path
                                            // and the OPC path.
                                            if (!_Global.OPCUsaTimerLettura)
                                                _BOTTOM_BAR.ChangeImageOPC(true);
                                            Boolean result = true;
                                            // PLCGIconfig 0 and 1 share the plain conversion, and
                                            // 2 first expands multipliers block by block and uses
                                            // ConvertiDatiOPTinPLCNew. Any other value is logged
                                            // to both logs and marks the result false.
                                            switch ( _Global.PLCGIconfig )
                                            {                                                
                                                case 0: // GI configuration
                                                case 1: // GI configuration plus data consistency
                                                    {
                                                        frmPLCDirectAccess.ConvertiDatiOPTinPLC();
                                                        _LOG.addLogExtra("PLC data consistency Write : " + _Global.OPCPLCdataConsWrite);
                                                    }
                                                    break;
                                                case 2: // CT configuration
                                                    {
                                                        // For configuration 2, n_Modified is cleared, then
                                                        // each block from 1 to n_NumeroBlocchi becomes the
                                                        // current block. When EsplodiMoltiplicatore returns
                                                        // true, the schema is saved, datiT is reloaded and
                                                        // n_Modified is set to 1. Once any block sets it, it
                                                        // stays 1, because it is written only after a
                                                        // reload.
                                                        String  FileName = _Global.pathOPT + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                                        _Global.datiT.n_Modified = 0;
                                                        for (int block = 1; block <= _Global.datiT.n_NumeroBlocchi; block++)
                                                        {
                                                            _Global.currBlock = block;
                                                            if (_Global.paintDll.EsplodiMoltiplicatore(FileName, _Global.currBlock))
                                                            {
                                                                _Global.saveSchema(FileName, false, true);
                                                                _Global.datiT = _Global.paintDll.GetDatiTaglio();
                                                                _Global.datiT.n_Modified = 1;
                                                            }
                                                        }

                                                        // The loop leaves currBlock at the last block, so it
                                                        // is set back to 1. A refresh is queued only if some
                                                        // block was expanded.
                                                        _Global.currBlock = 1; // Set block counter to 1
                                                        if (_Global.datiT.n_Modified == 1) _Global.Message.Add(MESSAGE_TO_GUI.GUI_FORCE_REFRESH);
                                                        frmPLCDirectAccess.ConvertiDatiOPTinPLCNew(_Global.PLCGIconfig);
                                                        _LOG.addLogExtra("PLC data consistency Write : " + _Global.OPCPLCdataConsWrite);
                                                    }
                                                    break;
                                                default:
                                                    {
                                                        _LOG.addLogExtra("Wrong G.I. configuration : " + _Global.PLCGIconfig);
                                                        _LOG.addLog("Wrong G.I. configuration : " + _Global.PLCGIconfig);
                                                        result = false;
                                                    }
                                                    break;
                                            }
                                            // This break leaves the whole case for an invalid
                                            // configuration. No write, no retry and no end pulse
                                            // follow.
                                            if (!result) break;
                                            // On a failed first write, GestisciRWRetry(false) runs
                                            // and the write is repeated until it succeeds. Each
                                            // further failure calls GestisciRWRetry again and
                                            // checks PLCWritingNumRetry against PLCMaxNumRetry.
                                            // This code only reads and resets the counter; the
                                            // loop ends on success or once the count from
                                            // GestisciRWRetry reaches the limit, which logs an
                                            // error.
                                            if (!frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeW, _Global.OPCDBLengthW))
                                            {
                                                GestisciRWRetry(false);
                                                while (true)
                                                {
                                                    if (frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeW, _Global.OPCDBLengthW))
                                                    {
                                                        _Global.PLCWritingNumRetry = 0;
                                                        break;
                                                    }
                                                    else //Retry
                                                    {
                                                        GestisciRWRetry(false);
                                                        if (_Global.PLCWritingNumRetry >= _Global.PLCMaxNumRetry)
                                                        {
                                                            _Global.PLCWritingNumRetry = 0;
                                                            _LOG.addLogExtra("Error writing data to PLC ! (Check cable connection and restart BRATATRA)");
                                                            _LOG.addLog("Error writing data to PLC ! (Check cable connection and restart BRATATRA)");
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                                _Global.PLCWritingNumRetry = 0;

                                            // Without verification (OPCPLCNoRetry), both write
                                            // flags are cleared and GUI_OPC_PLC_DATA_WRITTEN is
                                            // queued unless in local mode. Otherwise VerifWriteOPC
                                            // is set for a later check. These flags are set even
                                            // when every retry failed.
                                            if (_Global.OPCPLCNoRetry)
                                            {
                                                _Global.VerifWriteOPC = false;
                                                _Global.OPCWritingToPlc = false;
                                                if (!_Global.OPCFunzLocale)
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_OPC_PLC_DATA_WRITTEN);
                                            }
                                            else
                                            {
                                                _Global.VerifWriteOPC = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The OPC path converts, logs, sets the block length and
                                        // writes once. ScriviDatiAPLC's result is not checked, and
                                        // there is no retry loop.
                                        if (frmOPCDataExchange != null)
                                        {
                                            if (!_Global.OPCUsaTimerLettura)
                                                _BOTTOM_BAR.ChangeImageOPC(true);

                                            frmOPCDataExchange.ConvertiDatiOPTinPLC();
                                            _LOG.addLogExtra("OPC PLC data consistency Write : " + _Global.OPCPLCdataConsWrite);
                                            frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthW;
                                            frmOPCDataExchange.ScriviDatiAPLC(frmOPCDataExchange.OPCDBcodeW);
                                            if (_Global.OPCPLCNoRetry)
                                            {
                                                _Global.VerifWriteOPC = false;
                                                _Global.OPCWritingToPlc = false;
                                                if (!_Global.OPCFunzLocale)
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_OPC_PLC_DATA_WRITTEN);
                                            }
                                            else
                                            {
                                                _Global.VerifWriteOPC = true;
                                            }
                                        }
                                    }
                                    // The end pulse is queued for both paths, including when the
                                    // matching form is null.
                                    _Global.OutputLabel = "OUT_FINE_TAGLIO";
                                    _Global.OutputValue = 3;
                                    _Global.DurationTime = 100;
                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OFFSET_SPESSORE_ON:
                                {
                                    // Delegates to GestisciOffsetSpessore(true).
                                    // GUI_OFFSET_SPESSORE_OFF passes false.
                                    GestisciOffsetSpessore(true);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OFFSET_SPESSORE_OFF:
                                {
                                    GestisciOffsetSpessore(false);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_DUAL_POS_SHEET_TO_VSX:
                                {
                                    // The OUT_PLC_SHEET_MEASURED pulse is requested only when
                                    // CreaFilePosSheetPerVsx returns true. A failure is always
                                    // logged to the main log, while success is logged only under
                                    // DebugCiclo.
                                    if (DualLine.CreaFilePosSheetPerVsx())
                                    {
                                        _Global.OutputLabel = "OUT_PLC_SHEET_MEASURED";
                                        _Global.OutputValue = 3;
                                        _Global.DurationTime = 100;
                                        _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                        if (_Global.DebugCiclo == true) _LOG.addLog("DualLine Info - File POSSHEET.TXT inviato a VSX");
                                    }
                                    else
                                    {
                                        _LOG.addLog("DualLine Info - File POSSHEET.TXT non inviato a VSX !");
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_SEND_OPT_TO_LOADER:
                                {
                                    // Success and failure both go to the extra log, and to the
                                    // main log only under DebugCiclo. The failure text names the
                                    // file as CutViewerPathOpt plus nameOpt.
                                    if (_Global.InviaFileaCoCP())
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("Loader Info: invio dati al Loader");
                                        _LOG.addLogExtra("Loader Info: invio dati al Loader");
                                    }
                                    else
                                    {
                                        string notSent = "Loader Info : OPT File NOT SENT < " + _Global.CutViewerPathOpt + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + ">";
                                        if (_Global.DebugCiclo == true) _LOG.addLog(notSent);
                                        _LOG.addLogExtra(notSent);
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_SEND_NEXT_OPT_TO_LOADER:
                                {
                                    // Same pattern as the previous case, but it calls
                                    // InviaFileSucc_aCoCP to continue sending to the loader.
                                    if (_Global.InviaFileSucc_aCoCP())
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("Loader Info: Prosegue invio dati al Loader");
                                        _LOG.addLogExtra("Loader Info: Prosegue invio dati al Loader");
                                    }
                                    else
                                    {
                                        string notSent = "Loader Info : OPT File NOT SENT < " + _Global.CutViewerPathOpt + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + ">";
                                        if (_Global.DebugCiclo == true) _LOG.addLog(notSent);
                                        _LOG.addLogExtra(notSent);
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_STORE_CV_DATA:
                                {
                                    // Only stores the CV data. Nothing is sent.
                                    _Global.MemorizzaDatiCV();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_SEND_DATA_TO_CV:
                                {
                                    // Delegates to InviaDatiAlCutViewer. This case has no effect
                                    // of its own.
                                    InviaDatiAlCutViewer();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_RELOAD_POSX_DISABLE_DRIVE:
                                {
                                    // Delegates to RicaricaPosXDisableDrive. This case has no
                                    // effect of its own.
                                    RicaricaPosXDisableDrive();
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_SEND_STATE_TO_PLC:
                                {
                                    // When AnomOn is positive, PLCStatoSistemaTaglio becomes 7 and
                                    // InviaAnomAPLC is called. Otherwise bit 0 of MachineInfo
                                    // picks PLCStatoCinghie 3 or 1, PLCStatoSistemaTaglio becomes
                                    // 1 and InviaStatoaPLC is called. For example, MachineInfo 5
                                    // has bit 0 set and gives 3, while 4 gives 1.
                                    if (_Global.RtxWinStatoCnc.AnomOn > 0)
                                    {
                                        _Global.PLCStatoSistemaTaglio = 7;
                                        InviaAnomAPLC();
                                    }
                                    else
                                    {
                                        if ((_Global.RtxWinStatoCnc.MachineInfo & 1) != 0)
                                            _Global.PLCStatoCinghie = 3;
                                        else
                                            _Global.PLCStatoCinghie = 1;
                                        _Global.PLCStatoSistemaTaglio = 1;
                                        InviaStatoaPLC();
                                    }
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OPC_PLC_DATA_WRITTEN:
                                {
                                    // With the read timer in use, the timer is started. Otherwise
                                    // the PLC gets an OUT_OPC_DATA_WRITTEN pulse, which is also
                                    // written to the extra log.
                                    if (_Global.OPCUsaTimerLettura)
                                        SetResetTimerOPC(true);
                                    else
                                    {
                                        _Global.OutputLabel = "OUT_OPC_DATA_WRITTEN";
                                        _Global.OutputValue = 3;
                                        _Global.DurationTime = 100;
                                        _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                        _LOG.addLogExtra("Set output pulse OPC_DATA_WRITTEN to PLC");
                                    }
                                    break;
                                }
                            // timer reading or input
                            case MESSAGE_TO_GUI.GUI_OPC_DATA_READY:
                                {
                                    // If local mode was on, it is switched off, the OPC image is
                                    // shown and the state is sent to the PLC.
                                    _LOG.addLogExtra("Received input OPC_DATA_READY from PLC");
                                    if (_Global.OPCFunzLocale)
                                    {
                                        _Global.OPCFunzLocale = false;
                                        _BOTTOM_BAR.ChangeImageOPC(true);
                                        InviaStatoaPLC();
                                    }
                                    // After the block above, OPCFunzLocale is false on both paths,
                                    // so OPCReadingDataFromPLC is always set here. The timer then
                                    // starts as the read timer.
                                    if (!_Global.OPCFunzLocale)
                                        _Global.OPCReadingDataFromPLC = true;
                                    SetResetTimerOPC(true); //Act as reading timer in case of input from PLC                                    
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OPC_DATA_READ:
                                {
                                    // OutputValue 2 is used with no DurationTime, so the pulse
                                    // request carries whatever DurationTime was last stored in
                                    // _Global.
                                    _Global.OutputLabel = "OUT_OPC_DATA_READ";
                                    _Global.OutputValue = 2;
                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_PULSE);
                                    _LOG.addLogExtra("Reset output OPC_DATA_READ to PLC");

                                    // DBReadFinished is set on the form that matches
                                    // PLCDirectAccess, without a null check. A missing form throws
                                    // into the outer catch, and the lines after it are skipped.
                                    if (_Global.PLCDirectAccess)
                                        frmPLCDirectAccess.DBReadFinished = true;
                                    else
                                        frmOPCDataExchange.DBReadFinished = true;

                                    _Global.OPCForcedReading = true; // serve per evitare aggiornamento editor in fase di lettura schemi da PLC di cambio sagoma
                                    // Keeps the consistency value just read as the previous one.
                                    // Local mode is left and the timer is restarted afterwards.
                                    _Global.ConsDiTestaPrec = _Global.OPCPLCdataConsRead;
                                    _Global.OPCFunzLocale = false;
                                    _BOTTOM_BAR.ChangeImageOPC(true); // segnalazione lavoro con PLC da soft interno
                                    SetResetTimerOPC(true);
                                    break;
                                }
                            case MESSAGE_TO_GUI.GUI_OPC_PLC_COMM_FAULT:
                                {
                                    _LOG.addLogExtra(_Global.LogUnif);
                                    break;
                                }
                            case MESSAGE_TO_GUI.PLC_CONTROL_CUT_WORK_ZERO:
                                {
                                    // On the OPC path, the schema is saved and sent to RTX only
                                    // while no PLC read is running. During a read,
                                    // timerOPCWaitReadCompl is started instead. On the direct
                                    // path, the reading flag is cleared and the send happens at
                                    // once.
                                    if (!_Global.PLCDirectAccess)
                                    {
                                        if (!_Global.OPCReadingDataFromPLC)
                                        {
                                            _Global.saveSchema(Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false); // Dati Taglio in inches RTX per paint grafico
                                            String namefile = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper(); // send name file inch or mm for dxf drawings
                                            // The name is upper-cased and sent with the RTX_OPT
                                            // and RTX_OPT\DAT folders under programPath, the
                                            // current block and n_Modified as an int.
                                            RtxManager.ToRtxNomeFile(namefile, _Global.programPath + "\\RTX_OPT\\", _Global.programPath + "\\RTX_OPT\\DAT\\", _Global.currBlock, (int)_Global.datiT.n_Modified);
                                            _LOG.addLogExtra("Sending OPC cut data to RTX");
                                        }
                                        else
                                        {
                                            _LOG.addLogExtra("Start waiting Read completed from PLC");
                                            timerOPCWaitReadCompl.Enabled = true;
                                        }
                                    }
                                    else
                                    {
                                        _Global.OPCReadingDataFromPLC = false;
                                        _Global.saveSchema(Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false); // Dati Taglio in inches RTX per paint grafico
                                        String namefile = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper(); // send name file inch or mm for dxf drawings
                                        RtxManager.ToRtxNomeFile(namefile, _Global.programPath + "\\RTX_OPT\\", _Global.programPath + "\\RTX_OPT\\DAT\\", _Global.currBlock, (int)_Global.datiT.n_Modified);
                                        _LOG.addLogExtra("Sending OPC cut data to RTX");
                                    }
                                    break;
                                }
                            #endregion Direct or indirect PLC acces
                            #region Scanmach

                            //caso scanmach
                            case MESSAGE_TO_GUI.GUI_SM_FILE_OPT_IN:
                                {
                                    // The received file keeps its name: it is copied from
                                    // SMPathScambio into pathOPT. When the source is missing, the
                                    // case only logs.
                                    string pathOriginSM = _Global.SMPathScambio + "\\" + _Global.SMfileOpt;
                                    string pathOverwriteOPT = _Global.pathOPT + "\\" + _Global.SMfileOpt;

                                    if (File.Exists(pathOriginSM))
                                    {
                                        // An existing copy in pathOPT is deleted first, because
                                        // File.Copy without overwrite throws if the target exists.
                                        if (File.Exists(pathOverwriteOPT))
                                            File.Delete(pathOverwriteOPT);
                                        if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : OPT file received < " + pathOriginSM + " >");
                                        _LOG.addLogExtra("SM Info : OPT file received < " + pathOriginSM + " >"); 
                                        File.Copy(pathOriginSM, pathOverwriteOPT);


                                        // nameOpt is pointed at the received file, the block goes
                                        // back to 1 and the schema is saved. The info panel then
                                        // shows the file name, all before the editor tries to load
                                        // it.
                                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", _Global.SMfileOpt);
                                        _Global.currBlock = 1;
                                        _Global.saveSchema(pathOverwriteOPT, false, false);
                                        _INFO.fileOpened = _Global.SMfileOpt;
                                        // If the editor accepts the file, the start of production
                                        // is queued for the server. If not, the error state is
                                        // cleared on the server and the editor is reset to an
                                        // empty EDIT.OPT sized to the table.
                                        if (_EDITOR.getTagli(_Global.currBlock, pathOverwriteOPT, true))
                                        {
                                            if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : START production received from SM"); 
                                            _LOG.addLogExtra("SM Info : START production received from SM"); 
                                            _INFO.updateInfoLabel();
                                            // The block selector on the top bar is enabled only
                                            // for schemas with more than one block.
                                            if (_Global.datiT.n_NumeroBlocchi > 1)
                                                _TOP_BAR.SelectBlock(true);
                                            else
                                                _TOP_BAR.SelectBlock(false);
                                            _SHEET.refreshSheet();
                                            _EDITOR.checkOptim();
                                            _EDITOR.dgvPos = 999;
                                            // The start of production is queued and sent later by
                                            // GUI_SM_BEGIN_PRODUCTION, after the editor and sheet
                                            // have been refreshed.
                                            _Global.Message.Add(MESSAGE_TO_GUI.GUI_SM_BEGIN_PRODUCTION);
                                        }
                                        else
                                        {
                                            if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : OPT file NOT accepted < " + pathOriginSM + " >"); 
                                            _LOG.addLogExtra("SM Info : OPT file NOT accepted < " + pathOriginSM + " >");
                                            // NO_ERROR is reported to the server, then EDIT.OPT is
                                            // rebuilt: the drawing is cleared, the block and cell
                                            // info are reset, the cut data are reloaded, and the
                                            // sheet is sized and saved. Afterwards labels and
                                            // flags are cleared and the drawing is cleared again.
                                            Error2Server(MachineErrorCodes.NO_ERROR);
                                            _Global.paintDll.ClearLastra(Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\EDIT.OPT"); // Clear Entity
                                            _Global.currBlock = 1;
                                            _Global.infoDGV.cellAddr = new Point(0, 0);
                                            _Global.infoDGV.cellValue = 0;
                                            _Global.infoDGV.indexCut = 0;
                                            _Global.CaricaDatiTaglio();
                                            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
                                            _EDITOR.set_dgvEdit();
                                            _Global.saveSchema(Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\EDIT.OPT", false, false);
                                            _INFO.updateInfoLabel();
                                            _INFO.Clearfields();
                                            _SHEET.refreshSheet();
                                            _TOP_BAR.SelectBlock(false);
                                            _Global.datiT.n_Modified = 0;
                                            _Global.datiT.n_OptMode = 0;
                                            _Global.paintDll.ClearLastra(Utility.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\EDIT.OPT"); // Clear last cut in 3D
                                            _Global.SetSheetDimension(Convert.ToDouble(Utility.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(Utility.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)), 0, 0);
                                        }
                                    }
                                    else
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : OPT file NOT received < " + pathOriginSM + " >");
                                        _LOG.addLogExtra("SM Info : OPT file NOT received < " + pathOriginSM + " >"); 
                                    }

                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_SM_BEGIN_PRODUCTION:
                                {
                                   // SMidProduction is converted with Convert.ToInt32. A
                                   // non-numeric value throws into the outer catch before anything
                                   // is logged.
                                   BeginProduction2Server(Convert.ToInt32(_Global.SMidProduction));
                                   if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : START production sent to SM.");
                                   _LOG.addLogExtra("SM Info : START production sent to SM.");
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_SM_BEGIN_CUT:
                                {
                                    if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : START cut sent to SM.");
                                    _LOG.addLogExtra("SM Info : START cut sent to SM.");
                                   // Logs before sending, unlike BEGIN_PRODUCTION, so a failed
                                   // conversion still leaves the log line.
                                   BeginCut2Server(Convert.ToInt32(_Global.SMidProduction), Convert.ToInt32(_Global.SMidPart));
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_SM_END_CUT:
                                {
                                    if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : END cut sent to SM.");
                                   _LOG.addLogExtra("SM Info : END cut sent to SM.");
                                   EndCut2Server(Convert.ToInt32(_Global.SMidProduction), Convert.ToInt32(_Global.SMidPart));
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_SM_SEND_STATO:
                                {
                                    // The state goes to the server only when the error code or the
                                    // machine state differs from the stored previous values.
                                    // Nothing in this case updates those previous values.
                                    if (_Global.CodiceErr != _Global.CodiceErrPrec || _Global.SMStatoMaccPrec != _Global.RtxWinStatoCnc.Stato)
                                    {
                                        MachineErrorCodes toSM = StatoMacchinaaSM();
                                        Error2Server(toSM);
                                    }
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_SM_READ_ERROR_CODE:
                                {
                                    // CheckMachErr refreshes CodiceErr. A positive code queues
                                    // GUI_SM_SEND_STATO, which still sends only if something
                                    // changed.
                                    CheckMachErr();
                                    if (_Global.CodiceErr > 0)
                                        _Global.Message.Add(MESSAGE_TO_GUI.GUI_SM_SEND_STATO);
                                }
                                break;
                                
                            //caso programmato : produzione file singolo :
                            //file in scambio con qualisasi nome viene copiato come file edit.opt e taglio
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_PROGR:
                                {
                                    GestLavProgrammato();
                                    break;
                                }

                            //caso programmato non singolo : lettura dati ottimizzazione
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_PROGR_LEG_OPT:
                                {
                                    ControllaSpessoreLetto();
                                    break;
                                }

                            // tasto ritorno remoto : cambio modo locale/remoto
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_PROGR_NO_COM_OS:
                                {
                                    // The icon and ims.Mode follow SMRemoto. The state is then
                                    // sent to the server unconditionally, unlike
                                    // GUI_SM_SEND_STATO.
                                    _INFO.SettaIcoPLCDataExch(_Global.SMRemoto);
                                    if (_Global.SMRemoto)
                                        ims.Mode = MachineMode.MACHINE_IS_REMOTE;
                                    else
                                        ims.Mode = MachineMode.MACHINE_IS_LOCAL;
                                        

                                    MachineErrorCodes toSM = StatoMacchinaaSM();
                                    Error2Server(toSM);
                                    if (_Global.SMRemoto)
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : Status changed to Remote mode.");
                                        _LOG.addLogExtra("SM Info : Status changed to Remote mode.");
                                    }
                                    else
                                    {
                                        if (_Global.DebugCiclo == true) _LOG.addLog("SM Info : Status changed to Local mode.");
                                        _LOG.addLogExtra("SM Info : Status changed to Local mode.");
                                    }

                                    break;
                                }

                            //caso programmato remoto non singolo, siccome è l'ultimo del ciclo di opt
                            //dovrà cancellare il file letto .psr in pos
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_PROGR_LEG_ULT_OPT: // solo in psr remoto viene generata la SUPER SAG
                                {
                                    string optname = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                    // Runs only from the last block on, when currBlock is at least
                                    // NumTotBlocchi. Earlier blocks leave the files in place.
                                    if (_Global.currBlock >= _Global.NumTotBlocchi)
                                    {

                                        // OpzioniJM is parsed as an integer and bit 4 chooses
                                        // whether CancellaSag runs. "6" (4 plus 2) deletes the
                                        // shapes, and "3" keeps them. A non-numeric value throws
                                        // into the outer catch.
                                        int jmOptions = Int32.Parse(_Global.OpzioniJM);
                                        if ((jmOptions & 4) != 0) // opzione cancella sagome
                                            CancellaSag(_Global.pathOPT + "\\" + optname);

                                        if (File.Exists(_Global.pathOptJM + "\\" + optname))
                                        {
                                            if (_Global.DebugCiclo == true) _LOG.addLog("Modo lavoro: Cancella file da scambio per PROGRAMMATO REMOTO.");
                                            _LOG.addLogExtra("Modo lavoro: Cancella file da scambio per PROGRAMMATO REMOTO.");
                                            File.Delete(_Global.pathOptJM + "\\" + optname);
                                        }
                                    }
                                    break;
                                }

                            //blocco temporizzato per attesa opt da scambio
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_PROGR_STOP_TIM_WAIT_OPT:
                                {
                                    // Only disables timerJMWaitOpt. Nothing else changes.
                                    timerJMWaitOpt.Enabled = false;
                                    break;
                                }

                            //creazione file stato per priteno exchange
                            case MESSAGE_TO_GUI.GUI_EXC_CREATE_STATE:
                                {
                                    if (_Global.DebugCiclo == true) _LOG.addLog("Priteno Exchange Info : file <Status.dat> created.");
                                    _LOG.addLogExtra("Priteno Exchange Info : file <Status.dat> created.");

                                    // The state file is written under a temporary name and then
                                    // moved to stato.dat, so the final name appears only once the
                                    // file is complete. The old stato.dat is deleted first,
                                    // because File.Move throws if the target exists.
                                    string directory = _Global.CartellaStatoDat;
                                    string nomeFinale = directory + "\\stato.dat";
                                    string nomeTemporaneo = directory + "\\Tempstato.dat";

                                    try
                                    {
                                        if (!Directory.Exists(directory))
                                            Directory.CreateDirectory(directory);

                                        if (File.Exists(nomeFinale))
                                            File.Delete(nomeFinale);

                                        if (File.Exists(nomeTemporaneo))
                                            File.Delete(nomeTemporaneo);

                                        // The append flag has no effect here, because the
                                        // temporary file was just deleted and the writer starts it
                                        // empty. Encoding.ASCII writes any non-ASCII character as
                                        // "?".
                                        StreamWriter temp = new StreamWriter(nomeTemporaneo, true, Encoding.ASCII);

                                        // The first line is nameOpt, a comma and space, the
                                        // current block, then PrimaRigaSecMetaStatoDat. For
                                        // example, "EDIT.OPT, 2" followed by that suffix.
                                        string s1 = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + ", " + _Global.currBlock + _Global.PrimaRigaSecMetaStatoDat;
                                        temp.WriteLine(s1);

                                        temp.WriteLine(_Global.SecondaRigaStatoDat);
                                        temp.WriteLine(_Global.TerzaRigaStatoDat);

                                        // The writer is closed before the move so its data are
                                        // flushed and the file is released.
                                        temp.Close();

                                        File.Move(nomeTemporaneo, nomeFinale);
                                    }
                                    catch (Exception exc)
                                    {
                                        // Any failure in directory creation, deletion, writing or
                                        // moving ends up here and is logged to both logs. A partly
                                        // written temporary file may then remain.
                                        _LOG.addLog("Priteno Exchange error : " + exc.Message);
                                        _LOG.addLogExtra("Priteno Exchange error " + exc.Message);
                                    }
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_MOD_LAV_OPT_IN:
                                {

                                    // Only PLCGIconfig 3 is handled. CodxFileOPTIn.binValue
                                    // becomes text, ConvNomeOPTxSEK(..., true) turns it into a
                                    // file name, and VisualizzaFileOpt opens it as block 1. A
                                    // result of 4 is logged as an unknown file with message 1040,
                                    // and any other result logs message 1145 under DebugCiclo.
                                    if (_Global.PLCGIconfig == 3)
                                    {

                                        if(_Global.VisualizzaFileOpt(_Global.ConvNomeOPTxSEK(Convert.ToString(_Global.CodxFileOPTIn.binValue), true), (short)1, true)== 4) // operazioni su primo secondo opt
                                        {
                                            int cod = 1040;
                                            _LOG.addLog(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + _Global.ConvNomeOPTxSEK(Convert.ToString(_Global.CodxFileOPTIn.binValue), true));
                                            _LOG.addLogExtra("File ottimizzazione sconosciuto ! (" + _Global.ConvNomeOPTxSEK(Convert.ToString(_Global.CodxFileOPTIn.binValue), true) + ")");
                                        }
                                        else
                                        {
                                            if (_Global.DebugCiclo == true) 
                                            {
                                                int cod = 1145;
                                                _LOG.addLog(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + _Global.ConvNomeOPTxSEK(Convert.ToString(_Global.CodxFileOPTIn.binValue), true));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _LOG.addLogExtra("Wrong OPT_DA_IO configuration : " + _Global.PLCGIconfig);
                                        _LOG.addLog("Wrong OPT_DA_IO configuration : " + _Global.PLCGIconfig);
                                    }
                                }
                                break;
                            case MESSAGE_TO_GUI.GUI_MOD_LAV_OPT_OUT: 
                                {
                                    string Convertita;

                                    string optName = Utility.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);

                                    // Removes everything from the first dot onward: "PLAN.OPT"
                                    // becomes "PLAN", and "A.B.OPT" becomes "A". A name without a
                                    // dot is kept as it is.
                                    if (optName.Contains("."))
                                        optName = optName.Substring(0, optName.IndexOf(".")); //elimina l'estensione
                                    

                                    Convertita = _Global.ConvNomeOPTxSEK(optName, false);
                                    // The converted name must be numeric. It is then stored in
                                    // CodxFileOPTOut and RTX is told to update the file output.
                                    // Otherwise the name is logged with message 1122 and nothing
                                    // is sent.
                                    if (Utility.IsNumeric(Convertita))
                                    {
                                        optName = Convertita;
                                        _Global.CodxFileOPTOut = Convert.ToInt32(optName);
                                        _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_UPDATE_FILE_OPT);
                                        // Configuration 3 keeps two slots, PrimoOPT and
                                        // SecondoOPT. If a second file is pending, the first slot
                                        // is cleared and the second file is opened, and its slot
                                        // is cleared too unless opening returns 4. With none
                                        // pending, only the first slot is cleared. Each change is
                                        // saved through refreshHTandDBValue.
                                        if (_Global.PLCGIconfig == 3)
                                        {
                                            if (!string.IsNullOrEmpty(_Global.SecondoOPT))
                                            {
                                                _Global.PrimoOPT = "";
                                                _Global.refreshHTandDBValue("Interfaccia", "PLCPrimoOPT", _Global.PrimoOPT);
                                                if (_Global.VisualizzaFileOpt(_Global.SecondoOPT, (short)1, true) == 4)
                                                {
                                                    int cod = 1040;
                                                    _LOG.addLog(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + _Global.CodxFileOPTIn.binValue.ToString()); // operazioni su primo secondo opt
                                                    _LOG.addLogExtra("File ottimizzazione sconosciuto ! (" + _Global.CodxFileOPTIn.binValue.ToString() + ")");
                                                }
                                                else
                                                {
                                                    _Global.SecondoOPT = "";
                                                    _Global.refreshHTandDBValue("Interfaccia", "PLCSecondoOPT", _Global.SecondoOPT);
                                                }
                                            }
                                            else
                                            {
                                                _Global.PrimoOPT = "";
                                                _Global.refreshHTandDBValue("Interfaccia", "PLCPrimoOPT", _Global.PrimoOPT);
                                            }
                                        }
                                        
                                    }
                                    else
                                    {
                                        int cod = 1122;
                                        _LOG.addLog(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)+ " ( " + optName + " )"); // contenuto OPT_DA_IO
                                        _LOG.addLogExtra("Nome File ottimizzazione NON corretto ! (" + optName + ")");
                                    }

                                    break;
                                }

                            //Handling di file Edit.opt da altro programma esterno
                            case MESSAGE_TO_GUI.GUI_SM_EDITWAY_OPT_FILE_IN:
                                {
                                    // Checks for running processes with the name given in the
                                    // call. While any are found, the editor is refreshed on every
                                    // such message and the flag is set. Once none remain after the
                                    // flag was set, the editor is refreshed one last time and the
                                    // flag is cleared.
                                    Process[] toCheck = Process.GetProcessesByName("EditWay");
                                    Boolean newEditwayRunning = false;
                                    if (toCheck.Length > 0)
                                    {
                                        _EDITOR.refreshEditor();
                                        _Global.EditwayRunning = true;
                                        newEditwayRunning = true;
                                    }
                                    
                                    if (_Global.EditwayRunning && !newEditwayRunning) //se da accesso ad editway e chiudo vado in shape scanner
                                    {
                                        _EDITOR.refreshEditor();
                                        _Global.EditwayRunning = false;
                                    }
                                }
                                break;
                            //Aggiornamento flag di abilitazione funzioni remote
                            case MESSAGE_TO_GUI.GUI_SM_REMOTE_FUNZ_ENABLE_CHANGED:
                                {
                                    string abilitazione = "";

                                    // For each parameter name in EnableList, its value for the
                                    // chosen configuration is read from the database, with single
                                    // quotes in the name doubled inside the query text. The value
                                    // is stored in CFGParameters, and RTX is then told to update
                                    // its set values.
                                    foreach (string Parametro in _Global.EnableList)
                                    {
                                        abilitazione = _Global.myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE PELLATRAConfig = " + _Global.ConfigurazioneScelta + " AND PELLATRAParam = '" + Parametro.Replace("'", "''") + "'", "BCMSVALUE");
                                        Utility.SetValueToHashParameters(Parametro, abilitazione, ref _Global.CFGParameters);
                                    }
                                    
                                    _Global.MessageRTX.Add(MESSAGE_TO_RTX.RTX_OUT_UPDATE_SET_VALUES);
                                }
                                break;

                            case MESSAGE_TO_GUI.GUI_MOD_LAV_SAGOMA_IO:
                                {
                                    // Acts only for configuration 3 with errorCode 1. The error is
                                    // cleared, then the second slot if it is set, otherwise the
                                    // first. Each reset stores text in LogUnif and queues
                                    // GUI_OPC_PLC_COMM_FAULT for the extra log and, under
                                    // DebugCiclo, GUI_NO_LAVORO for the main log. Both cases print
                                    // LogUnif.
                                    if (_Global.PLCGIconfig == 3)
                                    {
                                        if (_Global.RtxWinLineError.errorCode == 1)
                                        {
                                            _Global.RtxWinLineError.errorCode = 0;
                                            if (!string.IsNullOrEmpty(_Global.SecondoOPT))
                                            {
                                                _Global.SecondoOPT = "";
                                                _Global.refreshHTandDBValue("Interfaccia", "PLCSecondoOPT", _Global.SecondoOPT);
                                                _Global.LogUnif = "RW_RTX_LINE_ERORR : Reset <SecondoOPT>";
                                                _Global.Message.Add(MESSAGE_TO_GUI.GUI_OPC_PLC_COMM_FAULT);
                                                if (_Global.DebugCiclo)
                                                {
                                                    _Global.LogUnif = "RW_RTX_LINE_ERORR : Reset <SecondoOPT>";
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_NO_LAVORO);
                                                }
                                            }
                                            else if (!string.IsNullOrEmpty(_Global.PrimoOPT))
                                            {
                                                _Global.PrimoOPT = "";
                                                _Global.refreshHTandDBValue("Interfaccia", "PLCPrimoOPT", _Global.PrimoOPT);
                                                _Global.LogUnif = "RW_RTX_LINE_ERORR : Reset <PrimoOPT>";
                                                _Global.Message.Add(MESSAGE_TO_GUI.GUI_OPC_PLC_COMM_FAULT);
                                                if (_Global.DebugCiclo)
                                                {
                                                    _Global.LogUnif = "RW_RTX_LINE_ERORR : Reset <PrimoOPT>";
                                                    _Global.Message.Add(MESSAGE_TO_GUI.GUI_NO_LAVORO);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _LOG.addLogExtra("Wrong RW_RTX_LINE_ERORR configuration : " + _Global.PLCGIconfig);
                                        _LOG.addLog("Wrong RW_RTX_LINE_ERORR configuration : " + _Global.PLCGIconfig);
                                    }
                                    
                                }
                                break;
                            #endregion Scanmach
                        }
                    }
					else
					{
						// normale operazione di aggiornamento GUI
                        _Global.CodiceMessbkWrk=msg;
						// Any non-enum value is passed to switchCommand as text with false as its
						// second argument, the same call the GUI_OPEN_ABOUT case makes.
						switchCommand(e.UserState.ToString(), false);
					}
				}	
			}
			catch (Exception ex)
			{
                // salvataggio stato prima di conversioni che possono generare eccezioni
                string info = ex.ToString();
                // While the CONVERSION marker is still stored, only the short message and the
                // marker are logged. Otherwise the first Len characters of the full ToString text
                // are logged, with Len measured on ex.Message, followed by the stored message
                // name.
                int Len = ex.Message.Length > 160 ? 160 : ex.Message.Length;
                if (_Global.CodiceMessbkWrk .Contains("CONVERSION"))
                  _LOG.addLogExtra("bkWrk_ProgressChanged(): " + ex.Message.Substring(0, Len) + "-( " + _Global.CodiceMessbkWrk + " )");
                else
                    _LOG.addLogExtra("bkWrk_ProgressChanged(): " + info.Substring(0, Len) + "-(Msg = " + _Global.CodiceMessbkWrk + ")");
			}
		}
		#endregion

	}
}
