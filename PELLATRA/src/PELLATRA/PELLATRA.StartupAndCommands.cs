/*
 * Runs the main form's startup checks, exit sequence, menu dispatch and link to a production
 * server, all working through the shared `_Global` object for configuration, flags and localized
 * messages. The `closeProgram` flag, set before the form is shown, chooses the path in both
 * `PELLATRA_Shown` and `Container_FormClosing`. When it is set, the user is offered a restore of
 * the configuration database from a backup and the form closes. Otherwise startup loads the
 * optimization file, checks the PRITENO key and sets up OPC, on top of the MDI child windows that
 * `initWnd` builds. Server callbacks and the `*2Server` methods share the `ims` link and the
 * `_Global.SMProdPart` flag, which marks one production in progress. `switchCommand` splits menu
 * and button labels into a group and a code and routes them to the handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Net;

using Microsoft.Win32;

using MachineInterface;
using MachineInterface.MonolithicCut;

using DLL_DBManager;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using TOP_BAR;
using BOTTOM_BAR;
using SHEET;
using EDITOR;
using INFO;
using LOG;
using PRITENO_SAGOME;
using VALLEREL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;


namespace PELLATRA
{
    public partial class PELLATRA : Form
    {
        #region CLOSING
        /// <summary>
        /// Runs the exit sequence only when closeProgram is false. When startup flagged a broken
        /// database, PELLATRA_Shown closes the form with closeProgram set and this whole block is
        /// skipped.
        /// </summary>
        private void Container_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Everything in this handler depends on this test, including `CreaFileExitOK` and the
            // OPC cleanup at the end.
            if (!closeProgram)
            {
                int nIDLabel;

                // When `StatoOkToExit` is false the close is vetoed. Message 1064 is shown and
                // `e.Cancel` keeps the form open before any save prompt or shutdown step runs.
                if (!_Global.StatoOkToExit())
                {
                    nIDLabel = 1064;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                             _Global.ConfigurazioneScelta,
                                                             _Global.CurrentLanguage),
                                       MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                       _Global.CurrentLanguage);
                    e.Cancel = true;
                    return;
                }

                // Only a modified schema outside the demo build asks to be saved. The result of
                // `SaveFile` is ignored, so cancelling its dialog does not stop the exit. Any
                // other case, including a modified schema in the demo build, writes
                // pathOpt\nameOpt directly through `saveSchema`.
                if (_Global.paintDll.isModified() && !_Global.VersioneDemo)
                {
                    nIDLabel = 1005; //partName + @" è stato modificato . Vuoi salvarlo ?";
                    if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                 _Global.ConfigurazioneScelta,
                                                                 _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO,
                                           _Global.CurrentLanguage) == DialogResult.Yes)
                    {
                        SaveFile((UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters)).ToString(), false);
                    }
                }
                else
                    _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" +
                                       UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters),
                                       false, false);

                // Because of short-circuit evaluation, the confirmation dialog appears only when a
                // USB key is present and `Riavvio` is false. In either other case the exit goes
                // ahead with no question.
                nIDLabel = 1004; //"Confermi l'uscita da BRATATRA"
                //USCITA GUIDATA TRAMITE RILEVAZIONE CHIAVETTA - FORZATA ALLO STARTUP CHE SI RIAVVIA
                if (!UsbPresente || Riavvio || MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                                        _Global.ConfigurazioneScelta,
                                                                                        _Global.CurrentLanguage),
                                                                  MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO,
                                                                  _Global.CurrentLanguage) == DialogResult.Yes)
                {
                    // Shutdown order: log the stop, close the PLC connection, switch off both
                    // PRITENO checks, then, outside stand-alone mode, refresh statistics, stop RTX
                    // and abort the OPC write thread.
                    _LOG.addLogExtra(@"BRATATRA stopped ! ");

                    //chiusura connessione
                    if (frmPLCDirectAccess != null) frmPLCDirectAccess.ChiudiConnessione();	//PLC

                    //Spegni Priteno Check
                    try
                    {
                        // Any exception here, for example when `initWnd` did not build these
                        // objects, is swallowed so the exit sequence carries on.
                        _GWShapes.pritenoGW1.Active = false;
                        _OWOptim.pritenoOW1.Active = false;
                    }
                    catch { }

                    // In stand-alone mode the statistics refresh, RTX stop and thread aborts are
                    // all skipped.
                    if (!standAlone)
                    {
                        _Global.refreshStatistiche();

                        //Chiudo RTX
                        RtxWinStart(false);
                        // The RTX side is first told to stop through `RtxWinStart(false)`, then
                        // its thread `tRTX` is aborted.
                        tRTX.Abort();

                        //Stop Thread scambio con OPC
                        if (_Global.OPCScambioDati)
                        {
                            // `tVerifWriteOPC` is aborted whenever it exists, whatever
                            // `OPCScambioDati` holds.
                            if (tVerifWriteOPC != null) tVerifWriteOPC.Abort();
                        }
                        else
                            //MARZO 2018 : THREAD DI SCRIVIBILE ATTIVO 
                            if (tVerifWriteOPC != null) tVerifWriteOPC.Abort();
                    }

                    // Sets `Cancel` to false explicitly, so the close proceeds.
                    e.Cancel = false;

                    // The key-not-found notice is shown on exit only outside the PRITENO build.
                    if (!UsbPresente && !_Global.VersionePRITENO)
                    {
                        nIDLabel = 1063;//"HASP KEY NOT FOUND", "The program is functioning in demo mode!" ,
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                 _Global.ConfigurazioneScelta,
                                                                 _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.ERRORE,
                                           _Global.CurrentLanguage);
                        // `HASPInfo` is written to the log only when `HASPkeyPresente` is set.
                        if (HASPkeyPresente) _LOG.addLog(HASPInfo);
                    }
                }
                else
                    e.Cancel = true;



                // This runs whether or not the user confirmed the exit, so it also runs when
                // `e.Cancel` is true. A failure only logs a warning and does not block the close.
                try
                {
                    _Global.CreaFileExitOK();
                }
                catch (System.Exception ex)
                {
                    String message = ex.Message;
                    _LOG.addLog("WARNING : File creation not possible. ", false);
                }



                //PLC
                if (!_Global.PLCDirectAccess && !e.Cancel)
                {
                    //Ho finito....
                    if (frmOPCDataExchange != null) frmOPCDataExchange.Ripulisci(3);
                }



            }
        }
        #endregion

        #region CONFIGURAZIONE * CHIUSURE * SWITCH

        /// <summary>
        /// Runs when the form is first shown, after the splash screen is closed. With
        /// `closeProgram` set it handles the database error and closes. Otherwise it completes
        /// startup in this order: USB scan, optimization file check, PRITENO key warning, OPC
        /// state, then activation of the form.
        /// </summary>
        private void PELLATRA_Shown(object sender, EventArgs e)
        {
            Splash.CloseForm();
            int nIDLabel;
            //CASO IN CUI MANCA QUALCOSA RIGUARDO DATABASE ESCO E CHIEDO AL CLIENTE DI RIAVVIARE
            if (closeProgram)
            {

                // With `_Global` available, only the localized message 1062 is shown. Without it,
                // `EstraiMsgDaDB` cannot be used, so plain `MessageBox` texts drive the restore
                // flow below.
                if (_Global != null)
                {
                    //"Configuration Database  NOT Available or Corrupted ! \n\n Restart BRATATRA  ..... "
                    nIDLabel = 1062;

                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                        _Global.ConfigurazioneScelta,
                                                        _Global.CurrentLanguage),
                                                        MessageBoxZALREVIA.MESSAGEBOX_STATE.ERRORE,
                                                        _Global.CurrentLanguage);
                }
                else
                {
                    // Yes starts the restore from a *.bak file. No only shows a retry notice
                    // before the form closes.
                    DialogResult result = MessageBox.Show("Configuration Database  NOT Available or Corrupted ! \n\n Do you want to restore it ? ",
                                                                "DATABASE ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (result == DialogResult.Yes)
                    {
                        // The live database is the DBManager's file (CFG.FDB) in the working folder,
                        // where CFGManager.EseguiCopiaDB also puts its *.bak backups.
                        string backUp = Directory.GetCurrentDirectory();
                        string cfgDB = Path.Combine(backUp, FireBird.NOME_DB);
                        OpenFileDialog openFileDlg = new OpenFileDialog();
                        openFileDlg.InitialDirectory = backUp;
                        openFileDlg.Filter = "Backup DB|*.bak";
                        openFileDlg.FileName = null;
                        openFileDlg.Title = "***   SELECT FILE   ***";
                        if (openFileDlg.ShowDialog() == DialogResult.OK)
                        {
                            string fileSelected = openFileDlg.FileName;
                            if (!String.IsNullOrEmpty(fileSelected))
                            {
                                // The damaged database is kept beside the others as
                                // FaultCfgDB.KOT. An older .KOT file is deleted first because
                                // `File.Move` throws when its target already exists.
                                string nameErrorDB = Path.Combine(backUp, "FaultCfgDB.KOT");

                                if (File.Exists(nameErrorDB))
                                    File.Delete(nameErrorDB);

                                // The database manager is disconnected and disposed before the
                                // live file is moved away.
                                if (myDBManager != null)
                                    myDBManager.DisconnectDB();

                                if (File.Exists(cfgDB))
                                    myDBManager.Dispose();

                                try
                                {
                                    // Trace with both files present: CFG.FDB is renamed to
                                    // FaultCfgDB.KOT, then the chosen .bak is copied in as
                                    // CFG.FDB. Without CFG.FDB, only the copy runs.
                                    if (File.Exists(cfgDB))
                                        File.Move(cfgDB, nameErrorDB);
                                    // Overwrites the database file with the chosen backup. The restored file
                                    // is only used after a restart.
                                    File.Copy(fileSelected, cfgDB, true);
                                    MessageBox.Show("Restart BRATATRA to use the restored DB.", "DATABASE RESTORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                catch (Exception ex)
                                {
                                    // The exception text is not shown. Only the manual
                                    // instructions below are displayed.
                                    string msgE = ex.Message;

                                    // When moving or copying fails, the manual steps shown depend
                                    // on whether a database file is still in place.
                                    if (!File.Exists(cfgDB))
                                        MessageBox.Show("Select a new DB from < c:\\bratatra\\db > among the < *.bak > files \n Rename it as <cfg.dbb> . \n Restart BRATATRA to use the restored DB.", "MANUAL DATABASE RESTORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                        MessageBox.Show("Delete < cfg.dbb > \n Select a new DB from < c:\\bratatra\\db > among the < *.bak > files \n Rename it as <cfg.dbb> . \n Restart BRATATRA to use the restored DB.", "MANUAL DATABASE RESTORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the file dialog gives the same manual instructions as a
                            // failed move or copy.
                            if (!File.Exists(cfgDB))
                                MessageBox.Show("Select a new DB from < c:\\bratatra\\db > among the < *.bak > files \n Rename it as <cfg.dbb> . \n Restart BRATATRA to use the restored DB.", "MANUAL DATABASE RESTORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show("Delete < cfg.dbb > \n Select a new DB from < c:\\bratatra\\db > among the < *.bak > files \n Rename it as <cfg.dbb> . \n Restart BRATATRA to use the restored DB.", "MANUAL DATABASE RESTORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show("Restart BRATATRA and try again.", "RETRY", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (_Global != null)
                        _Global.CreaFileExitOK();

                }

                // `Close` raises `Container_FormClosing`, which skips its whole exit sequence
                // because `closeProgram` is set.
                Close();
            }
            else
            {
                //SMontaggio Chiavetta USB 
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                // `loadUSB` takes no drive argument, so it is called at most once, when the first
                // removable drive is found, and the loop then stops.
                foreach (DriveInfo d in allDrives)
                {
                    if (d.DriveType == DriveType.Removable)
                    {
                        _TOP_BAR.loadUSB();
                        break;
                    }
                }

                // Three cases for pathOpt\nameOpt: `checkOPT` accepts the file, so `checkOptim()`
                // runs; the file exists but `checkOPT` rejects it, so `checkOptim(true)` runs; the
                // file is missing and the name is not EDIT.OPT (compared case-insensitively), so
                // the fallback below runs. A missing EDIT.OPT triggers nothing.
                if (_Global.paintDll.checkOPT(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" +
                                              UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters)))
                    _EDITOR.checkOptim();
                else if (File.Exists(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" +
                                     UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters)))
                    _EDITOR.checkOptim(true);
                else//IL FILE .OPT NON ESISTE - VUOL DIRE CHE HO INIZIALIZZATO MAI O CHE HO PREMUTO F2                
                    if (UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper() != @"EDIT.OPT")
                {
                    // A missing folder gives an empty array instead of letting `GetFiles` throw,
                    // so the user sees message 1040.
                    string[] extensions = Directory.Exists(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters)) ?
                                          Directory.GetFiles(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters), "*.opt") :
                                          new string[0];
                    if (extensions.Length > 0)
                    {
                        // Keeps only the file name. For example, "/run/OPT/A1.opt" gives "A1.opt".
                        string pos = Path.GetFileName(extensions[0]);
                        _LOG.addLog("WARNING !   Missing Optimization file : " +
                                     UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), false);

                        // Whichever *.opt `GetFiles` lists first becomes the new nameOpt in both
                        // the hash table and the database. The editor and the info label then
                        // reload from it.
                        _Global.refreshHTandDBValue("Interfaccia", "nameOpt", pos);
                        _EDITOR.checkOptim(true);
                        _INFO.updateInfoLabel();

                    }
                    else
                    {
                        //\\"Directory Optimization non presente."
                        nIDLabel = 1040;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                 _Global.ConfigurazioneScelta,
                                                                 _Global.CurrentLanguage) + @" *.opt",   //OTT2012_02
                                                            MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                                            _Global.CurrentLanguage);
                        // `Close` runs the full exit sequence, because `closeProgram` is false
                        // here, and that sequence can cancel the close. The method returns only
                        // when the form is really gone; otherwise startup continues.
                        Close();
                        if (IsDisposed || !IsHandleCreated) return;
                    }
                }

                _EDITOR.dgvPos = 999;

                //CONTROLLO GLOBALE ABILITAZIONE INTERFACCIA PRITENO
                if (_Global.AbilitaFunzPriteno)
                {
                    // `KEY_PRITENO` is set by `initWnd`. A failed key check only warns, through a
                    // dialog and a log entry, and startup goes on.
                    if (!_Global.KEY_PRITENO)
                    {
                        //\\"Controllo abilitazione fallito - Si prega di essere ufficiali !!!"
                        nIDLabel = 1084;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                 _Global.ConfigurazioneScelta,
                                                                 _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                           _Global.CurrentLanguage);
                        _LOG.addLog(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                          _Global.ConfigurazioneScelta,
                                                          _Global.CurrentLanguage));
                    }
                }

                _EDITOR.selectCurrentCell();

                //SE ABILITATO TUTTO IL MODULO OPC
                if (_Global.OPCScambioDati)
                {
                    // Local mode is reset to its startup value before the state is sent to the
                    // PLC. The OPC icon receives the inverse of local mode, and the read timer
                    // runs only outside local mode when `OPCUsaTimerLettura` is set.
                    _Global.OPCFunzLocale = _Global.OPCFunzLocaleAllAvvio;

                    InviaStatoaPLC();
                    _BOTTOM_BAR.ChangeImageOPC(!_Global.OPCFunzLocale);
                    // Attiva timer di lettura, solo se non siamo in funzionamento locale
                    if (_Global.OPCUsaTimerLettura) SetResetTimerOPC(!_Global.OPCFunzLocale);	//OPC
                }

                _LOG.addLogExtra("BRATATRA Protection code : " + maskSmartCheck);
                // Brings the main form to the front after all the dialogs and child windows above.
                this.Activate();
            }
        }

        /// <summary>
        /// Creates the database manager on SQLite in the working folder and returns the result of
        /// its connection check.
        /// </summary>
        private bool initDB()
        {
            myDBManager = new DBManager(DBManager.TIPO_DB.SQLITE,
                                        Directory.GetCurrentDirectory(),
                                        " To be defined ");
            return myDBManager.checkDBConnection();
        }

        //Cambio nome schema
        private short SaveFile(string fileToSave, bool daF2)
        {
            short confermaSalvataggio = 0;
            string nomeFile = "";

            inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);
            inputDlg.SetText(fileToSave);
            inputDlg.SetLungInput(_Global.LungNomeFile);
            switch (inputDlg.ShowDialog())
            {
                case DialogResult.Cancel:
                case DialogResult.Abort:
                case DialogResult.Ignore:
                    confermaSalvataggio = -1;
                    break;
                case DialogResult.OK:
                    // The extension is stripped only for the character check; the saved path uses
                    // the name exactly as typed. For example, "A1.opt" is checked as "A1" and
                    // saved as pathOpt\A1.opt. "A.B.opt" is checked as "A.B", because only the
                    // last dot counts.
                    if (inputDlg.fileName.Contains("."))
                        nomeFile = inputDlg.fileName.Substring(0, inputDlg.fileName.LastIndexOf("."));
                    else
                        nomeFile = inputDlg.fileName;
                    if (!_Global.CheckCarNoOK(nomeFile))//controlla nomeFile : presenza caratteri inusuali
                    {
                        string savedFileOpt = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" +
                                              inputDlg.fileName;
                        if (File.Exists(savedFileOpt))
                        {
                            int nIDLabel = 1036;//" Already existing file. Overwrite ?";
                            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                         _Global.ConfigurazioneScelta,
                                                                         _Global.CurrentLanguage),
                                                   MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO,
                                                   _Global.CurrentLanguage) == DialogResult.No)
                                confermaSalvataggio = 1;
                            else
                            {
                                confermaSalvataggio = 0;
                                // Each path that reaches `saveSchema` sets `daF2` to true first,
                                // so the value passed in by the caller is not the one used there.
                                daF2 = true;
                            }
                        }
                        else
                        {
                            confermaSalvataggio = 0;
                            daF2 = true;
                        }

                        if (confermaSalvataggio == 0)
                            _Global.saveSchema(savedFileOpt, false, daF2);
                    }
                    // A name that fails the check (CheckCarNoOK has shown message 1122) saves
                    // nothing: -1, as for Cancel.
                    else confermaSalvataggio = -1;
                    break;
            }

            return confermaSalvataggio;
        }



        /// <summary>
        /// Traced results: 0 when the schema is unmodified; 1 when the user declines to save; on
        /// Yes, whatever `SaveFile` returns (0, 1 or -1); -1 for any other dialog result.
        /// </summary>
        private int gestioneSalvataggi()
        {
            //0 OK
            //1 annulla salvataggio
            //2 seleziona altro
            //3 esci
            int risultato = 0;

            //se file modificato chiedi se salvare
            if (_Global.datiT.n_Modified == 1)
            {
                //" è stato modificato. Vuoi salvarlo ?"
                int nIDLabel = 1041;
                String temp = _Global.datiT.s_DataName + " " + _Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                                      _Global.ConfigurazioneScelta,
                                                                                      _Global.CurrentLanguage);
                switch (MessageBoxZALREVIA.Show(temp, MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage))
                {
                    case DialogResult.No:
                        // Clearing `n_Modified` means a second call returns 0 without asking
                        // again.
                        _Global.datiT.n_Modified = 0;
                        risultato = 1;
                        break;
                    case DialogResult.Yes:
                        risultato = SaveFile((UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters)).ToString(), false);
                        break;
                    default:
                        risultato = -1;
                        break;
                }
            }
            return risultato;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks this one message as handled, so it goes no further. Every other
            // key returns false and is processed normally.
            if (msg.Msg == 0x0104 && (int)msg.LParam == 540934145) //evito la pressione F10
                return true;
            else
                return false;
        }

        //evidenzia rimozione Chiavetta
        protected override void WndProc(ref Message m)
        {
            // `WndProc` can receive messages before `Init_MenuBar` has built the top bar, hence
            // the null check. `base.WndProc` still runs for every message.
            if (m.Msg == WM_DEVICECHANGE)
            {
                if (_TOP_BAR != null) _TOP_BAR.loadUSB();
            }
            base.WndProc(ref m);
        }
        #endregion

        #region MODULO GRAFICO
        /// <summary>
        /// Shows the machine configuration dialog modally. Returns its ID on OK, or an empty string
        /// for any other result.
        /// </summary>
        public string initConfigurazioneMacchina()
        {
            String IDConfiguration = "";

            _ConfigurazioneMacchina = new ConfigurazioneMacchina("");

            if (_ConfigurazioneMacchina.ShowDialog() == DialogResult.OK)
            {
                IDConfiguration = _ConfigurazioneMacchina.IDconfiguration;
            }

            return IDConfiguration;
        }

        /// <summary>
        /// The PRITENO objects are built only when both the feature flag and InitPriteno are set.
        /// Otherwise _GWShapes stays as it was and is still passed to the editor.
        /// </summary>
        public void initWnd(bool InitPriteno)
        {
            //Init Key Pascom
            if (_Global.AbilitaFunzPriteno)
            {
                if (InitPriteno)
                {
                    //classi base per la costruzione delle pagine                    
                    _GWShapes = new GWShapes(_Global);
                    _OWOptim = new OWOptim(_Global.programPath,
                                           UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters),
                                           _Global);

                    // A failed key check clears `KEY_PRITENO` and stops the USB key timer.
                    if (_GWShapes.checkKey())
                    {
                        _GWShapes.pritenoGW1.Active = true;
                        _OWOptim.pritenoOW1.Active = true;
                        // KEY_PRITENO becomes true only if both checks stay active after being
                        // switched on. The key timer is started only in that case.
                        if (_GWShapes.pritenoGW1.Active && _OWOptim.pritenoOW1.Active)
                        {
                            _Global.KEY_PRITENO = true;
                            //Avvio controllo su chiave
                            this.timerUsbKey.Enabled = true;
                        }
                    }
                    else
                    {
                        _Global.KEY_PRITENO = false;

                        //Consenti uso funzioni se non ho livello di PRITENO
                        this.timerUsbKey.Enabled = false;
                    }
                }
            }


            // The child windows are built in this fixed order. The editor comes last and receives
            // `_GWShapes` as it stands after the PRITENO block above.
            Init_MenuBar();                         // USATO
            Init_ButtonBar();                       // USATO
            Init_Info();                            // USATO
            Init_Log();                             // USATO
            Init_SchemaTaglio();                    // USATO

            Init_dgvEditor();
        }

        public void Init_MenuBar()
        {
            // Each `Init_*` method follows the same steps: build the child window with `_Global`,
            // make it an MDI child of this form, place it at (-1000,-1000) away from the visible
            // area, then show and activate it.
            _TOP_BAR = new TOP_BAR.TOP_BAR(_Global);
            _TOP_BAR.MdiParent = this;
            _TOP_BAR.Location = new Point(-1000, -1000);
            _TOP_BAR.Show();
            _TOP_BAR.Activate();
        }

        public void Init_SchemaTaglio()
        {
            _SHEET = new SHEET.SHEET(_Global);
            _SHEET.MdiParent = this;
            _SHEET.Location = new Point(-1000, -1000);
            _SHEET.Show();
            _SHEET.Activate();
        }

        public void Init_Info()
        {
            // The editor, menu, button bar and log windows get only `_Global`; the info window
            // also gets this resource manager over the application's resources.
            ResourceManager rm = new ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);
            _INFO = new INFO.INFO(_Global, rm);
            _INFO.MdiParent = this;
            _INFO.Location = new Point(-1000, -1000);
            _INFO.Show();
            _INFO.Activate();
        }

        public void Init_dgvEditor()
        {
            _EDITOR = new EDITOR.EDITOR(_Global, _GWShapes);
            _EDITOR.MdiParent = this;
            _EDITOR.Location = new Point(-1000, -1000);
            _EDITOR.Show();
            _EDITOR.Activate();

            //Imposta dimensione caratteri
            _EDITOR.SetCellFont(0, 0);
        }

        public void Init_Log()
        {
            _LOG = new LOG.LOG(_Global, false);
            _LOG.MdiParent = this;
            _LOG.Location = new Point(-1000, -1000);
            _LOG.Show();
            _LOG.Activate();
        }

        public void Init_ButtonBar()
        {
            _BOTTOM_BAR = new BOTTOM_BAR.BOTTOM_BAR(_Global);
            _BOTTOM_BAR.MdiParent = this;
            _BOTTOM_BAR.Location = new Point(-1000, -1000);
            _BOTTOM_BAR.Show();
            _BOTTOM_BAR.Activate();
        }

        #endregion

        #region SERVER RETE
        /// <summary>
        /// Reads the IP address and port from `_Global`. Both `Convert` calls sit outside the try,
        /// so a non-numeric port or configuration ID throws out of this method. Inside the try, any
        /// failure, including a bad IP, turns remote mode off.
        /// </summary>
        private void Init_Server()
        {
            string ipAddress = _Global.SMipAddress;
            int port = Convert.ToInt32(_Global.SMipPort);

            // The configuration ID is converted to a short and appended to the query text. The
            // returned table name is used as the machine's name, with a fixed default when it is
            // empty.
            string query = "SELECT CONFIGURAZIONITABLE FROM CONFIGURAZIONI WHERE CONFIGURAZIONIID = " + Convert.ToInt16(_Global.ConfigurazioneScelta);
            string sn = _Global.myDBManager.GetValue(query, "CONFIGURAZIONITABLE");
            if (String.IsNullOrEmpty(sn))
                sn = "PELLATRA ZALREVIA";
            string nodename = _Global.GGMacchina;
            try
            {
                IPEndPoint local = new IPEndPoint(IPAddress.Parse(ipAddress), port);
                MachineInfo mi = new MachineInfo(MachineType.MonolithicCut,
                                                 sn,
                                                 nodename,
                                                 local, null);
                MachineServer server = new MonolithicCutServer();
                MachineImpl client = new MachineImpl(mi);

                server.Initialize(client);
                // `ims` is assigned only after `Initialize` returns. If anything before it throws,
                // `ims` keeps its earlier value, and the `*2Server` methods return early while it
                // is null.
                ims = client;
                ims.OnProductionStart += new ProductionStartHandler(ims_OnProductionStart);
                ims.OnProductionStop += new ProductionStopHandler(ims_OnProductionStop);
                ims.OnProductionCancel += new ProductionCancelHandler(ims_OnProductionCancel);

                // `SMRemoto` chooses AUTO or LOCAL mode, and the INFO icon follows the same flag.
                if (_Global.SMRemoto)
                    ims.Mode = MachineMode.AUTO;
                else
                    ims.Mode = MachineMode.LOCAL;
                _INFO.SettaIcoPLCDataExch(_Global.SMRemoto);

                //Preparo parametri iniziali
                ims.Cycle = CycleMode.IDLE;
                ims.Error = false;
                ims.Zeroed = true;

                // The current machine state is reported right away as the first message, after the
                // cycle is set to idle and the machine to zeroed without error.
                MachineErrorCodes code = StatoMacchinaaSM();
                Error2Server(code);
            }
            catch (Exception)
            {
                MessageBoxZALREVIA.Show("Wrong IP address! Insert the correct IP address of the PC in parameter <SMipAddress> and restart BRATATRA.",
                                   MessageBoxZALREVIA.MESSAGEBOX_STATE.ERRORE,
                                  _Global.CurrentLanguage);
                _INFO.SettaIcoPLCDataExch(false);
                // After a failure the PLC exchange icon is switched off and remote mode is
                // cleared, so later start requests are refused.
                _Global.SMRemoto = false;
            }
        }

        /// <summary>
        /// A production start is accepted only in remote mode with no production in progress. The
        /// cut flag comes from the data; null data, or data of another type (the `as` cast gives
        /// null), disables the cut.
        /// </summary>
        private void ims_OnProductionStart(long idProduction, long idPart, object data)
        {
            if (!_Global.SMProdPart && _Global.SMRemoto)
            {
                MonolithicCutProductionData dataReceived = data as MonolithicCutProductionData;
                if (null == dataReceived)
                {
                    _Global.OPCEseguiTaglio = false;
                    _Global.refreshHTandDBValue("TheBigOneCfg", "DisableCutInAuto", "1"); //Disabilita taglio pezzo finito.
                    _LOG.addLogExtra("Cut disabled due to null data received from SM");
                }
                else
                {
                    if (!dataReceived.CutEnabled)
                    {
                        _Global.OPCEseguiTaglio = false;
                        _Global.refreshHTandDBValue("TheBigOneCfg", "DisableCutInAuto", "1"); //Disabilita taglio pezzo finito.
                        _LOG.addLogExtra("SM request to disable cut");
                    }
                    else
                    {
                        _Global.OPCEseguiTaglio = true;
                        _Global.refreshHTandDBValue("TheBigOneCfg", "DisableCutInAuto", "0"); //Abilita taglio pezzo finito.
                        _LOG.addLogExtra("SM request to enable cut");
                    }
                }

                // Queues an optimization load for RTX and for the GUI. The file name is the
                // production ID plus ".opt", e.g. 1234 gives "1234.opt". Setting `SMProdPart` then
                // refuses further starts until `EndCut2Server`, a stop or a cancel.
                _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.LOAD_OPT_FILE);
                _Global.SMfileOpt = idProduction.ToString() + ".opt";
                _Global.SMidProduction = idProduction.ToString();
                _Global.SMidPart = idPart.ToString();
                _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.LOAD_OPTIM);
                _Global.SMProdPart = true;
            }
            else
            {
                // A refused start still reports `Ok` to the server. The reason goes to the extra
                // log, and to the main log too when `DebugCiclo` is set.
                Error2Server(MachineErrorCodes.Ok);

                if (!_Global.SMRemoto)
                {
                    if (_Global.DebugCiclo) _LOG.addLog("SM Info : Received data from SM during Local mode functioning.");
                    _LOG.addLogExtra("SM Info : Received data from SM during Local mode functioning.");
                }
                else
                    if (_Global.SMProdPart)
                    {
                        if (_Global.DebugCiclo) _LOG.addLog("SM Info : Received new data from SM before end production.");
                        _LOG.addLogExtra("SM Info : Received new data from SM before end production.");
                    }
            }
        }

        /// <summary>
        /// Forwards the production start to the server only while `ims` exists.
        /// </summary>
        public void BeginProduction2Server(long idProduction)
        {
            if (null == ims) return;
            ims.ProductionStarted(idProduction);
        }

        /// <summary>
        /// Forwards the start of one part, with the same null guard.
        /// </summary>
        public void BeginCut2Server(long idProduction, long idPart)
        {
            if (null == ims) return;
            ims.PartStarted(idProduction, idPart);
        }

        public void EndCut2Server(long idProduction, long idPart)
        {
            // Acts only while a production is in progress: it reports the part end, then the
            // production end, and clears the flag. If `ims` is null it returns before clearing
            // `SMProdPart`.
            if (_Global.SMProdPart)
            {
                if (null == ims) return;
                ims.PartEnded(idProduction, idPart);
                ims.ProductionEnd(idProduction);
                _Global.SMProdPart = false;
            }
        }

        /// <summary>
        /// Wraps the code with `MachineError.Create` and queues it on the server link. Nothing is
        /// sent while `ims` is null.
        /// </summary>
        public void Error2Server(MachineErrorCodes code)
        {
            if (null == ims) return;
            MachineMessage msg = MachineError.Create(code);
            ims.AddMessage(msg);
        }

        /// <summary>
        /// A stop only clears the in-progress flag and keeps the production and part IDs.
        /// </summary>
        private void ims_OnProductionStop()
        {
            if (_Global.DebugCiclo) _LOG.addLog("SM Info : STOP production received from SM.");
            _LOG.addLogExtra("SM Info : STOP production received from SM.");
            _Global.SMProdPart = false;
        }

        /// <summary>
        /// A cancel clears the flag and also resets both IDs to "0".
        /// </summary>
        private void ims_OnProductionCancel(long idProduction)
        {
            if (_Global.DebugCiclo) _LOG.addLog("SM Info : CANCEL production received from SM.");
            _LOG.addLogExtra("SM Info : CANCEL production received from SM.");
            _Global.SMProdPart = false;
            _Global.SMidProduction = "0";
            _Global.SMidPart = "0";
        }

        #endregion
        #region MENU * PULSANTIERA

        /// <summary>
        /// Labels have the form GROUP_CODE and are split at the first underscore: "UTILITY_02"
        /// gives group UTILITY and code "02"; "A_B_C" gives "A" and "B_C". The group is matched in
        /// upper case, so "Configuration_01" reaches `menuConfigurazione`. Labels without an
        /// underscore do nothing.
        /// </summary>
        public void switchCommand(String lbl, bool BOTTOM_BAR)
        {
            if (lbl.Contains("_"))
            {
                // Commands from the bottom bar are always mirrored as a button click. Commands
                // from the menu are mirrored only for the five labels listed.
                if (BOTTOM_BAR) _BOTTOM_BAR.performClick(lbl);
                else
                {
                    if (lbl == "UTILITY_02" || lbl == "UTILITY_01" || lbl == "File_02" || lbl == "File_03" || lbl == "Configuration_01")
                        _BOTTOM_BAR.performClick(lbl);
                }



                string tagValue = "";

                string tag = "";
                tag = lbl.Substring(0, lbl.IndexOf("_"));
                tagValue = lbl.Substring(lbl.IndexOf("_") + 1);

                // An unknown group matches no case and the command is ignored.
                switch (tag.ToUpper())
                {
                    case "FILE":
                        menuFile(tagValue);
                        break;
                    case "MODIFY":
                        menuModifica(tagValue);
                        break;
                    case "UTILITY":
                        // `SagScancad` is cleared before every UTILITY command is handled.
                        _Global.SagScancad = "";
                        menuUtility(tagValue);
                        break;
                    case "PRINT":
                        menuStampa(tagValue);
                        break;
                    case "WORK":
                        menuLavoro(tagValue);
                        break;
                    case "CONFIGURATION":
                        menuConfigurazione(tagValue);
                        break;
                    case "SOLOTASTI":
                        soloTasti(tagValue);
                        break;

                }
            }

        }

        private void menuStampa(String lbl)
        {
            switch (lbl)
            {
                case "":

                    break;
            }
        }

        private void menuLavoro(String lbl)
        {
            int nIDLabel;
            // Codes "01" to "04" each open one modal dialog, but only when `StatoOKxFunz` allows
            // it; otherwise message 1064 is shown. Codes "05" and "06" do nothing.
            switch (lbl)
            {
                case "01":

                    if (_Global.StatoOKxFunz())
                    {
                        // Any earlier instance is closed before a new one replaces it in the
                        // field.
                        if (_Programma != null) _Programma.Close();
                        _Programma = new Programma(_Global);
                        _Programma.Focus();
                        _Programma.ShowDialog();

                    }
                    else
                    {
                        nIDLabel = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                _Global.ConfigurazioneScelta,
                                                                _Global.CurrentLanguage),
                                            MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                            _Global.CurrentLanguage);
                    }

                    break;
                case "02":

                    if (_Global.StatoOKxFunz())
                    {
                        // The same close-and-replace step is used for each parameter dialog.
                        // `Parameters1` and `Parameters2` also receive the log window.
                        if (_Parameters1 != null) _Parameters1.Close();
                        _Parameters1 = new Parameters1(_Global, _LOG);
                        _Parameters1.Focus();
                        _Parameters1.ShowDialog();

                    }
                    else
                    {
                        nIDLabel = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                _Global.ConfigurazioneScelta,
                                                                _Global.CurrentLanguage),
                                            MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                            _Global.CurrentLanguage);
                    }

                    break;

                case "03":

                    if (_Global.StatoOKxFunz())
                    {
                        if (_Parameters2 != null) _Parameters2.Close();
                        _Parameters2 = new Parameters2(_Global.CurrentLanguage, _Global, _LOG);
                        _Parameters2.Focus();
                        _Parameters2.ShowDialog();

                    }
                    else
                    {
                        nIDLabel = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                _Global.ConfigurazioneScelta,
                                                                _Global.CurrentLanguage),
                                            MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                            _Global.CurrentLanguage);
                    }

                    break;

                case "04":

                    if (_Global.StatoOKxFunz())
                    {
                        if (_Parameters3 != null) _Parameters3.Close();
                        _Parameters3 = new Parameters3(_Global);
                        _Parameters3.Focus();
                        _Parameters3.ShowDialog();

                    }
                    else
                    {
                        nIDLabel = 1064;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(nIDLabel.ToString(),
                                                                _Global.ConfigurazioneScelta,
                                                                _Global.CurrentLanguage),
                                            MessageBoxZALREVIA.MESSAGEBOX_STATE.OK,
                                            _Global.CurrentLanguage);
                    }

                    break;
                case "05":
                    break;
                case "06":
                    break;
            }

        }


        #endregion
    }
}
