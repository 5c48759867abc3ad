/*
 * Maps keyboard shortcuts on the main form to application commands, and writes the machine's
 * local/remote status and anomaly state to the PLC. Container_KeyDown first tests a few fixed
 * multi-modifier chords. Otherwise it dispatches on the exact modifier set (none, Alt, Ctrl or
 * Shift) and the key, mostly forwarding a command string to switchCommand after checking gates
 * read from _Global.CFGParameters. Alt+F5 and Alt+F8 flip _Global.OPCFunzLocale and then call
 * InviaStatoaPLC, which writes through the direct PLC form or the OPC exchange form, chosen by
 * _Global.PLCDirectAccess. InviaAnomAPLC uses the same two transports and retry pattern for the
 * anomaly data. Both writers share the frmPLCDirectAccess and frmOPCDataExchange fields and the
 * _Global.PLCWritingNumRetry counter, and skip a transport whose form field is still null.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Management;
using System.Threading;

using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_DrawSheet;
using TOP_BAR;
using SHEET;
using EDITOR;
using BOTTOM_BAR;
using LOG;
using INFO;
using DLL_RTXManager;
using DLL_DBManager;
using DLL_UTILITY;
using PRITENO_SAGOME;
using VALLEREL;
using CFGManager;
using System.Security.Permissions;
using Hashtable = System.Collections.Hashtable;
using ENUMERAZIONI = DLL_GLOBAL.ENUMERAZIONI;
   

namespace PELLATRA
{   
    public partial class PELLATRA : System.Windows.Forms.Form
    {
        //comandi invocati da alcune scorciatoie da tastiere
        private void Container_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The chords in this if/else-if chain test only the modifiers they name, so an extra
            // modifier held down still matches; for example, Ctrl+Alt+Shift+F12 still reaches the
            // UTILITY_11 branch. The triple-modifier C chord is tested first. Only keys that match
            // none of these chords reach the modifier switch further down.
            if(e.Alt && e.Control && e.Shift && e.KeyCode==Keys.C)
            {
                // CONFIGURATION_12 runs only after the password prompt succeeds; a failed or
                // cancelled prompt does nothing and queues no message.
                if(_Global.RichiediPassword())
                {
                    switchCommand("CONFIGURATION_12", false);
                    // MSG_G13 is queued on _Global.Message right after the command runs; the
                    // Ctrl+E, F, L and M shortcuts below follow the same two-step pattern.
                    _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G13);
                }
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.F12)
            {
                switchCommand("UTILITY_11", false);
            }
            else if(e.Control && e.Shift && e.KeyCode==Keys.F2)
            {
                _Global.CatturaSalvaVideata((Form)this);
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.F1)
            {
                // The null check makes a repeated press harmless. Clearing the field after Close
                // lets other code see that no wait dialog is open.
                if(_WaitDialog!=null)
                {
                    _WaitDialog.Close();
                    _WaitDialog = null;
                }
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.D1)
            {
                // Ctrl+Alt+1 and Ctrl+Alt+0 call the same _INFO method, passing true or false.
                _INFO.Anniversario(true);
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.D0)
            {
                _INFO.Anniversario(false);
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.D)
            {
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_RTX52);
            }
            else if(e.Control && e.Alt && e.KeyCode==Keys.P)
            {
                // A new dialog is created on every press and stored in the inputDlg field,
                // replacing any earlier instance. The field that holds the entered value is named
                // fileName, even though this shortcut uses it for a number.
                inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);
                inputDlg.SetWarning("Pressione fine approccio", true);
                // The box is pre-filled with the current dTempVar9 value from the in-memory
                // parameter table, so confirming without editing writes the same value back.
                inputDlg.SetText(UTILITY.GetValueFromHashParameter("dTempVar9", _Global.CFGParameters));
                if(inputDlg.ShowDialog() == DialogResult.OK)
                {
                    // Cancel and empty input both end here with no change. Only a non-empty OK
                    // result is validated.
                    if(!string.IsNullOrEmpty(inputDlg.fileName))
                    {
                        if(UTILITY.IsNumeric(inputDlg.fileName))
                        {
                            // A numeric entry is written through refreshHTandDBValue into the
                            // TheBigOneCfg table under key dTempVar9. The name suggests it updates
                            // both the parameter table and the database.
                            _Global.refreshHTandDBValue("TheBigOneCfg", "dTempVar9", inputDlg.fileName);
                        }
                        else
                        {
                            // Non-numeric input is rejected with message 1002 from the message
                            // database, and the stored value is left unchanged.
                            string sx = _Global.EstraiMsgDaDB("1002", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                            MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_ONLY, _Global.CurrentLanguage);
                        }
                    }
                }            
            }

            else
            {
                // Here e.Modifiers must equal one whole value, so only keys pressed with no
                // modifier, Alt alone, Ctrl alone or Shift alone are handled. Combinations such as
                // Ctrl+Shift+F5 match no case and do nothing.
                switch(e.Modifiers)
                {
                    case Keys.None:
                        switch (e.KeyCode)
                        {
                            case Keys.F1:
                                // Among the plain function keys, F1 is the only command passed
                                // with false as the second switchCommand argument; F2 and F4 to
                                // F12 pass true.
                                switchCommand("FILE_About", false);
                                break;
                             
                            case Keys.F2:
                                // In the demo version F2 never runs FILE_03. It shows message 1106
                                // in a cancel-only box instead.
                                if(_Global.VersioneDemo==false)
                                    switchCommand("FILE_03", true);
                                else
                                {
                                    string sx = _Global.EstraiMsgDaDB("1106", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                break;
                            
                            case Keys.F3:
                                break;
                            
                            case Keys.F4:
                                // F4 has two gates. LavoroModoMachine must be "1" (otherwise
                                // message 1056 appears). Then, when QuadranteVis is "2",
                                // _Global.Unif0LastraOpp must be true (otherwise message 1112
                                // appears). FILE_02 runs only if both gates pass.
                                if(UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                                {
                                    string sx = _Global.EstraiMsgDaDB("1056", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                else if(UTILITY.GetValueFromHashParameter("QuadranteVis", _Global.CFGParameters) == "2" && _Global.Unif0LastraOpp==false)
                                {
                                    string sx = _Global.EstraiMsgDaDB("1112", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                else
                                    switchCommand("FILE_02", true);
                                break;
                            
                            case Keys.F5:
                                switchCommand("SOLOTASTI_05", true);
                                break;
                            
                            case Keys.F6:
                                switchCommand("CONFIGURATION_01", true);
                                break;
                            
                            case Keys.F7:
                                switchCommand("UTILITY_01", true);
                                break;
                            
                            case Keys.F8:
                                switchCommand("UTILITY_02", true);
                                break;
                            
                            case Keys.F9:
                                switchCommand("SOLOTASTI_01", true);
                                break;
                            
                            case Keys.F10:
                                switchCommand("SOLOTASTI_03", true);
                                break;
                            
                            case Keys.F11:
                                switchCommand("SOLOTASTI_06", true);
                                break;
                            
                            case Keys.F12:
                                switchCommand("SOLOTASTI_07", true);
                                break;

                            case Keys.Insert:
                                // The shortcut toggles between INSERT and OVERSTRIKE through
                                // _INFO.setInsertMode. Any other insertMode value matches neither
                                // case and is left as it is.
                                switch(_Global.insertMode)
                                {
                                    case ENUMERAZIONI.ENUM_GLOBAL.INSERT_MODE.INSERT:
                                        _INFO.setInsertMode(ENUMERAZIONI.ENUM_GLOBAL.INSERT_MODE.OVERSTRIKE);
                                        break;    
                                    case ENUMERAZIONI.ENUM_GLOBAL.INSERT_MODE.OVERSTRIKE:
                                        _INFO.setInsertMode(ENUMERAZIONI.ENUM_GLOBAL.INSERT_MODE.INSERT);
                                        break;
                                }
                                break;
                                                                
                            case Keys.Escape:
                                // Escape acts when any of the scanner, work or oscilloscope forms
                                // is open, when the log panel is taller than the sheet, or when
                                // the sheet is hidden. In all other cases it only moves focus to
                                // the editor.
                                if(_Lavorazione!=null || _Oscilloscopio!=null || _ShapeScanner!=null || 
                                    _LOG.Height > _SHEET.Height || _SHEET.Visible==false) //permette di uscire dalla modalità ingrandimento log premendo anche esc 
                                {
                                    // The UTILITY_02 bottom-bar button is clicked only when all
                                    // three forms are open at once, before one of them is closed.
                                    if(_Oscilloscopio != null && _Lavorazione != null && _ShapeScanner != null)
                                        _BOTTOM_BAR.performClick("UTILITY_02");
                                    // Each press closes at most one form, in this order: the shape
                                    // scanner, then the work form, then the oscilloscope. Three
                                    // open forms need three presses. Each field is set to null
                                    // after Close so the checks above see the form as gone.
                                    if(_ShapeScanner!=null)
                                    {
                                        _ShapeScanner.Close();
                                        _ShapeScanner=null;
                                    }
                                    else if(_Lavorazione != null)
                                    {
                                        _Lavorazione.Close();
                                        _Lavorazione = null;
                                    }
                                    else if(_Oscilloscopio!=null)
                                    {
                                        _Oscilloscopio.Close();
                                        _Oscilloscopio=null;
                                    }
                                }
                                else
                                    _EDITOR.Focus();
                                break; 
                            
                            case Keys.Delete:
                                break;
                        }
                        break;

                    // Every Alt shortcut, including an unmatched one, ends with e.SuppressKeyPress
                    // set to true after this inner switch. Keys with no case fall to the default
                    // branch, which queues MSG_G6.
                    case Keys.Alt:
                        switch (e.KeyCode)
                        {
                            case Keys.D1:
                                // Alt+1, Alt+2 and Alt+3 select commands Work_02, Work_03 and
                                // Work_04, each passed with false.
                                switchCommand("Work_02", false);
                                break;

                            case Keys.D2:
                                switchCommand("Work_03", false);
                                break;

                            case Keys.D3:
                                switchCommand("Work_04", false);
                                break;

                            case Keys.F:
                                // The top-bar menus open by Alt letter only when CurrentLanguage
                                // is exactly "it", "en" or "it-IT". In any other language these
                                // keys are still suppressed but do nothing. The argument is the
                                // top-bar item index: F is 0, M is 1, S/T/U are 2, L/W are 3 and C
                                // is 4.
                                if (_Global.CurrentLanguage == "it" || _Global.CurrentLanguage == "en" || _Global.CurrentLanguage=="it-IT")
                                    _TOP_BAR.performClick(0);
                                break;

                            case Keys.M:
                                if (_Global.CurrentLanguage == "it" || _Global.CurrentLanguage == "en" || _Global.CurrentLanguage=="it-IT")
                                    _TOP_BAR.performClick(1);
                                break;

                            case Keys.S:
                            case Keys.T:
                            case Keys.U:
                                if (_Global.CurrentLanguage == "it" || _Global.CurrentLanguage == "en" || _Global.CurrentLanguage=="it-IT")
                                    _TOP_BAR.performClick(2);
                                break;

                            case Keys.L:
                            case Keys.W:
                                if (_Global.CurrentLanguage == "it" || _Global.CurrentLanguage == "en" || _Global.CurrentLanguage=="it-IT")
                                    _TOP_BAR.performClick(3);
                                break;

                            case Keys.C:
                                if (_Global.CurrentLanguage == "it" || _Global.CurrentLanguage == "en" || _Global.CurrentLanguage=="it-IT")
                                    _TOP_BAR.performClick(4);
                                break;
                                 
                            case Keys.P:
                                // Alt+P calls _Global.SalvaVideata with no arguments.
                                // Ctrl+Shift+F2 above calls a separate method,
                                // CatturaSalvaVideata, which receives this form.
                                _Global.SalvaVideata();
                                break;
                                
                            case Keys.X:
                                switchCommand("File_12", false);
                                break;

                            case Keys.Z:
                                TestxSviluppo();
                                break;

                            case Keys.Y:
                                break;

                            case Keys.F5:
                                // Alt+F5 with cycle debugging and OPC data exchange both on opens
                                // the diagnostic dialog for the active transport. Each dialog form
                                // is created on first use and kept in its field, so InviaStatoaPLC
                                // and InviaAnomAPLC can use it later.
                                if (_Global.DebugCiclo && _Global.OPCScambioDati)
                                {
                                    if (_Global.PLCDirectAccess)
                                    {
                                        if (frmPLCDirectAccess == null)
                                            frmPLCDirectAccess = new PLCDirectAccess(_Global, _LOG);

                                        // On the direct-access path the read timer is always
                                        // stopped before the modal dialog opens. The OPC path
                                        // below stops it only when OPCUsaTimerLettura is set.
                                        SetResetTimerOPC(false);
                                        // The OPC image flag is set to true while the dialog is
                                        // open and back to false once ShowDialog returns.
                                        _BOTTOM_BAR.ChangeImageOPC(true);
                                        frmPLCDirectAccess.ShowDialog(this);
                                        _BOTTOM_BAR.ChangeImageOPC(false);
                                    }
                                    else
                                    {
                                        if (frmOPCDataExchange == null)
                                            frmOPCDataExchange = new FrmOPCDataExchange(_Global);

                                        if(_Global.OPCUsaTimerLettura)
                                            SetResetTimerOPC(false);

                                        _BOTTOM_BAR.ChangeImageOPC(true);
                                        frmOPCDataExchange.ShowDialog(this);                                        
                                        _BOTTOM_BAR.ChangeImageOPC(false);
                                    }
                                }
                                else if (_Global.DebugCiclo == false && _Global.OPCScambioDati)
                                {
                                    // Without debugging, Alt+F5 switches to local mode. The order
                                    // matters: the timer is stopped first, then OPCFunzLocale is
                                    // set to true, and only then is the status sent, so
                                    // InviaStatoaPLC loads the local flag.
                                    SetResetTimerOPC(false);
                                    _Global.OPCFunzLocale = true;
                                    _LOG.addLogExtra(" ALT+F5 pressed ");
                                    InviaStatoaPLC();
                                    // The image argument is the inverse of OPCFunzLocale, so in
                                    // local mode it is false. Alt+F8 passes true after switching
                                    // back to remote.
                                    _BOTTOM_BAR.ChangeImageOPC(_Global.OPCFunzLocale ? false : true);
                                }

                                // The three steps from here run on every Alt+F5, whichever branch
                                // above was taken, even when OPC data exchange is off.
                                lbl_ReadingPLC.Visible = false;

                                _Global.RodaggioTempSelez = false;
                                // A stored flag of "1" is consumed once: it is reset to "0" in the
                                // configuration and MSG_RTX11 is queued, so the next Alt+F5 does
                                // not queue it again.
                                if (UTILITY.GetValueFromHashParameter("WrongDataReceivedFromOpcServer", _Global.CFGParameters) == "1")
                                {
                                    _Global.refreshHTandDBValue("TheBigOneCfg", "WrongDataReceivedFromOpcServer", "0");
                                    _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_RTX11);  //scrittura dati reali su macchina
                                }                                
                                break;

                            case Keys.F8:
                                // Alt+F8 returns to remote mode only when all of these hold: not
                                // debugging, OPC data exchange enabled, server connected, and
                                // currently in local mode. Pressing it while already remote does
                                // nothing.
                                if(_Global.DebugCiclo == false && _Global.OPCScambioDati && _Global.OPCSrvConnecStatus == true)
                                {
                                    if(_Global.OPCFunzLocale)
                                    {
                                        // The timer is restarted before the flag changes, which
                                        // mirrors the stop done in the Alt+F5 local branch. It is
                                        // restarted only when OPCUsaTimerLettura is set.
                                        if (_Global.OPCUsaTimerLettura)
                                            SetResetTimerOPC(true);

                                        _Global.OPCFunzLocale = false;
                                        _LOG.addLogExtra(" ALT+F8 pressed ");
                                        InviaStatoaPLC();
                                        _BOTTOM_BAR.ChangeImageOPC(_Global.OPCFunzLocale ? false : true);
                                    }
                                }
                                else if(_Global.OPCSrvConnecStatus == false)
                                    _LOG.addLog("OPC Server connection error !");
                                break;

                            default:
                                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G6);
                                break;

                        }
                        e.SuppressKeyPress = true;
                        break;

                    case Keys.Control:
                        switch (e.KeyCode)
                        {
                            case Keys.PageUp:
                                // Ctrl+PageUp and Ctrl+PageDown share the LavoroModoMachine gate
                                // with F4. With a single block they silently do nothing. PageUp
                                // passes -1 to changeBlock and PageDown passes 0.
                                if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                                {
                                    string sx = _Global.EstraiMsgDaDB("1056", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                else if(_Global.datiT.n_NumeroBlocchi > 1)
                                    changeBlock(-1);
                                break;

                            case Keys.PageDown:
                                if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                                {
                                    string sx = _Global.EstraiMsgDaDB("1056", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                else if(_Global.datiT.n_NumeroBlocchi > 1)
                                    changeBlock(0);
                                break;

                            case Keys.Return:
                                switchCommand("MODIFY_06", false);
                                break;

                            case Keys.A:
                                break;

                            case Keys.B:
                                // Block selection is offered only when the current data has more
                                // than one block (n_NumeroBlocchi greater than 1).
                                if(_Global.datiT.n_NumeroBlocchi > 1)
                                    switchCommand("FILE_04", false); //Seleziona blocco
                                break;

                            case Keys.C:
                                break;

                            case Keys.D:
                                break;

                            case Keys.E:
                                switchCommand("MODIFY_08", false);
                                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G13);
                                break;

                            case Keys.F:
                                switchCommand("CONFIGURATION_11", false);
                                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G13);
                                break;

                            case Keys.G:
                                switchCommand("MODIFY_09", false);
                                break;

                            case Keys.H:
                                break;

                            case Keys.I:
                                break;

                            case Keys.J:
                                switchCommand("", false);
                                break;

                            case Keys.K:
                                break;

                            case Keys.L:                                
                                switchCommand("CONFIGURATION_04", false);
                                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G13);
                                break;

                            case Keys.M:
                                switchCommand("CONFIGURATION_02", false);
                                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MSG_G13);
                                break;

                            case Keys.N:
                                switchCommand("FILE_01", false);
                                break;

                            case Keys.O:
                                break;

                            case Keys.P:
                                switchCommand("UTILITY_05", false);
                                break;

                            case Keys.Q:
                                break;

                            case Keys.R:
                                switchCommand("", false);
                                break;

                            case Keys.S:

                                // OptyWayClientsVisible is read as a bit mask. Bit 4 enables
                                // Ctrl+S, bit 1 enables Ctrl+F11 and bit 2 enables Ctrl+F12. For
                                // example, a value of 5 (1+4) enables Ctrl+F11 and Ctrl+S but not
                                // Ctrl+F12.
                                if((_Global.OptyWayClientsVisible & 4)!=0)
                                {                                 
                                    switchCommand("UTILITY_15", false);
                                }
                                break;

                            case Keys.T:
                                switchCommand("", false);
                                break;
                            
                            case Keys.U:
                                switchCommand("MODIFY_07", false);
                                break;


                            case Keys.F1:
                                switchCommand("CONFIGURATION_07", false);
                                break;

                            case Keys.F2:
                                switchCommand("FILE_06", false);
                                break;

                            case Keys.F3:
                                if(_Global.FunzAbilitata(1)) //solo se presente dat
                                {                                
                                    // Once FunzAbilitata(1) passes, the preview still requires
                                    // LavoroModoMachine to be "1"; otherwise message 1056 appears,
                                    // as it does for F4.
                                    if(UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                                    {
                                        string sx = _Global.EstraiMsgDaDB("1056", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                        MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                    }
                                    else
                                    {
                                        // Message 1061 becomes the dialog's main text and message
                                        // 1106 its column caption. Messages 1153 and 1088 are then
                                        // loaded into InfoVideata and MsgSagNONCanc.
                                        string message = _Global.EstraiMsgDaDB("1061", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                        string columnCaption = _Global.EstraiMsgDaDB("1106", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                                        // The preview is built from the pathDat folder and two
                                        // values from paintDll.getPrimitivo. The unit is converted
                                        // from the TIPO_VIS string with Convert.ToInt16, which
                                        // throws on a non-numeric value before the try block below
                                        // is reached.
                                        PreviewDat _PreviewDat = new PreviewDat(UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters),
                                                                                    _Global.paintDll.getPrimitivo(0, 0),
                                                                                    _Global.paintDll.getPrimitivo(0, 1),
                                                                                    (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                                                                                    message,
                                                                                    false,
                                                                                    _Global.VersioneDemo,
                                                                                    columnCaption,
                                                                                    false,
                                                                                    _Global.CurrentLanguage);

                                        message = _Global.EstraiMsgDaDB("1153", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                        _PreviewDat.InfoVideata = message;

                                        // The list of shapes already in the current optimisation
                                        // file is built from pathOPT joined with nameOpt, using a
                                        // backslash separator.
                                        _PreviewDat.ShapesInOpt = _Global.paintDll.ElencaSagome(_Global.pathOPT + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters));

                                        message = _Global.EstraiMsgDaDB("1088", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                        _PreviewDat.MsgSagNONCanc = message;

                                        // Only showing the dialog and the follow-up utility call
                                        // are guarded. Any exception from either one shows message
                                        // 1015 in a cancel-only box.
                                        try
                                        {                                    
                                            _PreviewDat.ShowDialog();
                                            // If the user picked a shape in the preview, its name
                                            // is copied into _Global.SagScancad before
                                            // menuUtility("08") runs. If nothing was picked, the
                                            // global is left unchanged.
                                            if (!string.IsNullOrEmpty(_PreviewDat.SagScancad))
                                            {
                                                _Global.SagScancad = _PreviewDat.SagScancad;
                                                menuUtility("08");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string msg = ex.Message;
                                            string sx = _Global.EstraiMsgDaDB("1015", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                            MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                        }
                                    }
                                }
                                else
                                {
                                    // When FunzAbilitata(1) fails, Ctrl+F3 shows message 1106, the
                                    // same message used for F2 in demo mode.
                                    string sx = _Global.EstraiMsgDaDB("1106", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                    MessageBoxZALREVIA.Show(sx, MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_ONLY, _Global.CurrentLanguage);
                                }
                                break;
                         
                            case Keys.F4:
                                switchCommand("UTILITY_04", false);
                                break;

                            case Keys.F5:
                                switchCommand("UTILITY_07", false);
                                break;

                            case Keys.F6:
                                switchCommand("UTILITY_06", false);
                                break;

                            case Keys.F7:
                                switchCommand("UTILITY_09", false);
                                break;

                            case Keys.F8:
                                switchCommand("WORK_01", false);
                                break;

                            case Keys.F9:
                                switchCommand("SOLOTASTI_04", false);
                                break;

                            case Keys.F10:
                                // SagScancad is cleared first, so UTILITY_08 does not pick up a
                                // shape name left by an earlier Ctrl+F3 preview.
                                _Global.SagScancad = "";
                                switchCommand("UTILITY_08", false);
                                break;

                            case Keys.F11:
                                if((_Global.OptyWayClientsVisible & 1)!=0)
                                { 
                                   switchCommand("UTILITY_13", false);
                                }
                                break;

                            case Keys.F12:
                                if((_Global.OptyWayClientsVisible & 2)!=0)
                                { 
                                    switchCommand("UTILITY_14", false);
                                }
                                break;
                        }
                        break;

                    case Keys.Shift:
                        switch (e.KeyCode)
                        {
                            case Keys.F9:
                                // Shift+F9 clears the stored password and resets the bottom bar's
                                // password background with false.
                                _Global.UsedPassword = "";
                                _BOTTOM_BAR.ChangeSfondoPWD(false);
                                break;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Sends the current local/remote mode and machine status to the PLC through the transport
        /// chosen by PLCDirectAccess. If the matching form field is null, nothing is sent and
        /// nothing is logged. Any exception on either path marks the OPC server as disconnected.
        /// After that, Alt+F8 will only log a connection error until the status is set true again.
        /// </summary>
        private void InviaStatoaPLC()
        {            
            try
            {
                if (_Global.PLCDirectAccess)
                {
                    if (frmPLCDirectAccess != null)
                    {
                        // On the direct path, a connection is opened on every call using the
                        // stored IP, rack and slot, and closed again at the end of this branch.
                        // Whether it succeeded is read from BPlcConnected, not from a return
                        // value.
                        frmPLCDirectAccess.ApriConnessione(_Global.PLCIPAddress, _Global.PLCRackNumb, _Global.PLCSlotNumb);
                        if (frmPLCDirectAccess.BPlcConnected)
                        {
                            // The local flag is loaded into the outgoing block before the write.
                            // The log text uses the belt, cutting-system and cycle-time values
                            // held in _Global.
                            frmPLCDirectAccess.CaricaInfoStato(_Global.OPCFunzLocale);

                            string sInfo = "Cinghie= " + _Global.PLCStatoCinghie.ToString() +
                                        " - Sistema Taglio= " + _Global.PLCStatoSistemaTaglio.ToString() +
                                        " - Tempo Ciclo= " + _Global.PLCTempoCiclo.ToString();

                            if(_Global.DebugCiclo)
                                _LOG.addLog("Status to PLC : " + sInfo);

                            if (_Global.OPCFunzLocale)
                                _LOG.addLogExtra("PLC Write Funct status : LOCAL - " + sInfo);
                            else
                                _LOG.addLogExtra("PLC Write Funct status : REMOTE - " + sInfo);

                            // The block is written with length OPCDBLengthS. A success on the
                            // first try resets the retry counter. After a first failure,
                            // GestisciRWRetry is called before each further attempt.
                            if (!frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeS, _Global.OPCDBLengthS))
                            {
                                GestisciRWRetry(false);
                                // The loop ends when a write succeeds, or when PLCWritingNumRetry
                                // reaches PLCMaxNumRetry, after which the error is logged. This
                                // method only ever sets that counter back to 0, so the counting
                                // happens outside it. The loop runs on the calling thread, which
                                // from the key handler is the UI thread.
                                while(true)                       
                                {
                                    if(frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeS, _Global.OPCDBLengthS))
                                    {
                                        _Global.PLCWritingNumRetry = 0;
                                        break;
                                    }
                                    else
                                    {
                                        GestisciRWRetry(false);
                                        if(_Global.PLCWritingNumRetry >= _Global.PLCMaxNumRetry)
                                        {
                                            _Global.PLCWritingNumRetry = 0;
                                            _LOG.addLogExtra("Error writing machine status to PLC ! (Check cable connection and restart BRATATRA)");                                    
                                            _LOG.addLog("Error writing machine status to PLC ! (Check cable connection and restart BRATATRA)");
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                                _Global.PLCWritingNumRetry = 0;
                        }
                        else
                        {
                            _LOG.addLogExtra("Error opening link to PLC ! (Check cable connection and restart BRATATRA)");                        
                            _LOG.addLog("Error opening link to PLC ! (Check cable connection and restart BRATATRA)");
                        }

                        // ChiudiConnessione runs after both the connected and the failed-open
                        // outcomes, so each call leaves the link closed.
                        frmPLCDirectAccess.ChiudiConnessione();
                    }
                }
                else
                {
                    if (frmOPCDataExchange != null)
                    {
                        // On the OPC path nothing is written while OPCSrvConnecStatus is false,
                        // and no log line is added.
                        if (_Global.OPCSrvConnecStatus == true)
                        {
                            frmOPCDataExchange.CaricaInfoStato(_Global.OPCFunzLocale);

                            if (_Global.OPCFunzLocale)
                                _LOG.addLogExtra("OPC Write Funct status : LOCAL");
                            else
                                _LOG.addLogExtra("OPC Write Funct status : REMOTE");

                            // The block length is set on the exchange form before ScriviDatiAPLC
                            // writes to the DB named by OPCDBcodeS.
                            frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthS;
                            frmOPCDataExchange.ScriviDatiAPLC(frmOPCDataExchange.OPCDBcodeS);
                            // The thread blocks for OPCPLCdRetryInterval milliseconds after the
                            // write. Only then is DBReadFinished set to true on the exchange form.
                            Thread.Sleep(_Global.OPCPLCdRetryInterval);
                            frmOPCDataExchange.DBReadFinished = true;
                        }
                    }             
                }
            }
            catch (Exception)
            {
                // Any exception from either path, including one from opening the direct link, sets
                // OPCSrvConnecStatus to false and logs that the PLC data DB is not available.
                _Global.OPCSrvConnecStatus = false;
                _LOG.addLogExtra("PLC Data DB not available ! "); 
            }
        }

        /// <summary>
        /// Sends the current machine anomaly state to the PLC with the same transports, connection
        /// handling, retry loop and exception handling as InviaStatoaPLC. The difference is that
        /// CaricaAnomalia fills the outgoing block instead of the local/remote status.
        /// </summary>
        private void InviaAnomAPLC()
        {
            try
            {
                if (_Global.PLCDirectAccess)
                {
                    if (frmPLCDirectAccess != null)
                    {
                        frmPLCDirectAccess.ApriConnessione(_Global.PLCIPAddress, _Global.PLCRackNumb, _Global.PLCSlotNumb);
                        if (frmPLCDirectAccess.BPlcConnected)
                        {
                            frmPLCDirectAccess.CaricaAnomalia();

                            // A positive RtxWinStatoCnc.AnomOn is logged as an error code; zero or
                            // a negative value is logged as Machine OK. The extra log is always
                            // written, and the main log only when DebugCiclo is set.
                            if (_Global.RtxWinStatoCnc.AnomOn > 0)
                            {
                                _LOG.addLogExtra("PLC Write - Machine error : " + _Global.RtxWinStatoCnc.AnomOn.ToString());
                                if (_Global.DebugCiclo)
                                    _LOG.addLog("PLC Write - Machine error : " + _Global.RtxWinStatoCnc.AnomOn.ToString());
                            }
                            else
                            {
                                _LOG.addLogExtra("PLC Write - Machine OK");
                                if (_Global.DebugCiclo)
                                    _LOG.addLog("PLC Write - Machine OK");
                            }

                            // As in InviaStatoaPLC, the write gives up only when
                            // PLCWritingNumRetry reaches PLCMaxNumRetry, and the counter goes back
                            // to 0 on success or on giving up.
                            if (!frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeS, _Global.OPCDBLengthS))
                            {
                                GestisciRWRetry(false);
                                while (true)
                                {
                                    if (frmPLCDirectAccess.ScriviDatiAPLCDirect(frmPLCDirectAccess.PLC_DBcodeS, _Global.OPCDBLengthS))
                                    {
                                        _Global.PLCWritingNumRetry = 0;
                                        break;
                                    }
                                    else
                                    {
                                        GestisciRWRetry(false);
                                        if (_Global.PLCWritingNumRetry >= _Global.PLCMaxNumRetry)
                                        {
                                            _Global.PLCWritingNumRetry = 0;
                                            _LOG.addLogExtra("Error writing anomaly to PLC ! (Check cable connection and restart BRATATRA)");
                                            _LOG.addLog("Error writing anomaly to PLC ! (Check cable connection and restart BRATATRA)");
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                                _Global.PLCWritingNumRetry = 0;
                        }
                        else
                        {
                            _LOG.addLogExtra("Error opening link to PLC ! (Check cable connection and restart BRATATRA)");
                            _LOG.addLog("Error opening link to PLC ! (Check cable connection and restart BRATATRA)");
                        }

                        frmPLCDirectAccess.ChiudiConnessione();
                    }
                }
                else
                {
                    if (frmOPCDataExchange != null)
                    {
                        if (_Global.OPCSrvConnecStatus == true)
                        {
                            frmOPCDataExchange.CaricaAnomalia();

                            // The OPC path logs only to the extra log, using the same AnomOn sign
                            // test as the direct path.
                            if(_Global.RtxWinStatoCnc.AnomOn > 0)
                                _LOG.addLogExtra("OPC Write Machine error : " + _Global.RtxWinStatoCnc.AnomOn.ToString());
                            else
                                _LOG.addLogExtra("OPC Write Machine OK");

                            frmOPCDataExchange.OPCDBLength = _Global.OPCDBLengthS;
                            frmOPCDataExchange.ScriviDatiAPLC(frmOPCDataExchange.OPCDBcodeS);
                            // As in InviaStatoaPLC, the write is followed by a fixed
                            // OPCPLCdRetryInterval wait before DBReadFinished is set.
                            Thread.Sleep(_Global.OPCPLCdRetryInterval);
                            frmOPCDataExchange.DBReadFinished = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                _Global.OPCSrvConnecStatus = false;
                _LOG.addLogExtra("PLC Data DB not available ! "); 
            }
        }

		private void PELLATRA_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

    }
}
