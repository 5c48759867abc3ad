/*
 * Routes the main form's menu commands for the configuration, file and edit menus. Each of the
 * three methods switches on a two-digit code string, or "About". Most cases close any previous
 * instance held in a form field, create a new dialog bound to the shared _Global state and show it
 * modally. Demo builds, disabled functions or the wrong working mode get a warning instead, whose
 * text is looked up by numeric key in the message database. The file commands reset or reload the
 * editing schema through _Global, the drawing library and the EDITOR, INFO, SHEET and TOP_BAR
 * controls in a fixed order, and restore and machine-configuration changes close the main form
 * with Riavvio set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_DBManager;
using DLL_MessageDialog;
using DLL_UTILITY;
using DLL_GLOBAL.MESSAGGI;
using static ShapePreview.Enums;
using DLL_RTXManager;
using SHEET;
using LOG;
using INFO;
using TOP_BAR;
using BOTTOM_BAR;
using EDITOR;
using ShapePreview;
using System.Reflection;
using System.Management;
using System.Resources;
using System.Threading;
using DLL_DrawSheet.Strutture;
using CFGManager;

namespace PELLATRA
{
    public partial class PELLATRA : Form
    {
        #region menu
        /*************************************************************************************/
        /******************************* GESTIONE GOBALI MENU ********************************/
        /*************************************************************************************/
        #region GESTIONE GLOBALI MENÙ
        private void menuConfigurazione(string lbl)
        {
            // key holds the message number passed to EstraiMsgDaDB; it is assigned only in the
            // branches that show a message.
            int key;
            // lbl is the configuration menu item code; a code with no case does nothing.
            switch (lbl)
            {
                case "01":
                    // This item is available only when the configuration value LavoroModoMachine
                    // is the string "1"; any other value shows warning 1056 instead.
                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                    {
                        key = 1056;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        // CONFIGURATION_01 is clicked in both branches: here after the warning,
                        // and below after the dialog has closed.
                        _BOTTOM_BAR.performClick("CONFIGURATION_01");
                    }
                    else
                    {
                        // Closing a leftover instance before creating a new one keeps a single
                        // DimLastra referenced by the form field; the other dialogs below follow
                        // the same pattern.
                        if (this._DimLastra != null)
                            this._DimLastra.Close();

                        // dgvPos is set to 999 before the dialog opens, the same value the
                        // open-file command sets after a successful load.
                        _EDITOR.dgvPos = 999;

                        this._DimLastra = new DimLastra(_Global);
                        this._DimLastra.Focus();
                        // ShowDialog blocks until the dialog is closed, so the click and the GUI
                        // message below run only afterwards.
                        this._DimLastra.ShowDialog();

                        _BOTTOM_BAR.performClick("CONFIGURATION_01");
                        // Queues a MESSAGGIO notice on the shared message list that the GUI side
                        // reads.
                        _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MESSAGGIO);
                    }
                    break;
                case "02":
                    if (this._Vista != null)
                        this._Vista.Close();

                    this._Vista = new Vista(_Global);
                    this._Vista.Focus();
                    this._Vista.ShowDialog();
                    break;
                case "03":
                    if (this._ParametriSagoma != null)
                        this._ParametriSagoma.Close();

                    this._ParametriSagoma = new ParametriSagoma(_Global);
                    this._ParametriSagoma.Focus();
                    this._ParametriSagoma.ShowDialog();
                    break;
                case "04":
                    if (this._Lingua != null)
                        this._Lingua.Close();

                    this._Lingua = new Lingua(_Global);
                    this._Lingua.Focus();
                    this._Lingua.ShowDialog();
                    break;
                case "05":
                    // Function 2 must be enabled; otherwise warning 1106 is shown, the same key
                    // used for the demo restrictions in this file.
                    if (_Global.FunzAbilitata(2))
                    {
                        if (this._ParamShapeSacan != null)
                            this._ParamShapeSacan.Close();
                        this._ParamShapeSacan = new ParamShapeScan(_Global);
                        this._ParamShapeSacan.Focus();
                        this._ParamShapeSacan.ShowDialog();
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "06":
                    if (this._Sensore != null)
                        this._Sensore.Close();

                    this._Sensore = new Sensore(_Global);
                    this._Sensore.Focus();
                    this._Sensore.ShowDialog();
                    break;
                case "07":
                    if (this._LetturaSpex != null)
                        this._LetturaSpex.Close();

                    this._LetturaSpex = new LetturaSpex(_Global);
                    // VisualizzaReset(true) is applied before ShowDialog, since anything set after
                    // the modal call would only run once the dialog has closed.
                    this._LetturaSpex.VisualizzaReset(true);
                    this._LetturaSpex.Focus();
                    this._LetturaSpex.ShowDialog();
                    break;
                case "08":
                    if (this._DiamMola != null)
                        this._DiamMola.Close();

                    this._DiamMola = new DiamMola(_Global);
                    this._DiamMola.Focus();
                    this._DiamMola.ShowDialog();
                    break;
                case "09":
                    // In demo builds the archive stays closed and warning 1106 is shown.
                    if (!_Global.VersioneDemo)
                    {
                        if (this._Archivio != null)
                            this._Archivio.Close();

                        this._Archivio = new Archivio(_Global);
                        this._Archivio.Focus();
                        this._Archivio.ShowDialog();
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                // Code 10 returns at once without any action.
                case "10":
                    return;
                case "11":
                    if (!_Global.VersioneDemo)
                    {
                        // Outside demo mode the dialog opens only when DualLine is set; with
                        // DualLine false this case ends without a message.
                        if (_Global.DualLine)
                        {
                            if (this._SpecMachineCicle != null)
                                this._SpecMachineCicle.Close();

                            this._SpecMachineCicle = new SpecMachineCicle(_Global);
                            this._SpecMachineCicle.Focus();
                            this._SpecMachineCicle.ShowDialog();
                        }
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "12":
                    // The machine configuration is password-gated; a failed or cancelled password
                    // ends the case silently.
                    if (_Global.RichiediPassword())
                    {
                        if (this._ConfigurazioneMacchina != null)
                            this._ConfigurazioneMacchina.Close();

                        this._ConfigurazioneMacchina = new ConfigurazioneMacchina(_Global);
                        this._ConfigurazioneMacchina.Focus();
                        // Both dialog outcomes are handled the same way: whatever the
                        // DialogResult, a Modificato flag left by the dialog shows message 1008,
                        // sets Riavvio and closes this form.
                        if (this._ConfigurazioneMacchina.ShowDialog() == DialogResult.OK)
                        {
                            if (this._ConfigurazioneMacchina.Modificato)
                            {
                                key = 1008;
                                MessageBox.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Riavvio is set before Close, the same order the restore command
                                // in menuFile uses.
                                this.Riavvio = true;
                                this.Close();
                            }
                        }
                        else
                        {
                            if (this._ConfigurazioneMacchina.Modificato)
                            {
                                key = 1008;
                                MessageBox.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Riavvio = true;
                                this.Close();
                            }
                        }
                    }
                    break;
                case "13":
                    // Diagonal calibration needs modiLavoro to be anything but "0"; "0" shows
                    // warning 1112.
                    if (UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters) != "0")
                    {
                        if (this._TaraturaDiagonali != null)
                            this._TaraturaDiagonali.Close();

                        this._TaraturaDiagonali = new TaraturaDiagonali(_Global);
                        this._TaraturaDiagonali.Focus();
                        // Only a Yes result with CorrezioneOK set writes to the log; any other
                        // outcome leaves no entry.
                        if (this._TaraturaDiagonali.ShowDialog() == DialogResult.Yes)
                        {
                            if (this._TaraturaDiagonali.CorrezioneOK)
                            {
                                key = 1120;
                                // The log line appends deltaAllineamento rounded to three decimals
                                // and " mm", e.g. 0.12345 gives "0.123 mm". Math.Round rounds
                                // exact midpoints to the even digit, and the decimal separator
                                // follows the current culture.
                                this._LOG.addLog(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) +
                                                 " " + Math.Round(this._TaraturaDiagonali.deltaAllineamento, 3) + " mm", false);
                            }
                        }
                    }
                    else
                    {
                        key = 1112;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;

            }

        }

        /// <summary>
        /// Handles the file menu. The new, open and exit commands change the shared schema and form
        /// state, while most of the others open a dialog or are blocked in demo builds.
        /// </summary>
        private void menuFile(string lbl)
        {
            int key;
            switch (lbl)
            {
                case "01":
                    // Creating a new schema is allowed only when LavoroModoMachine is "1".
                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                    {
                        key = 1056;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    else
                    {
                        // gestioneSalvataggi is consulted first; a negative result abandons the
                        // new schema and leaves the current one untouched.
                        if (gestioneSalvataggi() >= 0)
                        {
                            // When the current file is EDIT.OPT itself (compared in upper case, so
                            // edit.opt also matches), it is copied to EDIT-TMP.opt in the
                            // configured pathOpt folder before being wiped. Any earlier copy there
                            // is overwritten.
                            if (UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToUpper() == "EDIT.OPT")
                            {
                                key = 1076;
                                // Message 1076 is shown with the copy's file name appended and no
                                // button.
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " EDIT-TMP.opt", MessageBoxZALREVIA.MESSAGEBOX_STATE.NO_BUTTON, _Global.CurrentLanguage);
                                File.Copy(_Global.pathOPT + @"\EDIT.OPT", UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT-TMP.opt", true);
                            }

                            // File.Delete does not throw for a missing file, so these deletes also
                            // work when no backup or schema exists yet. The write then creates
                            // EDIT.OPT again with fixed seed content.
                            File.Delete(_Global.pathOPT + @"\edit.bak");
                            File.Delete(_Global.pathOPT + @"\EDIT.OPT");
                            File.WriteAllText(_Global.pathOPT + @"\EDIT.OPT", "[P1H1R2710R2710t3]");

                            // After the file reset, the in-memory cursor is rewound to block 1 and
                            // cell (0,0), and the cut data is reloaded from the new file.
                            // CaricaDatiTaglio has to run before SetSheetDimension, because the
                            // sheet size is read from datiT.
                            _Global.paintDll.ClearLastra(_Global.pathOPT + @"\EDIT.OPT");
                            _Global.currBlock = 1;
                            _Global.infoDGV.cellAddr = new Point(0, 0);
                            _Global.infoDGV.cellValue = 0;
                            _Global.infoDGV.indexCut = 0;
                            _Global.CaricaDatiTaglio();
                            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
                            _EDITOR.set_dgvEdit();
                            _Global.saveSchema(_Global.pathOPT + @"\EDIT.OPT");
                            _INFO.updateInfoLabel();
                            _INFO.Clearfields();
                            _SHEET.refreshSheet();
                            _TOP_BAR.SelectBlock(false);
                            // n_Modified and n_OptMode are cleared after saveSchema, so the
                            // freshly written schema starts out unmodified.
                            _Global.datiT.n_Modified = 0;
                            _Global.datiT.n_OptMode = 0;
                            _Global.paintDll.ClearLastra(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
                            _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
                        }
                    }
                    break;
                case "02":
                    {
                        #region open file
                        // The error and title texts for the open dialog come from message keys
                        // 1037 and 1165.
                        string error = _Global.EstraiMsgDaDB("1037", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                        string title = _Global.EstraiMsgDaDB("1165", _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                        // TIPO_VIS goes through Convert.ToInt16 and is cast to MEASURE_UNIT_ENUM,
                        // so a non-numeric value throws before the dialog is shown.
                        OpenOPTDialog openFile = new OpenOPTDialog(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters).ToString(), _Global.CFGParameters,
                                                                    error, (MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                                                                    UTILITY.GetValueFromHashParameter("PATH_MODE", _Global.CFGParameters),
                                                                    UTILITY.GetValueFromHashParameter("ext_opt", _Global.CFGParameters), _Global.CurrentLanguage, title);

                        // GestSag mirrors whether function 1 is enabled; the same flag later
                        // decides whether message 1121 can appear.
                        openFile.GestSag = _Global.FunzAbilitata(1);
                        key = 1088;
                        openFile.MsgOptNONCanc = _Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        // The dialog gets one error text per named value of err_CheckDati.
                        // GetMembers returns the public members, and only fields count, skipping
                        // the instance field value__ that every enum carries. Texts are fetched
                        // with indexes starting at 3, so an enum with four named values loads
                        // indexes 3, 4, 5 and 6.
                        Type err_typeInfo = typeof(err_CheckDati);
                        MemberInfo[] memInfo = err_typeInfo.GetMembers();
                        int enum_count = 3;
                        foreach (MemberInfo mem_info in memInfo)
                        {
                            if (mem_info.MemberType.ToString() == "Field" && mem_info.Name != "value__")
                            {
                                openFile.CaricErrChkDati(_Global.gestErroriPaintDll(enum_count), enum_count);
                                enum_count++;
                            }
                        }


                        // Yes means a file was chosen; every other result goes to the else branch.
                        DialogResult DR = openFile.ShowDialog();
                        if (DR == DialogResult.Yes)
                        {
                            // If the chosen file equals pathOpt plus nameOpt from configuration
                            // (an exact, case-sensitive string match), the editor is reset to
                            // EDIT.OPT and n_Modified is cleared before gestioneSalvataggi is
                            // called.
                            if (openFile.fileName == UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters))
                            {
                                _Global.paintDll.ClearLastra(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
                                _Global.currBlock = 1;
                                _Global.infoDGV.cellAddr = new Point(0, 0);
                                _Global.infoDGV.cellValue = 0;
                                _Global.infoDGV.indexCut = 0;
                                _Global.CaricaDatiTaglio();
                                _EDITOR.set_dgvEdit();
                                _SHEET.refreshSheet();
                                _Global.datiT.n_Modified = 0;
                            }
                            // A negative result from gestioneSalvataggi abandons the load, but the
                            // FILE_02 click at the end still runs.
                            if (gestioneSalvataggi() >= 0)
                            {
                                // currBlock takes the block picked in the dialog. fileOpened is
                                // read from nameOpt only after saveSchema has run with the chosen
                                // file.
                                _Global.currBlock = openFile.bloccoNum;
                                _Global.saveSchema(openFile.fileName);
                                _INFO.fileOpened = UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                // If getTagli fails, the editor is reset to an empty EDIT.OPT, and
                                // the sheet is sized to the table dimensions taken from the
                                // configuration.
                                if (!_EDITOR.getTagli(_Global.currBlock, openFile.fileName, true))
                                {
                                    key = 1014;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                    // SCHEMA_CAMBIATO is queued right after the error, before the
                                    // editor state is rebuilt.
                                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SCHEMA_CAMBIATO);
                                    _Global.paintDll.ClearLastra(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
                                    _Global.currBlock = 1;
                                    _Global.infoDGV.cellAddr = new Point(0, 0);
                                    _Global.infoDGV.cellValue = 0;
                                    _Global.infoDGV.indexCut = 0;
                                    _Global.CaricaDatiTaglio();
                                    _Global.paintDll.SetSheetDimension(_Global.datiT.d_XPrim, _Global.datiT.d_YPrim, true);
                                    _EDITOR.set_dgvEdit();
                                    _Global.saveSchema(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
                                    _INFO.updateInfoLabel();
                                    _INFO.Clearfields();
                                    _SHEET.refreshSheet();
                                    _TOP_BAR.SelectBlock(false);
                                    _Global.datiT.n_Modified = 0;
                                    _Global.datiT.n_OptMode = 0;
                                    _Global.paintDll.ClearLastra(UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\EDIT.OPT");
                                    // Unlike the new-file command, this reset ends by sizing the
                                    // sheet from the table dimensions DimXTavolo and DimYTavolo
                                    // instead of from datiT.
                                    _Global.SetSheetDimension(Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)));
                                }
                                else
                                {
                                    // A schema that loaded but is larger than the table on either
                                    // axis only shows error 1014. Nothing is reset and the views
                                    // are not refreshed. For example, a 3210 x 2250 table and a
                                    // 3300 x 2000 sheet fail on X.
                                    if (_Global.datiT.d_XPrim > Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) ||
                                        _Global.datiT.d_YPrim > Convert.ToDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
                                    {
                                        key = 1014;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                    }
                                    else
                                    {
                                        _INFO.updateInfoLabel();
                                        // The block selector is enabled only for schemas with more
                                        // than one block.
                                        if (_Global.datiT.n_NumeroBlocchi > 1)
                                            _TOP_BAR.SelectBlock(true);
                                        else
                                            _TOP_BAR.SelectBlock(false);

                                        _SHEET.refreshSheet();
                                        _EDITOR.checkOptim();
                                        _EDITOR.dgvPos = 999; //Setto la posizione del dgv a 999
                                    }
                                }

                                // DualLineSpecialCycle is compared as a string; "1" sets
                                // DualLinePrimaVolta whether getTagli succeeded or not.
                                if (_Global.DualLineSpecialCycle == "1")
                                {
                                    _Global.DualLinePrimaVolta = true;
                                }
                            }
                        }
                        else
                        {

                            // Without a chosen file, message 1121 appears only if the dialog
                            // reports OptimOK false, function 1 is enabled and the result was not
                            // Cancel.
                            if (!openFile.OptimOK && _Global.FunzAbilitata(1) && DR != DialogResult.Cancel)
                            {
                                key = 1121;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.NO_BUTTON, _Global.CurrentLanguage);
                            }
                        }
                        // FILE_02 is clicked on every path out of this case, including a cancelled
                        // dialog.
                        _BOTTOM_BAR.performClick("FILE_02");
                        #endregion

                    }
                    break;
                case "03":
                    if (!_Global.VersioneDemo)
                    {
                        // The schema is saved under the file name currently held in nameOpt.
                        SaveFile(UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true);
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    // FILE_03 is clicked in demo mode too, after the warning.
                    _BOTTOM_BAR.performClick("FILE_03");
                    break;
                case "04":
                    if (this._SelectBlock != null)
                        this._SelectBlock.Close();

                    this._SelectBlock = new SelectBlock(_Global);
                    this._SelectBlock.ShowDialog();
                    // The result of gestioneSalvataggi is ignored here. The info label and the
                    // current cell are updated after the block dialog whatever it returned.
                    gestioneSalvataggi();
                    _INFO.updateInfoLabel();
                    _EDITOR.selectCurrentCell();
                    break;
                case "05":
                    if (!_Global.VersioneDemo)
                    {
                        if (this._Paths != null)
                            this._Paths.Close();

                        this._Paths = new Paths(_Global);
                        this._Paths.ShowDialog();
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "About":

                    // The About box uses the same close, create and show pattern as the other
                    // dialogs.
                    if (this._ProgramInfo != null)
                        this._ProgramInfo.Close();

                    this._ProgramInfo = new ProgramInfo(_Global);
                    this._ProgramInfo.Focus();
                    this._ProgramInfo.ShowDialog();
                    break;
                case "06":
                    if (this._CopiaFiles != null)
                        this._CopiaFiles.Close();

                    this._CopiaFiles = new CopiaFiles(_Global);
                    this._CopiaFiles.Focus();
                    this._CopiaFiles.ShowDialog();
                    break;
                case "07":
                    return;
                case "08":
                    if (!_Global.VersioneDemo)
                    {
                        //Registrazione della versione dell'interfaccia 
                        myDBManager.RegistraVersioni(_Global.InterfaceVers, _Global.RealtimeVersion.Versione, _Global.GGMacchina);

                        // Versions are registered before the save dialog opens, so they are
                        // recorded even if the user cancels.
                        sfd = new SaveFileDialog();
                        sfd.Filter = "XML files (*.XML)|*.XML";
                        // The dialog starts in BACKUP_CONF under the program path. When that path
                        // contains "Bin" (case-sensitive), one fixed path segment is replaced, and
                        // the folder is created if it does not exist.
                        this.sfd.InitialDirectory = _Global.programPath + @"\BACKUP_CONF";
                        if (this.sfd.InitialDirectory.Contains("Bin") == true)
                        {
                            sfd.InitialDirectory = sfd.InitialDirectory.Replace(@"Progetti\Pellatra.net\BELDEVANGLASS\Bin", @"bratatra");
                        }
                        if (!System.IO.Directory.Exists(this.sfd.InitialDirectory))
                        {
                            System.IO.Directory.CreateDirectory(this.sfd.InitialDirectory);
                        }
                        if (this.sfd.ShowDialog() == DialogResult.OK)
                        {
                            // The same segment replacement is applied to the chosen file name.
                            if (sfd.FileName.Contains("Bin") == true)
                            {
                                sfd.FileName = sfd.FileName.Replace(@"Progetti\Pellatra.net\BELDEVANGLASS\Bin", @"bratatra");
                            }

                            string pathDB = myDBManager.GetPathDB();

                            // The backup goes into a folder named after the chosen file with every
                            // dot turned into an underscore, so D:\Backup\conf.XML gives
                            // D:\Backup\conf_XML. Dots in directory names are replaced as well.
                            // Inside that folder, the database copy is named with the last seven
                            // characters of the database path.
                            string destDB = (sfd.FileName.Replace(".", "_")) + @"\" + pathDB.Substring(pathDB.Length - 7);

                            //Indico la modalità zuppa
                            this.Cursor = Cursors.WaitCursor;

                            //Informo Global che sono in esecuzione di importazione/esportazione
                            _Global.ExecBackupRestore = true;

                            key = 1085;
                            // The wait label is shown and Refresh repaints at once, because the
                            // copy and export below run on the UI thread and the form would not
                            // repaint until they finish.
                            lbl_WaitPlease.Text = _Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
                            lbl_WaitPlease.Visible = true;
                            this.Refresh();

                            //Creo la cartella di backup
                            if (!System.IO.Directory.Exists(sfd.FileName.Replace(".", "_")))
                            {
                                System.IO.Directory.CreateDirectory(sfd.FileName.Replace(".", "_"));
                            }

                            //Copia il DB in una sotto cartella con lo stesso nome senza estensione
                            if (File.Exists(destDB)) File.Delete(destDB);

                            #region salvataggio
                            // File.Copy without overwrite throws when the target exists, which is
                            // why an earlier copy is deleted just before this.
                            File.Copy(pathDB, destDB);

                            //Esporta la configurazione corrente
                            _Global.myDBManager.exportXML(_Global.ConfigurazioneScelta, sfd.FileName.Replace(".", "_"));
                            #endregion

                            //Alla fine ritorno alla modalità standard
                            this.Cursor = Cursors.Default;

                            //Informo Global che non sono più in esecuzione
                            _Global.ExecBackupRestore = false;

                            // The wait label is hidden only after the export has returned.
                            lbl_WaitPlease.Visible = false;
                            this.Refresh();

                            key = 1006;
                            // The confirmation shows message 1006 followed by the backup folder
                            // path.
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + sfd.FileName.Replace(".", "_"), MessageBoxZALREVIA.MESSAGEBOX_STATE.NO_BUTTON, _Global.CurrentLanguage);
                        }
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "09":
                    if (!_Global.VersioneDemo)
                    {
                        // Restoring needs the password as well as a non-demo build.
                        if (_Global.RichiediPassword())
                        {
                            ofd = new OpenFileDialog();
                            ofd.Filter = "XML files (*.XML)|*.XML";
                            // Unlike the backup, the starting folder is not created when it is
                            // missing.
                            this.ofd.InitialDirectory = _Global.programPath + @"\BACKUP_CONF";
                            if (this.ofd.InitialDirectory.Contains("Bin") == true)
                            {
                                ofd.InitialDirectory = ofd.InitialDirectory.Replace(@"Progetti\Pellatra.net\BELDEVANGLASS\Bin", @"bratatra");
                            }
                            if (ofd.ShowDialog() == DialogResult.OK)
                            {
                                //Cambio cursore
                                this.Cursor = Cursors.WaitCursor;

                                //Informo Global che sono in esecuzione di importazione/esportazione
                                _Global.ExecBackupRestore = true;

                                key = 1085;
                                // The wait label and repaint run before the import for the same
                                // reason as in the backup.
                                lbl_WaitPlease.Text = _Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
                                lbl_WaitPlease.Visible = true;
                                this.Refresh();

                                //Importo i parametri/stampanti
                                _Global.myDBManager.importXML(ofd.FileName);
                                
                                //Alla fine ritorno alla modalità standard del cursore
                                this.Cursor = Cursors.Default;

                                //Informo Global che non sono più in esecuzione
                                _Global.ExecBackupRestore = false;

                                lbl_WaitPlease.Visible = false;
                                this.Refresh();

                                key = 1007;
                                // After the import the user sees 1007, and AggCurrConfINFO gets
                                // the imported file name. Message 1008 is then shown and the form
                                // closes with Riavvio set.
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.NO_BUTTON, _Global.CurrentLanguage);
                                AggCurrConfINFO(ofd.FileName);

                                key = 1008;
                                MessageBox.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Riavvio = true;
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "10":
                    if (!_Global.VersioneDemo)
                    {
                        if (this._Print != null)
                            this._Print.Close();
                        // Printing is blocked in demo builds; otherwise the dialog follows the
                        // usual pattern.
                        this._Print = new Print(_Global);
                        this._Print.Focus();
                        this._Print.ShowDialog();
                    }
                    else
                    {
                        key = 1106;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    break;
                case "11":
                    return;
                case "12":

                    // chiudi is true when a machine configuration dialog opened earlier left
                    // Modificato set. In that case the real-time handshake is skipped and the flag
                    // is cleared.
                    Boolean chiudi = false;

                    // numVars is set to -1 as a marker before the request is queued; the wait loop
                    // below ends once another thread replaces that value.
                    _Global.RtxWinRtxStatData.numVars = -1;

                    if (this._ConfigurazioneMacchina != null)
                    {
                        chiudi = this._ConfigurazioneMacchina.Modificato;
                    }

                    if (!chiudi)
                    {

                        // UPDATE_MOVING is queued for the real-time side; in stand-alone mode
                        // nothing waits for the reply.
                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATE_MOVING);

                        if (!standAlone)
                        {
                            // The loop polls up to 500 times with Thread.Sleep(1), and each sleep
                            // can last longer than a millisecond. The wait therefore takes at
                            // least about half a second on the UI thread before timing out. On
                            // timeout warning 1055 is shown, but closing goes on anyway.
                            int i = 0;
                            while (_Global.RtxWinRtxStatData.numVars == -1 && i < 500)
                            {
                                i++;
                                System.Threading.Thread.Sleep(1);
                            }
                            if (!(i < 500))
                            {
                                key = 1055;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                            }
                        }
                    }
                    else
                        this._ConfigurazioneMacchina.Modificato = false;

                    // CFGManager is created on first use for the current configuration.
                    // EseguiCopiaDB runs before the form closes on every path through this case, a
                    // timeout included.
                    if (_CFGManager == null) _CFGManager = new CFGManager.CFGManager(_Global.myDBManager, _Global.ConfigurazioneScelta);
                    _CFGManager.EseguiCopiaDB();

                    this.Close();

                    break;
            }
        }

        /// <summary>
        /// Handles the edit menu; code 06 and any unknown code do nothing.
        /// </summary>
        private void menuModifica(string lbl)
        {
            int key;
            switch (lbl)
            {
                case "01":
                    _EDITOR.Focus();
                    // The editor action is triggered by handing a key combination to its grid, as
                    // if typed there (SendKeys finds no active window to send to under Mono).
                    _EDITOR.keyToGrid(Keys.Control | Keys.Insert);
                    break;
                case "02":
                    _EDITOR.Focus();
                    _EDITOR.keyToGrid(Keys.Shift | Keys.Insert);
                    break;
                case "03":
                    _EDITOR.Focus();
                    _EDITOR.keyToGrid(Keys.Control | Keys.Delete);
                    break;
                case "06":
                    break;
                case "07":
                    // Filling scraps needs LavoroModoMachine to be "1", like the new-file command.
                    if (UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "1")
                    {
                        key = 1056;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    }
                    else
                    {
                        if (this._FillScraps != null)
                            this._FillScraps.Close();

                        // The dialog opens with the dimensions used last time, kept in
                        // FillScrapsDim1 and FillScrapsDim2 on this form; they are updated only
                        // when the user confirms with OK.
                        this._FillScraps = new FillScraps(_Global, this.FillScrapsDim1, this.FillScrapsDim2);
                        this._FillScraps.Focus();

                        if (this._FillScraps.ShowDialog() == DialogResult.OK)
                        {
                            this.FillScrapsDim1 = this._FillScraps.Dim1;
                            this.FillScrapsDim2 = this._FillScraps.Dim2;
                            // filled is the number of scraps filled. The GUI is told about a change
                            // only when at least one was placed.
                            int filled = _Global.paintDll.FillScraps(_Global.infoDGV.indexCut, this._FillScraps.Dim1, this._FillScraps.Dim2,
                                                               this._FillScraps.Qty, this._FillScraps.Shape);

                            // The filled count is placed in front of message 1058, so three placed
                            // scraps show "3" directly followed by the message text.
                            key = 1058;
                            MessageBoxZALREVIA.Show((filled.ToString() + _Global.EstraiMsgDaDB(key.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)), MessageBoxZALREVIA.MESSAGEBOX_STATE.NO_BUTTON, _Global.CurrentLanguage);

                            if (filled > 0)
                                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MODIFICA);
                        }
                    }
                    break;
                case "09":
                    // pathIn is the current schema file, and it is saved before any merge.
                    string pathIn = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);

                    _Global.saveSchema(pathIn);

                    // currBlock is remembered and clamped to at least 1. With currBlock 0 and
                    // three blocks, blocks 1, 2 and 3 are merged and currBlock ends as 1.
                    int currBlock = _Global.currBlock;
                    if (currBlock < 1)
                        currBlock = 1;

                    // Each block sets n_Modified to 1, is merged by UnisciSfridi and saved before
                    // the next. With zero blocks the loop is skipped and only MODIFICA is queued.
                    for (int i = 1; i <= _Global.datiT.n_NumeroBlocchi; i++)
                    {
                        _Global.datiT.n_Modified = 1;
                        _Global.currBlock = i;
                        _Global.paintDll.UnisciSfridi(pathIn, false, _Global.currBlock);
                        _Global.saveSchema(pathIn, false, true);
                    }
                    _Global.currBlock = currBlock;
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.MODIFICA);

                    break;
                case "08":
                    if (this._CutDiagramManipulation != null)
                        this._CutDiagramManipulation.Close();


                    this._CutDiagramManipulation = new CutDiagramManipulation(this._Global);
                    // This form's ApplyCutDiagramManipulation handler is attached to each new
                    // dialog instance before it is shown.
                    this._CutDiagramManipulation.ApplyCutDiagramManipulation += new CutDiagramManipulation.CutDiagramManipulationEventHandler(this.ApplyCutDiagramManipulation);
                    // MaskCutDiagManip must parse as an int, because int.Parse throws otherwise.
                    // After the dialog closes, the possibly changed mask is written back into
                    // CFGParameters in memory through the ref argument.
                    this._CutDiagramManipulation.MaskCDM = int.Parse(UTILITY.GetValueFromHashParameter("MaskCutDiagManip", _Global.CFGParameters));
                    this._CutDiagramManipulation.Focus();
                    this._CutDiagramManipulation.ShowDialog();
                    UTILITY.SetValueToHashParameters("MaskCutDiagManip", this._CutDiagramManipulation.MaskCDM.ToString(), ref _Global.CFGParameters);

                    break;
                case "11":
                    // A previous InsMolatura is disposed, not closed, before a new one is created.
                    if (this._InsMolatura != null)
                        this._InsMolatura.Dispose();

                    _InsMolatura = new InsMolatura(_Global);
                    _InsMolatura.Focus();
                    _InsMolatura.ShowDialog();

                    break;
            }

        }

        #endregion

        #endregion



    }
}
